/*
 * Holds the column widths of the error list. It has one slot per ErrorListCol value: Location
 * reads and writes slot 0 and Description slot 1, through the ColsSize indexer.
 */
using System;

namespace DalmeVik.Config.Tool
{
		internal enum ErrorListCol
		{
				Location = 0,
				Description = 1
		}

		public class ErrorListColsSize : ColsSize
		{
				public ErrorListColsSize() : base(Enum.GetValues(typeof(ErrorListCol)).Length)
				{
				}

				public int Location
				{
						get { return this[(int)ErrorListCol.Location]; }
						set { this[(int)ErrorListCol.Location] = value; }
				}

				public int Description
				{
						get { return this[(int)ErrorListCol.Description]; }
						set { this[(int)ErrorListCol.Description] = value; }
				}
		}
}
