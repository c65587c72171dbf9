namespace AccountManager
{
    partial class Web
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Web));
            this.TopMessage = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.refresh = new System.Windows.Forms.LinkLabel();
            this.SearchButton = new myButton.CommonButton();
            this.SearchText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.WebAccount = new DevComponents.AdvTree.AdvTree();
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
            ((System.ComponentModel.ISupportInitialize)(this.WebAccount)).BeginInit();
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
            this.TopMessage.TabIndex = 8;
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
            this.SearchButton.BackColor = System.Drawing.Color.Transparent;
            this.SearchButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SearchButton.BackgroundImage")));
            this.SearchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SearchButton.ButtonText = "找账号";
            this.SearchButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchButton.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.SearchButton.Location = new System.Drawing.Point(390, 8);
            this.SearchButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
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
            this.SearchText.Location = new System.Drawing.Point(24, 8);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(360, 23);
            this.SearchText.TabIndex = 3;
            // 
            // 
            // 
            this.SearchText.WatermarkFont = new System.Drawing.Font("宋体", 10F);
            this.SearchText.WatermarkText = "输入要查找的账号或名称";
            // 
            // WebAccount
            // 
            this.WebAccount.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.WebAccount.AllowDrop = true;
            this.WebAccount.AllowUserToResizeColumns = false;
            this.WebAccount.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.WebAccount.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.WebAccount.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.WebAccount.BackgroundStyle.Class = "TreeBorderKey";
            this.WebAccount.CellPartLayout = DevComponents.AdvTree.eCellPartLayout.Vertical;
            this.WebAccount.CellStyleDefault = this.elementStyle1;
            this.WebAccount.Columns.Add(this.MainHeader);
            this.WebAccount.ColumnStyleNormal = this.elementStyle1;
            this.WebAccount.Font = new System.Drawing.Font("宋体", 14F);
            this.WebAccount.Location = new System.Drawing.Point(0, 40);
            this.WebAccount.Name = "WebAccount";
            this.WebAccount.NodesConnector = this.nodeConnector1;
            this.WebAccount.NodeStyle = this.elementStyle1;
            this.WebAccount.PathSeparator = ";";
            this.WebAccount.SelectionPerCell = true;
            this.WebAccount.Size = new System.Drawing.Size(740, 460);
            this.WebAccount.Styles.Add(this.elementStyle1);
            this.WebAccount.Styles.Add(this.elementStyle2);
            this.WebAccount.Styles.Add(this.elementStyle3);
            this.WebAccount.TabIndex = 9;
            this.WebAccount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WebAccount_MouseDown);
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
            // Web
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 500);
            this.Controls.Add(this.WebAccount);
            this.Controls.Add(this.TopMessage);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Web";
            this.ShowInTaskbar = false;
            this.Text = "网站账号";
            this.Load += new System.EventHandler(this.Web_Load);
            this.TopMessage.ResumeLayout(false);
            this.TopMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebAccount)).EndInit();
            this.NodeMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel TopMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel refresh;
        private myButton.CommonButton SearchButton;
        private DevComponents.DotNetBar.Controls.TextBoxX SearchText;
        public DevComponents.AdvTree.AdvTree WebAccount;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader MainHeader;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        public System.Windows.Forms.ContextMenuStrip NodeMenu;
        private System.Windows.Forms.ToolStripMenuItem 一键登录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 加入批量登录ToolStripMenuItem;
        private DevComponents.DotNetBar.SuperTooltip myToolTip;
    }
}
