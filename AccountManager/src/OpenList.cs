/*
 * Shows the accounts stored in OpenList.dat as a tree in a window near the right edge of the
 * screen, one node per pair of list entries. Hovering a node shows its nickname and account.
 * Logging in starts the account and then refreshes its LastAccount.dat entry; when nothing is
 * found, an external helper next to the executable is started instead. Removal deletes the file
 * entry first and drops the node only if that worked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using MainClass;

namespace AccountManager
{
    /// <summary>
    /// 批量登录：OpenList.dat 中的账号，可以全部登录或登录、移除其中一个；关闭时清除 frmMain.ishasOpenList
    /// </summary>
    public class OpenList : SkinForm
    {
        public AdvTree MainTree = new AdvTree();
        public ContextMenuStrip MainNodeMenu = new ContextMenuStrip();
        private readonly SuperTooltip myToolTip = new SuperTooltip();
        private readonly SuperTooltipInfo SI = new SuperTooltipInfo();
        private Node CurrentNode = null;

        public OpenList()
        {
            this.ClientSize = new Size(300, 440);
            this.Text = "批量登录";
            this.StartPosition = FormStartPosition.Manual;
            // The left edge sits 320 pixels left of the working area's right edge, which leaves
            // about 20 pixels beside the 300-pixel client width.
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - 320, 80);
            Panel panel = AddPanel(5, 30, 290, 405);
            MainTree.Bounds = new Rectangle(0, 0, 290, 360);
            MainTree.Font = new Font("宋体", 10.5f);
            MainTree.MouseDown += (s, e) => CurrentNode = MainTree.GetNodeAt(e.X, e.Y);
            panel.Controls.Add(MainTree);
            MainNodeMenu.ShowImageMargin = false;
            MainNodeMenu.Items.Add("登录", null, (s, e) => { if (CurrentNode != null) LoginNode(CurrentNode); });
            MainNodeMenu.Items.Add("从列表中移除", null, (s, e) => RemoveNode(CurrentNode));
            AddButton(panel, "全部登录", 105, 372, (s, e) => LoginAll());
            AddCloseButton((s, e) => this.Close());
            this.FormClosed += (s, e) => frmMain.ishasOpenList = false;
            this.Load += OpenList_Load;
        }

        private void OpenList_Load(object sender, EventArgs e)
        {
            ApplySkin(frmMain.SkinClassic, "批量登录");
            ArrayList list = Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, "OpenList.dat");
            if (list == null) return;
            // Pairs as in the other account files: [kind key -> account, nickname -> password].
            for (int i = 0; i + 1 < list.Count; i += 2)
            {
                // The loop condition i + 1 < Count admits only complete pairs: five entries give
                // nodes from entries 0-1 and 2-3, and the fifth is ignored.
                DictionaryEntry first = (DictionaryEntry)list[i];
                DictionaryEntry second = (DictionaryEntry)list[i + 1];
                Node N = new Node();
                N.DataKeyString = first.Key.ToString();
                N.Name = first.Value.ToString();
                N.Text = second.Key.ToString();
                N.TagString = second.Value.ToString();
                N.Image = SourceData.Data.getNodeImage(N.DataKeyString);
                N.ContextMenu = MainNodeMenu;
                N.NodeMouseEnter += new EventHandler(N_NodeMouseEnter);
                MainTree.Nodes.Add(N);
            }
        }

        public void N_NodeMouseEnter(object sender, EventArgs e)
        {
            SI.HeaderText = "名称：" + (sender as Node).Text;
            SI.BodyText = "账号：" + (sender as Node).Name;
            // One SuperTooltipInfo is shared; it is overwritten on each hover before being
            // assigned to that node.
            myToolTip.SetSuperTooltip(sender as Node, SI);
        }

        /// <summary>
        /// 依次登录列表中的所有账号
        /// </summary>
        public void LoginAll()
        {
            // Nodes are logged in one after another in tree order; LoginNode does not change the
            // node collection, so the foreach is not disturbed.
            foreach (Node N in MainTree.Nodes)
            {
                LoginNode(N);
            }
        }

        /// <summary>
        /// 登录一个账号并记入最近使用；找不到客户端时交给下载助手
        /// </summary>
        private void LoginNode(Node N)
        {
            // StartAllByKey answers NotFound when no client is found; any other answer counts as
            // started, and the LastAccount.dat entry is then saved again only if removing it
            // answers right.
            string result = StartApp.Start.StartAllByKey(N.DataKeyString, N.Name, N.TagString);
            if (result == "NotFound")
            {
                // The helper gets one argument joined by @: a fixed token, the kind key, the save
                // path and the skin; nothing happens if the file is absent.
                string helper = Application.StartupPath + "\\AMgffor.exe";
                if (File.Exists(helper)) System.Diagnostics.Process.Start(helper, "amgfforforaccountmanager@" + N.DataKeyString + "@" + frmMain.SavePath + "@" + frmMain.SkinClassic);
            }
            else if (Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, N.DataKeyString, N.Name, N.Text, N.TagString, "LastAccount.dat", true) == "right")
            {
                Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, N.DataKeyString, N.Name, N.Text, N.TagString, "LastAccount.dat", false);
            }
        }

        /// <summary>
        /// 从列表和 OpenList.dat 中移除
        /// </summary>
        public void RemoveNode(Node N)
        {
            if (N == null) return;
            if (Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, N.DataKeyString, N.Name, N.Text, N.TagString, "OpenList.dat", true) == "right")
            {
                MainTree.Nodes.Remove(N);
                // CurrentNode is cleared when it was the removed node, so the menu does not act on
                // a node no longer in the tree.
                if (CurrentNode == N) CurrentNode = null;
            }
        }
    }
}
