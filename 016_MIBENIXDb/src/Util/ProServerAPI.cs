using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security;
using APSTLw;
using MIBENIXDb.Exceptions;
//

namespace MIBENIXDb.Util {
/// <summary>
/// ProServerの拡張ＡＰＩをラップしたクラスです。
/// </summary>
public class ProServerAPI {

/// <summary>
/// 新規プロジェクトＩＤを取得します
/// </summary>
/// <returns>
/// プロジェクトＩＤ
/// </returns>
	[DllImport("ProEasy.dll")]
	public static extern UInt32 NewProjectID();

}
}
