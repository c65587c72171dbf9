/*
 * Shows the signed-in user's saved website accounts in a tree and lets the user log in, edit,
 * delete, filter or queue them for batch login. Web_Load reads pairs of entries from
 * "WebAccount.dat" into nodes. Each node keeps the site key in DataKeyString, the account in Name,
 * the display name in Text and the password in TagString. CurrentNode is set by a mouse press or a
 * double-click, and the context-menu handlers act on it. Saved-list changes go through
 * MainClass.Common.SaveAccount, whose string result ("right", "sameusername") picks the next step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WebRes;

namespace AccountManager
{
    public partial class Web : Form
    {
        public Web()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One tooltip info object, reused for every node: each mouse-enter overwrites its header
        /// and body before attaching it to the hovered node.
        /// </summary>
        DevComponents.DotNetBar.SuperTooltipInfo SI = new DevComponents.DotNetBar.SuperTooltipInfo();
        /// <summary>
        /// The node the menu commands act on. It is null when nothing is under the pointer or after
        /// a delete or refresh, so each menu handler checks for null first.
        /// </summary>
        private DevComponents.AdvTree.Node CurrentNode = null;
        /// <summary>
        /// Keeps Web_Load from adding a second Enter handler to the search box when Refresh calls
        /// it again.
        /// </summary>
        private bool isSearchKeyHooked = false;

        private void Web_Load(object sender, EventArgs e)
        {
            // Refresh runs this again, so the Enter handler is added only the first time.
            if (!isSearchKeyHooked) SearchText.KeyPress += (s1, e1) =>
           {
               // A carriage return means Enter. Marking it handled stops the box from taking the
               // character, and the search then runs as if the button were clicked.
               if (e1.KeyChar == '\r')
               {
                   e1.Handled = true;
                   SearchButton_Click(null, null);
               }
           };
            isSearchKeyHooked = true;
            // The list comes back as a flat sequence of DictionaryEntry items, read two at a time
            // below. A null or empty result adds no nodes.
            System.Collections.ArrayList MyList = MainClass.Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, "WebAccount.dat");
            if (MyList == null || MyList.Count < 1)
            {

            }
            else
            {
                // The condition i + 1 < Count drops a trailing unpaired entry. For example, five
                // entries give the pairs (0,1) and (2,3), and entry 4 is skipped.
                for (int i = 0; i + 1 < MyList.Count; i += 2)
                {
                    System.Collections.DictionaryEntry MyDict1 = (System.Collections.DictionaryEntry)MyList[i];
                    System.Collections.DictionaryEntry MyDict2 = (System.Collections.DictionaryEntry)MyList[i + 1];
                    // This local hides the CurrentNode field, so loading never changes the
                    // selected node.
                    DevComponents.AdvTree.Node CurrentNode = new DevComponents.AdvTree.Node();
                    CurrentNode.Name = MyDict1.Value.ToString();
                    CurrentNode.DataKeyString = MyDict1.Key.ToString();
                    CurrentNode.Text = MyDict2.Key.ToString();
                    CurrentNode.TagString = MyDict2.Value.ToString();
                    CurrentNode.Image = SourceData.Data.getNodeImage(MyDict1.Key.ToString());
                    CurrentNode.ContextMenu = NodeMenu;
                    CurrentNode.NodeDoubleClick += new EventHandler(N_NodeDoubleClick);
                    CurrentNode.NodeMouseEnter += new EventHandler(N_NodeMouseEnter);
                    WebAccount.Nodes.Add(CurrentNode);
                }
            }
        }

        public void N_NodeMouseEnter(object sender, EventArgs e)
        {
            // Text is shown in the header as the name, and Name in the body as the account.
            SI.HeaderText = "名称：" + (sender as DevComponents.AdvTree.Node).Text;
            SI.BodyText = "账号：" + (sender as DevComponents.AdvTree.Node).Name;
            myToolTip.SetSuperTooltip(sender as DevComponents.AdvTree.Node, SI);
            myToolTip.PositionBelowControl = false;
        }

        public void N_NodeDoubleClick(object sender, EventArgs e)
        {
            // Storing the clicked node here makes the menu commands act on it afterwards as well.
            CurrentNode = sender as DevComponents.AdvTree.Node;
            string DataKey = CurrentNode.DataKeyString;
            string nicName = CurrentNode.Text;
            string userName = CurrentNode.Name;
            string passWord = CurrentNode.TagString;
            // A node with any blank field is not launched or recorded.
            if (DataKey == "" || userName == "" || passWord == "" || nicName == "")
            {
                return;
            }

            StartApp.Start.StartWebByKey(DataKey, userName, passWord);
            // SaveAccount is called on "LastAccount.dat" with true. Only when that returns "right"
            // is the same account written again with false.
            if (MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "LastAccount.dat", true) == "right")
            {
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "LastAccount.dat", false);
            }
        }

        private void WebAccount_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null when the press lands on empty space, which clears the
            // selection.
            CurrentNode = WebAccount.GetNodeAt(e.X, e.Y);
        }

        private void 一键登录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentNode == null)
            {
                return;
            }
            string DataKey = CurrentNode.DataKeyString;
            string nicName = CurrentNode.Text;
            string userName = CurrentNode.Name;
            string passWord = CurrentNode.TagString;
            if (DataKey == "" || userName == "" || passWord == "" || nicName == "")
            {
                return;
            }
            StartApp.Start.StartWebByKey(DataKey, userName, passWord);
            if (MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "LastAccount.dat", true) == "right")
            {
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "LastAccount.dat", false);
            }
        }

        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentNode == null)
            {
                return;
            }
            string DataKey = CurrentNode.DataKeyString;
            string nicName = CurrentNode.Text;
            string userName = CurrentNode.Name;
            string passWord = CurrentNode.TagString;

            // The edit dialog opens prefilled with the node's current values, and the site key is
            // passed through unchanged.
            WebRes.AddWebAccount AL = new WebRes.AddWebAccount(DataKey, frmMain.SkinClassic, "编辑", "编辑", "取消", nicName, userName, passWord, false);
            AL.ShowDialog();
            if (AL.DialogResult == DialogResult.Yes)
            {
                // The dialog hands edited values back through static fields. They are cleared
                // right after being read so that a later dialog does not pick up stale values.
                String _newNicName = WebRes.AddWebAccount.editNicName;
                String _newUserName = WebRes.AddWebAccount.editUserName;
                String _newPassWord = WebRes.AddWebAccount.editPassWord;
                WebRes.AddWebAccount.editNicName = "";
                WebRes.AddWebAccount.editUserName = "";
                WebRes.AddWebAccount.editPassWord = "";
                // Only the node in the tree is updated here; this method makes no SaveAccount
                // call.
                CurrentNode.Text = _newNicName;
                CurrentNode.Name = _newUserName;
                CurrentNode.TagString = _newPassWord;
            }
            AL.Dispose();
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentNode == null)
            {
                return;
            }
            string userName = CurrentNode.Name;
            string nicName = CurrentNode.Text;
            string passWord = CurrentNode.TagString;
            string DataKey = CurrentNode.DataKeyString;
            if (userName == "" || nicName == "" || passWord == "" || DataKey == "")
            {
                return;
            }
            DeleteConfirm DG = new DeleteConfirm("确认删除", "您确定要删除保存的账号吗？");
            DG.ShowDialog();
            if (DG.DialogResult == DialogResult.Yes)
            {
                // The node leaves the tree only if the call on "WebAccount.dat" returns "right".
                string Message = MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "WebAccount.dat", true);
                if (Message == "right")
                {
                    WebAccount.Nodes.Remove(CurrentNode);
                    CurrentNode = null;
                }
                // These calls on "LastAccount.dat" and "OpenList.dat" run after any confirmed
                // delete, whatever the first call returned.
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "LastAccount.dat", true);
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "OpenList.dat", true);
            }
            DG.Dispose();
        }

        private void 加入批量登录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentNode == null)
            {
                return;
            }
            // The batch-login window is created once and tracked through frmMain.ishasOpenList, so
            // later adds reuse the open window.
            if (!frmMain.ishasOpenList)
            {
                frmMain.OL = new OpenList();
                frmMain.OL.TopMost = true;
                frmMain.OL.Show();
                frmMain.ishasOpenList = true;
            }
            string DataKey = CurrentNode.DataKeyString;
            string userName = CurrentNode.Name;
            string nicName = CurrentNode.Text;
            string passWord = CurrentNode.TagString;
            string Message = MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "OpenList.dat", false);
            // "sameusername" means the account is already queued. It is passed once with true and
            // once with false, and its existing node in the batch window is moved to the top.
            if (Message == "sameusername")
            {
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "OpenList.dat", true);
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, DataKey, userName, nicName, passWord, "OpenList.dat", false);
                foreach (DevComponents.AdvTree.Node N in frmMain.OL.MainTree.Nodes)
                {
                    if (N.DataKeyString == DataKey && N.Name == userName)
                    {
                        frmMain.OL.MainTree.Nodes.Remove(N);
                        frmMain.OL.MainTree.Nodes.Insert(0, N);
                        break;
                    }
                }
            }
            else if (Message == "right")
            {
                DevComponents.AdvTree.Node N = new DevComponents.AdvTree.Node();
                N.DataKeyString = DataKey;
                N.Name = userName;
                N.Text = nicName;
                N.TagString = passWord;
                N.Image = SourceData.Data.getNodeImage(DataKey);
                N.ContextMenu = frmMain.OL.MainNodeMenu;
                N.NodeMouseEnter += new EventHandler(frmMain.OL.N_NodeMouseEnter);
                frmMain.OL.MainTree.Nodes.Insert(0, N);
            }
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            string str = SearchText.Text;
            string delindexlist = "";
            bool hasFind = false;
            if (str == "")
            {
                return;
            }
            // Filtering only removes nodes, and the match is case-sensitive against both the name
            // and the account. Clearing the text does nothing, so the full list comes back only
            // through Refresh.
            foreach (DevComponents.AdvTree.Node N in WebAccount.Nodes)
            {
                if (N.Text.IndexOf(str) == -1 && N.Name.IndexOf(str) == -1)
                {
                    hasFind = true;
                    // The indexes of non-matching nodes are collected first and removed
                    // afterwards, because removing them during the foreach would change the
                    // collection being enumerated.
                    delindexlist = delindexlist + N.Index.ToString() + "@";
                }
            }
            if (hasFind)
            {
                int delno = 0;
                string[] delindexarr = delindexlist.Split('@');
                foreach (string del in delindexarr)
                {
                    if (del != "")
                    {
                        // Each removal shifts later nodes down by one, so delno counts past
                        // removals. For example, "1@3@" removes index 1, then index 3 - 1 = 2; the
                        // empty piece after the last "@" is skipped.
                        WebAccount.Nodes.Remove(WebAccount.Nodes[Convert.ToInt32(del) - delno]);
                        delno++;
                    }
                }
            }
        }
        // 刷新
        private void refresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The old nodes are about to be discarded, so the selection is dropped before the tree
            // is rebuilt by Web_Load.
            CurrentNode = null;
            WebAccount.Nodes.Clear();
            SearchText.Text = "";
            this.Web_Load(null, null);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The refresh icon does the same as the refresh link.
            refresh_LinkClicked(null, null);
        }
    }
}
