/*
 * Handles the deletion of a NodeProperty row. Children found through the ConnectDriver,
 * ProjectCommonComunication (both node slots) and SymbolSheet relations are deleted. CommandList,
 * DeviceCasheRecord and Trigger children keep their rows, with the node-id column set to 0.
 * Children are removed with DataRow.Delete only; their own tables' DeleteRelation is not called on
 * this path.
 */
using System.Data;
using MIBENIXDb.RedoUndo;
using MIBENIXDb.UnManaged;
//

namespace MIBENIXDb.Table {
/// <summary>
/// Unlike ConnectPLCTable, which writes -1, this table marks a cut reference with 0.
/// </summary>
public class NodePropertyTable : MIBENIX_DataTable {

	// テーブル名

	public const string table_name="NodeProperty";

	// リレーション名

	// ConnectDriver_NodeID
	// NodeProperty_ConnectDriver
	// ConnectDriver.NodeIDを変更するときにノード情報行を変更する。

	public const string relation_name1="ConnectDriver_NodeID";
		
	// ProjectCommonComunication_Node1

	public const string relation_name2="ProjectCommonComunication_Node1";

	// ProjectCommonComunication_Node2

	public const string relation_name3="ProjectCommonComunication_Node2";
		
	// SymbolSheet_NodeID
	// SymbolSheet_NodeProperty

	public const string relation_name4="SymbolSheet_NodeID";

	// CommandList_DestNodeID
	// NodeProperty_CommandList

	public const string relation_name5="CommandList_DestNodeID";

	// DeviceCasheRecord_NodeID
	// NodeProperty_DeviceCasheRecord

	public const string relation_name6="DeviceCasheRecord_NodeID";


	// Trigger_NodeID
	// NodeProperty_Trigger

	public const string relation_name7="Trigger_NodeID";

	// Trigger_n1_ConnectNodeID
	// NodeProperty_Trigger1

	public const string relation_name8="Trigger_n1_ConnectNodeID";


	// Trigger_n2_ConnectNodeID
	// NodeProperty_Trigger2

	public const string relation_name9="Trigger_n2_ConnectNodeID";


	// コンストラクタ
	public NodePropertyTable()
	: base(table_name) {}

	// 削除
			
	public override void DeleteRelation(DataRow	dr,UndoStack us,INPJ mibenix) {
		// 配下の PLC をNodePropertyIDで参照しているとこは削除
		base.DeleteRelationInner(relation_name1,dr, us , mibenix);

		// 配下の 通信をNodePropertyIDで参照しているとこは削除
		base.DeleteRelationInner(relation_name2,dr, us , mibenix);
		// Node2 is processed too, so a communication row tied to the node in either slot is
		// removed.
		base.DeleteRelationInner(relation_name3,dr, us , mibenix);

		// 配下の 接点をNodePropertyIDで参照しているとこは削除
		base.DeleteRelationInner(relation_name4,dr, us , mibenix);

		// 配下の 命令をを参照解除
		RelationCutZero(relation_name5,dr, us , mibenix,"DestNodeID");

		// 配下の  デバイスイメージを参照解除
		RelationCutZero(relation_name6,dr, us , mibenix,"NodeID");

		// 配下の  Triggerを参照解除
		RelationCutZero(relation_name7,dr, us , mibenix, "NodeID");

		// 配下の  Triggerを参照解除
		RelationCutZero(relation_name8,dr, us , mibenix, "n1_ConnectNodeID");

		// 配下の  Triggerを参照解除
		RelationCutZero(relation_name9,dr, us , mibenix, "n2_ConnectNodeID");
	}
}

}
