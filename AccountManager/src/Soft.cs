/*
 * Shows the current user's saved software accounts as a flat list of tree nodes and lets the user
 * launch, edit, delete or queue them for batch login. Soft_Load reads SoftAccount.dat through
 * MainClass.Common.ReadPassWord with the current user name and password, then builds one node per
 * account. Each node keeps the software key, account, nickname and password in its DataKeyString,
 * Name, Text and TagString. Mouse-down and double-click store the node under the pointer in
 * CurrentNode, which every context-menu handler reads. Launch, delete and batch-add go through
 * MainClass.Common.SaveAccount on LastAccount.dat, SoftAccount.dat and OpenList.dat, and the batch
 * window is shared through static fields on frmMain.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using Microsoft.Win32;

namespace AccountManager
{
    /// <summary>
    /// Soft 的摘要说明。
    /// </summary>
    public class Soft : System.Windows.Forms.Form
    {

        private System.Windows.Forms.Panel TopMessage;
        /// <summary>
        /// Holds one top-level node per stored account; search removes nodes from it and refresh
        /// clears and refills it.
        /// </summary>
        public DevComponents.AdvTree.AdvTree SoftAccount;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader MainHeader;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        /// <summary>
        /// Soft_Load assigns this one menu instance to every node's ContextMenu, so its items act
        /// on whichever node CurrentNode holds when one is clicked.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip NodeMenu;
        private System.Windows.Forms.ToolStripMenuItem 一键登录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 加入批量登录ToolStripMenuItem;
        private SuperTooltip myToolTip;
        private SuperTooltipInfo SI = new DevComponents.DotNetBar.SuperTooltipInfo();
        private DevComponents.DotNetBar.Controls.TextBoxX SearchText;
        private myButton.CommonButton SearchButton;
        /// <summary>
        /// The node the menu actions apply to. It is null when the last mouse-down hit empty space
        /// or after that node was deleted, and each menu handler then returns early.
        /// </summary>
        private DevComponents.AdvTree.Node CurrentNode = null;
        private bool isSearchKeyHooked = false;
        private System.Windows.Forms.LinkLabel refresh;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list is not filled here; InitializeComponent attaches Soft_Load to the Load event,
        /// and that handler builds the nodes when the form is first shown.
        /// </summary>
        public Soft()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

   

        /// <summary>
        /// Runs from the Load event and again from refresh_LinkClicked with null arguments; neither
        /// argument is read.
        /// </summary>
        private void Soft_Load(object sender, System.EventArgs e)
        {
            // Enter runs the search, and marking the key handled keeps it from reaching the text
            // box. Refresh runs this again, so the handler is added only the first time.
            if (!isSearchKeyHooked) SearchText.KeyPress += new KeyPressEventHandler(
                delegate(object s1,KeyPressEventArgs e1)
                {
                    // KeyPress reports the Enter key as the carriage-return character '\r'.
                    if(e1.KeyChar=='\r')
                    {
                        e1.Handled = true;
                        // The search handler never reads its arguments, so passing nulls is
                        // enough.
                        SearchButton_Click(null, null);
                    }
                });
            isSearchKeyHooked = true;

            //读取账号
            ArrayList ALSA = MainClass.Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, "SoftAccount.dat");
            // A missing or empty store leaves the list empty.
            if (ALSA == null || ALSA.Count < 1) return;
            // The store is a flat list where each account takes two consecutive entries: the first
            // holds software key and account, the second nickname and password. The bound num + 1
            // < Count drops an unpaired last entry, so 5 entries give two accounts (0–1 and 2–3)
            // and entry 4 is ignored.
            for (int num = 0; num + 1 < ALSA.Count; num += 2)
            {
                // Each item is unboxed as a DictionaryEntry, so an item of any other type throws
                // InvalidCastException here.
                DictionaryEntry Entry = (DictionaryEntry)ALSA[num];
                DictionaryEntry EntryNick = (DictionaryEntry)ALSA[num + 1];
                Node N = new Node();
                N.Name = Entry.Value.ToString(); //账号
                N.DataKeyString = Entry.Key.ToString();
                N.Text = EntryNick.Key.ToString(); //昵称
                N.TagString = EntryNick.Value.ToString(); //密码

                // The software key also picks the node's icon.
                N.Image = SourceData.Data.getNodeImage(Entry.Key.ToString());
                N.ContextMenu=NodeMenu;
                N.NodeDoubleClick += new EventHandler(N_NodeDoubleClick);
                N.NodeMouseEnter +=new EventHandler(N_NodeMouseEnter);

                SoftAccount.Nodes.Add(N);
            }
        }

        /// <summary>
        /// Fills the shared tooltip with the hovered node's nickname as the header and its account
        /// as the body; the password kept in TagString is not shown.
        /// </summary>
        public void N_NodeMouseEnter(Object sender, EventArgs e)
        {
            // A single shared tooltip object is refilled and reassigned on every hover.
            SI.HeaderText = "名称：" + (sender as Node).Text;
            SI.BodyText = "账号：" + (sender as Node).Name;
            myToolTip.SetSuperTooltip(sender as Node, SI);
            myToolTip.PositionBelowControl = false; 
        }
        /// <summary>
        /// Takes the four fields from the clicked node and tries to launch the software with that
        /// account and password.
        /// </summary>
        public void N_NodeDoubleClick(Object sender, EventArgs e)
        {
            // Double-click also sets the current node, so later menu actions apply to this node.
            CurrentNode = sender as Node;
            string DataKeyString = CurrentNode.DataKeyString;
            string Text = CurrentNode.Text;
            string Name = CurrentNode.Name;
            string TagString = CurrentNode.TagString;

            // A node lacking any of the four fields is skipped without launching anything.
            if (DataKeyString == "" || Name == "" || TagString == "" || Text == "") return;

            // Only the key, account and password go to the launcher; the nickname is used just in
            // the LastAccount.dat calls below.
            string result=StartApp.Start.StartSoftByKey(DataKeyString, Name, TagString);
            // When the software is not found, the helper gets four '@'-joined fields: a fixed
            // marker, the software key, the save path and the skin. If the helper file is absent,
            // nothing happens and no message is shown.
            if (result == "NotFound")
            {
                // The helper executable is looked up in the folder of the running application.
                string AMgfforexe = Application.StartupPath + "\\AMgffor.exe";
                if (File.Exists(AMgfforexe)) Process.Start(AMgfforexe, "amgfforforaccountmanager@" + DataKeyString + "@" + frmMain.SavePath + "@" + frmMain.SkinClassic);
           
            }
            else if (MainClass.Common.SaveAccount(frmMain.CurrentUserName,frmMain.CurrentPassWord,
                    DataKeyString, Name, Text, TagString, "LastAccount.dat", true) == "right")
            {
                // This add runs only when the removal call on LastAccount.dat (flag true, as the
                // delete handler uses) returned "right".
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord,
                    DataKeyString, Name, Text, TagString, "LastAccount.dat", false); 
            }
        }
        /// <summary>
        /// Fires for any mouse button, so a right-click updates CurrentNode before an item of the
        /// context menu is chosen.
        /// </summary>
        private void SoftAccount_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // GetNodeAt returns null over empty space, which is why every menu handler checks
            // CurrentNode first.
            CurrentNode = SoftAccount.GetNodeAt(e.X, e.Y);
        }
        /// <summary>
        /// Follows the same launch path as a double-click, but it uses the node stored by the last
        /// mouse-down instead of setting CurrentNode itself.
        /// </summary>
        private void 一键登录ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CurrentNode == null) return;
            string DataKeyString = CurrentNode.DataKeyString;
            string Text = CurrentNode.Text;
            string Name = CurrentNode.Name;
            string TagString = CurrentNode.TagString;

            if (DataKeyString == "" || Name == "" || TagString == "" || Text == "") return;

            string result = StartApp.Start.StartSoftByKey(DataKeyString, Name, TagString);
            if (result == "NotFound")
            {
                string AMgfforexe = Application.StartupPath + "\\AMgffor.exe";
                if (File.Exists(AMgfforexe)) Process.Start(AMgfforexe, "amgfforforaccountmanager@" + DataKeyString + "@" + frmMain.SavePath + "@" + frmMain.SkinClassic);

            }
            else if (MainClass.Common.SaveAccount(frmMain.CurrentUserName,frmMain.CurrentPassWord,
                      DataKeyString, Name, Text, TagString, "LastAccount.dat", true) == "right")
            {
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord,
                    DataKeyString, Name, Text, TagString, "LastAccount.dat", false); 
            }
        }

        /// <summary>
        /// The edit form opens with the node's current nickname, account and password. On Yes only
        /// those three node properties change; DataKeyString stays as it was, and this handler
        /// itself writes to no store.
        /// </summary>
        private void 编辑ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CurrentNode == null) return;
            string DataKeyString = CurrentNode.DataKeyString;
            string Text = CurrentNode.Text;
            string Name = CurrentNode.Name;
            string TagString = CurrentNode.TagString;

            SoftRes.AddSoftAccount editForm = new SoftRes.AddSoftAccount(DataKeyString, frmMain.SkinClassic, "编辑", "编辑", "取消", Text, Name, TagString, false);
            // ShowDialog blocks until the form closes, so DialogResult and the static edit fields
            // are final by the time they are read below.
            editForm.ShowDialog();
            // The edit form signals acceptance with Yes, not OK.
            if (editForm.DialogResult == DialogResult.Yes)
            {
                // The edit form hands its values back through static fields. They are cleared
                // right after reading so a later edit cannot pick up stale values.
                string tempcurrentNicName = SoftRes.AddSoftAccount.editNicName;
                string tempcurrentUserName = SoftRes.AddSoftAccount.editUserName;
                string tempcurrentPassWord = SoftRes.AddSoftAccount.editPassWord;

                SoftRes.AddSoftAccount.editNicName = "";
                SoftRes.AddSoftAccount.editUserName = "";
                SoftRes.AddSoftAccount.editPassWord = "";
                  
                    CurrentNode.Text = tempcurrentNicName;
                    CurrentNode.Name = tempcurrentUserName;
                    CurrentNode.TagString = tempcurrentPassWord;
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here once its result has been read.
            editForm.Dispose();
        }

        /// <summary>
        /// Removes the account from SoftAccount.dat, LastAccount.dat and OpenList.dat, calling
        /// SaveAccount with its last argument true each time. A node with any empty field returns
        /// before the confirmation dialog is shown.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CurrentNode == null) return;
            string Name = CurrentNode.Name;
            string Text = CurrentNode.Text;
            string TagString = CurrentNode.TagString;
            string DataKeyString = CurrentNode.DataKeyString;

            if (Name == "" || Text == "" || TagString == "" || DataKeyString == "") return;


            // Only a Yes from this dialog leads to any removal.
            DeleteConfirm deleteForm = new DeleteConfirm("确认删除", "您确定要删除保存的账号吗？");
            deleteForm.ShowDialog();
            if (deleteForm.DialogResult == DialogResult.Yes)
            {
                string result=MainClass.Common.SaveAccount(frmMain.CurrentUserName,frmMain.CurrentPassWord,
                    DataKeyString, Name, Text, TagString, "SoftAccount.dat", true);

                // The node leaves the list only when removal from SoftAccount.dat reports "right".
                // The removals from LastAccount.dat and OpenList.dat below run whatever that
                // result was.
                if (result == "right")
                {
                    // Clearing CurrentNode makes later menu clicks return early instead of acting
                    // on the detached node.
                    SoftAccount.Nodes.Remove(CurrentNode);
                    CurrentNode = null;
                }
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord,
                   DataKeyString, Name, Text, TagString, "LastAccount.dat", true);
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord,
                    DataKeyString, Name, Text, TagString, "OpenList.dat", true);
            }
            deleteForm.Dispose();
        }

        /// <summary>
        /// Adds the current node's account to OpenList.dat with the flag false and mirrors the
        /// result in the batch window's MainTree.
        /// </summary>
        private void 加入批量登录ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CurrentNode == null) return;
            // The batch window is created once, kept topmost, and reused while the flag is set.
            if (!frmMain.ishasOpenList)
            {
                // Show opens the window modelessly, so this handler continues at once and fills
                // its tree below.
                frmMain.OL = new OpenList();
                frmMain.OL.TopMost = true;
                frmMain.OL.Show();
                frmMain.ishasOpenList = true;
            }
            string DataKeyString = CurrentNode.DataKeyString;
            string Name = CurrentNode.Name;
            string Text = CurrentNode.Text;
            string TagString = CurrentNode.TagString;

            // Only the results "sameusername" and "right" change the batch window; any other
            // result leaves it as it is.
            string result = MainClass.Common.SaveAccount(frmMain.CurrentUserName,frmMain.CurrentPassWord,
                DataKeyString, Name, Text, TagString, "OpenList.dat", false);

          

            // The account is already in the batch list. It is removed and added again in the
            // store, and its node is moved to the top, so the latest addition comes first.
            if (result == "sameusername")
            {
                MainClass.Common.SaveAccount(frmMain.CurrentUserName,frmMain.CurrentPassWord,
                  DataKeyString, Name, Text, TagString, "OpenList.dat", true);
                MainClass.Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord,
                  DataKeyString, Name, Text, TagString, "OpenList.dat", false);

                // Nodes are matched by software key and account only; nickname and password are
                // not compared.
                foreach (Node N in frmMain.OL.MainTree.Nodes)
                {
                    if (N.DataKeyString == DataKeyString && N.Name == Name)
                    {
                        // Changing the collection inside foreach works only because the loop
                        // breaks right after. Without the break, the next step of the enumeration
                        // would throw.
                        frmMain.OL.MainTree.Nodes.Remove(N);
                        frmMain.OL.MainTree.Nodes.Insert(0, N);
                        break;
                    }
                }
            }
            else if (result == "right")
            {
                // The copy uses the batch window's own menu and hover handler and gets the same
                // icon as here; no double-click handler is attached.
                Node N = new Node();
                N.DataKeyString = DataKeyString;
                N.Name = Name;
                N.Text = Text;
                N.TagString = TagString;

                N.Image = SourceData.Data.getNodeImage(DataKeyString);
                N.ContextMenu = frmMain.OL.MainNodeMenu;
                N.NodeMouseEnter += new EventHandler(frmMain.OL.N_NodeMouseEnter);
                // Inserting at index 0 puts the newest entry first, the same order the reorder
                // above keeps.
                frmMain.OL.MainTree.Nodes.Insert(0, N);
            }
        }

        private void SearchButton_Click(object sender, System.EventArgs e)
        {
            string NicName = SearchText.Text;//账号或昵称
            // Collects the indices of non-matching nodes as "i@" pieces; hasFinded is set once at
            // least one such node is found.
            string hasNodeIndex = "";
            bool hasFinded = false;

            // An empty search leaves the current, possibly filtered, list as it is.
            if (NicName == "") return;

            // A node is removed when neither its nickname nor its account contains the search
            // text. The match is case-sensitive, and removed nodes stay gone until a refresh
            // reloads the store.
            foreach (Node N in SoftAccount.Nodes)
            {
                if (N.Text.IndexOf(NicName) == -1 && N.Name.IndexOf(NicName) == -1)
                {
                    hasFinded = true;
                    hasNodeIndex += N.Index.ToString() + "@";
                }
            }
            // Removal waits for this second pass because removing from Nodes inside the first
            // foreach would break that enumeration.
            if (hasFinded)
            {
                int FirstRemove = 0;
                string[] hasfindednode = hasNodeIndex.Split('@');
                foreach (string a in hasfindednode)
                {
                    // The index list ends with '@', so Split yields a trailing empty string that
                    // has to be skipped.
                    if (a != "")
                    {
                        // Indices were collected in ascending order before any removal, and each
                        // removal shifts later nodes down by one, so the count already removed is
                        // subtracted. For "1@3@", node 1 is removed first, then old node 3 sits at
                        // 3 - 1 = 2.
                        SoftAccount.Nodes.Remove(SoftAccount.Nodes[Convert.ToInt32(a) - FirstRemove]);
                        FirstRemove++;
                    }

                }
            }
        }

        private void refresh_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Refresh rebuilds the list from the store and is the only way to bring filtered-out
            // nodes back. Selection and search text are reset first.
            CurrentNode = null;
            // Clearing first keeps Soft_Load from appending a second copy of every account.
            SoftAccount.Nodes.Clear();
            SearchText.Text = "";
            Soft_Load(null, null);

        }

        /// <summary>
        /// The picture works as a second refresh control; the refresh handler ignores its null
        /// arguments.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            refresh_LinkClicked(null, null);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose() and false from the finalizer, where
            // other managed objects must not be touched. NodeMenu was created with this container,
            // so it is disposed here with the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form releases the window handle and disposes the child controls.
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Soft));
            this.TopMessage = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.refresh = new System.Windows.Forms.LinkLabel();
            this.SearchButton = new myButton.CommonButton();
            this.SearchText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SoftAccount = new DevComponents.AdvTree.AdvTree();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.MainHeader = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.NodeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.一键登录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.加入批量登录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolTip = new DevComponents.DotNetBar.SuperTooltip();
            this.TopMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoftAccount)).BeginInit();
            this.NodeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopMessage
            // 
            this.TopMessage.BackColor = System.Drawing.Color.Transparent;
            this.TopMessage.BackgroundImage = global::AccountManager.Properties.Resources.QQtopback;
            this.TopMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopMessage.Controls.Add(this.pictureBox1);
            this.TopMessage.Controls.Add(this.refresh);
            this.TopMessage.Controls.Add(this.SearchButton);
            this.TopMessage.Controls.Add(this.SearchText);
            this.TopMessage.Location = new System.Drawing.Point(0, 0);
            this.TopMessage.Name = "TopMessage";
            this.TopMessage.Size = new System.Drawing.Size(740, 40);
            this.TopMessage.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::AccountManager.Properties.Resources.Refresh;
            this.pictureBox1.Location = new System.Drawing.Point(675, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // refresh
            // 
            this.refresh.AutoSize = true;
            this.refresh.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.refresh.Location = new System.Drawing.Point(700, 12);
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(29, 12);
            this.refresh.TabIndex = 5;
            this.refresh.TabStop = true;
            this.refresh.Text = "刷新";
            this.refresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.refresh_LinkClicked);
            // 
            // SearchButton
            // 
            this.SearchButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SearchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SearchButton.ButtonText = "找账号";
            this.SearchButton.Location = new System.Drawing.Point(390, 8);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(70, 23);
            this.SearchButton.TabIndex = 4;
            this.SearchButton.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.SearchButton.buttonclick += new myButton.CommonButton.ButtonClick(this.SearchButton_Click);
            // 
            // SearchText
            // 
            // 
            // 
            // 
            this.SearchText.Border.Class = "TextBoxBorder";
            this.SearchText.ButtonCustom.Text = "筛选";
            this.SearchText.ButtonCustom2.Image = global::AccountManager.Properties.Resources.SearchButton;
            this.SearchText.ButtonCustom2.Text = "筛选";
            this.SearchText.Font = new System.Drawing.Font("宋体", 10F);
            this.SearchText.Location = new System.Drawing.Point(25, 8);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(360, 23);
            this.SearchText.TabIndex = 3;
            this.SearchText.WatermarkFont = new System.Drawing.Font("宋体", 10F);
            this.SearchText.WatermarkText = "输入要查找的账号或名称";
            // 
            // SoftAccount
            // 
            this.SoftAccount.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.SoftAccount.AllowDrop = true;
            this.SoftAccount.AllowUserToResizeColumns = false;
            this.SoftAccount.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.SoftAccount.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.SoftAccount.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.SoftAccount.BackgroundStyle.Class = "TreeBorderKey";
            this.SoftAccount.CellPartLayout = DevComponents.AdvTree.eCellPartLayout.Default;
            this.SoftAccount.CellStyleDefault = this.elementStyle1;
            this.SoftAccount.Columns.Add(this.MainHeader);
            this.SoftAccount.ColumnStyleNormal = this.elementStyle1;
            this.SoftAccount.Font = new System.Drawing.Font("宋体", 14F);
            this.SoftAccount.Location = new System.Drawing.Point(0, 40);
            this.SoftAccount.Name = "SoftAccount";
            this.SoftAccount.NodesConnector = this.nodeConnector1;
            this.SoftAccount.NodeStyle = this.elementStyle1;
            this.SoftAccount.PathSeparator = ";";
            this.SoftAccount.SelectionPerCell = true;
            this.SoftAccount.Size = new System.Drawing.Size(740, 460);
            this.SoftAccount.Styles.Add(this.elementStyle1);
            this.SoftAccount.Styles.Add(this.elementStyle2);
            this.SoftAccount.Styles.Add(this.elementStyle3);
            this.SoftAccount.TabIndex = 8;
            this.SoftAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SoftAccount_MouseDown);
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // MainHeader
            // 
            this.MainHeader.Name = "MainHeader";
            this.MainHeader.Width.Absolute = 719;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(248)))), ((int)(((byte)(224)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(231)))), ((int)(((byte)(146)))));
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.Description = "Apple";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.Description = "Cyan";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 1;
            this.elementStyle3.PaddingLeft = 1;
            this.elementStyle3.PaddingRight = 1;
            this.elementStyle3.PaddingTop = 1;
            this.elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // NodeMenu
            // 
            this.NodeMenu.BackColor = System.Drawing.Color.White;
            this.NodeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一键登录ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.加入批量登录ToolStripMenuItem});
            this.NodeMenu.Name = "NodeMenu";
            this.NodeMenu.ShowImageMargin = false;
            this.NodeMenu.ShowItemToolTips = false;
            this.NodeMenu.Size = new System.Drawing.Size(118, 92);
            // 
            // 一键登录ToolStripMenuItem
            // 
            this.一键登录ToolStripMenuItem.Name = "一键登录ToolStripMenuItem";
            this.一键登录ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.一键登录ToolStripMenuItem.Text = "登录";
            this.一键登录ToolStripMenuItem.Click += new System.EventHandler(this.一键登录ToolStripMenuItem_Click);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.编辑ToolStripMenuItem.Text = "编辑";
            this.编辑ToolStripMenuItem.Click += new System.EventHandler(this.编辑ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 加入批量登录ToolStripMenuItem
            // 
            this.加入批量登录ToolStripMenuItem.Name = "加入批量登录ToolStripMenuItem";
            this.加入批量登录ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.加入批量登录ToolStripMenuItem.Text = "加入批量登录";
            this.加入批量登录ToolStripMenuItem.Click += new System.EventHandler(this.加入批量登录ToolStripMenuItem_Click);
            // 
            // myToolTip
            // 
            this.myToolTip.ShowTooltipForFocusedControl = false;
            this.myToolTip.ShowTooltipImmediately = true;
            this.myToolTip.TooltipDuration = 5;
            // 
            // Soft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 500);
            this.Controls.Add(this.SoftAccount);
            this.Controls.Add(this.TopMessage);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Soft";
            this.ShowInTaskbar = false;
            this.Text = "软件账号";
            this.Load += new System.EventHandler(this.Soft_Load);
            this.TopMessage.ResumeLayout(false);
            this.TopMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SoftAccount)).EndInit();
            this.NodeMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
