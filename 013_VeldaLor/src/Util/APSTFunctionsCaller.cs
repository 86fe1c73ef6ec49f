/*
 * Runs actions on the host application's forms through Control.Invoke, so each call executes on
 * the thread that owns the target control, and reads trigger names from the shared trigger table.
 * The constructor binds to the application's main form and throws if that form does not implement
 * IVeldaLorFrom. The dialog methods then get station or action controls from that form, invoke
 * their handlers, send the main form to the back and pump pending messages with
 * Application.DoEvents.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using APSTEnv;
using APSTLw;
using VeldaLor;
using APSTCommon.Class;
using APSTTools.Interfaces;
using APSTTools.Station;
using APSTTools.Action;

namespace VeldaLor.Util
{
    /// <summary>
    /// Proxyにある内部機能をUIから呼び出した時にThreadの問題から
    /// 発生する処理を実施する為のクラスです。
    /// </summary>
    public class APSTFunctionsCaller
    {
        #region スレッドオーバー用デリゲート
        /// <summary>
        /// スレッドオーバー用デリゲート(引数２コパターン)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ThreadOverAccessDelegate(object sender, EventArgs e);
        /// <summary>
        /// スレッドオーバー用デリゲート(引数なしパターン)
        /// </summary>
        public delegate void ThreadOverAccessDelegateNoArg();
        /// <summary>
        /// スレッドオーバー用デリゲート(親Windowと名前の引数パターン)
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="name"></param>
        public delegate void ThreadOverAccessDelegateWithName(IWin32Window parent, string name);
        #endregion

        #region ローカル変数
        /// <summary>
        /// 親Window
        /// </summary>
        private Control owner = null;
        /// <summary>
        /// Main form of the application. The constructor throws if it does not implement
        /// IVeldaLorFrom.
        /// </summary>
        private IVeldaLorFrom mainForm = null;

        private static Lw lw = new Lw("APSTFunctionsCaller");
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="owner"></param>
        public APSTFunctionsCaller(Control owner)
        {
            this.owner = owner;
            // owner may be null, as in RunOrderListManager.LoadTriggerList; it is used only as the
            // parent of dialogs.
            mainForm = APSTEnv.theApp.MainForm as IVeldaLorFrom;
            if (mainForm == null)
            {
                throw new Exception("RemoteApplicationFormがありません");
            }
        }
        /// <summary>
        /// デストラクタです
        /// </summary>
        ~APSTFunctionsCaller()
        {
            owner = null;
            mainForm = null;
        }
        #endregion

        #region xl2000 Find
        /// <summary>
        ///	xl2000 Findダイアログを表示します
        /// </summary>
        public void ShowStationFindDialog()
        {
            // Shown modally with owner as parent. Each NodeAdded raised while the dialog is open
            // calls FindNodeAddedFromProxy, and the dialog is disposed once it closes.
            StationFindDialog dlg = new StationFindDialog();
            dlg.NodeAdded += new EventHandler(FindNodeAddedFromProxy);
            dlg.ShowDialog(owner);
            dlg.Dispose();

            Application.DoEvents();
        }

        /// <summary>
        /// ProxyにあるHandlerをスレッドオーバーの影響をなくして呼ぶためのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FindNodeAddedFromProxy(object sender, EventArgs e)
        {
            ArrayList args = new ArrayList();
            args.Add(sender);
            args.Add(e);
            Control ctrl = this.mainForm as Control;
            // Invoke blocks until SendToBack has run on the main form's thread; the empty object
            // array matches the no-argument delegate. If the main form is not a Control, ctrl is
            // null and this throws.
            ctrl.Invoke(new ThreadOverAccessDelegateNoArg(
                (this.mainForm as Control).SendToBack),
                (new ArrayList()).ToArray());
            Application.DoEvents();
        }
        #endregion
        #region xl2000 Add from Discovery

        /// <summary>
        ///	xl2000 Addダイアログを表示します
        /// </summary>
        public void ShowStationAddDialog()
        {
            StationMain sm = this.mainForm.GetStationMain();
            if (sm == null)
            {
                throw new Exception("error");
            }

            ArrayList args = new ArrayList();
            args.Add(this);
            args.Add(new EventArgs());
            Control ctrl = sm as Control;
            // NodeAdd receives this caller as sender and a new EventArgs. The second Invoke goes
            // through the same station control, so both run on its thread, in order.
            ctrl.Invoke(new ThreadOverAccessDelegate(sm.NodeAdd),
                args.ToArray());

            ctrl.Invoke(new ThreadOverAccessDelegateNoArg(
                (this.mainForm as Control).SendToBack),
                (new ArrayList()).ToArray());
            Application.DoEvents();
        }
        #endregion

        #region トリガ
        /// <summary>
        /// 現在登録しているトリガの一覧を取得します
        /// </summary>
        /// <returns></returns>
        public ArrayList GetTriggerList()
        {
            ArrayList arrList = new ArrayList();
            // Select with no filter returns every trigger row. One T_Trigger wrapper is reused by
            // pointing its Row at each record in turn, and names are added in table order.
            DataRow[] tDrArr = TableManager.MIBENIXTables.Trigger.Select();
            T_Trigger curRec = new T_Trigger();

            foreach (DataRow dr in tDrArr)
            {
                curRec.Row = dr;
                arrList.Add(curRec.TriggerName);
            }
            return arrList;
        }
        /// <summary>
        /// XL2000 Trigger Configurationダイアログを表示します
        /// </summary>
        public void ShowTriggerEditDialog(string Name)
        {
            ActionMain2 am = this.mainForm.GetActionMain();
            if (am == null)
            {
                throw new Exception();
            }

            Control ctrl = am as Control;
            ArrayList args = new ArrayList();
            args.Add(this);
            args.Add(new EventArgs());
            // An empty name runs EditTriggerNoScreenUpdate and then sends the main form to the
            // back. Any other name, null included, opens TriggerEditWithName with owner as parent.
            if (Name == "")
            {
                ctrl.Invoke(new ThreadOverAccessDelegate(am.EditTriggerNoScreenUpdate),
                    args.ToArray());
                ctrl.Invoke(new ThreadOverAccessDelegateNoArg(
                    (this.mainForm as Control).SendToBack),
                    (new ArrayList()).ToArray());
            }
            else
            {
                ArrayList argsre = new ArrayList();
                argsre.Add(this.owner);
                argsre.Add(Name);
                ctrl.Invoke(new ThreadOverAccessDelegateWithName(am.TriggerEditWithName),
                    argsre.ToArray());
            }
            Application.DoEvents();
        }
        #endregion
    }

}
