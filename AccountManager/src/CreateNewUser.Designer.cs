namespace AccountManager
{
    partial class CreateNewUser
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private myButton.closeButton closeButton1;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Label confirm;
        private System.Windows.Forms.Label pass;
        private System.Windows.Forms.Label user;
        private myButton.CommonButton RegButton;
        private DevComponents.DotNetBar.Controls.TextBoxX ConfirmPassWord;
        private DevComponents.DotNetBar.Controls.TextBoxX PassWord;
        private DevComponents.DotNetBar.Controls.TextBoxX UserName;
        private System.Windows.Forms.Label error3;
        private System.Windows.Forms.Label error2;
        private System.Windows.Forms.Label error1;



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewUser));
            this.closeButton1 = new myButton.closeButton();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.error3 = new System.Windows.Forms.Label();
            this.error2 = new System.Windows.Forms.Label();
            this.error1 = new System.Windows.Forms.Label();
            this.UserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ConfirmPassWord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.PassWord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.RegButton = new myButton.CommonButton();
            this.confirm = new System.Windows.Forms.Label();
            this.pass = new System.Windows.Forms.Label();
            this.user = new System.Windows.Forms.Label();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton1
            // 
            this.closeButton1.BackColor = System.Drawing.Color.Transparent;
            this.closeButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton1.BackgroundImage")));
            this.closeButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton1.Location = new System.Drawing.Point(305, 0);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(40, 20);
            this.closeButton1.TabIndex = 15;
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.error3);
            this.MainPanel.Controls.Add(this.error2);
            this.MainPanel.Controls.Add(this.error1);
            this.MainPanel.Controls.Add(this.UserName);
            this.MainPanel.Controls.Add(this.ConfirmPassWord);
            this.MainPanel.Controls.Add(this.PassWord);
            this.MainPanel.Controls.Add(this.RegButton);
            this.MainPanel.Controls.Add(this.confirm);
            this.MainPanel.Controls.Add(this.pass);
            this.MainPanel.Controls.Add(this.user);
            this.MainPanel.Location = new System.Drawing.Point(5, 30);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(340, 265);
            this.MainPanel.TabIndex = 16;
            // 
            // error3
            // 
            this.error3.AutoSize = true;
            this.error3.BackColor = System.Drawing.Color.Transparent;
            this.error3.ForeColor = System.Drawing.Color.Red;
            this.error3.Location = new System.Drawing.Point(85, 175);
            this.error3.Name = "error3";
            this.error3.Size = new System.Drawing.Size(0, 12);
            this.error3.TabIndex = 7;
            // 
            // error2
            // 
            this.error2.AutoSize = true;
            this.error2.BackColor = System.Drawing.Color.Transparent;
            this.error2.ForeColor = System.Drawing.Color.Red;
            this.error2.Location = new System.Drawing.Point(85, 115);
            this.error2.Name = "error2";
            this.error2.Size = new System.Drawing.Size(0, 12);
            this.error2.TabIndex = 6;
            // 
            // error1
            // 
            this.error1.AutoSize = true;
            this.error1.BackColor = System.Drawing.Color.Transparent;
            this.error1.ForeColor = System.Drawing.Color.Red;
            this.error1.Location = new System.Drawing.Point(85, 55);
            this.error1.Name = "error1";
            this.error1.Size = new System.Drawing.Size(0, 12);
            this.error1.TabIndex = 5;
            // 
            // UserName
            // 
            this.UserName.BackColor = System.Drawing.Color.LightYellow;
            // 
            // 
            // 
            this.UserName.Border.Class = "TextBoxBorder";
            this.UserName.Font = new System.Drawing.Font("宋体", 12F);
            this.UserName.Location = new System.Drawing.Point(85, 23);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(210, 26);
            this.UserName.TabIndex = 1;
            this.UserName.WatermarkFont = new System.Drawing.Font("宋体", 10F);
            this.UserName.WatermarkText = "请输入用户名";
            // 
            // ConfirmPassWord
            // 
            this.ConfirmPassWord.BackColor = System.Drawing.Color.LightYellow;
            // 
            // 
            // 
            this.ConfirmPassWord.Border.Class = "TextBoxBorder";
            this.ConfirmPassWord.Font = new System.Drawing.Font("宋体", 12F);
            this.ConfirmPassWord.Location = new System.Drawing.Point(85, 143);
            this.ConfirmPassWord.Name = "ConfirmPassWord";
            this.ConfirmPassWord.PasswordChar = '●';
            this.ConfirmPassWord.Size = new System.Drawing.Size(210, 26);
            this.ConfirmPassWord.TabIndex = 3;
            this.ConfirmPassWord.WatermarkFont = new System.Drawing.Font("宋体", 10F);
            this.ConfirmPassWord.WatermarkText = "请再次输入密码";
            // 
            // PassWord
            // 
            this.PassWord.BackColor = System.Drawing.Color.LightYellow;
            // 
            // 
            // 
            this.PassWord.Border.Class = "TextBoxBorder";
            this.PassWord.Font = new System.Drawing.Font("宋体", 12F);
            this.PassWord.Location = new System.Drawing.Point(85, 83);
            this.PassWord.Name = "PassWord";
            this.PassWord.PasswordChar = '●';
            this.PassWord.Size = new System.Drawing.Size(210, 26);
            this.PassWord.TabIndex = 2;
            this.PassWord.WatermarkFont = new System.Drawing.Font("宋体", 10F);
            this.PassWord.WatermarkText = "请输入密码";
            // 
            // RegButton
            // 
            this.RegButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.RegButton.BackColor = System.Drawing.Color.Transparent;
            this.RegButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RegButton.BackgroundImage")));
            this.RegButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RegButton.ButtonText = "注册";
            this.RegButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RegButton.Location = new System.Drawing.Point(130, 220);
            this.RegButton.Name = "RegButton";
            this.RegButton.Size = new System.Drawing.Size(86, 30);
            this.RegButton.TabIndex = 4;
            this.RegButton.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RegButton.buttonclick += new myButton.CommonButton.ButtonClick(this.RegButton_Click);
            // 
            // confirm
            // 
            this.confirm.AutoSize = true;
            this.confirm.Location = new System.Drawing.Point(25, 150);
            this.confirm.Name = "confirm";
            this.confirm.Size = new System.Drawing.Size(53, 12);
            this.confirm.TabIndex = 2;
            this.confirm.Text = "确  认：";
            // 
            // pass
            // 
            this.pass.AutoSize = true;
            this.pass.Location = new System.Drawing.Point(25, 90);
            this.pass.Name = "pass";
            this.pass.Size = new System.Drawing.Size(53, 12);
            this.pass.TabIndex = 1;
            this.pass.Text = "密  码：";
            // 
            // user
            // 
            this.user.AutoSize = true;
            this.user.Location = new System.Drawing.Point(25, 30);
            this.user.Name = "user";
            this.user.Size = new System.Drawing.Size(53, 12);
            this.user.TabIndex = 0;
            this.user.Text = "用户名：";
            // 
            // CreateNewUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(350, 300);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.closeButton1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CreateNewUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册用户";
            this.Load += new System.EventHandler(this.CreateNewUser_Load);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
