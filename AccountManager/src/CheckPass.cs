/*
 * Prompts for the manager password in a borderless modal window and reports the outcome through
 * DialogResult. On load the window is clipped to a rounded shape and given a background built from
 * the skin in frmMain.SkinClassic. The check button, or Enter in the password box, compares the
 * trimmed entry with frmMain.CurrentPassWord and sets Yes on a match, while the close button sets
 * No. Mouse down, move and up on the form share isMouseDown and mouseOffset so the window can be
 * dragged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MainClass;

namespace AccountManager
{
    /// <summary>
    /// Modal prompt that asks for the manager password again. It closes with Yes only when the
    /// entry matches frmMain.CurrentPassWord, and with No from the close button.
    /// </summary>
    public class CheckPass : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Message;
        private myButton.CommonButton CheckButton;
        private System.Windows.Forms.TextBox PassWord;
        private myButton.closeButton closeButton1;

        /// <summary>
        /// Stays null because InitializeComponent here never assigns it, so Dispose only reaches
        /// the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True from a left button press on the form until its release; MouseMove moves the window
        /// only while it is set.
        /// </summary>
        private bool isMouseDown = false;
        private System.Drawing.Point mouseOffset;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 sits at (5, 30) in a 300 by 160 client area, so a press on the top strip or the
        /// edges lands on the form itself and can start a drag. CheckButton reports clicks through
        /// its buttonclick event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckPass));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Message = new System.Windows.Forms.Label();
            this.CheckButton = new myButton.CommonButton();
            this.PassWord = new System.Windows.Forms.TextBox();
            this.closeButton1 = new myButton.closeButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Message);
            this.panel1.Controls.Add(this.CheckButton);
            this.panel1.Controls.Add(this.PassWord);
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(290, 125);
            this.panel1.TabIndex = 6;
            // 
            // Message
            // 
            this.Message.AutoSize = true;
            this.Message.ForeColor = System.Drawing.Color.Red;
            this.Message.Location = new System.Drawing.Point(100, 60);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(0, 12);
            this.Message.TabIndex = 2;
            // 
            // CheckButton
            // 
            this.CheckButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.CheckButton.BackColor = System.Drawing.Color.Transparent;
            this.CheckButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckButton.BackgroundImage")));
            this.CheckButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CheckButton.ButtonText = "确定";
            this.CheckButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CheckButton.Location = new System.Drawing.Point(115, 90);
            this.CheckButton.Name = "CheckButton";
            this.CheckButton.Size = new System.Drawing.Size(60, 20);
            this.CheckButton.TabIndex = 1;
            this.CheckButton.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CheckButton.buttonclick += new myButton.CommonButton.ButtonClick(this.CheckButton_Click);
            // 
            // PassWord
            // 
            this.PassWord.BackColor = System.Drawing.Color.LightYellow;
            this.PassWord.Font = new System.Drawing.Font("宋体", 12F);
            this.PassWord.Location = new System.Drawing.Point(50, 30);
            this.PassWord.Name = "PassWord";
            this.PassWord.PasswordChar = '●';
            this.PassWord.Size = new System.Drawing.Size(192, 26);
            this.PassWord.TabIndex = 0;
            // 
            // closeButton1
            // 
            this.closeButton1.BackColor = System.Drawing.Color.Transparent;
            this.closeButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton1.BackgroundImage")));
            this.closeButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton1.Location = new System.Drawing.Point(255, 0);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(40, 20);
            this.closeButton1.TabIndex = 7;
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // CheckPass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 160);
            this.Controls.Add(this.closeButton1);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CheckPass";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请输入管理密码";
            this.Load += new System.EventHandler(this.CheckPass_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        public CheckPass()
        {
            InitializeComponent();
            // The form has no border, so dragging is wired to the form's own mouse events.
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopPane_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopPane_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TopPane_MouseUp);
            this.PassWord.KeyPress += (s1, e1) =>
            {
                // Enter submits like the button. Handled keeps the key from reaching the text box.
                if (e1.KeyChar == (char)Keys.Enter)
                {
                    e1.Handled = true;
                    // CheckButton_Click reads neither argument, so nulls are passed.
                    this.CheckButton_Click(null,null);
                }
            };
        }

        private void CheckPass_Load(object sender, EventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath oPath = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);//重绘这个大小的shape  
            int radis = 15;
            // Region clips the borderless window to a rounded rectangle. The radius passed is one
            // more than the one used for the background, so 16 here against 15.
            oPath = ImageData.getImage.GetRoundedRectPath(rect, radis + 1);
            this.Region = new System.Drawing.Region(oPath);

            // The skin image for frmMain.SkinClassic goes to CutImage with the client height
            // before the width. The result, the radius, the caption and the skin's text color then
            // go to getBackImage.
            Bitmap DisplayBitmap = ImageData.getImage.CutImage(ImageData.getImage.getClassicImage (frmMain.SkinClassic), this.ClientRectangle.Height, this.ClientRectangle.Width);
            // this.Width and this.Height equal the client size here because FormBorderStyle is
            // None.
            this.BackgroundImage = ImageData.getImage.getBackImage(DisplayBitmap, this.Width, this.Height, radis, "请输入管理密码",ImageData.getImage.getTxtColor(frmMain.SkinClassic));
            PassWord.Focus();//聚焦密码输入框
        }
        //FORM的标题栏拖动
        private void TopPane_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. Example: a press at (40, 10) stores (-40, -10),
            // and with the cursor later at screen (500, 300) MouseMove puts the form at (460,
            // 290).
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the negative of the click point inside the borderless form.
                // Adding it to the cursor's screen position gives the form's new location.
                int xOffset = -(e.X);
                int yOffset = -(e.Y);
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }
        private void TopPane_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = MousePosition;
                // Each move keeps the cursor where it was on the form at mouse down.
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void TopPane_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing any other button leaves a drag in progress.
                isMouseDown = false;
            }
        }
        /// <summary>
        /// Runs from the button or from Enter. The trimmed entry must exactly match
        /// frmMain.CurrentPassWord, case included, and the stored value itself is not trimmed.
        /// </summary>
        private void CheckButton_Click(object sender, System.EventArgs e)
        {
            // Input is trimmed, so an entry of only spaces counts as empty.
            string pass = PassWord.Text.Trim();
            if (pass == "")
            {
                // Message starts empty, so text appears only after a failed attempt.
                Message.Text = "请输入您的管理密码";
                PassWord.Focus();
            }
            else
            {
                if (pass == frmMain.CurrentPassWord)
                {
                    // Setting DialogResult closes the modal form and hands Yes back to ShowDialog.
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    Message.Text = "错误的密码，请重试";
                    PassWord.Focus();
                    // A wrong entry is cleared so the next attempt starts empty.
                    PassWord.Text = "";
                }
            }
        }
        private void closeButton1_Click(object sender, System.EventArgs e)
        {
            // Setting any DialogResult closes a modal form, and callers that test for Yes treat
            // this as a refusal.
            this.DialogResult = DialogResult.No;
        }
    }
}
