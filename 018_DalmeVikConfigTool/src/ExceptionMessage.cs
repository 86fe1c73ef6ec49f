/*
 * Shows an error to the user in a message box with the stop icon. First it tries to write the
 * stack trace to an XML log in the ErrorLog folder under the startup path. Then it wraps any
 * exception that is not a DalmeVikException in one. The text shown is the optional lead message
 * followed by the exception's message and up to two levels of inner-exception messages, separated
 * by blank lines.
 */
namespace DalmeVik.Config.Tool
{
	using System;
	using System.Windows.Forms; 
	using System.Diagnostics; 
	using System.Text;

	using DalmeVik.Config.Xml; 

	/// <summary>
	/// ExceptionMessage
	/// </summary>
	public class ExceptionMessage
	{
		static readonly string ERROR_LOG = Application.StartupPath + @"\ErrorLog\ConfigToolException.xml";

		public ExceptionMessage()
		{
		}


		public static void Show(string msg, Exception ex, string caption)
		{
			// óÇópé“êÊÇ…ÉGÉâÅ[ÇÃç⁄è¨ÇÇﬂÇ≠ÇÈ
			try
			{
				// Only stack traces of plain DalmeVikException and of non-DalmeVikException errors are
				// logged; subclasses are not. Logging errors are swallowed so the message still
				// shows.
				if(ex.GetType() == typeof(DalmeVikException) || ! (ex is DalmeVikException))
				{
					ConfigSerializer.Serialize(ex.StackTrace, ERROR_LOG, false);
				}
			}
			catch{}


			if(!(ex is DalmeVikException))
			{
				ex = new DalmeVikException(ex); 
			}

			StringBuilder builder = new StringBuilder(); 

			if(msg != null && msg.Length > 0)
			{
				builder.Append(msg); 
			}

			AddExceptionMessage(builder, ex, 0, 2); 

			MessageBox.Show(builder.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Stop); 
		}

		/// <summary>
		/// Recursion starts with ex itself at level 0 and stops at targetLevel or at the first null
		/// inner exception, so a targetLevel of 2 adds at most three messages.
		/// </summary>
		private static void AddExceptionMessage(StringBuilder builder, Exception ex, int currentLevel, int targetLevel)
		{
			if(builder == null || ex == null) return; 


			// The separator goes only between entries, so a null or empty lead message does not
			// leave blank lines at the top.
			if(builder.Length > 0) builder.Append("\r\n\r\n"); 

			builder.Append(ex.Message); 

			
			if(currentLevel == targetLevel) return;


			AddExceptionMessage(builder, ex.InnerException, currentLevel + 1, targetLevel); 
		}





		public static void Show(Exception ex, string caption)
		{
			Show(null, ex, caption); 
		}
	}
}
