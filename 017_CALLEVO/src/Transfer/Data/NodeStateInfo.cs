/*
 * Holds the display state of one node in the transfer view: a status value in StateOrFile plus job
 * file name, version text, build number, last update text and a wiring-check result. Each Set
 * method moves the node into one status and fills or clears the other fields to match, and the Get
 * methods turn that state into captions and colors for display. Several methods load the node's
 * row from T_NodeProperty by NodeID and branch on NodeType, so NodeID must be assigned before they
 * run. For a loaded file, NodeType 1 shows the real file name, build number and date, while other
 * types show a fixed caption and blanks.
 */
using System;
using System.Drawing;
using APSTEnv;
using APSTLw;
using APSTCommon;
using APSTCommon.Class;

namespace CALLEVO.Transfer.Data
{
	internal class NodeStateInfo
	{
		private APSTLw.Lw lw = new Lw("NodeStateInfo");	//デバック用

		//状態 or ファイル名
		internal Node_StateOrFileName StateOrFile;
		//ノードID
		internal int NodeID;
		//ビルド番号
		internal int BuildNum;
		//最終更新日時
		internal string LastUpDate;
		//エラー検出フラグ
        internal bool Check = false;
        //Job名
        internal string MibenixFileName = "";
        //コンバータNPJバージョン
        internal string VerMIBENIX = "";
		//結線照合結果
        internal EPLCCheckResult ConnectionState = EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED;	//照合が正常終了しなかったとき、エラーコードが入りますが、それ以外の場合はEPLC_CHECK_RESULT_OK_NOT_CALLEDとして下さい。

		//*******************************************************
		// コンストラクタ
		//
		//*******************************************************
		internal NodeStateInfo()
		{
			// A new instance starts as UnConfirm, so the caption is the unconfirmed text and the
			// color is WindowText until a Set method runs.
			StateOrFile = Node_StateOrFileName.UnConfirm;
		}

		//*******************************************************
		// ビルド番号取得
		//
		//*******************************************************
		internal string GetBuildNumCaption()
		{
			
			// The build number is returned only when a file is loaded and the node row has
			// NodeType 1; every other case gives an empty string, so a leftover BuildNum is never
			// displayed.
			if (StateOrFile==Node_StateOrFileName.MibenixLoaded)
			{
				var tnode=new T_NodeProperty();
				// SetRow loads the property row for NodeID, so NodeID must already hold the node's
				// ID.
				tnode.SetRow(NodeID);
				if (tnode.NodeType==1)	// GP
				{
					return BuildNum.ToString();
				}
				else
				{
					return "";
				}
			}
			else
			{
				return "";
			}
		}

		//*******************************************************
		// 機種エラー
		//*******************************************************
		internal void SetNodeTypeInvalid()
		{
			// All file details are cleared before the status changes, so no caption shows the
			// previous file; ConnectionState goes back to OK_NOT_CALLED, which gives an empty
			// summary and WindowText.
			MibenixFileName="";
			VerMIBENIX="";
			BuildNum=0;
			LastUpDate="";		
			StateOrFile=Node_StateOrFileName.InvalidNodeType;
			ConnectionState = EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED;
		}

		//*******************************************************
		// 伝送中断
		//*******************************************************
		internal void SetInterrupted()
		{
			// Same reset as SetNodeTypeInvalid with only the status differing; GetStateColor shows
			// Interrupted in red.
			MibenixFileName="";
			VerMIBENIX="";
			BuildNum=0;
			LastUpDate="";		
			StateOrFile=Node_StateOrFileName.Interrupted;
			ConnectionState = EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED;
		}

		//*******************************************************
		// 伝送中断 完遂ボタン用
		//*******************************************************
		internal void SetAborted()
		{
			// Clears the same file details as SetInterrupted but leaves ConnectionState as it was.
			MibenixFileName="";
			VerMIBENIX="";
			BuildNum=0;
			LastUpDate="";		
			StateOrFile=Node_StateOrFileName.Aborted;
		}

		//*******************************************************
		// 伝送中止(機種エラー)
		//*******************************************************
		internal bool CheckNodePropertyError(SGetNodePropertyEXW node_property)
		{
			// Compares the extended node type stored for NodeID with the one reported in
			// node_property; returns true when they match and false when they differ.
			var tnode=new T_NodeProperty();
			tnode.SetRow(NodeID);
			if (tnode.NodeTypeEx != node_property.m_bNodeTypeEx)
			{   // 機器種類(拡張)不一致
				// On mismatch the status becomes InvalidNodeType while the file fields keep their
				// values; SetNodeTypeInvalid is the method that also clears them.
				StateOrFile=Node_StateOrFileName.InvalidNodeType;
				// A message is shown only for NodeType 1 and 2; any other type still gets the
				// status change and the false result, with no message.
				switch (tnode.NodeType)
				{
					case 1: // GP
						MessageManager.ErrorMessage(
							SMK.CALLEVO_Transfer_MenuBox_btnOnLineCheck_Text,
							MMK.NODE_TYPE_ERROR_GP3000,
							tnode.My
							);
						break;
					case 2: // PLC
						MessageManager.ErrorMessage(
							SMK.CALLEVO_Transfer_MenuBox_btnOnLineCheck_Text,
							MMK.NODE_TYPE_ERROR_GP2000,
							tnode.My
							);
						break;
				}
				return false;
			}
			else
			{
				return true;
			}
		}

		//*******************************************************
		// 転送成功
		//*******************************************************
		internal void SetTransferSuccess(EPLCCheckResult eConnectionState)
		{
			// 機器種類判別
			var tnode=new T_NodeProperty();
			tnode.SetRow(NodeID);
			// For NodeType 1 the fields come from the open project: the file-name part of the open
			// file path, the last version text from the log, and the build number from the common
			// project row.
			if (tnode.NodeType==1)	// GP
			{
				MibenixFileName=System.IO.Path.GetFileName(TableManager.MIBENIXTables.OpenFileName());
                new T_VersionInfo();
                VerMIBENIX =  T_MibenixLog.GetLastVerMIBENIX();	// 20100607 追加
				var tpco=new T_ProjectCommon();
				tpco.SetRow();
				BuildNum=tpco.MibenixRevisionNumber;
				// This format gives the same layout as the pattern passed to Time_tToStingW in
				// SetNodeStatus, so dates from a transfer and from a read look alike.
				LastUpDate=DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				// Only this branch records the check result passed in; the other branch resets it
				// to OK_NOT_CALLED, so its summary stays empty.
				ConnectionState=eConnectionState;
			}
			else
			{
				//☆ファイルが存在していたときとしたいところですが、
				//  まずは、この処理が終わらないとNodeStatusWindow_NodeDataRequestでは
				//  PLCの場合はビルド番号を読まないので-固定でOKとする。
				string caption=StringManager.GetString(SMK.NodeStatus_ExistMIBENIXFile);
				// Other node types store the fixed "file exists" caption in place of a file name,
				// with zero build number and blank version and date.
				MibenixFileName=caption;
				VerMIBENIX="";
				BuildNum=0;
				LastUpDate="";		
				ConnectionState = EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED;
			}
			// Set last, so every branch ends as MibenixLoaded.
			StateOrFile=Node_StateOrFileName.MibenixLoaded;
		}

		//*******************************************************
		// 消去成功
		//*******************************************************
		internal void SetEraseSuccess()
		{
			// After an erase the node shows no file: details cleared, status NotMibenixLoaded and
			// the check result reset.
			MibenixFileName="";
			VerMIBENIX="";
			BuildNum=0;
			LastUpDate="";
			StateOrFile=Node_StateOrFileName.NotMibenixLoaded;		
			ConnectionState = EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED;
		}

		//****************************************************************
		// GP画面の状態をセット
		//****************************************************************
		internal void SetGPNodeStatus(SGetNodePropertyEXW node_property)
		{
			//ファイルNPJがあるかどうか調べる。
			if (node_property.m_dwProjectID==0)
			{
				// A project ID of 0 is read as no project on the node, giving the unloaded caption
				// and NotMibenixLoaded; ConnectionState is left unchanged in both branches.
				string caption=StringManager.GetString(SMK.NodeStatus_UnloadedMIBENIXFile);
				MibenixFileName=caption;
				VerMIBENIX="";
				BuildNum=0;
				LastUpDate="";
				StateOrFile=Node_StateOrFileName.NotMibenixLoaded;
				return;
			}
			else
			{
				// Any nonzero ID marks the node as loaded but stores only the fixed caption, with
				// no real name, version, build number or date.
				string caption=StringManager.GetString(SMK.NodeStatus_ExistMIBENIXFile);
				MibenixFileName=caption;
				VerMIBENIX="";
				BuildNum=0;
				LastUpDate="";
				StateOrFile=Node_StateOrFileName.MibenixLoaded;
				return;
			}
		}

		//****************************************************************
		// 読み出し時の状態をセット
		//****************************************************************
		internal void SetNodeStatus(NPXProperty npx_property)
		{
			// EResponse 0 copies the data read from the node, 1 and 2 clear the details, and any
			// other value leaves the object unchanged.
			if(npx_property.EResponse==0)
			{
				//-----------------
				//ノードからのデータあり
				//-----------------

				//保持している内容を変更
				MibenixFileName=npx_property.m_NPXFileName;		//ジョブ名が入る
                VerMIBENIX = npx_property.m_staVerMIBENIX;//バージョン
				BuildNum=npx_property.m_dwMIBENIXBuildNumber;	//ビルド番号が入る
				System.Text.StringBuilder buffer=new System.Text.StringBuilder(256);
				// Time_tToStingW writes the compile time formatted with the given pattern into the
				// buffer, which is created with capacity 256.
				LibWrap.Time_tToStingW(npx_property.m_t_CompileTime,"%Y/%m/%d %H:%M:%S",buffer);
				LastUpDate = buffer.ToString();	//日時が入る
				// Status follows the job name: an empty name means the node holds no job even
				// though the read succeeded.
				if (MibenixFileName=="")
				{
					StateOrFile=Node_StateOrFileName.NotMibenixLoaded;
				}
				else
				{
					StateOrFile=Node_StateOrFileName.MibenixLoaded;
				}
			}
			else if (npx_property.EResponse == 1)
			{
				//-----------------
				//機種エラー
				//-----------------
				MibenixFileName="";
				VerMIBENIX="";
				BuildNum=0;
				LastUpDate="";
				StateOrFile=Node_StateOrFileName.InvalidNodeType;
				ConnectionState = EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED;
			}
			else if (npx_property.EResponse == 2)
			{
				//-----------------
				//ジョブなし
				//-----------------
				MibenixFileName="";
				VerMIBENIX="";
				BuildNum=0;
				LastUpDate="";
				// Unlike response 1, this branch does not reset ConnectionState.
				StateOrFile=Node_StateOrFileName.NotMibenixLoaded;		
			}
		}

		//****************************************************************
		// 最終更新日時取得
		//****************************************************************
		internal string GetLastUpdateCaption()
		{
			// Any exception while loading the node row is passed to Lw.Dummy and replaced by a
			// placeholder text, so the caller never sees it.
			try
			{
				// The date is shown only for a loaded file on NodeType 1; every other case is an
				// empty string.
				if (StateOrFile != Node_StateOrFileName.MibenixLoaded) return "";

				var tnode=new T_NodeProperty();
				tnode.SetRow(NodeID);
				if (tnode.NodeType == 1)	// GP
				{
					return LastUpDate;
				}
				else
				{
					return "";
				}
			}
			catch (Exception e)
			{
				Lw.Dummy(e);
				return "????";
			}
		}

		//****************************************************************
		// 状態/ファイル取得
		//****************************************************************
		internal string GetStateOrFileNameCaption()
		{
			// Statuses are checked in order; any status not matched by the first five branches,
			// MibenixLoaded included, reaches the final branch.
			if (StateOrFile==Node_StateOrFileName.UnConfirm)
			{   // 未確認
				return StringManager.GetString(SMK.NodeStatus_Unconfirmed);
			}
			else if (StateOrFile==Node_StateOrFileName.Interrupted)
			{   // 伝送中断
				return StringManager.GetString(SMK.NodeStatus_Interrupted);
			}
			else if (StateOrFile==Node_StateOrFileName.InvalidNodeType)
			{   // 機種エラー
				return StringManager.GetString(SMK.NodeStatus_WrongNodeType);
			}
			else if (StateOrFile==Node_StateOrFileName.Aborted)
			{   // 伝送中止
				return StringManager.GetString(SMK.NodeStatus_Aborted);
			}
			else if (StateOrFile==Node_StateOrFileName.NotMibenixLoaded)
			{   // ファイルなし
				return StringManager.GetString(SMK.NodeStatus_UnloadedMIBENIXFile);
			}
			else
			{   // ファイル
				var tnode=new T_NodeProperty();
				tnode.SetRow(NodeID);
				if (tnode.NodeType == 1)	// GP
				{
					// MibenixFileName may hold the job name read from the node, the file name
					// saved after a transfer, or the fixed caption set by SetGPNodeStatus.
					return MibenixFileName;
				}
				else
				{
					return StringManager.GetString(SMK.NodeStatus_ExistMIBENIXFile);
				}
			}
		}

		//****************************************************************
		// 文字色
		//****************************************************************
		internal System.Drawing.Color GetStateColor()
		{
			// Interrupted, InvalidNodeType and Aborted are red, UnConfirm uses WindowText, and the
			// loaded and not-loaded statuses defer to GetSummaryColor so the check result decides
			// their color.
			if (StateOrFile==Node_StateOrFileName.UnConfirm)
			{   
				// 未確認
				return System.Drawing.SystemColors.WindowText;
			}
			else if (StateOrFile==Node_StateOrFileName.Interrupted)
			{   
				// 伝送中断
				return System.Drawing.Color.Red;
			}
			else if (StateOrFile==Node_StateOrFileName.InvalidNodeType)
			{   
				// 機種エラー
				return	System.Drawing.Color.Red;
			}
			else if (StateOrFile==Node_StateOrFileName.Aborted)
			{   
				// 伝送中止
				return	System.Drawing.Color.Red;
			}
			else if (StateOrFile==Node_StateOrFileName.NotMibenixLoaded)
			{   
				// ファイルなし
				return GetSummaryColor();
			}
			else
			{
				// ファイル
				return GetSummaryColor();
			}
		}

		//****************************************************************
		// 結線構成照合結果の色取得
		//****************************************************************
		internal System.Drawing.Color GetSummaryColor()
		{
            // Red is returned for OK_1, WARNING_0, ERR_3 and ERR_5, the same four results that
            // GetConnectionConstructionSummary maps to the Diff caption; all other results use
            // WindowText.
            if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED)
            { // EPLC_CHECK_RESULT_OK_NOT_CALLED
                return System.Drawing.SystemColors.WindowText; ;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_0)
            { // EPLC_CHECK_RESULT_OK_0
                return System.Drawing.SystemColors.WindowText;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_1)
            { // EPLC_CHECK_RESULT_OK_1
                return System.Drawing.Color.Red;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_WARNING_0)
            { // EPLC_CHECK_RESULT_WARNING_0
                return System.Drawing.Color.Red;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_0)
            { // EPLC_CHECK_RESULT_ERR_0
                return System.Drawing.SystemColors.WindowText;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_1)
            { // EPLC_CHECK_RESULT_ERR_1
                return System.Drawing.SystemColors.WindowText;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_2)
            { // EPLC_CHECK_RESULT_ERR_2
                return System.Drawing.SystemColors.WindowText;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_3)
            { // EPLC_CHECK_RESULT_ERR_3
                return System.Drawing.Color.Red;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_4)
            { // EPLC_CHECK_RESULT_ERR_4
                return System.Drawing.SystemColors.WindowText;
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_5)
            { // EPLC_CHECK_RESULT_ERR_5
                return System.Drawing.Color.Red;
            }
			// Fallback for any result value not listed above.
			return	System.Drawing.SystemColors.WindowText;
		}

		//****************************************************************
		// 結線構成照合結果の取得
		//****************************************************************
		internal string GetConnectionConstructionSummary()
		{
            // Maps the check result to one of three captions: Match for OK_0, ERR_1 and ERR_4,
            // Diff for OK_1, WARNING_0, ERR_3 and ERR_5, and IfSendMatch for ERR_0 and ERR_2.
            if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED)
            {   
                // EPLC_CHECK_RESULT_OK_NOT_CALLED
                return "";
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_0)
            {   
                // EPLC_CHECK_RESULT_OK_0	 あり、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_Match);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_1)
            {   
                // EPLC_CHECK_RESULT_OK_1  あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_Diff);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_WARNING_0)
            {   // EPLC_CHECK_RESULT_WARNING_0 あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_Diff);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_0)
            {   // EPLC_CHECK_RESULT_ERR_0 未転送がある、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_IfSendMatch);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_1)
            {   // EPLC_CHECK_RESULT_ERR_1 なし、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_Match);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_2)
            {   // EPLC_CHECK_RESULT_ERR_2 未転送がある、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_IfSendMatch);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_3)
            {   // EPLC_CHECK_RESULT_ERR_3 あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_Diff);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_4)
            {   // EPLC_CHECK_RESULT_ERR_4 あり、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_Match);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_5)
            {   // EPLC_CHECK_RESULT_ERR_5 あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_ConnectionConstructionSummary_Diff);
			}
			// Results not listed above give an empty summary, the same as OK_NOT_CALLED.
			return "";
		}
		//****************************************************************
		// 結線構成照合メッセージの取得
		//****************************************************************
		internal string GetConnectionDetailMessage()
		{
            // Each listed result maps to its own message key, so results that share a summary
            // caption can still show different detail text; OK_NOT_CALLED and unlisted values
            // return an empty string.
            if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_NOT_CALLED)
            {   
                // EPLC_CHECK_RESULT_OK_NOT_CALLED
                return "";
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_0)
            {   
                // EPLC_CHECK_RESULT_OK_0	あり、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Transfer_Message_1);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_OK_1)
            {   
                // EPLC_CHECK_RESULT_OK_1  あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Transfer_Message_2);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_WARNING_0)
            {   // EPLC_CHECK_RESULT_WARNING_0 あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Transfer_Message_3);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_0)
            {   // EPLC_CHECK_RESULT_ERR_0 未転送がある、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Confirm_Message_5);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_1)
            {   // EPLC_CHECK_RESULT_ERR_1  なし、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Confirm_Message_2);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_2)
            {   // EPLC_CHECK_RESULT_ERR_2 未転送がある、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Confirm_Message_3);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_3)
            {   // EPLC_CHECK_RESULT_ERR_3 あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Confirm_Message_6);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_4)
            {   // EPLC_CHECK_RESULT_ERR_4 あり、一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Confirm_Message_1);
            }
            else if (ConnectionState == EPLCCheckResult.EPLC_CHECK_RESULT_ERR_5)
            {   // EPLC_CHECK_RESULT_ERR_5 あり、不一致
                return StringManager.GetString(SMK.CALLEVO_Transfer_Data_Confirm_Message_4);
			}
			return "";
		}

	}
}
