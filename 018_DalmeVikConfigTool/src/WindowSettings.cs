/*
 * Window layout data: WindowSettings groups the main window rectangle, splitter positions and two
 * sets of column widths, and reads and writes itself through ConfigSerializer. Load never returns
 * null. It falls back to a fresh instance when the file is missing or deserialization gives
 * nothing of this type.
 */
using DalmeVik.Config.Items;
using DalmeVik.Config.Xml;
using DalmeVik.Config.IO;
using System.Windows.Forms;
using System.Drawing;

namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// Fixed column positions, from ItemID at 0 through Description at 4.
    /// </summary>
    enum TagParamCol
    { 
      ItemID = 0,
      Name = 1,
      DeviceAddress = 2,
      DataType = 3,
      Description = 4
    }

	public class WindowSettings
	{
        private WindowRectangle _WindowRect;
        private SplitPosition _SplitPosition;
        private TagParameterColsSize _TagParamColsSize;
        private ErrorListColsSize _ErrorListColsSize;

		public WindowSettings()
		{
		}

		public static WindowSettings Load(string fileName)
		{
		    WindowSettings settings = null;
            try
            {
                settings = ConfigSerializer.Deserialize(typeof(WindowSettings), fileName) as WindowSettings;
            }
            catch (DalmeVikFileNotFoundException) { }

            if (settings == null)
            {
                // A fresh instance has every property null, so callers must check before reading
                // widths or positions.
                settings = new WindowSettings();
            }
            return settings;
		}

		public void Save(string fileName)
		{
            // Exceptions from Serialize are not caught here.
            ConfigSerializer.Serialize(this, fileName);
		}

        public WindowRectangle WindowRectangle
        {
          get { return _WindowRect; }
          set { _WindowRect = value; }
        }
        public SplitPosition SplitPosition
        {
          get { return _SplitPosition; }
          set { _SplitPosition = value; }
        }
        public TagParameterColsSize TagParameterColsSize
        {
          get { return _TagParamColsSize; }
          set { _TagParamColsSize = value; }
        }

        public ErrorListColsSize ErrorListColsSize
        {
          get { return _ErrorListColsSize; }
          set { _ErrorListColsSize = value; }
        }
	}

    public class WindowRectangle
    {
      private Point _Location;
      private Size  _Size;
      /// <summary>
      /// Until set, these default to Point.Empty, Size.Empty and FormWindowState.Normal.
      /// </summary>
      private FormWindowState _WindowState;

      public WindowRectangle()
      {
      }

      public Point Location
      {
        get { return _Location; }
        set { _Location = value; }
      }
      public Size Size
      {
        get { return _Size; }
        set { _Size = value; }
      }
      public FormWindowState WindowState
      {
        get { return _WindowState; }
        set { _WindowState = value; }
      }
    }
 
    public class SplitPosition
    {
        /// <summary>
        /// Both default to 0 until set.
        /// </summary>
        private int _Horizontal;
        private int _Vertical;

        public SplitPosition()
        {
        }

        public int Horizontal
        {
          get { return _Horizontal; }
          set { _Horizontal = value; }
        }
        public int Vertical
        {
          get { return _Vertical; }
          set { _Vertical = value; }
        }
    }
}
