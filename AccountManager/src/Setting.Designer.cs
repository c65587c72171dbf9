namespace AccountManager
{
    partial class Setting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.CloseButton = new myButton.closeButton();
            this.OkButton = new myButton.CommonButton();
            this.CancelButtonX = new myButton.CommonButton();
            this.Acceptbutton = new myButton.CommonButton();
            this.MainPane = new System.Windows.Forms.Panel();
            this.ContentPane = new System.Windows.Forms.Panel();
            this.PaneLeft = new System.Windows.Forms.Panel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.MenuPane3 = new System.Windows.Forms.Panel();
            this.MenuLabel3 = new System.Windows.Forms.Label();
            this.MenuPane2 = new System.Windows.Forms.Panel();
            this.MenuLabel2 = new System.Windows.Forms.Label();
            this.MenuPane1 = new System.Windows.Forms.Panel();
            this.MenuLabel1 = new System.Windows.Forms.Label();
            this.MainPane.SuspendLayout();
            this.PaneLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.MenuPane3.SuspendLayout();
            this.MenuPane2.SuspendLayout();
            this.MenuPane1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseButton.Location = new System.Drawing.Point(455, 0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(40, 20);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OkButton.BackColor = System.Drawing.Color.Transparent;
            this.OkButton.Location = new System.Drawing.Point(280, 352);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(60, 22);
            this.OkButton.TabIndex = 9;
            this.OkButton.ButtonText = "确定";
            this.OkButton.buttonclick += new myButton.CommonButton.ButtonClick(this.OkButton_Click);
            // 
            // CancelButtonX
            // 
            this.CancelButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CancelButtonX.BackColor = System.Drawing.Color.Transparent;
            this.CancelButtonX.Location = new System.Drawing.Point(350, 352);
            this.CancelButtonX.Name = "CancelButtonX";
            this.CancelButtonX.Size = new System.Drawing.Size(60, 22);
            this.CancelButtonX.TabIndex = 10;
            this.CancelButtonX.ButtonText = "取消";
            this.CancelButtonX.buttonclick += new myButton.CommonButton.ButtonClick(this.CancelButtonX_Click);
            // 
            // Acceptbutton
            // 
            this.Acceptbutton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Acceptbutton.BackColor = System.Drawing.Color.Transparent;
            this.Acceptbutton.Enabled = false;
            this.Acceptbutton.Location = new System.Drawing.Point(420, 352);
            this.Acceptbutton.Name = "Acceptbutton";
            this.Acceptbutton.Size = new System.Drawing.Size(60, 22);
            this.Acceptbutton.TabIndex = 11;
            this.Acceptbutton.ButtonText = "应用";
            this.Acceptbutton.buttonclick += new myButton.CommonButton.ButtonClick(this.Acceptbutton_Click);
            // 
            // MainPane
            // 
            this.MainPane.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MainPane.Controls.Add(this.ContentPane);
            this.MainPane.Controls.Add(this.PaneLeft);
            this.MainPane.Location = new System.Drawing.Point(5, 30);
            this.MainPane.Name = "MainPane";
            this.MainPane.Size = new System.Drawing.Size(490, 315);
            this.MainPane.TabIndex = 12;
            // 
            // ContentPane
            // 
            this.ContentPane.BackColor = System.Drawing.Color.Transparent;
            this.ContentPane.Location = new System.Drawing.Point(101, 1);
            this.ContentPane.Name = "ContentPane";
            this.ContentPane.Size = new System.Drawing.Size(388, 313);
            this.ContentPane.TabIndex = 5;
            // 
            // PaneLeft
            // 
            this.PaneLeft.BackColor = System.Drawing.Color.Transparent;
            this.PaneLeft.BackgroundImage = global::AccountManager.Properties.Resources.DreamwordLeft;
            this.PaneLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PaneLeft.Controls.Add(this.pictureBox9);
            this.PaneLeft.Controls.Add(this.MenuPane3);
            this.PaneLeft.Controls.Add(this.MenuPane2);
            this.PaneLeft.Controls.Add(this.MenuPane1);
            this.PaneLeft.Location = new System.Drawing.Point(0, 1);
            this.PaneLeft.Name = "PaneLeft";
            this.PaneLeft.Size = new System.Drawing.Size(100, 313);
            this.PaneLeft.TabIndex = 4;
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.LightBlue;
            this.pictureBox9.Location = new System.Drawing.Point(99, 0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(1, 315);
            this.pictureBox9.TabIndex = 3;
            this.pictureBox9.TabStop = false;
            // 
            // MenuPane3
            // 
            this.MenuPane3.Controls.Add(this.MenuLabel3);
            this.MenuPane3.Location = new System.Drawing.Point(3, 59);
            this.MenuPane3.Name = "MenuPane3";
            this.MenuPane3.Size = new System.Drawing.Size(94, 25);
            this.MenuPane3.TabIndex = 2;
            // 
            // MenuLabel3
            // 
            this.MenuLabel3.AutoSize = true;
            this.MenuLabel3.Location = new System.Drawing.Point(21, 6);
            this.MenuLabel3.Name = "MenuLabel3";
            this.MenuLabel3.Size = new System.Drawing.Size(53, 12);
            this.MenuLabel3.TabIndex = 1;
            this.MenuLabel3.Text = "修改密码";
            // 
            // MenuPane2
            // 
            this.MenuPane2.Controls.Add(this.MenuLabel2);
            this.MenuPane2.Location = new System.Drawing.Point(3, 31);
            this.MenuPane2.Name = "MenuPane2";
            this.MenuPane2.Size = new System.Drawing.Size(94, 25);
            this.MenuPane2.TabIndex = 1;
            // 
            // MenuLabel2
            // 
            this.MenuLabel2.AutoSize = true;
            this.MenuLabel2.Location = new System.Drawing.Point(21, 6);
            this.MenuLabel2.Name = "MenuLabel2";
            this.MenuLabel2.Size = new System.Drawing.Size(53, 12);
            this.MenuLabel2.TabIndex = 1;
            this.MenuLabel2.Text = "下载设置";
            // 
            // MenuPane1
            // 
            this.MenuPane1.Controls.Add(this.MenuLabel1);
            this.MenuPane1.Location = new System.Drawing.Point(3, 3);
            this.MenuPane1.Name = "MenuPane1";
            this.MenuPane1.Size = new System.Drawing.Size(94, 25);
            this.MenuPane1.TabIndex = 0;
            // 
            // MenuLabel1
            // 
            this.MenuLabel1.AutoSize = true;
            this.MenuLabel1.Location = new System.Drawing.Point(20, 6);
            this.MenuLabel1.Name = "MenuLabel1";
            this.MenuLabel1.Size = new System.Drawing.Size(53, 12);
            this.MenuLabel1.TabIndex = 0;
            this.MenuLabel1.Text = "基本设置";
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 380);
            this.Controls.Add(this.MainPane);
            this.Controls.Add(this.Acceptbutton);
            this.Controls.Add(this.CancelButtonX);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CloseButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Setting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.MainPane.ResumeLayout(false);
            this.PaneLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.MenuPane3.ResumeLayout(false);
            this.MenuPane3.PerformLayout();
            this.MenuPane2.ResumeLayout(false);
            this.MenuPane2.PerformLayout();
            this.MenuPane1.ResumeLayout(false);
            this.MenuPane1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
