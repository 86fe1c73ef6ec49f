/*
 * Carries settings between an Excel OCX range-info object and a remote dialog through two
 * ParameterTable instances. SetParameter keeps the OCX reference in m_form_range_info and copies
 * its settings into parameter_table, casting integer codes to the table's enum types.
 * SetBaseParameter adds dialog_class_name under the DialogClassName key, and PShowDialog is left
 * to subclasses. SetReturnParameter reads the dialog result from response_table.
 * GetReturnOCXParameter writes response_table's values back through the stored reference,
 * narrowing enums to byte. SetParameter must therefore run first, or those writes go through a
 * null reference.
 */
using System;
using System.Runtime.InteropServices;
using ProExcelFormOcxLib;
using APSTCommon;
using APSTCommon.Class;
using VeldaLor.OCXDefine;

namespace VeldaLor
{	
	/// <summary>
	/// parameter_table is the outbound side and response_table the inbound side; no member shown
	/// moves data from one to the other, so only other code, such as a subclass, fills
	/// response_table. Casts into enums do no range check, and the casts back to byte wrap in the
	/// default unchecked context, so a code of 300 returns as 44. SetParameter copies five
	/// device-name fields only when the OCX value is non-empty, but the copy-back writes them
	/// unconditionally, so an empty response value overwrites the OCX field. SetExcelApplication
	/// releases the passed COM object at once without keeping it, and Dispose releases the one
	/// SetParameter stored.
	/// </summary>
	public abstract class ProxyDialogControl : IRemoteFormDialogForExcel
	{
		// オブジェクトブラウザにも表示させるために、ｵｰﾌﾟﾝにする。
		protected ProExcelFormOcxLib.FormRangeInfoClass m_form_range_info=null;

		/// <summary>
		/// The initializer builds one RLw from the string "ProxyDialogControl", and the constructor
		/// body then assigns another built from the same string, so the instance held after
		/// construction is the constructor's.
		/// </summary>
		private VeldaLor.RemoteLw.RLw mcLw=new VeldaLor.RemoteLw.RLw("ProxyDialogControl");

		// 内部計算用
		// ＥＸＣＥＬ−ＤＬＬ問い合わせ用テーブル
		protected VeldaLor.Util.ParameterTable parameter_table =new VeldaLor.Util.ParameterTable();
    
		// ＥＸＣＥＬ−ＤＬＬ問い合わせ結果
		protected VeldaLor.Util.ParameterTable response_table =new VeldaLor.Util.ParameterTable();
    
		// 問い合わせ先ダイアログ
		protected int dialog_rtn=0;

		// ダイアログクラス名
		protected string dialog_class_name="VeldaLor.Dialog.PDeviceMonitor";

		// Constructor
		public ProxyDialogControl()
			{
			// Field initializers have already run before this body: both tables, dialog_rtn = 0
			// and the default dialog_class_name. A derived constructor body runs after this one,
			// which is why the proxy subclasses can overwrite dialog_class_name. Each instance
			// gets its own pair of ParameterTable objects. SetParameter assigns properties without
			// clearing the table, so a proxy that is reused keeps entries from earlier
			// SetParameter or AddParameterString calls unless they are overwritten.
			mcLw= new VeldaLor.RemoteLw.RLw("ProxyDialogControl");
			}

		// ＥＸＣＥＬからのパラメータを引取り
		// paramter_tableへ設定する。
		public virtual void SetParameter(ProExcelFormOcxLib.FormRangeInfoClass ocx)
			{
			// ポインタ記憶
			m_form_range_info=ocx;

			// UniqueID
			parameter_table.UniqueID=ocx.UniqueID;

			// ﾉｰﾄﾞ名
			parameter_table.NodeName= ocx.NodeName;

			// ﾃﾞﾊﾞｲｽ名
			parameter_table.MachineName= ocx.IODeviceName;

			// OCXにて変更ありの時のみ
			if(ocx.DeviceName != String.Empty)
				{
				// ﾃﾞﾊﾞｲｽ名
				parameter_table.DeviceName= ocx.DeviceName;
				}

			// ﾃﾞﾊﾞｲｽ種類
			parameter_table.DeviceType=(tagDeviceTypeEnum)ocx.DeviceType;
            
			// ﾃﾞﾊﾞｲｽ番号
			parameter_table.DeviceNumber= ocx.DeviceNumber;

			// ﾃﾞﾊﾞｲｽ配置方向
			parameter_table.PaveDirection=(tagPaveDirectionEnum)ocx.PaveDirection;

			// ｸﾞﾙｰﾌﾟﾃﾞﾊﾞｲｽの場合‐表示組み合わせ設定
			parameter_table.GRSymLayout =(tagGroupSymbolLayoutEnum)ocx.GRSymLayout;
            
			// ﾃﾞﾊﾞｲｽ切り替わり時のｱﾄﾞﾚｽ変更
			parameter_table.AddDeviceAddress= ocx.AddDeviceAddress;
            
			// 行間
			parameter_table.RawSpace= ocx.RawSpace;
            
			// 列間
			parameter_table.ColumnSpace= ocx.ColumnSpace;
            
			// 配置長
			parameter_table.PaveLength= ocx.PaveLength;
            
			// ﾍｯﾀﾞｰ表示用
			parameter_table.HeaderTimeStamp= ocx.HeaderTimeStamp;
            
			// 終端表示用
			parameter_table.EndTimeStamp= ocx.EndTimeStamp;
            
			// Additional Node Name
			parameter_table.AddNodeName= ocx.AddNodeName;

			// Time or No Stamp Location
			parameter_table.TimeLocation=(tagTimeLocationEnum)ocx.TimeLocation;
            
			// 選択ｾﾙ座標
			parameter_table.AreaCellRange= ocx.AreaCellRange;
            
			// ﾃﾞﾊﾞｲｽｱﾄﾞﾚｽ指定書き込みの場合、select address + nn行目のﾃﾞﾊﾞｲｽｱﾄﾞﾚｽへ
			// 配置。
			// 自ﾉｰﾄﾞDBの別名ｿｰｽど参照箇所をﾘﾝｸに置き換えるか否かのｵﾌﾟｼｮﾝ。
			parameter_table.AliasUse= ocx.AliasUse;
            
			// ﾘﾝｸ置き換えｵﾌﾟｼｮﾝ
			parameter_table.ReplaceRefBook= ocx.ReplaceRefBook;
            
			// ｾﾙ参照置き換えｵﾌﾟｼｮﾝ
			parameter_table.ReplaceRefCell= ocx.ReplaceRefCell;

			// ｾﾙクリア作用
			parameter_table.CellClsBehavior =(tagCellClsBehaviorEnum)ocx.CellClsBehavior;

			// 読み出しトリガ条件
			parameter_table.ReadTriggerCond= ocx.ReadTriggerCond;

			// 読み出しトリガ条件有効
			parameter_table.ReadTriggerIsActive= ocx.ReadTriggerIsActive;

			// 書き込みトリガ条件
			parameter_table.WriteTriggerCond= ocx.WriteTriggerCond;

			// 書き込みトリガ条件有効
			parameter_table.WriteTriggerIsActive= ocx.WriteTriggerIsActive;

			// セルクリアトリガ条件
			parameter_table.CellClsTriggerCond= ocx.CellClsTriggerCond;

			// セルクリアトリガ条件有効
			parameter_table.CellClsTriggerIsActive= ocx.CellClsTriggerIsActive;

			// セルクリアトリガ条件①
			parameter_table.CellClsTriggerCond=ocx.CellClsTriggerCond;

			// セルクリアトリガ条件②有効
			parameter_table.CellClsTriggerIsActive=ocx.CellClsTriggerIsActive;

			// セルクリアトリガ条件有効
			parameter_table.CellClsUse=ocx.CellClsUse;

			// 書き込みレシピじ使用データ指示
			parameter_table.WriteRecIndication=(tagRecordIndicationEnum)ocx.WriteRecIndication;

			// 書き込みレシピ使用ノード
			parameter_table.WriteRecNode=ocx.WriteRecNode;

			// 書き込みレシピ使用マシン名
			parameter_table.WriteRecIODevice=ocx.WriteRecIODevice;
            
			// 書き込みレシピ使用デバイス名
			if(ocx.WriteRecDevice != String.Empty)
				{
				// OCXにて変更のとき
				parameter_table.WriteRecDevice= ocx.WriteRecDevice;
				}

			// 書き込みレシピ使用デバイスタイプ
			parameter_table.WriteRecDataType=(tagDeviceTypeEnum)ocx.WriteRecDataType;

			// 書き込みレシピ選択ｾﾙ範囲
			parameter_table.WriteRecCellRange=ocx.WriteRecCellRange;

			// 書き込みレシピ文字列数
			parameter_table.WriteRecStringNumber=ocx.WriteRecStringNumber;

			// 読み込みレシピ使用データ指示
			parameter_table.ReadRecIndication=(tagRecordIndicationEnum)ocx.ReadRecIndication;

			// 読み込みレシピ使用ノード
			parameter_table.ReadRecNode=ocx.ReadRecNode;

			// 読み込みレシピ使用マシン名
			parameter_table.ReadRecIODevice=ocx.ReadRecIODevice;
                 
			// 読み込みレシピ使用デバイス名
			if(ocx.ReadRecDevice != String.Empty)
				{
				// OCXにて変更のとき
				parameter_table.ReadRecDevice= ocx.ReadRecDevice;
				}

			// 読み込みレシピ使用デバイスタイプ
			parameter_table.ReadRecDataType=(tagDeviceTypeEnum)ocx.ReadRecDataType;
            
			// 読み込みレシピ選択ｾﾙ範囲
			parameter_table.ReadRecCellRange=ocx.ReadRecCellRange;

			// 読み込みレシピ文字列数
			parameter_table.ReadRecStringNumber=ocx.ReadRecStringNumber;

			// グラフィックロギングデータタイプ
			parameter_table.GPLogDataType=(tagGPLogDataTypeEnum)ocx.GPLogDataType;
            
			// JPEG総数
			parameter_table.JpegNumber=ocx.JpegNumber;

			// アイテム名使用
			parameter_table.ItemNameUse=ocx.ItemNameUse;

			// アラーム種類
			parameter_table.AlarmType=(tagAlarmTypeEnum)ocx.AlarmType;

			// 読み込みレシピ・書き込みレシピ共通ノード種別
			parameter_table.NodeType=(NodeTypeNumber)ocx.NodeType;

			// ファイル番号指定
			parameter_table.FileNumberAppoint=(tagFileNumberAppointEnum)ocx.FileNumberAppoint;
            
			// ファイル番号指定数
			parameter_table.FileNumber=ocx.FileNumber;

			// ファイル番号ノード名
			parameter_table.FileNumberNode=ocx.FileNumberNode;
            
			// ファイル番号マシン名
			parameter_table.FileNumberIODevice=ocx.FileNumberIODevice;
            
			// ファイル番号デバイス名
			if(ocx.FileNumberDevice != String.Empty)
				{
				// OCXにて変更のとき
				parameter_table.FileNumberDevice= ocx.FileNumberDevice;
				}

			// サンプルNo指定
			parameter_table.SamplingNumberAppoint= (tagFileNumberAppointEnum)ocx.SamplingNumberAppoint;
            
			// サンプルNo指定数
			parameter_table.SamplingNumber=ocx.SamplingNumber;

			// サンプルNO.ノード名
			parameter_table.SamplingNumberNode= ocx.SamplingNumberNode;
            
			// サンプルNO.マシン名
			parameter_table.SamplingNumberIODevice= ocx.SamplingNumberIODevice;
            
			// サンプルNO.デバイス名
			if(ocx.SamplingNumberDevice != String.Empty)
				{
				// OCXにて変更のとき
				parameter_table.SamplingNumberDevice= ocx.SamplingNumberDevice;
				}

			// アップロードマージ
			parameter_table.MergeWhenUpLoad=ocx.MergeWhenUpLoad;

			// スペシャルファンクション用種別
			parameter_table.SPFuncKind=(tagSPFuncKindEnum) ocx.SPFuncKind;

			// スペシャルファンクション用データ存在ノード
			parameter_table.SPFuncNode=ocx.SPFuncNode;
            
			// スペシャルファンクション用データ軸範囲
			parameter_table.SPFuncDataAxisRange=  ocx.SPFuncDataAxisRange;

			// スペシャルファンクション用データ先頭ﾃﾞｰﾀｾﾙ番地
			parameter_table.SPFuncFirstDataCell=ocx.SPFuncFirstDataCell;

			// スペシャルファンクション用データ終端ﾃﾞｰﾀｾﾙ番地
			parameter_table.SPFuncEndDataCell= ocx.SPFuncEndDataCell;

			// スペシャルファンクション矢印線幅
			parameter_table.SPFuncArrowWidth=ocx.SPFuncArrowWidth;

			// スペシャルファンクション矢印線種別
			parameter_table.SPFuncArrowLineKind=(tagSPFuncArrowLineKind)ocx.SPFuncArrowLineKind;

			// スペシャルファンクション矢印線色番
			parameter_table.SPFuncArrowLineColor= ocx.SPFuncArrowLineColor;

			// スペシャルファンクション矢印線形態
			parameter_table.SPFuncArrowLineStyle=(tagSPFuncArrowLineStyle)ocx.SPFuncArrowLineStyle;

			// スペシャルファンクション配置方向
			parameter_table.SPFuncPaveDirection=(tagSPFuncPaveDirection)ocx.SPFuncPaveDirection;

			// スペシャルファンクション矢印描き終い時矢印消去
			parameter_table.SPFuncArrowErace=ocx.SPFuncArrowErace;

			// Cell Clear
			parameter_table.CellClear=ocx.CellClear;

			}

		// 任意のプロパティを追加
		public virtual void AddParameterString(string property_name , string property_value)
			{
			// Adds a free-form name and value to the same outbound parameter_table that
			// SetParameter and SetBaseParameter fill, alongside the typed properties rather than
			// in a separate store. What a repeated name does is decided by
			// ParameterTable.AddParameter. Values added here cannot be read back through
			// GetParameterString, which reads response_table. After AddParameterString("A","1"),
			// GetParameterString("A") yields whatever the response holds for "A", not the value
			// just added.
			parameter_table.AddParameter(property_name,property_value);
			}

		// ﾚｽﾎﾟﾝｽﾃｰﾌﾞﾙより文字列取得
		public virtual string GetParameterString(string property_name)
			{
			// Reads from response_table, the results side, and never from parameter_table, where
			// AddParameterString writes. The empty string is passed to ParameterTable.GetString as
			// its second argument next to the name. That method's handling of an absent name
			// decides what a caller gets back for a key the response does not contain.
			return response_table.GetString(property_name,"");
			}
            

		// ダイアログを表示する（サブクラスが実装する）
		public abstract int PShowDialog();

		// Set Excel Application
		public virtual void SetExcelApplication(object eapli)
			{
			// Release Object
			int ret= Marshal.ReleaseComObject(eapli);
			}

		// Delete Instance
		public virtual void Dispose()
			{
			// Release Object
			int ret= Marshal.ReleaseComObject(m_form_range_info);
			}

		// ベースパラメータを設定する。ＤＴＡ部は除く
		protected void SetBaseParameter()
			{
			// 起動ダイアログ名設定
			parameter_table.AddParameter(
				CommonIF.ICBProxyStub.DialogClassName,
				dialog_class_name
				);
			}

		// リターンパラメータからダイアログリターンを取出す
		protected void SetReturnParameter()
			{
			// ｽﾃｰﾀｽﾄﾞﾒｲﾝﾃｰﾌﾞﾙ存在チェック無いとき不正終了
			if(response_table.data_table.Contains(CommonIF.ICBProxyStub.DialogRtn)==false) dialog_rtn= 4;
			else
				{
				// The Contains check runs first so that GetSystemInt32 is asked only for a key
				// present in data_table. When the response has no DialogRtn entry, dialog_rtn is
				// set to 4 whatever the dialog did; when it has one, that value is stored
				// unchanged. For example, a response holding DialogRtn = 1 gives dialog_rtn 1, and
				// an empty response gives 4. Each call overwrites the result of the previous one.
				dialog_rtn = response_table.GetSystemInt32(CommonIF.ICBProxyStub.DialogRtn);
				}
			}

		// ダイアログリターンを取出す
		protected int GetDialogRtn()
			{
			// Returns the stored code without re-reading response_table, so it reflects the last
			// SetReturnParameter call. Before any such call it is the field's initial 0, which
			// differs from the 4 set for a missing entry, so a caller can tell a result never read
			// from a response that carried none.
			return dialog_rtn;
			}


		// ＯＣＸからのパラメータを返す
		protected void GetReturnOCXParameter()
			{
			// ﾉｰﾄﾞ名
			m_form_range_info.NodeName=response_table.NodeName;

			// ﾃﾞﾊﾞｲｽ名
			m_form_range_info.IODeviceName=response_table.MachineName;

			// ﾃﾞﾊﾞｲｽ名
			m_form_range_info.DeviceName= response_table.DeviceName;

			// ﾃﾞﾊﾞｲｽ種類
			m_form_range_info.DeviceType=(byte)response_table.DeviceType;
            
			// ﾃﾞﾊﾞｲｽ番号
			m_form_range_info.DeviceNumber= response_table.DeviceNumber;

			// ﾃﾞﾊﾞｲｽ配置方向
			m_form_range_info.PaveDirection= (byte)response_table.PaveDirection;

			// ｸﾞﾙｰﾌﾟﾃﾞﾊﾞｲｽの場合‐表示組み合わせ設定
			m_form_range_info.GRSymLayout =(byte)response_table.GRSymLayout;
            
			// ﾃﾞﾊﾞｲｽ切り替わり時のｱﾄﾞﾚｽ変更
			m_form_range_info.AddDeviceAddress=response_table.AddDeviceAddress;
            
			// 行間
			m_form_range_info.RawSpace= response_table.RawSpace;
            
			// 列間
			m_form_range_info.ColumnSpace= response_table.ColumnSpace;
            
			// 配置長
			m_form_range_info.PaveLength= response_table.PaveLength;
            
			// ﾍｯﾀﾞｰ表示用
			m_form_range_info.HeaderTimeStamp= response_table.HeaderTimeStamp;
            
			// 終端表示用
			m_form_range_info.EndTimeStamp= response_table.EndTimeStamp;
            
			// Additional Node Name
			m_form_range_info.AddNodeName= response_table.AddNodeName;

			// Time or No Stamp Location
			m_form_range_info.TimeLocation=(byte)response_table.TimeLocation;
            
			// 選択ｾﾙ座標
			m_form_range_info.AreaCellRange= response_table.AreaCellRange;
            
			// ﾃﾞﾊﾞｲｽｱﾄﾞﾚｽ指定書き込みの場合、select address + nn行目のﾃﾞﾊﾞｲｽｱﾄﾞﾚｽへ
			// 配置。
			// 自ﾉｰﾄﾞDBの別名ｿｰｽど参照箇所をﾘﾝｸに置き換えるか否かのｵﾌﾟｼｮﾝ。
			m_form_range_info.AliasUse= response_table.AliasUse;
            
			// ﾘﾝｸ置き換えｵﾌﾟｼｮﾝ
			m_form_range_info.ReplaceRefBook= response_table.ReplaceRefBook;
            
			// ｾﾙ参照置き換えｵﾌﾟｼｮﾝ
			m_form_range_info.ReplaceRefCell= response_table.ReplaceRefCell;

			// ｾﾙクリア作用
			m_form_range_info.CellClsBehavior =(byte)response_table.CellClsBehavior;

			// 読み出しトリガ条件
			m_form_range_info.ReadTriggerCond= response_table.ReadTriggerCond;

			// 読み出しトリガ条件有効
			m_form_range_info.ReadTriggerIsActive= response_table.ReadTriggerIsActive;

			// 書き込みトリガ条件
			m_form_range_info.WriteTriggerCond= response_table.WriteTriggerCond;

			// 書き込みトリガ条件有効
			m_form_range_info.WriteTriggerIsActive= response_table.WriteTriggerIsActive;

			// ｾﾙクリアトリガ条件
			m_form_range_info.CellClsTriggerCond= response_table.CellClsTriggerCond;

			// ｾﾙクリアトリガ条件有効
			m_form_range_info.CellClsTriggerIsActive= response_table.CellClsTriggerIsActive;

			// セルクリアトリガ条件①
			m_form_range_info.CellClsTriggerCond=response_table.CellClsTriggerCond;

			// セルクリアトリガ条件②有効
			m_form_range_info.CellClsTriggerIsActive=response_table.CellClsTriggerIsActive;

			// セルクリアトリガ条件有効
			m_form_range_info.CellClsUse=response_table.CellClsUse;

			// 書き込みレシピ使用データ指示
			m_form_range_info.WriteRecIndication=(byte)response_table.WriteRecIndication;

			// 書き込みレシピ使用ノード
			m_form_range_info.WriteRecNode=response_table.WriteRecNode;

			// 書き込みレシピ使用マシン名
			m_form_range_info.WriteRecIODevice=response_table.WriteRecIODevice;
            
			// 書き込みレシピ使用デバイス名
			m_form_range_info.WriteRecDevice= response_table.WriteRecDevice;

			// 書き込みレシピ使用デバイスタイプ
			m_form_range_info.WriteRecDataType=(byte)response_table.WriteRecDataType;

			// 書き込みレシピ選択ｾﾙ範囲
			m_form_range_info.WriteRecCellRange=response_table.WriteRecCellRange;

			// 書き込みレシピ文字列数
			m_form_range_info.WriteRecStringNumber=response_table.WriteRecStringNumber;

			// 読み込みレシピ使用データ指示
			m_form_range_info.ReadRecIndication=(byte)response_table.ReadRecIndication;

			// 読み込みレシピ使用ノード
			m_form_range_info.ReadRecNode=response_table.ReadRecNode;

			// 読み込みレシピ使用マシン名
			m_form_range_info.ReadRecIODevice=response_table.ReadRecIODevice;
                 
			// 読み込みレシピ使用デバイス名
			m_form_range_info.ReadRecDevice= response_table.ReadRecDevice;

			// 読み込みレシピ使用デバイスタイプ
			m_form_range_info.ReadRecDataType=(byte)response_table.ReadRecDataType;
            
			// 読み込みレシピ選択ｾﾙ範囲
			m_form_range_info.ReadRecCellRange=response_table.ReadRecCellRange;

			// 読み込みレシピ文字列数
			m_form_range_info.ReadRecStringNumber=response_table.ReadRecStringNumber;

			// グラフィックロギングデータタイプ
			m_form_range_info.GPLogDataType=(byte)response_table.GPLogDataType;
            
			// JPEG総数
			m_form_range_info.JpegNumber=response_table.JpegNumber;

			// アイテム名使用
			m_form_range_info.ItemNameUse=response_table.ItemNameUse;

			// アラーム種類
			m_form_range_info.AlarmType=(byte)response_table.AlarmType;

			// 読み込みレシピ・書き込みレシピ共通ノード種別
			m_form_range_info.NodeType=(byte)response_table.NodeType;

			// ファイル番号指定
			m_form_range_info.FileNumberAppoint=(byte)response_table.FileNumberAppoint;
            
			// ファイル番号指定数
			m_form_range_info.FileNumber=response_table.FileNumber;

			// ファイル番号ノード名
			m_form_range_info.FileNumberNode=response_table.FileNumberNode;
            
			// ファイル番号マシン名
			m_form_range_info.FileNumberIODevice=response_table.FileNumberIODevice;
            
			// ファイル番号デバイス名
			m_form_range_info.FileNumberDevice= response_table.FileNumberDevice;

			// サンプルNo指定
			m_form_range_info.SamplingNumberAppoint=(byte)response_table.SamplingNumberAppoint;
            
			// サンプルNo指定数
			m_form_range_info.SamplingNumber=response_table.SamplingNumber;

			// サンプルNO.ノード名
			m_form_range_info.SamplingNumberNode= response_table.SamplingNumberNode;
            
			// サンプルNO.マシン名
			m_form_range_info.SamplingNumberIODevice= response_table.SamplingNumberIODevice;
            
			// サンプルNO.デバイス名
			m_form_range_info.SamplingNumberDevice= response_table.SamplingNumberDevice;

			// アップロードマージ
			m_form_range_info.MergeWhenUpLoad=response_table.MergeWhenUpLoad;

			// スペシャルファンクション用種別
			m_form_range_info.SPFuncKind=(byte) response_table.SPFuncKind;

			// スペシャルファンクション用データ存在ノード
			m_form_range_info.SPFuncNode=response_table.SPFuncNode;
            
			// スペシャルファンクション用データ軸範囲
			m_form_range_info.SPFuncDataAxisRange=  response_table.SPFuncDataAxisRange;

			// スペシャルファンクション用データ先頭ﾃﾞｰﾀｾﾙ番地
			m_form_range_info.SPFuncFirstDataCell=response_table.SPFuncFirstDataCell;

			// スペシャルファンクション用データ終端ﾃﾞｰﾀｾﾙ番地
			m_form_range_info.SPFuncEndDataCell= response_table.SPFuncEndDataCell;

			// スペシャルファンクション矢印線幅
			m_form_range_info.SPFuncArrowWidth=response_table.SPFuncArrowWidth;

			// スペシャルファンクション矢印線種別
			m_form_range_info.SPFuncArrowLineKind=(byte)response_table.SPFuncArrowLineKind;

			// スペシャルファンクション矢印線色番
			m_form_range_info.SPFuncArrowLineColor= (int)response_table.SPFuncArrowLineColor;

			// スペシャルファンクション矢印線形態
			m_form_range_info.SPFuncArrowLineStyle=(byte)response_table.SPFuncArrowLineStyle;

			// スペシャルファンクション配置方向
			m_form_range_info.SPFuncPaveDirection=(byte)response_table.SPFuncPaveDirection;

			// スペシャルファンクション矢印描き終い時矢印消去
			m_form_range_info.SPFuncArrowErace=response_table.SPFuncArrowErace;

			// Cell Clear
			m_form_range_info.CellClear=response_table.CellClear;

			}

	}
}
