using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace APSTCommon.Controls
{
	/// <summary>
	/// Shows a help page (an HTML file) as text.
	/// </summary>
	public class DsplayHtml : UserControl
	{
		private TextBox txtPage;

		public DsplayHtml()
		{
			txtPage = new TextBox();
			txtPage.Multiline = true;
			txtPage.ReadOnly = true;
			txtPage.BorderStyle = BorderStyle.None;
			txtPage.BackColor = System.Drawing.SystemColors.Window;
			txtPage.ScrollBars = ScrollBars.Vertical;
			txtPage.Dock = DockStyle.Fill;
			Controls.Add(txtPage);
		}

		/// <summary>
		/// Shows the page's text: its headings and paragraphs, one to a line. A file that cannot be
		/// read shows nothing.
		/// </summary>
		public void DisplayHtmlFile(string path)
		{
			string html;
			try
			{
				html = File.ReadAllText(path);
			}
			catch (IOException)
			{
				html = "";
			}
			catch (System.UnauthorizedAccessException)
			{
				html = "";
			}
			html = Regex.Replace(html, @"\s+", " ");
			html = Regex.Replace(html, @"<head>.*</head>", "", RegexOptions.IgnoreCase);
			html = Regex.Replace(html, @"<(br|/p|/h\d|/li)[^>]*>", "\r\n", RegexOptions.IgnoreCase);
			html = Regex.Replace(html, @"<[^>]*>", "");
			string[] lines = WebUtility.HtmlDecode(html).Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i] = lines[i].Trim();
			}
			txtPage.Text = string.Join("\r\n", lines).Trim();
		}
	}
}
