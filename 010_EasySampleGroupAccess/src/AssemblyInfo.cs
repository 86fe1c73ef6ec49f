#region

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion

// アセンブリに関連付けられている一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関する情報を変更するには、これらの属性値を変更します。

[assembly: AssemblyTitle("EasySample_GroupAccess")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("Omron Company.")]
[assembly: AssemblyProduct("EasySample_GroupAccess")]
[assembly: AssemblyCopyright("Copyright (C) Omron Company.  2006")]
[assembly: AssemblyTrademark("")]
[assembly: CLSCompliant(true)]

//型が VB6 からの COM に表示される必要がない場合、
//ComVisible 属性を false に設定します。
[assembly: ComVisible(false)]

//プロジェクトが COM に表示される場合は、次の GUID がタイプ ライブラリの ID になります。
[assembly: Guid("763c467f-ba9d-4758-ba10-01c5bea5b3bc")]

//アセンブリのバージョン情報は、次の 4 つの値で構成されています:
//
//      メジャー バージョン
//      マイナー バージョン
//      ビルド番号
//      Revision
//
[assembly: AssemblyVersion("1.0.2617.27567")]
