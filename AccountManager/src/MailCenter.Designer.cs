namespace AccountManager
{
    partial class MailCenter
    {
        private System.Windows.Forms.Panel ContentPane;
        private System.Windows.Forms.PictureBox TopPic;
        private System.Windows.Forms.PictureBox Line1;
        private System.Windows.Forms.PictureBox Line4;
        private System.Windows.Forms.PictureBox Line3;
        private System.Windows.Forms.PictureBox Line2;
        private System.Windows.Forms.PictureBox ItemPic1;
        private System.Windows.Forms.PictureBox ItemPic3;
        private System.Windows.Forms.PictureBox ItemPic2;
        private System.Windows.Forms.Label ItemMessage1;
        private System.Windows.Forms.Label ItemTitle1;
        private System.Windows.Forms.Label ItemMessage3;
        private System.Windows.Forms.Label ItemMessage2;
        private System.Windows.Forms.Label ItemTitle3;
        private System.Windows.Forms.Label ItemTitle2;
        private myButton.CommonButton ItemButton1;
        private myButton.CommonButton ItemButton2;
        private myButton.CommonButton ItemButton3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailCenter));
            this.ContentPane = new System.Windows.Forms.Panel();
            this.ItemButton3 = new myButton.CommonButton();
            this.ItemButton2 = new myButton.CommonButton();
            this.ItemButton1 = new myButton.CommonButton();
            this.ItemMessage3 = new System.Windows.Forms.Label();
            this.ItemMessage2 = new System.Windows.Forms.Label();
            this.ItemTitle3 = new System.Windows.Forms.Label();
            this.ItemTitle2 = new System.Windows.Forms.Label();
            this.ItemMessage1 = new System.Windows.Forms.Label();
            this.ItemTitle1 = new System.Windows.Forms.Label();
            this.ItemPic3 = new System.Windows.Forms.PictureBox();
            this.ItemPic2 = new System.Windows.Forms.PictureBox();
            this.ItemPic1 = new System.Windows.Forms.PictureBox();
            this.Line4 = new System.Windows.Forms.PictureBox();
            this.Line3 = new System.Windows.Forms.PictureBox();
            this.Line2 = new System.Windows.Forms.PictureBox();
            this.Line1 = new System.Windows.Forms.PictureBox();
            this.TopPic = new System.Windows.Forms.PictureBox();
            this.ContentPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopPic)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPane
            // 
            this.ContentPane.BackColor = System.Drawing.Color.Transparent;
            this.ContentPane.Controls.Add(this.ItemButton3);
            this.ContentPane.Controls.Add(this.ItemButton2);
            this.ContentPane.Controls.Add(this.ItemButton1);
            this.ContentPane.Controls.Add(this.ItemMessage3);
            this.ContentPane.Controls.Add(this.ItemMessage2);
            this.ContentPane.Controls.Add(this.ItemTitle3);
            this.ContentPane.Controls.Add(this.ItemTitle2);
            this.ContentPane.Controls.Add(this.ItemMessage1);
            this.ContentPane.Controls.Add(this.ItemTitle1);
            this.ContentPane.Controls.Add(this.ItemPic3);
            this.ContentPane.Controls.Add(this.ItemPic2);
            this.ContentPane.Controls.Add(this.ItemPic1);
            this.ContentPane.Controls.Add(this.Line4);
            this.ContentPane.Controls.Add(this.Line3);
            this.ContentPane.Controls.Add(this.Line2);
            this.ContentPane.Controls.Add(this.Line1);
            this.ContentPane.Controls.Add(this.TopPic);
            this.ContentPane.Location = new System.Drawing.Point(0, 0);
            this.ContentPane.Name = "ContentPane";
            this.ContentPane.Size = new System.Drawing.Size(740, 500);
            this.ContentPane.TabIndex = 7;
            // 
            // ItemButton3
            // 
            this.ItemButton3.BackColor = System.Drawing.Color.Transparent;
            this.ItemButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ItemButton3.BackgroundImage")));
            this.ItemButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ItemButton3.ButtonText = "开始收取";
            this.ItemButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ItemButton3.Location = new System.Drawing.Point(640, 177);
            this.ItemButton3.Name = "ItemButton3";
            this.ItemButton3.Size = new System.Drawing.Size(86, 30);
            this.ItemButton3.TabIndex = 22;
            this.ItemButton3.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemButton3.buttonclick += new myButton.CommonButton.ButtonClick(this.ItemButton3_Click);
            // 
            // ItemButton2
            // 
            this.ItemButton2.BackColor = System.Drawing.Color.Transparent;
            this.ItemButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ItemButton2.BackgroundImage")));
            this.ItemButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ItemButton2.ButtonText = "开始发送";
            this.ItemButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ItemButton2.Location = new System.Drawing.Point(640, 117);
            this.ItemButton2.Name = "ItemButton2";
            this.ItemButton2.Size = new System.Drawing.Size(86, 30);
            this.ItemButton2.TabIndex = 21;
            this.ItemButton2.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemButton2.buttonclick += new myButton.CommonButton.ButtonClick(this.ItemButton2_Click);
            // 
            // ItemButton1
            // 
            this.ItemButton1.BackColor = System.Drawing.Color.Transparent;
            this.ItemButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ItemButton1.BackgroundImage")));
            this.ItemButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ItemButton1.ButtonText = "开始管理";
            this.ItemButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ItemButton1.Location = new System.Drawing.Point(640, 57);
            this.ItemButton1.Name = "ItemButton1";
            this.ItemButton1.Size = new System.Drawing.Size(86, 30);
            this.ItemButton1.TabIndex = 20;
            this.ItemButton1.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemButton1.buttonclick += new myButton.CommonButton.ButtonClick(this.ItemButton1_Click);
            // 
            // ItemMessage3
            // 
            this.ItemMessage3.AutoSize = true;
            this.ItemMessage3.Location = new System.Drawing.Point(70, 195);
            this.ItemMessage3.Name = "ItemMessage3";
            this.ItemMessage3.Size = new System.Drawing.Size(389, 12);
            this.ItemMessage3.TabIndex = 19;
            this.ItemMessage3.Text = "鼠标点击相应账号，即时收取邮件、快速阅读邮件、回复邮件和下载邮件";
            // 
            // ItemMessage2
            // 
            this.ItemMessage2.AutoSize = true;
            this.ItemMessage2.Location = new System.Drawing.Point(71, 135);
            this.ItemMessage2.Name = "ItemMessage2";
            this.ItemMessage2.Size = new System.Drawing.Size(473, 12);
            this.ItemMessage2.TabIndex = 18;
            this.ItemMessage2.Text = "无需登录，即可以选择指定账号来发送邮件，快速方便，同时将为您保存您的联系人信息";
            // 
            // ItemTitle3
            // 
            this.ItemTitle3.AutoSize = true;
            this.ItemTitle3.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold);
            this.ItemTitle3.Location = new System.Drawing.Point(70, 172);
            this.ItemTitle3.Name = "ItemTitle3";
            this.ItemTitle3.Size = new System.Drawing.Size(63, 13);
            this.ItemTitle3.TabIndex = 17;
            this.ItemTitle3.Text = "收取邮件";
            // 
            // ItemTitle2
            // 
            this.ItemTitle2.AutoSize = true;
            this.ItemTitle2.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold);
            this.ItemTitle2.Location = new System.Drawing.Point(70, 112);
            this.ItemTitle2.Name = "ItemTitle2";
            this.ItemTitle2.Size = new System.Drawing.Size(63, 13);
            this.ItemTitle2.TabIndex = 16;
            this.ItemTitle2.Text = "发送邮件";
            // 
            // ItemMessage1
            // 
            this.ItemMessage1.AutoSize = true;
            this.ItemMessage1.Location = new System.Drawing.Point(70, 75);
            this.ItemMessage1.Name = "ItemMessage1";
            this.ItemMessage1.Size = new System.Drawing.Size(413, 12);
            this.ItemMessage1.TabIndex = 15;
            this.ItemMessage1.Text = "账号一目了然，您可以对您保存的邮箱账号进行管理，包括增加、删除等操作";
            // 
            // ItemTitle1
            // 
            this.ItemTitle1.AutoSize = true;
            this.ItemTitle1.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold);
            this.ItemTitle1.Location = new System.Drawing.Point(70, 52);
            this.ItemTitle1.Name = "ItemTitle1";
            this.ItemTitle1.Size = new System.Drawing.Size(63, 13);
            this.ItemTitle1.TabIndex = 14;
            this.ItemTitle1.Text = "账号管理";
            // 
            // ItemPic3
            // 
            this.ItemPic3.Image = global::AccountManager.Properties.Resources.MailBox_GetMail;
            this.ItemPic3.Location = new System.Drawing.Point(30, 175);
            this.ItemPic3.Name = "ItemPic3";
            this.ItemPic3.Size = new System.Drawing.Size(32, 32);
            this.ItemPic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ItemPic3.TabIndex = 13;
            this.ItemPic3.TabStop = false;
            // 
            // ItemPic2
            // 
            this.ItemPic2.Image = global::AccountManager.Properties.Resources.MailBox_SendMail;
            this.ItemPic2.Location = new System.Drawing.Point(30, 115);
            this.ItemPic2.Name = "ItemPic2";
            this.ItemPic2.Size = new System.Drawing.Size(32, 32);
            this.ItemPic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ItemPic2.TabIndex = 12;
            this.ItemPic2.TabStop = false;
            // 
            // ItemPic1
            // 
            this.ItemPic1.Image = global::AccountManager.Properties.Resources.MailBox_Manager;
            this.ItemPic1.Location = new System.Drawing.Point(30, 55);
            this.ItemPic1.Name = "ItemPic1";
            this.ItemPic1.Size = new System.Drawing.Size(32, 32);
            this.ItemPic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ItemPic1.TabIndex = 11;
            this.ItemPic1.TabStop = false;
            // 
            // Line4
            // 
            this.Line4.BackColor = System.Drawing.Color.LightGray;
            this.Line4.Location = new System.Drawing.Point(0, 220);
            this.Line4.Name = "Line4";
            this.Line4.Size = new System.Drawing.Size(740, 1);
            this.Line4.TabIndex = 10;
            this.Line4.TabStop = false;
            // 
            // Line3
            // 
            this.Line3.BackColor = System.Drawing.Color.LightGray;
            this.Line3.Location = new System.Drawing.Point(0, 160);
            this.Line3.Name = "Line3";
            this.Line3.Size = new System.Drawing.Size(740, 1);
            this.Line3.TabIndex = 9;
            this.Line3.TabStop = false;
            // 
            // Line2
            // 
            this.Line2.BackColor = System.Drawing.Color.LightGray;
            this.Line2.Location = new System.Drawing.Point(0, 100);
            this.Line2.Name = "Line2";
            this.Line2.Size = new System.Drawing.Size(740, 1);
            this.Line2.TabIndex = 8;
            this.Line2.TabStop = false;
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.Color.LightGray;
            this.Line1.Location = new System.Drawing.Point(0, 40);
            this.Line1.Name = "Line1";
            this.Line1.Size = new System.Drawing.Size(740, 1);
            this.Line1.TabIndex = 7;
            this.Line1.TabStop = false;
            // 
            // TopPic
            // 
            this.TopPic.BackColor = System.Drawing.Color.Transparent;
            this.TopPic.BackgroundImage = global::AccountManager.Properties.Resources.QQtopback;
            this.TopPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopPic.Location = new System.Drawing.Point(0, 0);
            this.TopPic.Name = "TopPic";
            this.TopPic.Size = new System.Drawing.Size(740, 40);
            this.TopPic.TabIndex = 6;
            this.TopPic.TabStop = false;
            // 
            // MailCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 500);
            this.Controls.Add(this.ContentPane);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MailCenter";
            this.ShowInTaskbar = false;
            this.Text = "邮件中心";
            this.Load += new System.EventHandler(this.MailCenter_Load);
            this.ContentPane.ResumeLayout(false);
            this.ContentPane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopPic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
