/*
 * Resolves the install folder as the application start-up path and the initial database file
 * inside it.
 */
using APSTEnv;
using Microsoft.Win32;
using System.IO;
using MIBENIXDb.Exceptions;

namespace MIBENIXDb.Util {
/// <summary>
/// レジストリの操作を行うクラス
/// </summary>
	public class MIBENIXRegistryInfo {

#region "定義子"
		private const string init_db_file_name="BaseMIBENIX_Ex.PFB";

#endregion //"定義子"

#region "インストールパス  取得"
		public static string GetInstallPath() {
			string path=APSTApplicationInfo.GetStartUpPath();
			return path;
		}
#endregion //"インストールパス  取得"

#region "初期DBパス  取得"
		public static string GetInitNPJDBPath() {
			// Path.Combine joins the folder and the fixed file name, adding a separator when
			// needed.
			return Path.Combine(GetInstallPath(),init_db_file_name);
		}
#endregion //"初期DBパス  取得"
	}

}
