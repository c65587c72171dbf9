/*
 * Borderless, rounded unlock dialog, skinned from frmMain.SkinClassic when it loads. The three
 * form mouse handlers share mouseOffset and isMouseDown to drag the window, since it has no title
 * bar. The confirm button and the Enter key both run LoginButton_Click, which compares the trimmed
 * entry with the static frmMain.CurrentPassWord. Closing goes through CloseButton_Click, which
 * also clears frmMain.isHasLock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ImageData;

namespace AccountManager
{
    /// <summary>
    /// Unlock dialog over an open session. It returns Yes for the right management password and No
    /// when closed.
    /// </summary>
    public class LockWindow : Form
    {
        /// <summary>
        /// Holds the negated press point inside the form, and MouseMove adds it to the screen
        /// cursor position. For example, a press at (40,12) with the cursor later at screen
        /// (500,300) puts the form's top-left at (460,288).
        /// </summary>
        private System.Drawing.Point mouseOffset;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Message;
        private myButton.CommonButton LoginButton;
        private System.Windows.Forms.TextBox PassWord;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private myButton.closeButton CloseButton;
        /// <summary>
        /// This is true only between a left press and a left release on the form surface itself.
        /// Presses on child controls such as panel1 raise their own mouse events, so they never
        /// start a drag.
        /// </summary>
        private bool isMouseDown = false;
        private IContainer components = null;

        public LockWindow()
        {
            InitializeComponent();
            //注册鼠标事件
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopPane_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopPane_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopPane_MouseUp);
            //登录框确认按钮
            this.PassWord.KeyPress += (object s1, KeyPressEventArgs e1) =>
             {
                 // Enter submits, as on the login screen. It is marked handled so the key stays
                 // out of the text box.
                 if (e1.KeyChar == (char)Keys.Enter)
                 {
                     e1.Handled = true;
                     // LoginButton_Click ignores its sender and args, so passing nulls is fine.
                     LoginButton_Click(null, null);
                 }
             };
        }
        /// <summary>
        /// 加载本程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LockWindow_Load(object sender, EventArgs e)
        {
            //创建画圆角矩形路径
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //创建一个矩形
            Rectangle rect = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            // The clip path gets one more than the radius that getBackImage receives, so the two
            // stay tied to this single value.
            int r = 15;
            //创建路径
            path = ImageData.getImage.GetRoundedRectPath(rect, r + 1);
            //设置不规则窗体
            this.Region = new Region(path);
            //获取底图
            System.Drawing.Bitmap t = ImageData.getImage.CutImage(ImageData.getImage.getClassicImage(frmMain.SkinClassic), this.ClientRectangle.Height, this.ClientRectangle.Width);
            //设置背景图片
            this.BackgroundImage = ImageData.getImage.getBackImage(t, this.Width, this.Height, r, "解除锁定", ImageData.getImage.getTxtColor(frmMain.SkinClassic));
            // The form is focused first so the password box can take focus once the form is shown.
            this.Focus();
            this.PassWord.Focus();
        }
        /// <summary>
        /// 窗体鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopPane_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same drag maths as the login screen.
                int xOffset = -e.X;
                int yOffset = -e.Y;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopPane_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                // Both Control.MousePosition and Location are in screen coordinates, so no
                // conversion is needed.
                this.Location = mousePos;
            }
        }
        /// <summary>
        /// 鼠标松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopPane_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing any other button leaves the drag running until the left button is
                // released.
                isMouseDown = false;
            }
        }

        /// <summary>
        /// 登录确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginButton_Click        (object sender,EventArgs e)
        {
            // Trimming means " abc " matches "abc", and an entry of only spaces counts as empty.
            // The comparison is exact and case-sensitive.
            string passWord = this.PassWord.Text.Trim();
            if (passWord == "")
            {
                // On an empty entry the dialog stays open and the text box is left as it is.
                this.Message.Text = "请输入您的管理密码";
                this.PassWord.Focus();
            }
            else if (passWord == frmMain.CurrentPassWord)
            {
                // Setting DialogResult closes a dialog shown with ShowDialog and hands Yes back to
                // the caller.
                DialogResult = DialogResult.Yes;
            }
            else
            {
                // The dialog stays open after a wrong entry, and the user can retry any number of
                // times.
                this.Message.Text = "错误的密码，请重试";
                this.PassWord.Focus();
                // The box is cleared after a wrong entry so the next try starts empty.
                this.PassWord.Text = "";
            }
        }
        /// <summary>
        /// 关闭解锁窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The lock flag is cleared before closing so the main window can lock again later. The
            // Yes path leaves it unchanged.
            frmMain.isHasLock = false;
            DialogResult = DialogResult.No;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer created container-owned components. The
            // child controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 at (5,30) holds the picture, prompt, password box, message and button inside the
        /// 360x200 client. The close button sits at the top-right corner. LoginButton is wired
        /// through its custom buttonclick event, not Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LockWindow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Message = new System.Windows.Forms.Label();
            this.LoginButton = new myButton.CommonButton();
            this.PassWord = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.CloseButton = new myButton.closeButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Message);
            this.panel1.Controls.Add(this.LoginButton);
            this.panel1.Controls.Add(this.PassWord);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 165);
            this.panel1.TabIndex = 9;
            // 
            // Message
            // 
            this.Message.AutoSize = true;
            this.Message.ForeColor = System.Drawing.Color.Red;
            this.Message.Location = new System.Drawing.Point(130, 100);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(0, 12);
            this.Message.TabIndex = 4;
            // 
            // LoginButton
            // 
            this.LoginButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.LoginButton.Location = new System.Drawing.Point(145, 125);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(60, 20);
            this.LoginButton.TabIndex = 3;
            this.LoginButton.ButtonText = "确定";
            this.LoginButton.buttonclick += new myButton.CommonButton.ButtonClick(this.LoginButton_Click);
            // 
            // PassWord
            // 
            this.PassWord.BackColor = System.Drawing.Color.LightYellow;
            this.PassWord.Font = new System.Drawing.Font("宋体", 12F);
            this.PassWord.Location = new System.Drawing.Point(80, 60);
            this.PassWord.Name = "PassWord";
            this.PassWord.PasswordChar = '●';
            this.PassWord.Size = new System.Drawing.Size(200, 26);
            this.PassWord.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "账号管家处于锁定状态，请输入管理密码解锁";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.Confirm;
            this.pictureBox1.Location = new System.Drawing.Point(30, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(44, 36);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseButton.Location = new System.Drawing.Point(315, 0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(40, 20);
            this.CloseButton.TabIndex = 10;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // LockWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LockWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "解除锁定";
            this.Load += new System.EventHandler(this.LockWindow_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
