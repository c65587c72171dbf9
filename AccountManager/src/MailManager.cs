/*
 * Shows the mail accounts saved for the current user and lets them be added, removed, opened or
 * revealed through a context menu. Load reads DictionaryEntry pairs from MailAccount.dat with
 * Common.ReadPassWord, keyed by frmMain's user name and password, and builds one tree node per
 * pair. A mouse down on the tree records CurrentNode, which the login, delete and view-password
 * items then act on. Adding and deleting both write through Common.SavePassWord, with false or
 * true as the last argument. The tree's insert and remove events keep the count label in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.AdvTree;
using MainClass;
using SourceData;
using StartApp;
using System.Collections;
using System.Windows.Forms;

namespace AccountManager
{
    /// <summary>
    /// Lists the mail accounts saved in MailAccount.dat for frmMain.CurrentUserName. Each node's
    /// Text is the account and its TagString is the value stored with it, which the view-password
    /// item shows as the password.
    /// </summary>
    public class MailManager : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox TopPic;
        private DevComponents.AdvTree.AdvTree MailAccount;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.Label LabelLeft;
        private System.Windows.Forms.Label LabelMiddle;
        private System.Windows.Forms.Label LabelRight;
        private DevComponents.DotNetBar.ButtonX addbutton;
        private DevComponents.DotNetBar.ButtonX backbutton;
        private System.Windows.Forms.PictureBox Line1;
        private System.Windows.Forms.ContextMenuStrip NodeMenu;
        private System.Windows.Forms.ToolStripMenuItem 登录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看密码ToolStripMenuItem;
        //当前鼠标选中的对象
        private DevComponents.AdvTree.Node CurrentNode = null;
        /// <summary>
        /// Created in InitializeComponent and given NodeMenu, so Dispose releases the menu through
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MailManager()
        {
            InitializeComponent();
        }
        private void MailManager_Load(object sender, EventArgs e)
        {
            //加载所有已经保存的账号信息
            ArrayList ar = Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, "MailAccount.dat");
            // A null or empty list leaves the tree empty and the count label at its designer text
            // "0个".
            if (ar == null)
            {
                return;
            }
            if (ar.Count < 1)
            {
                return;
            }
            else
            {
                Node n;
                // Each entry's Key is the account and its Value is the stored value.
                foreach (DictionaryEntry de in ar)
                {
                    n = new Node();
                    // Name and Text both hold the account string, and the other handlers read Text
                    // as the account.
                    n.Name = de.Key.ToString();
                    n.Text = de.Key.ToString();
                    n.TagString = de.Value.ToString();
                    n.Image = Data.getBigNodeImage(de.Key.ToString());
                    // Attaching NodeMenu to each node lets a right click on a node open the
                    // account menu.
                    n.ContextMenu = NodeMenu;
                    this.MailAccount.Nodes.Add(n);
                }
                // Set once after all nodes are added, giving the number of loaded accounts.
                LabelMiddle.Text = this.MailAccount.Nodes.Count.ToString() + "个";
            }
        }
        /// <summary>
        /// A right click also raises MouseDown, so the node under the cursor is recorded before the
        /// context menu acts on it. It is null when the click lands on empty space.
        /// </summary>
        private void MailAccount_MouseDown(object sender, MouseEventArgs e)
        {
            //记录鼠标所在的节点
            CurrentNode = MailAccount.GetNodeAt(e.X, e.Y);
        }
        /// <summary>
        /// Raised by the Insert in addbutton_Click, so the label counts the new node. Example:
        /// inserting into a tree of 9 nodes sets "10个".
        /// </summary>
        private void MailAccount_AfterNodeInsert(object sender, DevComponents.AdvTree.TreeNodeCollectionEventArgs e)
        {
            LabelMiddle.Text = this.MailAccount.Nodes.Count.ToString() + "个";
            // LabelRight is moved to sit right after LabelMiddle because the count text changes
            // width, as from "9个" to "10个".
            LabelRight.Left = LabelMiddle.Left + LabelMiddle.Width;
        }

        private void MailAccount_AfterNodeRemove(object sender, DevComponents.AdvTree.TreeNodeCollectionEventArgs e)
        {
            LabelMiddle.Text = this.MailAccount.Nodes.Count.ToString() + "个";
            LabelRight.Left = LabelMiddle.Left + LabelMiddle.Width;
        }

        /// <summary>
        /// Dispose closes the form and releases its controls and NodeMenu. Nothing is written here,
        /// because adds and deletes reach the file when they are made.
        /// </summary>
        private void backbutton_Click(object sender, System.EventArgs e)
        {
            this.Dispose();
        }

        private void addbutton_Click(object sender, System.EventArgs e)
        {
            string account = "";
            string passWord = "";
            // Opens the add dialog titled 添加账号 with empty starting fields labelled 账号 and 密码.
            FavoriteAdd_edit favorite = new FavoriteAdd_edit("添加账号", "添加", "", "", "账号", "密码", true);
            favorite.ShowDialog();
            // The dialog hands its values back through static fields. They are reset right after
            // reading so a later dialog does not start with the previous entry.
            account = FavoriteAdd_edit.WebName;
            // WebName carries the account and WebUrl the password typed into the second field.
            passWord = FavoriteAdd_edit.WebUrl;
            FavoriteAdd_edit.WebName = "";
            FavoriteAdd_edit.WebUrl = "";
            favorite.Dispose();
            // Cancelling or leaving either field blank adds nothing.
            if (account == "" || passWord == "")
            {
                return;
            }
            else
            {
                // An account rejected by Data.CheckMailAccount is reported in an error dialog and
                // never reaches the file.
                if (!Data.CheckMailAccount(account))
                {
                    DeleteConfirm dfm = new DeleteConfirm("错误", "您输入的邮箱账号不合法");
                    dfm.ShowDialog();
                    dfm.Dispose();
                    return;
                }
                /*添加时，检查是否存在相同的账号*/
                string ans = Common.SavePassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, account, passWord, "MailAccount.dat", false);
                if (ans == "sameusername")
                {
                    DeleteConfirm dfm = new DeleteConfirm("错误", "已经存在相同账号，保存失败");
                    dfm.ShowDialog();
                    dfm.Dispose();
                    return;
                }
                else
                {
                    if (ans == "right")
                    {
                        Node n = new Node();
                        n.Name = account;
                        n.Text = account;
                        n.TagString = passWord;
                        n.Image = Data.getBigNodeImage(account);
                        n.ContextMenu = NodeMenu;
                        // New accounts go to the top of the list.
                        this.MailAccount.Nodes.Insert(0, n);
                    }
                }
            }
        }

        private void 登录ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //模拟登陆选中的邮箱地址
            if (CurrentNode == null)
            { return; }
            // Text is the account and TagString the stored password, the same fields filled in
            // Load and addbutton_Click.
            string username = CurrentNode.Text;
            string passWord = CurrentNode.TagString;
            // Login goes ahead unless both values are empty.
            if (username == "" && passWord == "")
            {
                return;
            }
            // StartMethod.StartMailBox receives the account and password of the node under the
            // last mouse press.
            StartMethod.StartMailBox(username, passWord);
        }

        private void 删除ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CurrentNode == null)
            { return; }
            //删除保存的账号和信息
            DeleteConfirm dfm = new DeleteConfirm("确认删除", "您确定要删除保存的账号吗？");
            dfm.ShowDialog();
            // Only Yes from DeleteConfirm proceeds, and any other result leaves the node and the
            // file as they were.
            if (dfm.DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                string username = CurrentNode.Text;
                string passWord = CurrentNode.TagString;
                // Deletion needs both values. The same call with true removes the entry from the
                // file, and the node is dropped only after the file reports success.
                if (username == "" || passWord == "")
                {
                    return;
                }
                string ans = Common.SavePassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, username, passWord, "MailAccount.dat", true);
                if (ans == "right")
                {
                    //删除成功
                    MailAccount.Nodes.Remove(CurrentNode);
                    // Cleared so later menu actions do not touch the removed node.
                    CurrentNode = null;
                }
            }
            dfm.Dispose();
        }

        private void 添加ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // addbutton_Click reads neither argument, so the add flow is reused with nulls.
            this.addbutton_Click(null, null);
        }

        private void 查看密码ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (CurrentNode == null)
            { return; }
            // The stored value is shown only after CheckPass returns Yes.
            CheckPass cp = new CheckPass();
            cp.ShowDialog();
            if (cp.DialogResult == DialogResult.Yes)
            {
                string username = CurrentNode.Text;
                string passWord = CurrentNode.TagString;
                // The CRLF pairs put the account, the password and a reminder on separate lines
                // with a blank line between each.
                DeleteConfirm dfm = new DeleteConfirm("查看密码", "账号：" + username + "\r\n\r\n密码：" + passWord + "\r\n\r\n请妥善保管您的密码");
                dfm.ShowDialog();
                dfm.Dispose();
            }
            // cp is disposed whether or not the password was shown.
            cp.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 740 by 500 borderless form with a 40-pixel top bar for the count labels and
        /// buttons and the tree below it. NodeMenu is created with the components container so that
        /// disposal reaches it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailManager));
            this.TopPic = new System.Windows.Forms.PictureBox();
            this.MailAccount = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.LabelLeft = new System.Windows.Forms.Label();
            this.LabelMiddle = new System.Windows.Forms.Label();
            this.LabelRight = new System.Windows.Forms.Label();
            this.addbutton = new DevComponents.DotNetBar.ButtonX();
            this.backbutton = new DevComponents.DotNetBar.ButtonX();
            this.Line1 = new System.Windows.Forms.PictureBox();
            this.NodeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.登录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TopPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MailAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).BeginInit();
            this.NodeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopPic
            // 
            this.TopPic.BackColor = System.Drawing.Color.Transparent;
            this.TopPic.BackgroundImage = global::AccountManager.Properties.Resources.QQtopback;
            this.TopPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopPic.Location = new System.Drawing.Point(0, 0);
            this.TopPic.Name = "TopPic";
            this.TopPic.Size = new System.Drawing.Size(740, 40);
            this.TopPic.TabIndex = 7;
            this.TopPic.TabStop = false;
            // 
            // MailAccount
            // 
            this.MailAccount.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.MailAccount.AllowDrop = true;
            this.MailAccount.AllowUserToResizeColumns = false;
            this.MailAccount.BackColor = System.Drawing.SystemColors.Window;
            this.MailAccount.BackgroundStyle.Class = "TreeBorderKey";
            this.MailAccount.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MailAccount.Location = new System.Drawing.Point(0, 40);
            this.MailAccount.Name = "MailAccount";
            this.MailAccount.NodesConnector = this.nodeConnector1;
            this.MailAccount.NodeStyle = this.elementStyle1;
            this.MailAccount.PathSeparator = ";";
            this.MailAccount.Size = new System.Drawing.Size(740, 460);
            this.MailAccount.Styles.Add(this.elementStyle1);
            this.MailAccount.TabIndex = 8;
            this.MailAccount.AfterNodeInsert += new DevComponents.AdvTree.TreeNodeCollectionEventHandler(this.MailAccount_AfterNodeInsert);
            this.MailAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MailAccount_MouseDown);
            this.MailAccount.AfterNodeRemove += new DevComponents.AdvTree.TreeNodeCollectionEventHandler(this.MailAccount_AfterNodeRemove);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // LabelLeft
            // 
            this.LabelLeft.AutoSize = true;
            this.LabelLeft.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold);
            this.LabelLeft.Location = new System.Drawing.Point(20, 13);
            this.LabelLeft.Name = "LabelLeft";
            this.LabelLeft.Size = new System.Drawing.Size(147, 13);
            this.LabelLeft.TabIndex = 9;
            this.LabelLeft.Text = "账号管家共为您保存了";
            // 
            // LabelMiddle
            // 
            this.LabelMiddle.AutoSize = true;
            this.LabelMiddle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelMiddle.ForeColor = System.Drawing.Color.DodgerBlue;
            this.LabelMiddle.Location = new System.Drawing.Point(170, 13);
            this.LabelMiddle.Name = "LabelMiddle";
            this.LabelMiddle.Size = new System.Drawing.Size(30, 14);
            this.LabelMiddle.TabIndex = 10;
            this.LabelMiddle.Text = "0个";
            // 
            // LabelRight
            // 
            this.LabelRight.AutoSize = true;
            this.LabelRight.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold);
            this.LabelRight.Location = new System.Drawing.Point(200, 13);
            this.LabelRight.Name = "LabelRight";
            this.LabelRight.Size = new System.Drawing.Size(63, 13);
            this.LabelRight.TabIndex = 11;
            this.LabelRight.Text = "邮箱账号";
            // 
            // addbutton
            // 
            this.addbutton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.addbutton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.addbutton.FocusCuesEnabled = false;
            this.addbutton.Image = global::AccountManager.Properties.Resources.ADD;
            this.addbutton.Location = new System.Drawing.Point(630, 5);
            this.addbutton.Name = "addbutton";
            this.addbutton.Size = new System.Drawing.Size(40, 30);
            this.addbutton.TabIndex = 12;
            this.addbutton.Tooltip = "添加账号";
            this.addbutton.Click += new System.EventHandler(this.addbutton_Click);
            // 
            // backbutton
            // 
            this.backbutton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.backbutton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.backbutton.FocusCuesEnabled = false;
            this.backbutton.Image = global::AccountManager.Properties.Resources.Back;
            this.backbutton.Location = new System.Drawing.Point(680, 5);
            this.backbutton.Name = "backbutton";
            this.backbutton.Size = new System.Drawing.Size(40, 30);
            this.backbutton.TabIndex = 13;
            this.backbutton.Tooltip = "返回菜单";
            this.backbutton.Click += new System.EventHandler(this.backbutton_Click);
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.Color.LightGray;
            this.Line1.Location = new System.Drawing.Point(0, 40);
            this.Line1.Name = "Line1";
            this.Line1.Size = new System.Drawing.Size(740, 1);
            this.Line1.TabIndex = 14;
            this.Line1.TabStop = false;
            // 
            // NodeMenu
            // 
            this.NodeMenu.BackColor = System.Drawing.Color.White;
            this.NodeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.登录ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.添加ToolStripMenuItem,
            this.查看密码ToolStripMenuItem});
            this.NodeMenu.Name = "Menu";
            this.NodeMenu.ShowImageMargin = false;
            this.NodeMenu.Size = new System.Drawing.Size(106, 92);
            // 
            // 登录ToolStripMenuItem
            // 
            this.登录ToolStripMenuItem.Name = "登录ToolStripMenuItem";
            this.登录ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.登录ToolStripMenuItem.Text = "登录该邮箱";
            this.登录ToolStripMenuItem.Click += new System.EventHandler(this.登录ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 添加ToolStripMenuItem
            // 
            this.添加ToolStripMenuItem.Name = "添加ToolStripMenuItem";
            this.添加ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.添加ToolStripMenuItem.Text = "添加账号";
            this.添加ToolStripMenuItem.Click += new System.EventHandler(this.添加ToolStripMenuItem_Click);
            // 
            // 查看密码ToolStripMenuItem
            // 
            this.查看密码ToolStripMenuItem.Name = "查看密码ToolStripMenuItem";
            this.查看密码ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.查看密码ToolStripMenuItem.Text = "查看密码";
            this.查看密码ToolStripMenuItem.Click += new System.EventHandler(this.查看密码ToolStripMenuItem_Click);
            // 
            // MailManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 500);
            this.Controls.Add(this.Line1);
            this.Controls.Add(this.backbutton);
            this.Controls.Add(this.addbutton);
            this.Controls.Add(this.LabelRight);
            this.Controls.Add(this.LabelMiddle);
            this.Controls.Add(this.LabelLeft);
            this.Controls.Add(this.MailAccount);
            this.Controls.Add(this.TopPic);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MailManager";
            this.ShowInTaskbar = false;
            this.Text = "账号管理";
            this.Load += new System.EventHandler(this.MailManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TopPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MailAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).EndInit();
            this.NodeMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
