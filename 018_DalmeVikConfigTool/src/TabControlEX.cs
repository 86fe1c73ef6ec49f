/*
 * A TabControl that moves keyboard focus to the first child control of the selected page. It does
 * this whenever the selection changes or the tab control itself receives focus.
 */
using System;
using System.Windows.Forms;

namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// TabPage内のコントロールにフォーカスを当てるTabControl 
    /// </summary>
    public class TabControlEX : System.Windows.Forms.TabControl
    {        
        /// <summary>
        /// <see cref="TabControl.SelectedIndexChanged"/>
        /// イベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントデータを格納する
        /// <see cref="EventArgs"/>。</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Runs after base, so SelectedIndexChanged subscribers are notified before focus moves
            // into the page.
            ActivateTabPage(this.SelectedTab);
        }
        
        /// <summary>
        /// <see cref="TabControl.GotFocus"/>
        /// イベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントデータを格納する
        /// <see cref="EventArgs"/>。</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Focus is passed into the page before the base GotFocus is raised.
            ActivateTabPage(this.SelectedTab);
            base.OnGotFocus(e);
        }

        /// <summary>
        /// TabPage内のコントロールにフォーカスを当てます。
        /// </summary>
        /// <param name="page">対象TabPage。</param>
        public void ActivateTabPage(TabPage page)
        {
            if(page == null)
            {
                return;
            }
            if(page.Controls.Count <= 0)
            {
                return;
            }
            // Controls[0] is the first entry of the page's control collection, not necessarily the
            // first in tab order. If that control cannot take focus, Focus returns false and
            // nothing changes.
            Control ctrl = page.Controls[0];
            if(ctrl == null)
            {
                return;
            }
            ctrl.Focus();
        }

    }
}
