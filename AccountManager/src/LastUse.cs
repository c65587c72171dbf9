/*
 * Shows the current user's recently used accounts and websites as a grid of clickable tiles, read
 * from LastAccount.dat through Common.ReadPassWord. LastUse_Load builds one tile per pair of list
 * entries, stores the entry values on the tile button itself, and places the tile with
 * GetLocation. A left click launches the entry through Start.StartAllByKey, and a right click
 * records the tile in CurrentButton so the context menu handlers know which entry to open or
 * remove. Removing one entry or clearing the whole file both end by calling LastUse_Load again to
 * rebuild the grid.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using StartApp;
using System.Collections.Generic;
using MainClass;

namespace AccountManager
{
    public class LastUse : Form
    {
        private System.Windows.Forms.PictureBox TopPane;
        private System.Windows.Forms.LinkLabel DeleteAll;
        private System.Windows.Forms.PictureBox DeletePic;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.ContextMenuStrip ButtonMenu;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.PictureBox Line1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tile last right-clicked, read by both context menu handlers; it is reset to null on
        /// every reload, so the menu does nothing until a tile is right-clicked again.
        /// </summary>
        DevComponents.DotNetBar.ButtonX CurrentButton = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The same ButtonMenu instance is later attached to every tile, and Load is wired here so
        /// the grid is built when the form first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LastUse));
            this.DeleteAll = new System.Windows.Forms.LinkLabel();
            this.Title = new System.Windows.Forms.Label();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.ButtonMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Line1 = new System.Windows.Forms.PictureBox();
            this.DeletePic = new System.Windows.Forms.PictureBox();
            this.TopPane = new System.Windows.Forms.PictureBox();
            this.ButtonMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopPane)).BeginInit();
            this.SuspendLayout();
            // 
            // DeleteAll
            // 
            this.DeleteAll.AutoSize = true;
            this.DeleteAll.BackColor = System.Drawing.Color.Transparent;
            this.DeleteAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.DeleteAll.Location = new System.Drawing.Point(650, 12);
            this.DeleteAll.Name = "DeleteAll";
            this.DeleteAll.Size = new System.Drawing.Size(77, 12);
            this.DeleteAll.TabIndex = 2;
            this.DeleteAll.TabStop = true;
            this.DeleteAll.Text = "清空最近使用";
            this.DeleteAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DeleteAll_LinkClicked);
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.Location = new System.Drawing.Point(25, 12);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(137, 12);
            this.Title.TabIndex = 3;
            this.Title.Text = "最近使用的账号和网址：";
            // 
            // MainPanel
            // 
            this.MainPanel.Location = new System.Drawing.Point(0, 40);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(740, 460);
            this.MainPanel.TabIndex = 1;
            // 
            // ButtonMenu
            // 
            this.ButtonMenu.BackColor = System.Drawing.Color.White;
            this.ButtonMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开ToolStripMenuItem,
            this.删除ToolStripMenuItem});
            this.ButtonMenu.Name = "ButtonMenu";
            this.ButtonMenu.ShowImageMargin = false;
            this.ButtonMenu.ShowItemToolTips = false;
            this.ButtonMenu.Size = new System.Drawing.Size(118, 48);
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.打开ToolStripMenuItem.Text = "打开";
            this.打开ToolStripMenuItem.Click += new System.EventHandler(this.打开ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.删除ToolStripMenuItem.Text = "从列表中移除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.Color.LightGray;
            this.Line1.Location = new System.Drawing.Point(0, 40);
            this.Line1.Name = "Line1";
            this.Line1.Size = new System.Drawing.Size(740, 1);
            this.Line1.TabIndex = 26;
            this.Line1.TabStop = false;
            // 
            // DeletePic
            // 
            this.DeletePic.BackColor = System.Drawing.Color.Transparent;
            this.DeletePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DeletePic.Image = global::AccountManager.Properties.Resources.Delete;
            this.DeletePic.Location = new System.Drawing.Point(625, 6);
            this.DeletePic.Name = "DeletePic";
            this.DeletePic.Size = new System.Drawing.Size(24, 24);
            this.DeletePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DeletePic.TabIndex = 25;
            this.DeletePic.TabStop = false;
            this.DeletePic.Click += new System.EventHandler(this.DeletePic_Click);
            // 
            // TopPane
            // 
            this.TopPane.BackgroundImage = global::AccountManager.Properties.Resources.QQtopback;
            this.TopPane.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopPane.Location = new System.Drawing.Point(0, 0);
            this.TopPane.Name = "TopPane";
            this.TopPane.Size = new System.Drawing.Size(740, 40);
            this.TopPane.TabIndex = 4;
            this.TopPane.TabStop = false;
            // 
            // LastUse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 500);
            this.Controls.Add(this.Line1);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.DeletePic);
            this.Controls.Add(this.DeleteAll);
            this.Controls.Add(this.TopPane);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LastUse";
            this.ShowInTaskbar = false;
            this.Text = "最近使用";
            this.Load += new System.EventHandler(this.LastUse_Load);
            this.ButtonMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeletePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopPane)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public LastUse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each tile packs its entry into button properties: AccessibleName holds the kind key,
        /// Name the account, CustomColorName the display name and Tag the second value, which the
        /// click handlers read back.
        /// </summary>
        public void LastUse_Load(object sender, EventArgs e)
        {
            // This also runs after a delete or clear, so old tiles are dropped and disposed and the
            // selected tile is forgotten before the list is read again.
            Control[] oldTiles = new Control[this.MainPanel.Controls.Count];
            this.MainPanel.Controls.CopyTo(oldTiles, 0);
            this.MainPanel.Controls.Clear();
            foreach (Control oldTile in oldTiles) oldTile.Dispose();
            this.CurrentButton = null;
            // A null or empty result leaves the panel empty, which is also the state after the
            // file has been deleted.
            ArrayList list = Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, "LastAccount.dat");
            int count = 1;
            if (list == null || list.Count == 0)
            {
            }
            else
            {
                // Entries are consumed two at a time, so a trailing unpaired entry is ignored;
                // with 5 entries, only pairs (0,1) and (2,3) become tiles.
                for (int i = 0; (i + 1) < list.Count; i += 2)
                {
                    // count starts at 1 and rises once per tile, so at most 18 tiles are shown and
                    // any further pairs are skipped.
                    if (count == 19)
                    {
                        return;
                    }
                    DictionaryEntry first = (DictionaryEntry)list[i];
                    DictionaryEntry second = (DictionaryEntry)list[i + 1];

                    DevComponents.DotNetBar.ButtonX btn = new DevComponents.DotNetBar.ButtonX();
                    btn.AccessibleRole = AccessibleRole.PushButton;
                    btn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                    btn.FocusCuesEnabled = false;
                    btn.Cursor = Cursors.Hand;
                    btn.Location = new System.Drawing.Point(7, 3);
                    btn.Size = new System.Drawing.Size(65, 60);
                    btn.Image = SourceData.Data.getNodeImage(first.Key.ToString());
                    btn.CustomColorName = second.Key.ToString();
                    btn.Name = first.Value.ToString();
                    btn.AccessibleName = first.Key.ToString();
                    btn.Tag = second.Value.ToString();
                    btn.ContextMenuStrip = this.ButtonMenu;

                    btn.Click += Button_Click;
                    btn.MouseDown += Button_MouseDown;

                    DevComponents.DotNetBar.ControlContainerItem cci1 = new DevComponents.DotNetBar.ControlContainerItem();
                    cci1.AllowItemResize = false;
                    cci1.Control = btn;
                    cci1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;

                    DevComponents.DotNetBar.LabelItem label = new DevComponents.DotNetBar.LabelItem();
                    label.Text = this.GetText(second.Key.ToString());
                    label.TextAlignment = System.Drawing.StringAlignment.Center;
                    // For "WebSite" entries the second value is shown as the address; for all
                    // other kinds the account is shown instead.
                    if (first.Key.ToString() == "WebSite")
                    {
                        label.Tooltip = "名称：" + second.Key.ToString() + "\r\n" + "网址：" + second.Value.ToString();
                    }
                    else
                    {
                        label.Tooltip = "名称：" + second.Key.ToString() + "\r\n" + "账号：" + first.Value.ToString();
                    }

                    DevComponents.DotNetBar.ItemPanel itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
                    itemPanel1.BackgroundStyle.BackColor = Color.White;
                    itemPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
                    itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
                    itemPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
                    itemPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    itemPanel1.BackgroundStyle.BorderRightWidth = 1;
                    itemPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    itemPanel1.BackgroundStyle.BorderTopWidth = 1;
                    itemPanel1.BackgroundStyle.PaddingBottom = 1;
                    itemPanel1.BackgroundStyle.PaddingLeft = 1;
                    itemPanel1.BackgroundStyle.PaddingRight = 1;
                    itemPanel1.BackgroundStyle.PaddingTop = 1;
                    itemPanel1.Controls.Add(btn);
                    itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { cci1, label});
                    itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                    itemPanel1.Size = new System.Drawing.Size(75, 85);
                    // count picks the grid cell: 1 maps to (45,20) and 7 to (45,145).
                    itemPanel1.Location = GetLocation(count);
                    this.MainPanel.Controls.Add(itemPanel1);
                    count++;
                }
            }
        }

        /// <summary>
        /// Only the right button updates CurrentButton, so a left click never changes which tile
        /// the context menu acts on.
        /// </summary>
        public void Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.CurrentButton = sender as DevComponents.DotNetBar.ButtonX;
            }
        }

        /// <summary>
        /// Uses the values stored on the tile by LastUse_Load, and does nothing if any of the three
        /// is an empty string.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            string key = (sender as DevComponents.DotNetBar.ButtonX).AccessibleName;
            string account = (sender as DevComponents.DotNetBar.ButtonX).Name;
            string passWord = (sender as DevComponents.DotNetBar.ButtonX).Tag.ToString();
            if (key == "" || account == "" || passWord == "")
            {
                return;
            }
            string back = Start.StartAllByKey(key, account, passWord);
            switch(back)
            {
                // When the launcher reports "NotFound", a helper executable in the startup folder
                // is started, if it exists, with one argument joining a fixed marker, the key, the
                // save path and the skin setting with '@'.
                case "NotFound":
                    string path = Application.StartupPath + "\\AMgffor.exe";
                    if (System.IO.File.Exists(path))
                    {
                        System.Diagnostics.Process.Start(path, "amgfforforaccountmanager" + "@" + key + "@" + frmMain.SavePath + "@" + frmMain.SkinClassic); 
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps a label within five characters: a six-character name becomes its first four
        /// characters plus an ellipsis, while a five-character name is left unchanged.
        /// </summary>
        private string GetText(string text)
        {
            if (text != "" && !text.Equals(null))
            {
                if (text.Length > 5)
                {
                    text = text.Substring(0, 4) + "…";
                }
            }
            return text;
        }

        /// <summary>
        /// Maps a 1-based tile number to a cell in a six-column grid whose columns are 115 pixels
        /// apart and rows 125 pixels apart.
        /// </summary>
        private Point GetLocation(int i)
        {
            int x = 0;
            int y = 0;

            int m = i % 6;
            int n = i / 6;
            // A remainder of 0 is the sixth column of the previous row, so n is reduced by one:
            // tile 6 gives (620,20), not (620,145), and tile 18 gives (620,270).
            if (m == 0)
            {
                x = 620;
                y = 20 + 125 * (n - 1);
            }
            if (m == 1)
            {
                x = 45;
                y = 20 + 125 * n;
            }
            if (m == 2)
            {
                x = 160;
                y = 20 + 125 * n;
            }
            if (m == 3)
            {
                x = 275;
                y = 20 + 125 * n;
            }
            if (m == 4)
            {
                x = 390;
                y = 20 + 125 * n;
            }
            if (m == 5)
            {
                x = 505;
                y = 20 + 125 * n;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Deletes the whole recent list file after the user confirms in the dialog.
        /// </summary>
        private void DeleteAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DeleteConfirm frm = new DeleteConfirm("确认清空", "您确定要清空最近使用吗？");
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.Yes)
            {
                // Built from the startup folder, the user folder and the current user name; it
                // must name the same LastAccount.dat that LastUse_Load reads for the grid to
                // clear.
                string filePath = Application.StartupPath + "\\user\\" + frmMain.CurrentUserName + "\\LastAccount.dat";
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                    // The grid is rebuilt only when a file was actually deleted; if none existed,
                    // the tiles are left as they are.
                    this.LastUse_Load(null, null);
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // whatever the answer was.
            frm.Dispose();
        }

        /// <summary>
        /// Gives the icon the same confirm-and-clear behaviour as the link; the handler ignores
        /// both arguments, so nulls are passed.
        /// </summary>
        private void DeletePic_Click(object sender, EventArgs e)
        {
            this.DeleteAll_LinkClicked(null, null);
        }

        /// <summary>
        /// Same launch path as a left click, but on CurrentButton, and without the empty-value
        /// check.
        /// </summary>
        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CurrentButton == null)
            {
                return;
            }
            string key = this.CurrentButton.AccessibleName;
            string account = this.CurrentButton.Name;
            string passWord = this.CurrentButton.Tag.ToString();

            string back = StartApp.Start.StartAllByKey(key, account, passWord);
            switch (back)
            {
                case "NotFound":
                    string path = Application.StartupPath + "\\AMgffor.exe";
                    if (System.IO.File.Exists(path))
                    {
                        System.Diagnostics.Process.Start(path, "amgfforforaccountmanager" + "@" + key + "@" + frmMain.SavePath + "@" + frmMain.SkinClassic);
                    }
                    break;
            }
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CurrentButton == null)
            {
                return;
            }
            string key = this.CurrentButton.AccessibleName;
            string nickName = this.CurrentButton.CustomColorName;
            string account = this.CurrentButton.Name;
            string passWord = this.CurrentButton.Tag.ToString();

            // This check covers the display name as well, because SaveAccount is given all four
            // values.
            if (key == "" || nickName == "" || account == "" || passWord == "")
            {
                return;
            }

            // Passes the tile's values, the list file name and a trailing true flag; the grid is
            // rebuilt only when the call returns "right", so any other result leaves the tiles
            // unchanged.
            string back = Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, key, account, nickName, passWord, "LastAccount.dat", true);
            if (back == "right")
            {
                this.LastUse_Load(null, null);
            }
        }
    }
}
