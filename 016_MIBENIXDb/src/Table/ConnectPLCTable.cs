/*
 * Cleans up the rows that point at a ConnectPLC row when that row is deleted, through twelve named
 * relations. Children found through SymbolSheet_MachineID are deleted outright. Trigger and
 * CommandList children stay, with the matching machine-id column set to -1. Only DeleteRelation is
 * overridden, so a column change cascades nowhere. Each step commits with AcceptChanges as it
 * goes, so if one relation throws, the earlier ones stay changed and the later ones are not
 * processed.
 */
using System.Data;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.UnManaged;
//

namespace MIBENIXDb.Table {
/// <summary>
/// Each relation constant is paired below with the child column that holds the reference. The
/// relation selects the child rows, and the column name decides which value is cleared.
/// </summary>
public class ConnectPLCTable: MIBENIX_DataTable {

// リレーション名

	// SymbolSheet_MachineID
	// SymbolSheet_ConnectPLC

	public const string relation_name1="SymbolSheet_MachineID";

	// Trigger_FinishDevMachineID
	// Trigger_ConnectPLC
	// FinishDevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name2="Trigger_FinishDevMachineID";

	// Trigger_ResultDevMachineID
	// Trigger_ConnectPLC2
	// ResultDevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name3="Trigger_ResultDevMachineID";

	// Trigger_ErrCodeDevMachineID
	// Trigger_ConnectPLC4
	// ErrCodeDevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name4="Trigger_ErrCodeDevMachineID";

	// Trigger_ErrIPAdrDevMachineID
	// ConnectPLCTable_Trigger_ErrIPAdrDevMachineID_5
	// ErrIPAdrDevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name5="Trigger_ErrIPAdrDevMachineID";

	// Trigger_n1_Dev1MachineID
	// ConnectPLCTable_Trigger_n1_Dev1MachineID_6
	// n1_DevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name6="Trigger_n1_Dev1MachineID";

	// Trigger_n1_Dev2MachineID
	// ConnectPLCTable_Trigger_n1_Dev2MachineID_7
	// n1_DevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name7="Trigger_n1_Dev2MachineID";

	// Trigger_n2_Dev1MachineID
	// ConnectPLCTable_Trigger_n2_Dev1MachineID_8
	// n2_DevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name8="Trigger_n2_Dev1MachineID";

	// Trigger_n2_Dev2MachineID
	// ConnectPLCTable_Trigger_n2_Dev2MachineID_9
	// n2_DevMachineIDを変更した時に、リレーション切れなければならないかも。

	public const string relation_name9="Trigger_n2_Dev2MachineID";

	// CommandList_SrcDeviceMachineID
	// ConnectPLCTable_CommandList_SrcDeviceMachineID_5

	public const string relation_name10="CommandList_SrcDeviceMachineID";

	// CommandList_DestMachineID
	// ConnectPLCTable_CommandList_DestMachineID_3

	public const string relation_name11="CommandList_DestMachineID";

	// CommandList_ConsumerFinMachineID
	// ConnectPLCTable_CommandList_ConsumerFinMachineID_9

	public const string relation_name12="CommandList_ConsumerFinMachineID";


// ConnectPLCの削除時に制御する。

	// 接続先情報の多さからClassを分けました。

	// コンストラクタ
	public ConnectPLCTable () : base("ConnectPLC"){}


	// 削除
			
	public override void DeleteRelation(DataRow dr,
									UndoStack us,
									INPJ mibenix) {
		//自分を使っているデバイスイメージを削除
		base.DeleteRelationInner(relation_name1, dr, us , mibenix);

		// ターゲットとなっているPLCは終了する
		base.RelationCutMinusOne(relation_name2, dr, us , mibenix, "FinishDevMachineID");
		// Each call clears only its own column. A Trigger row that names this PLC in both
		// FinishDevMachineID and ResultDevMachineID is visited twice and ends with -1 in both.
		base.RelationCutMinusOne(relation_name3, dr, us , mibenix, "ResultDevMachineID");
		base.RelationCutMinusOne(relation_name4, dr, us , mibenix, "ErrCodeDevMachineID");
		base.RelationCutMinusOne(relation_name5, dr, us , mibenix, "ErrIPAdrDevMachineID");

		base.RelationCutMinusOne(relation_name6, dr, us , mibenix, "n1_Dev1MachineID");
		base.RelationCutMinusOne(relation_name7, dr, us , mibenix, "n1_Dev2MachineID");
		base.RelationCutMinusOne(relation_name8, dr, us , mibenix, "n2_Dev1MachineID");
		base.RelationCutMinusOne(relation_name9, dr, us , mibenix, "n2_Dev2MachineID");

		// 配下の 命令情報内で指定しているPLCは終了する

		base.RelationCutMinusOne(relation_name10, dr, us , mibenix, "SrcDeviceMachineID");
		// CommandList rows are cleared the same way for the source, destination and
		// consumer-finish machine ids.
		base.RelationCutMinusOne(relation_name11, dr, us , mibenix, "DestMachineID");
		base.RelationCutMinusOne(relation_name12, dr, us , mibenix, "ConsumerFinMachineID");
	}

	
}//class

}//namespace
