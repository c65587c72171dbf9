/*
 * Runs a borderless, always-on-top login form. On load it clips the window to a rounded rectangle,
 * builds a themed background and fills the account box from a saved user list. Account pictures
 * are painted straight into the background bitmap at a fixed 60x60 spot at (25,56): headback is
 * drawn first to blank that spot, then drawhead on top, and only that rectangle is invalidated. A
 * successful check through Common.CheckPassWord hides this form and opens frmMain, and the static
 * flags isLogin and ishasReg block a repeat login or a second registration window while they are
 * set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.Editors;
using MainClass;
using SoftRes;
namespace AccountManager
{
    /// <summary>
    /// 登录窗口
    /// </summary>
    public class LoginPane : Form 
    {
        //主窗口打开判断
        public static bool isLogin = false;
        //注册窗口打开判断
        public static bool ishasReg = false;

        /// <summary>
        /// Holds the negated click point from the left-button press; during a drag it is added to
        /// the screen cursor position to get the new window location.
        /// </summary>
        private System.Drawing.Point mouseOffset;
        private IContainer components = null;
        private myButton.minButton minButton1;
        private myButton.closeButton closeButton1;
        private System.Windows.Forms.LinkLabel UserKnow;
        private System.Windows.Forms.LinkLabel RegLink;
        private System.Windows.Forms.Label ErrorMessage;
        private myButton.CommonButton LoginButton;
        //账户
        private DevComponents.DotNetBar.Controls.ComboBoxEx UserName;
        //密码
        private DevComponents.DotNetBar.Controls.TextBoxX PassWord;

        /// <summary>
        /// True from a left press until a left release; MouseMove moves the form only while this is
        /// set.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Filled in Load from Common.ReadUserList and otherwise null. Each element is cast to
        /// DictionaryEntry, with Key as the account name and Value used as a picture file path.
        /// </summary>
        ArrayList UserList = null;
        /// <summary>
        /// The account picture currently shown. It starts as the resource logo and is replaced by a
        /// bitmap loaded from an account's path, after the old one is disposed.
        /// </summary>
        System.Drawing.Bitmap drawhead= Properties.Resources.Logo;
        /// <summary>
        /// The 60x60 background region at (25,56), cut in Load before any picture is drawn there.
        /// Painting it first erases the previous picture, so a smaller or transparent one does not
        /// show the old one underneath.
        /// </summary>
        System.Drawing.Bitmap headback = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public LoginPane()
        {
            //初始化窗口组件
            InitializeComponent();
            //设置窗口置顶
            this.TopMost = true;
            //注册绘图完成事件
            this.BackgroundImageChanged += (object e, EventArgs i) => {
                this.DrawItems();
            };
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginPane));
            this.minButton1 = new myButton.minButton();
            this.closeButton1 = new myButton.closeButton();
            this.UserKnow = new System.Windows.Forms.LinkLabel();
            this.RegLink = new System.Windows.Forms.LinkLabel();
            this.ErrorMessage = new System.Windows.Forms.Label();
            this.LoginButton = new myButton.CommonButton();
            this.UserName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.PassWord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // minButton1
            // 
            this.minButton1.BackColor = System.Drawing.Color.Transparent;
            this.minButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("minButton1.BackgroundImage")));
            this.minButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minButton1.Location = new System.Drawing.Point(288, 0);
            this.minButton1.Name = "minButton1";
            this.minButton1.Size = new System.Drawing.Size(28, 20);
            this.minButton1.TabIndex = 13;
            this.minButton1.Click += new System.EventHandler(this.minButton1_Click);
            // 
            // closeButton1
            // 
            this.closeButton1.BackColor = System.Drawing.Color.Transparent;
            this.closeButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton1.BackgroundImage")));
            this.closeButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton1.Location = new System.Drawing.Point(315, 0);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(40, 20);
            this.closeButton1.TabIndex = 14;
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // UserKnow
            // 
            this.UserKnow.AutoSize = true;
            this.UserKnow.BackColor = System.Drawing.Color.Transparent;
            this.UserKnow.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.UserKnow.Location = new System.Drawing.Point(290, 98);
            this.UserKnow.Name = "UserKnow";
            this.UserKnow.Size = new System.Drawing.Size(53, 12);
            this.UserKnow.TabIndex = 21;
            this.UserKnow.TabStop = true;
            this.UserKnow.Text = "使用帮助";
            this.UserKnow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UserKnow_LinkClicked);
            // 
            // RegLink
            // 
            this.RegLink.AutoSize = true;
            this.RegLink.BackColor = System.Drawing.Color.Transparent;
            this.RegLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.RegLink.Location = new System.Drawing.Point(293, 63);
            this.RegLink.Name = "RegLink";
            this.RegLink.Size = new System.Drawing.Size(53, 12);
            this.RegLink.TabIndex = 19;
            this.RegLink.TabStop = true;
            this.RegLink.Text = "注册用户";
            this.RegLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RegLink_LinkClicked);
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.AutoSize = true;
            this.ErrorMessage.BackColor = System.Drawing.Color.Transparent;
            this.ErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.ErrorMessage.Location = new System.Drawing.Point(100, 126);
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.Size = new System.Drawing.Size(0, 12);
            this.ErrorMessage.TabIndex = 20;
            // 
            // LoginButton
            // 
            this.LoginButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.LoginButton.BackColor = System.Drawing.Color.Transparent;
            this.LoginButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LoginButton.BackgroundImage")));
            this.LoginButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LoginButton.ButtonText = "登录";
            this.LoginButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LoginButton.Location = new System.Drawing.Point(230, 146);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(86, 30);
            this.LoginButton.TabIndex = 18;
            this.LoginButton.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LoginButton.buttonclick += new myButton.CommonButton.ButtonClick(this.LoginButton_Click);
            // 
            // UserName
            // 
            this.UserName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.UserName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.UserName.DisplayMember = "Text";
            this.UserName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.UserName.DropDownHeight = 1300;
            this.UserName.Font = new System.Drawing.Font("宋体", 12F);
            this.UserName.FormattingEnabled = true;
            this.UserName.IntegralHeight = false;
            this.UserName.ItemHeight = 20;
            this.UserName.Location = new System.Drawing.Point(100, 56);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(190, 26);
            this.UserName.TabIndex = 16;
            this.UserName.WatermarkFont = new System.Drawing.Font("宋体", 10F);
            this.UserName.WatermarkText = "请输入账号";
            this.UserName.SelectedValueChanged += new System.EventHandler(this.UserName_SelectedValueChanged);
            this.UserName.TextChanged += new System.EventHandler(this.UserName_TextChanged);
            // 
            // PassWord
            // 
            this.PassWord.BackColor = System.Drawing.Color.LightYellow;
            this.PassWord.Border.Class = "TextBoxBorder";
            this.PassWord.Font = new System.Drawing.Font("宋体", 12F);
            this.PassWord.Location = new System.Drawing.Point(100, 91);
            this.PassWord.Name = "PassWord";
            this.PassWord.PasswordChar = '●';
            this.PassWord.Size = new System.Drawing.Size(190, 26);
            this.PassWord.TabIndex = 17;
            this.PassWord.WatermarkFont = new System.Drawing.Font("宋体", 10F);
            this.PassWord.WatermarkText = "请输入密码";
            // 
            // LoginPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.UserKnow);
            this.Controls.Add(this.RegLink);
            this.Controls.Add(this.ErrorMessage);
            this.Controls.Add(this.LoginButton);
            this.Controls.Add(this.UserName);
            this.Controls.Add(this.PassWord);
            this.Controls.Add(this.closeButton1);
            this.Controls.Add(this.minButton1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginPane";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录账号管家";
            this.Load += new System.EventHandler(this.LoginPane_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Order matters here: clip region, drag handlers, background (which triggers DrawItems),
        /// then headback, the Enter key handler, the account list and the first account's picture.
        /// </summary>
        private void LoginPane_Load(object sender, EventArgs e)
        {
            //载入时候
            //创建画圆角矩形路径
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //创建一个矩形
            Rectangle rect = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            // The clip path is built with r + 1 (16), while the background image is built with r
            // (15).
            int r = 15;
            //创建路径
            path = ImageData.getImage.GetRoundedRectPath(rect, r + 1);
            //设置不规则窗体
            this.Region = new Region(path);
            //绑定按下鼠标的事件
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(picTitle_MouseDown);
            //绑定移动鼠标的事件
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(picTitle_MouseMove);
            //绑定松开鼠标的事件
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(picTitle_MouseUp);
            //获取底图
            System.Drawing.Bitmap t = ImageData.getImage.CutImage(ImageData.getImage.getClassicImage("wood"), this.ClientRectangle.Height, this.ClientRectangle.Width);
            //设置背景图片
            this.BackgroundImage = ImageData.getImage.getBackImage(t, this.Width, this.Height, r, "账号管家", ImageData.getImage.getTxtColor("wood"));
            // This runs after the BackgroundImage assignment, and so after DrawItems, so the cut
            // region already contains the panel image.
            headback = ImageData.getImage.CutImage((System.Drawing.Bitmap)this.BackgroundImage, 25, 56, 60, 60);
            //绑定回车键进入程序的事件
            PassWord.KeyPress += (object s1, KeyPressEventArgs e1) =>
            {
                // Marking Enter handled keeps the key out of the text box, and the click handler
                // ignores its sender and args, so nulls are fine.
                if (e1.KeyChar == (char)Keys.Enter)
                {
                    e1.Handled = true;
                    LoginButton_Click(null, null);
                }
            };
            //获取所有用户列表
            UserList = Common.ReadUserList();
            //如果不为空，则绑定此列表
            if (UserList != null && UserList.Count > 0)
            {
                // Adds each saved entry as a ComboItem, with Text as the account name and Tag as
                // the picture path. The first entry also becomes the shown text and picture.
                for (int i = 0; i < UserList.Count; i++)
                {
                    DictionaryEntry item = (DictionaryEntry)UserList[i];
                    ComboItem citem = new ComboItem();
                    citem.Text = item.Key.ToString();

                    citem.Tag = item.Value.ToString();
                    UserName.Items.Add(citem);
                    if (i == 0)
                    {
                        // Setting Text raises TextChanged, which by this point can already search
                        // UserList and redraw the picture; the draw below repeats that for the
                        // first entry.
                        UserName.Text = item.Key.ToString();
                        // If the file is missing, drawhead stays as it is, which is the logo at
                        // load time.
                        if (File.Exists(item.Value.ToString()))
                        {
                            drawhead.Dispose();
                            drawhead = new System.Drawing.Bitmap(item.Value.ToString());
                        }
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, headback, 25, 56, 60, 60);
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, drawhead, 25, 56, 60, 60);
                        this.Invalidate(new Rectangle(new Point(25, 56), new Size(60, 60)));
                    }
                }
            }
            // Selecting item 0 raises SelectedValueChanged. The picture is then redrawn from the
            // item's Tag, the same path as the first list entry.
            if (UserName.Items.Count > 0)
            {
                UserName.SelectedItem = UserName.Items[0];
                ComboItem item = (ComboItem)UserName.Items[0];
                if (File.Exists((item.Tag + "")))
                {
                    drawhead.Dispose();
                    drawhead = new System.Drawing.Bitmap((item.Tag + ""));
                }
                ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, headback, 25, 56, 60, 60);
                ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, drawhead, 25, 56, 60, 60);
                this.Invalidate(new Rectangle(new Point(25, 56), new Size(60, 60)));
                // With an account already filled in, the cursor goes to the password box so the
                // user can type it right away.
                PassWord.Focus();
            }
        }

        /// <summary>
        /// 绘制选项
        /// </summary>
        void DrawItems()
        {
            // The panel image is drawn into the background bitmap itself, and only its 350x165
            // area at (5,30) is invalidated.
            ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, Properties.Resources.PanelBack, 5, 30, 350, 165);
            this.Invalidate(new Rectangle(new Point(5, 30), new Size(350, 165)));
        }

        private void picTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons leave isMouseDown unchanged.
            if (e.Button == MouseButtons.Left)
            {
                // The form is borderless, so the offset is the click point negated: a click at
                // (100,10) gives (-100,-10), and the window's top-left follows the cursor at that.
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
        private void picTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Control.MousePosition is in screen coordinates. For example, the cursor at
                // (500,300) with offset (-100,-10) puts the form at (400,290).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePos;
            }
        }
        /// <summary>
        /// 鼠标松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picTitle_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button ends the drag; moves after that do nothing.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        /// <summary>
        /// 最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minButton1_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// 关闭本程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeButton1_Click(object sender, EventArgs e)
        {
            // Environment.Exit(0) ends the whole process, not just this form.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// 登录框的值被改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserName_SelectedValueChanged(object sender, EventArgs e)
        {
            // Matches the shown text exactly against each saved account name.
            string name = UserName.Text;
            //如果列表不为空，则循环查找此账户存储的图片
            if (UserList != null && UserList.Count > 0)
            {
                for (int i = 0; i < UserList.Count; i++)
                {
                    DictionaryEntry item = (DictionaryEntry)UserList[i];
                    // On a match, the account's picture is loaded if its file exists, otherwise
                    // the current drawhead stays; either way the spot is redrawn and the loop
                    // stops.
                    if (item.Key.ToString() == name)
                    {
                        if (File.Exists(item.Value.ToString()))
                        {
                            drawhead.Dispose();
                            drawhead = new System.Drawing.Bitmap(item.Value.ToString());
                        }
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, headback, 25, 56, 60, 60);
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, drawhead, 25, 56, 60, 60);
                        this.Invalidate(new Rectangle(new Point(25, 56), new Size(60, 60)));
                        break;
                    }
                    else if (item.Key.ToString() != name && i == UserList.Count - 1)
                    {
                        drawhead.Dispose();
                        drawhead = Properties.Resources.Logo;
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, headback, 25, 56, 60, 60);
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, drawhead, 25, 56, 60, 60);
                        this.Invalidate(new Rectangle(new Point(25, 56), new Size(60, 60)));
                    }
                }
            }
        }
        /// <summary>
        /// 登录框值修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserName_TextChanged(object sender, EventArgs e)
        {
            // Uses the same lookup as SelectedValueChanged, so the picture follows the typed text
            // on each keystroke.
            string name = UserName.Text;
            //如果列表不为空，则循环查找此账户存储的图片
            if (UserList != null && UserList.Count > 0)
            {
                for (int i = 0; i < UserList.Count; i++)
                {
                    DictionaryEntry item = (DictionaryEntry)UserList[i];
                    if (item.Key.ToString() == name)
                    {
                        if (File.Exists(item.Value.ToString()))
                        {
                            drawhead.Dispose();
                            drawhead = new System.Drawing.Bitmap(item.Value.ToString());
                        }
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, headback, 25, 56, 60, 60);
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, drawhead, 25, 56, 60, 60);
                        this.Invalidate(new Rectangle(new Point(25, 56), new Size(60, 60)));
                        break;
                    }
                    else if (item.Key.ToString() != name && i == UserList.Count - 1)
                    {
                        drawhead.Dispose();
                        drawhead = Properties.Resources.Logo;
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, headback, 25, 56, 60, 60);
                        ImageData.getImage.DrawPicAnyWhere((System.Drawing.Bitmap)this.BackgroundImage, drawhead, 25, 56, 60, 60);
                        this.Invalidate(new Rectangle(new Point(25, 56), new Size(60, 60)));
                    }
                }
            }
        }

        /// <summary>
        /// 登录按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginButton_Click(object sender, EventArgs e)
        {
            // isLogin is static and is set on success, so after one successful login this button
            // does nothing while it stays true.
            if (isLogin == true) return;
            string userName = UserName.Text.Trim();
            string passWord = PassWord.Text.Trim();
            // The starting value is only examined after CheckPassWord replaces it.
            string result = "badusername";
            // Both inputs are trimmed first, so text made only of spaces counts as empty and shows
            // the matching prompt.
            if (userName.Equals(null) || userName == "")
            {
                this.ErrorMessage.Text = "请输入账号";
            }
            else if (passWord.Equals(null) || passWord == "")
            {
                this.ErrorMessage.Text = "请输入密码";
            }
            else
            {
                // The three results "badusername", "badpassword" and "right" are handled; any
                // other result leaves ErrorMessage unchanged.
                result = Common.CheckPassWord(userName, passWord);
                if (result == "badusername")
                {
                    this.ErrorMessage.Text = "用户名不存在";
                }
                else if (result == "badpassword")
                {
                    this.ErrorMessage.Text = "密码错误";
                }
                else if (result == "right")
                {
                    // The fields are cleared before the form is hidden; the trimmed name and
                    // password go to frmMain.
                    this.UserName.Text = "";
                    this.PassWord.Text = "";
                    LoginPane.isLogin = true;
                    this.Hide();
                    frmMain Mw = new frmMain(userName, passWord);
                    Mw.Show();
                }
            }
        }
        /// <summary>
        /// 注册链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ishasReg is static and is set once the registration window is shown; while it is
            // true, further clicks open nothing.
            if (!LoginPane.ishasReg)
            {
                CreateNewUser Reg = new CreateNewUser();
                Reg.TopMost = true;
                Reg.Show();
                LoginPane.ishasReg = true;
            }
        }
        /// <summary>
        /// 使用帮助链接被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserKnow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help page is looked for at the start-up folder plus \html\help.html. If the
            // folder or the file is missing, nothing happens, and any exception from StartAllByKey
            // is caught and ignored.
            string sysDir = Application.StartupPath;
            sysDir = sysDir + "\\html\\";
            if (Directory.Exists(sysDir))
            {
                sysDir = sysDir + "help.html";
                if (File.Exists(sysDir))
                {
                    try
                    {
                        StartApp.Start.StartAllByKey("WebSite", sysDir, sysDir);
                    }
                    catch
                    {

                    }

                }
            }

        }
    }
}
