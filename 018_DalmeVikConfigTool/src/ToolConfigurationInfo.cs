using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

using DalmeVik.Config;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Tool {
	//--------------------------------------------------------------------------
	//  Types & Interfaces
	//--------------------------------------------------------------------------
	public class ToolConfigurationInfo {
		#region class ToolConfigInfo
		/// <summary>
		/// This class represents the tool config file.
		/// </summary>
		public class ToolConfigInfo {
			/// <summary>
			/// The installation GUID of DalmeVik.Config.
			/// </summary>
			public Guid InstallGuid;
			/// <summary>
			/// The japanese manual path.
			/// </summary>
			public string JpManualPath = string.Empty;
			/// <summary>
			/// The english manual path.
			/// </summary>
			public string EnManualPath = string.Empty;
			/// <summary>
			/// Default constructor.
			/// </summary>
			public ToolConfigInfo() {
			}
			/// <summary>
			/// This static method create and properly initialize ToolConfigInfo
			/// from the configloration XML file.
			/// </summary>
			/// <param name="fileName">The configuration filepath.</param>
			/// <returns></returns>
			public static ToolConfigInfo Load(string
				fileName) {
				// Returns null when the file does not deserialize to a ToolConfigInfo.
				return ConfigSerializer.Deserialize(typeof(ToolConfigInfo),
					fileName) as ToolConfigInfo;
			}
		}
		#endregion
		#region Class member

		private static ToolConfigInfo _Instance;
		#endregion
		#region Private methods

		/// <summary>
		/// Obtain the path of DalmeVikConfigTool's config file.
		/// </summary>
		/// <returns></returns>
		private static string GetFilePath() {
			// For "Tool.exe" this gives "Tool.config.xml" in the same folder.
			Assembly asm = Assembly.GetEntryAssembly();
			string fname = Path.GetFileNameWithoutExtension(asm.Location);
			return Path.Combine(Path.GetDirectoryName(asm.Location),
				fname + ".config.xml");
		}
		#endregion
		#region Public static properties

		private static ToolConfigInfo Instance {
			get { Create(); return _Instance; }
		}
		#endregion
		#region Public static methods

		/// <summary>
		/// Loads the configuration file if it has not been loaded yet.
		/// </summary>
		public static void Create() {
			// If loading yields null, _Instance stays null and every later access tries the load
			// again.
			if(_Instance == null) {
				string path = GetFilePath();
				_Instance = ToolConfigInfo.Load(path);
			}
		}
		/// <summary>
		/// Gets the path of reference manual.
		/// </summary>
		public static string ReferenceManualPath {
			get {

				CultureInfo currentUI =
					CultureInfo.CurrentUICulture;
				CultureInfo jaJP = new CultureInfo("ja-JP",
					false);

				// Only the exact ja-JP culture picks the Japanese manual. Every other culture,
				// including neutral "ja", gets the English one.
				string relativePath = (currentUI.LCID == jaJP.LCID) ?
					Instance.JpManualPath : Instance.EnManualPath;

				// Rooted paths are returned as they are. Relative ones are resolved against the
				// executable's folder, and GetFullPath collapses any "." or ".." segments.
				if(Path.IsPathRooted(relativePath))
					return relativePath;

				Assembly asm = Assembly.GetEntryAssembly();

				string fullPath = Path.Combine(
					Path.GetDirectoryName(asm.Location),
					(currentUI.LCID == jaJP.LCID) ?
					Instance.JpManualPath : Instance.EnManualPath);

				return Path.GetFullPath(fullPath);
			}
		}
		public static Guid InstallGuid {
			get { return Instance.InstallGuid; }
		}
		#endregion
	}
}
