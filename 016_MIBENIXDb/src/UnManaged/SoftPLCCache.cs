using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using APSTLw;
using APSTEnv;

namespace MIBENIXDb.UnManaged {
/// <summary>
/// SoftPLCキャッシュファイルデータベースライブラリを
/// Ｃ#(ＣＬＲ)インタフェースで利用するためのクラスを定義します。
/// </summary>
public class SoftPLCCache {

	static private Lw	lw=new Lw("SoftPLCCache");

	// 呼び出し元の特定用ＩＤ
	private const byte btCalledByStudio=0;

	// 拡張ファイルＩＤ無効値
	public const int EXTFILE_LIST_INVALID_ID=0;

/// <summary>
/// デバイスドライバ拡張ファイルの登録を行います
/// </summary>
/// <param name="swStringData">[in] 拡張ファイルのイメージ</param>
/// <returns>関数が成功した場合には！０が返ります。失敗した場合には０が返ります。</returns>
	public static int RegistConnectDriverExtFileW(string swStringData){

		// Returns 0 on failure. Callers store the result as the row's ext-file id, and 0 already
		// means "no file".
		return LibSoftPLCAPIWrapper.RegistConnectDriverExtFileW(btCalledByStudio,swStringData);
	}

/// <summary>
/// デバイスドライバ拡張ファイルの登録を解除します
/// </summary>
/// <param name="lExtFileID">[in] 拡張ファイルＩＤ</param>
/// <returns>エラーコード</returns>
	public static int RemoveConnectDriverExtFile(int lExtFileID)
	{
		return LibSoftPLCAPIWrapper.RemoveConnectDriverExtFile(
			btCalledByStudio,
			lExtFileID);
	}

/// <summary>
/// デバイスドライバ拡張ファイルの登録を全て解除します
/// </summary>
/// <returns>エラーコード</returns>
	public static int RemoveAllConnectDriverExtFile()
	{
		return LibSoftPLCAPIWrapper.RemoveAllConnectDriverExtFile(
			btCalledByStudio);
}
	
/// <summary>
/// デバイスドライバ拡張ファイルの登録有無を確認します
/// </summary>
/// <param name="lExtFileID">[in] 拡張ファイルＩＤ</param>
/// <returns>エラーコード</returns>
	public static int IsExistConnectDriverExtFile(int lExtFileID)
	{
		return LibSoftPLCAPIWrapper.IsExistConnectDriverExtFile(
			btCalledByStudio,
			lExtFileID);
	}

/// <summary>
/// デバイスドライバ拡張ファイルのイメージを取得します
/// </summary>
/// <param name="lExtFileID">[in] 拡張ファイルＩＤ</param>
/// <param name="btExtFileImage">[out] 拡張ファイルのイメージデータ部</param>
/// <returns>エラーコード</returns>
	public static int GetConnectDriverExtFileImage(
		int lExtFileID,
		out byte[] btExtFileImage)
	{
		// The native call returns a pointer to an ExtFileImage in native memory. Only the data
		// after a 32-byte header is copied out.
		IntPtr pobjExtFileImage;
		int lResult;
		ExtFileImage objExtFileImage;

		// 拡張ファイルを記録したメモリのサイズを得ます
		uint dwMemSize=0;

		// 拡張ファイルを記録したメモリの取得要求を行います
		lResult=LibSoftPLCAPIWrapper.GetConnectDriverExtFileImage(
			btCalledByStudio,
			lExtFileID,
			out pobjExtFileImage);

		// A non-zero result is passed through, with the out array set to null.
		if(0!=lResult){
			btExtFileImage=null;
			return lResult;
		}

		// メモリ内容よりイメージデータ部を切り出します
		objExtFileImage=
			(ExtFileImage)Marshal.PtrToStructure(pobjExtFileImage,
										typeof(ExtFileImage));

		// 切り出すイメージデータ部のサイズを得ます
		dwMemSize=
			objExtFileImage.m_CfgHeader.ul_FileSize
			-32u;

		// 切り出したイメージデータ部を格納する領域を確保します
		btExtFileImage=new byte[dwMemSize];

		// イメージデータ部のみを転送します
		Marshal.Copy(new IntPtr(pobjExtFileImage.ToInt64()+
			(Int32)32),
			btExtFileImage,
			0,
			(Int32)dwMemSize);

		return 0;
	}

/// <summary>
/// データＣＲＣ３２計算処理を行います。
/// </summary>
/// <param name="CalcData">[in] データ</param>
/// <param name="Offset">[in] 算出開始位置</param>
/// <param name="CalcLength">[in] 長さ</param>
/// <returns>CRC32値</returns>
	public static UInt32 CalculateCRC32(byte[] CalcData , int Offset , int CalcLength){
		// 算出データ先頭アドレス
		int now_addr=Offset;

		// 算出長さ
		int now_length=CalcLength;

		// CRC over CalcLength bytes starting at Offset. The bounds are checked only for Offset
		// itself, not for Offset+CalcLength.
		return LibSoftPLCAPIWrapper.CalculateCRC32(ref CalcData[now_addr],(uint)now_length);
	}

	public static UInt32 CalculateCRC32(byte[] CalcData){
		// An empty array throws IndexOutOfRangeException at CalcData[0].
		return LibSoftPLCAPIWrapper.CalculateCRC32(ref CalcData[0],(uint)CalcData.Length);
	}
}

}//namespace
