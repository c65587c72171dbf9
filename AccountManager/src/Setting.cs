/*
 * Runs a borderless settings dialog whose left menu switches one content panel between three
 * pages: general options, download folder and password change. MenuPane1_Click, MenuPane2_Click
 * and MenuPane3_Click rebuild ContentPane from one shared set of controls, so Text1 and Title1
 * change role from page to page, and the isMenuPaneNClick flags tell the handlers which page is
 * live. Edits go into string copies of frmMain's static settings, taken when the form is built.
 * Acceptbutton_Click validates the live page, applies auto-run and the lock timer, and only then
 * writes the copies back. OK runs the same apply and closes with Yes only if it finished, while
 * close and cancel end with No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MainClass;
using ImageData;
using myButton;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Diagnostics;

namespace AccountManager
{
    public partial class Setting : Form
    {
        /// <summary>
        /// Holds the negated cursor position inside the form. It is set on a left press and read
        /// while dragging.
        /// </summary>
        private Point mouseOffset;//记录鼠标指针的坐标
        private myButton.closeButton CloseButton;//关闭按钮     
        private myButton.CommonButton OkButton;//Ok按钮
        private myButton.CommonButton CancelButtonX;//CancelButtonX按钮
        private myButton.CommonButton Acceptbutton;//应用按钮
        private Panel MainPane;//主面板
        private Panel ContentPane;//内容面板
        private Panel PaneLeft;//菜单面板
        private PictureBox pictureBox9;
        private Panel MenuPane3;//菜单面板3      
        private Label MenuLabel3;//菜单面板3的标签
        private Panel MenuPane2;//菜单面板2      
        private Label MenuLabel2;//菜单面板2的标签
        private Panel MenuPane1;//菜单面板1      
        private Label MenuLabel1;//菜单面板1的标签

        /// <summary>
        /// True from a left press to the matching left release. The move handler drags the form
        /// only while it is set.
        /// </summary>
        private bool isMouseDown = false;//记录鼠标按钮是否按下
        /// <summary>
        /// After any menu click, exactly one of these three flags is true. They gate the shared
        /// controls' handlers and choose which page Acceptbutton_Click validates.
        /// </summary>
        private bool isMenuPane1Click = false;
        private bool isMenuPane2Click = false;
        private bool isMenuPane3Click = false;
        /// <summary>
        /// Reset at the start of each apply and set to true only at its end. This lets
        /// OkButton_Click tell whether the apply it just ran returned early.
        /// </summary>
        private bool isAcceptdeal = false;

        /// <summary>
        /// These controls are built here rather than in InitializeComponent, and each page adds the
        /// ones it needs to ContentPane. Text2, Text3 and Title3 appear only on the password page.
        /// </summary>
        private CheckBoxX Check1 = new CheckBoxX();
        private CheckBoxX Check2 = new CheckBoxX();
        private TextBox Text1 = new TextBox();
        private TextBox Text2 = new TextBox();
        private TextBox Text3 = new TextBox();
        private Label Title1 = new Label();
        private Label Title2 = new Label();
        private Label Title3 = new Label();
        private CheckBoxX Radio1 = new CheckBoxX();
        private CheckBoxX Radio2 = new CheckBoxX();
        private ButtonX button = new ButtonX();
        /// <summary>
        /// Copies of frmMain's settings, read once at construction and held as "true"/"false"
        /// strings or plain text. Page edits change only these copies, so closing or cancelling
        /// leaves frmMain untouched unless an apply already ran.
        /// </summary>
        private string isAutoStart = frmMain.isAutoStart;
        private string isAutoLock = frmMain.isAutoLock;
        private string isFormHide = frmMain.isFormHide;
        private string WaitTime = frmMain.WaitTime;
        private string SavePath = frmMain.SavePath;



        public Setting()
        {
            // InitializeComponent must run first, because the handlers below attach to the menu
            // panels and labels it creates.
            InitializeComponent();

            //添加窗体拖动的支持                 
            this.MouseDown += new MouseEventHandler(picTitle_MouseDown);
            // Only the form's own surface is wired for dragging, so pressing on a child panel or
            // button does not start a drag.
            this.MouseMove += new MouseEventHandler(picTitle_MouseMove);
            this.MouseUp += new MouseEventHandler(picTitle_MouseUp);  

            //设置菜单栏目的鼠标事件     
            MenuPane1.Click += new EventHandler(MenuPane1_Click);
            // Each menu item wires its label as well as its panel. The label covers part of the
            // panel and receives the clicks and mouse moves there itself.
            MenuPane1.MouseMove += new MouseEventHandler(MenuPane1_MouseMove);
            MenuPane1.MouseLeave += new EventHandler(MenuPane1_MouseLeave);
            MenuLabel1.Click += new EventHandler(MenuPane1_Click);
            MenuLabel1.MouseMove += new MouseEventHandler(MenuPane1_MouseMove);
            MenuLabel1.MouseLeave += new EventHandler(MenuPane1_MouseLeave);

            MenuPane2.Click += new EventHandler(MenuPane2_Click);
            MenuPane2.MouseMove += new MouseEventHandler(MenuPane2_MouseMove);
            MenuPane2.MouseLeave += new EventHandler(MenuPane2_MouseLeave);
            MenuLabel2.Click += new EventHandler(MenuPane2_Click);
            MenuLabel2.MouseMove += new MouseEventHandler(MenuPane2_MouseMove);
            MenuLabel2.MouseLeave += new EventHandler(MenuPane2_MouseLeave);

            MenuPane3.Click += new EventHandler(MenuPane3_Click);
            MenuPane3.MouseMove += new MouseEventHandler(MenuPane3_MouseMove);
            MenuPane3.MouseLeave += new EventHandler(MenuPane3_MouseLeave);
            MenuLabel3.Click += new EventHandler(MenuPane3_Click);
            MenuLabel3.MouseMove += new MouseEventHandler(MenuPane3_MouseMove);
            MenuLabel3.MouseLeave += new EventHandler(MenuPane3_MouseLeave);
        
        }

        //窗口加载
        private void Setting_Load(object sender, EventArgs e)
        {
            //载入窗体图像,设置成异形窗体
            GraphicsPath gp = new GraphicsPath();
            // The form has no border, so the client rectangle covers the whole window.
            Rectangle r1 = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);//定义窗口大小
            int radius = 15;//绘画圆角的大小
            gp = ImageData.getImage.GetRoundedRectPath(r1, radius + 1);//生成圆角图形
            // Setting Region clips the window to the path, so the form is drawn and receives mouse
            // input only inside it.
            this.Region = new Region(gp);//设置窗口的显示区域

            //设置控件
            Check1.FocusCuesEnabled = false;
            Check2.FocusCuesEnabled = false;
            Check1.BackColor = Color.Transparent;
            Check2.BackColor = Color.Transparent;
            Check1.TextColor = System.Drawing.Color.Black;
            Check2.TextColor = System.Drawing.Color.Black;

            // Radio1 and Radio2 are CheckBoxX controls drawn in radio style. The general page sets
            // both of their Checked values itself from isFormHide.
            Radio1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            Radio2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            Radio1.FocusCuesEnabled = false;
            Radio2.FocusCuesEnabled = false;
            Radio1.TextColor = System.Drawing.Color.Black;
            Radio2.TextColor = System.Drawing.Color.Black;

            //调用方法
            MenuPane1_Click(null, null);

            //实例化背景图片，并初始化自定义窗体的标题栏
            Bitmap bitmap = ImageData.getImage.CutImage(ImageData.getImage.getClassicImage(frmMain.SkinClassic), this.ClientRectangle.Height, this.ClientRectangle.Width);
            this.BackgroundImage = ImageData.getImage.getBackImage(bitmap, this.Width, this.Height, radius, "账号管家--设置", ImageData.getImage.getTxtColor(frmMain.SkinClassic));
        }

        //鼠标按下
        private void picTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. e.X and e.Y are client coordinates, which match
            // window coordinates here because the form has no border.
            if (e.Button == MouseButtons.Left)
            {
                // The offset is stored negated so that adding it to the screen cursor gives the
                // new form corner. For example, a click at (10, 5) gives (-10, -5).
                int mouseOffsetX = -e.X;
                int mouseOffsetY = -e.Y;
                mouseOffset = new Point(mouseOffsetX, mouseOffsetY);
                isMouseDown = true;
            }
        }

        //鼠标移动
        private void picTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // The form captured the mouse on the press, so MouseMove keeps arriving while the
            // button is held, even when the cursor moves fast past the edge.
            if (isMouseDown)
            {
                //Get the new location
                Point mousePos = Control.MousePosition;
                // With the cursor at screen (300, 200) and the offset from above, the form moves
                // to (290, 195).
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                // Location is the window's top-left corner on screen, so the point under the
                // cursor stays fixed on the form during the drag.
                Location = mousePos;
            }
        }

        //鼠标松开
        private void picTitle_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing other buttons during a drag does not end it; only the left release clears
            // the flag.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        //关闭
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Acts the same as the cancel button: nothing edited here is written back to frmMain.
            // When the form is shown modally, assigning DialogResult closes it.
            frmMain.isHasSetting = false;
            this.DialogResult = DialogResult.No;
        }

        //基本设置面板
        private void MenuPane1_Click(object sender, EventArgs e)
        {
            // All three page handlers share this pattern. They set exactly one flag, then style
            // the chosen item bold white on steel blue and the others plain black on transparent.
            isMenuPane1Click = true;
            isMenuPane2Click = false;
            isMenuPane3Click = false;
            MenuPane1.BackColor = System.Drawing.Color.SteelBlue;
            MenuLabel1.Font = new Font("宋体", 9, System.Drawing.FontStyle.Bold);
            MenuLabel1.ForeColor = System.Drawing.Color.White;
            MenuPane2.BackColor = Color.Transparent;
            MenuLabel2.Font = new Font("宋体", 9);
            MenuLabel2.ForeColor = System.Drawing.Color.Black;
            MenuPane3.BackColor = Color.Transparent;
            MenuLabel3.Font = new Font("宋体", 9);
            MenuLabel3.ForeColor = System.Drawing.Color.Black;

            //Text1
            Text1.Text = WaitTime;
            // The other pages change Text1's width, alignment, read-only state and password
            // character. Each page therefore resets all of them.
            Text1.TextAlign = HorizontalAlignment.Right;
            Text1.Width = 32;
            Text1.Height = 21;
            Text1.ReadOnly = false;
            Text1.PasswordChar = '\0';//不用星号显示密码
            // Text1 keeps this handler while the other pages reuse it. The flag check stops a
            // download path or a typed password from being copied into WaitTime. Each keystroke
            // updates WaitTime directly, and Acceptbutton_Click trims it again later.
            Text1.TextChanged += (object s1, EventArgs e1) =>
            {
                if (isMenuPane1Click == true)
                {
                    Acceptbutton.Enabled = true;
                    WaitTime = Text1.Text;
                }
            };
            Text1.KeyPress += (object s1, KeyPressEventArgs e1) =>
            {
                // Characters below 32 are control keys such as Backspace and pass unchanged. Any
                // other non-digit is swallowed by setting Handled.
                if (isMenuPane1Click == true)
                {
                    //文本框只读的情况下，不响应任何键盘输入
                    if (Text1.ReadOnly == true) return;
                    //控制字符直接放行
                    if (e1.KeyChar < 32) return;
                    //只能输入0-9，如果不是，取消按键处理
                    if (!Char.IsDigit(e1.KeyChar))
                    {
                        e1.Handled = true;
                    }
                    else if (e1.KeyChar.ToString() == "0" && (Text1.Text.Trim() == "" || Text1.Text.Trim() == "0"))
                    {
                        // A zero is refused when the box is empty or holds only "0", which blocks
                        // a leading zero. For example, typing 0 into an empty box does nothing,
                        // while 1 then 0 gives "10". The test looks at the whole text, not the
                        // caret position.
                        e1.Handled = true;
                    }
                }
            };

            //Check1
            Check1.Text = "开机自动运行账号管家";
            // Only the exact strings "true" and "false" change the box; any other stored value
            // leaves its current state. On the first visit the value is set before the handler
            // below is attached, so loading the page does not enable Apply.
            Check1.AutoSize = true;
            if (isMenuPane1Click)
            {
                if (isAutoStart == "true")
                {
                    Check1.Checked = true;
                }
                if (isAutoStart == "false")
                {
                    Check1.Checked = false;
                }
            }
            // Any toggle on the general page enables Acceptbutton and stores the new state as
            // "true" or "false".
            Check1.CheckedChanged += (object s1, EventArgs e1) =>
            {
                if (isMenuPane1Click == true)
                {
                    Acceptbutton.Enabled = true;
                    if (Check1.Checked == true)
                    {
                        isAutoStart = "true";
                    }
                    else if (Check1.Checked == false)
                    {
                        isAutoStart = "false";
                    }
                }
            };

            //Check2
            Check2.Text = "无操作";
            Check2.AutoSize = true;
            if (isMenuPane1Click)
            {
                // When isAutoLock is "true", nothing here touches Text1.Enabled. The delay box
                // keeps its earlier enabled state, which the other two pages always set to true.
                if (isAutoLock == "true")
                {
                    Check2.Checked = true;
                }
                if (isAutoLock == "false")
                {
                    Check2.Checked = false;
                    //无操作后自动锁定为禁用
                    Text1.Enabled = false;
                }
            }
            Check2.CheckedChanged += (object s1, EventArgs e1) =>
            {
                if (isMenuPane1Click == true)
                {
                    Acceptbutton.Enabled = true;
                    if (Check2.Checked == true)
                    {
                        isAutoLock = "true";
                        //无操作后自动锁定为可用
                        Text1.Enabled = true;
                    }
                    if (Check2.Checked == false)
                    {
                        isAutoLock = "false";
                        //无操作后自动锁定为禁用
                        Text1.Enabled = false;
                    }
                }
            };
            
            //Title
            Title1.Text = "分钟后自动锁定";
            Title1.AutoSize = true;
            Title2.Text = "点击主窗体关闭按钮时：";
            Title2.AutoSize = true;

            //Radio-选择
            Radio1.Text = "最小化并隐藏主窗体";
            Radio1.AutoSize = true;
            // The two radio boxes are set as a pair from isFormHide, one checked and one clear.
            // Any other value leaves both as they were.
            if (isMenuPane1Click)
            {
                if (isFormHide == "true")
                {
                    Radio1.Checked = true;
                    Radio2.Checked = false;
                }
                if (isFormHide == "false")
                {
                    Radio1.Checked = false;
                    Radio2.Checked = true;
                }
            }
            // Each radio handler acts only when its own box becomes checked, so the box being
            // cleared does not overwrite isFormHide.
            Radio1.CheckedChanged += (object s1, EventArgs e1) =>
            {
                if (isMenuPane1Click == true)
                {
                    Acceptbutton.Enabled = true;
                    if (Radio1.Checked == true)
                    {
                        isFormHide = "true";
                    }
                }
            };
            Radio2.Text = "直接退出程序";
            Radio2.AutoSize = true;
            Radio2.CheckedChanged += (object s1, EventArgs e1) =>
            {
                if (isMenuPane1Click == true)
                {
                    Acceptbutton.Enabled = true;
                    if (Radio2.Checked == true)
                    {
                        isFormHide = "false";
                    }
                }
            };
            

            // Clear removes the controls from the panel without disposing them. The same
            // instances, with their text, state and handlers, are re-added whenever a page is
            // shown again.
            ContentPane.Controls.Clear();
            ContentPane.Controls.Add(Check1);
            ContentPane.Controls.Add(Check2);
            ContentPane.Controls.Add(Text1);
            ContentPane.Controls.Add(Title1);
            ContentPane.Controls.Add(Title2);
            ContentPane.Controls.Add(Radio1);
            ContentPane.Controls.Add(Radio2);
            // Check2, Text1 and Title1 share one row at x 20, 85 and 123. The checkbox text, the
            // delay box and Title1 therefore read as one phrase.
            Check1.Location = new Point(20, 10);
            Check2.Location = new Point(20, 40);
            Text1.Location = new Point(85, 37);
            Title1.Location = new Point(123, 40);
            Title2.Location = new Point(20, 80);           
            Radio1.Location = new Point(40, 110);
            Radio2.Location = new Point(40, 135);
        }

        //基本设置栏目，鼠标移动到上面
        private void MenuPane1_MouseMove(object sender, EventArgs e)
        {
            // Hover colour is applied only to items that are not selected, so the active item's
            // steel-blue highlight is never overwritten. Leaving restores transparency for the
            // same items.
            if (isMenuPane1Click) { }
            else MenuPane1.BackColor = Color.LightSkyBlue;
        }

        //基本设置栏目，鼠标离开
        private void MenuPane1_MouseLeave(object sender, EventArgs e)
        {
            if (isMenuPane1Click) { }
            else MenuPane1.BackColor = Color.Transparent;
        }

        //下载设置栏目
        private void MenuPane2_Click(object sender, EventArgs e)
        {
            // The general-page flag is cleared before Text1.Text changes below. This makes the
            // TextChanged handler from MenuPane1_Click ignore the path being written into the
            // shared box.
            isMenuPane1Click = false;
            isMenuPane2Click = true;
            isMenuPane3Click = false;
            MenuPane2.BackColor = System.Drawing.Color.SteelBlue;
            MenuLabel2.Font = new Font("宋体", 9, System.Drawing.FontStyle.Bold);
            MenuLabel2.ForeColor = System.Drawing.Color.White;
            MenuPane1.BackColor = Color.Transparent;
            MenuLabel1.Font = new Font("宋体", 9);
            MenuLabel1.ForeColor = System.Drawing.Color.Black;
            MenuPane3.BackColor = Color.Transparent;
            MenuLabel3.Font = new Font("宋体", 9);
            MenuLabel3.ForeColor = System.Drawing.Color.Black;


            Title1.Text = "下载的软件保存在：";
            Title1.AutoSize = true;
            Text1.Text = SavePath;
            Text1.TextAlign = HorizontalAlignment.Left;
            Text1.Enabled = true;
            Text1.Width = 300;
            Text1.Height = 21;
            // The path box is read-only, so it can only be changed through the folder button.
            // Text1's KeyPress filter is inactive here because the general-page flag is off.
            Text1.ReadOnly = true;
            Text1.PasswordChar = '\0';//不用星号显示密码

            button.Text = "";
            button.FocusCuesEnabled = false;
            button.Width = 25;
            button.Height = 21;
            button.Image = global::AccountManager.Properties.Resources.Folder;
            button.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            // Removing before adding keeps exactly one button_Click subscription, however many
            // times this page is opened.
            button.Click -= button_Click;
            button.Click += button_Click;

            ContentPane.Controls.Clear();
            ContentPane.Controls.Add(Title1);
            ContentPane.Controls.Add(Text1);
            ContentPane.Controls.Add(button);            
            Title1.Location = new Point(20, 10);
            Text1.Location = new Point(20, 35);
            button.Location = new Point(320, 35);
        }

        //选择保存路径
        private void button_Click(object s1, EventArgs e1)
        {
            FolderBrowserDialog openFile = new FolderBrowserDialog();
            openFile.ShowDialog();
            // The dialog's result is not checked. A new FolderBrowserDialog starts with an empty
            // SelectedPath, so an empty value means no folder was chosen and nothing changes.
            if (openFile.SelectedPath != "")
            {
                Text1.Text = openFile.SelectedPath;
                SavePath = openFile.SelectedPath;
                // A chosen folder updates the box and the SavePath copy at once and enables Apply.
                // frmMain.SavePath changes only when an apply completes.
                Acceptbutton.Enabled = true;
            }
            openFile.Dispose();
        }

        //下载设置栏目，鼠标移动到上面
        private void MenuPane2_MouseMove(object sender, EventArgs e)
        {
            if (isMenuPane2Click) { }
            else MenuPane2.BackColor = Color.LightSkyBlue;
        }

        //下载设置栏目，鼠标离开
        private void MenuPane2_MouseLeave(object sender, EventArgs e)
        {
            if (isMenuPane2Click) { }
            else MenuPane2.BackColor = Color.Transparent;
        }

        //修改密码栏目
        private void MenuPane3_Click(object sender, EventArgs e)
        {
            // Clearing isMenuPane1Click first stops the general page's Text1 handler from treating
            // the blanked text below as a new lock delay.
            isMenuPane1Click = false;
            isMenuPane2Click = false;
            isMenuPane3Click = true;
            MenuPane3.BackColor = System.Drawing.Color.SteelBlue;
            MenuLabel3.Font = new Font("宋体", 9, System.Drawing.FontStyle.Bold);
            MenuLabel3.ForeColor = System.Drawing.Color.White;
            MenuPane2.BackColor = Color.Transparent;
            MenuLabel2.Font = new Font("宋体", 9);
            MenuLabel2.ForeColor = System.Drawing.Color.Black;
            MenuPane1.BackColor = Color.Transparent;
            MenuLabel1.Font = new Font("宋体", 9);
            MenuLabel1.ForeColor = System.Drawing.Color.Black;


            Title1.Text = "原密码";
            Title1.AutoSize = true;
            Title2.Text = "新密码";
            Title2.AutoSize = true;
            Title3.Text = "确  认";
            Title3.AutoSize = true;
            Text1.Text = "";
            Text1.TextAlign = HorizontalAlignment.Left;
            Text1.Enabled = true;
            Text1.Width = 150;
            Text1.Height = 21;
            Text1.ReadOnly = false;
            // Text1 is cleared before masking, so the delay or path it showed on another page
            // never appears as the old password.
            Text1.PasswordChar = '*';//用星号显示密码
            Text2.Text = "";
            Text2.TextAlign = HorizontalAlignment.Left;
            Text2.Enabled = true;
            Text2.Width = 150;
            Text2.Height = 21;
            Text2.ReadOnly = false;
            Text2.PasswordChar = '*';//用星号显示密码
            Text3.Text = "";
            Text3.TextAlign = HorizontalAlignment.Left;
            Text3.Enabled = true;
            Text3.Width = 150;
            Text3.Height = 21;
            Text3.ReadOnly = false;
            Text3.PasswordChar = '*';//用星号显示密码

            ContentPane.Controls.Clear();
            ContentPane.Controls.Add(Title1);
            ContentPane.Controls.Add(Title2);
            ContentPane.Controls.Add(Title3);
            ContentPane.Controls.Add(Text1);
            ContentPane.Controls.Add(Text2);
            ContentPane.Controls.Add(Text3);
            Title1.Location = new Point(20, 14);
            Text1.Location = new Point(70, 10);
            Title2.Location = new Point(20, 44);
            Text2.Location = new Point(70, 40);
            Title3.Location = new Point(20, 74);
            Text3.Location = new Point(70, 70);
            
            // Apply starts disabled on this page, and no handler here re-enables it. Text1's
            // TextChanged is gated by the general-page flag, and Text2 and Text3 have no handlers.
            // The password change is still reachable through OK, which calls Acceptbutton_Click
            // directly.
            Acceptbutton.Enabled = false;
        }

        //修改密码栏目，鼠标移动到上面
        private void MenuPane3_MouseMove(object sender, EventArgs e)
        {
            if (isMenuPane3Click) { }
            else MenuPane3.BackColor = Color.LightSkyBlue;
        }

        //修改密码栏目，鼠标离开
        private void MenuPane3_MouseLeave(object sender, EventArgs e)
        {
            if (isMenuPane3Click) { }
            else MenuPane3.BackColor = Color.Transparent;
        }

        //OK按钮
        private void OkButton_Click(object sender, EventArgs e)
        {
            // OK reuses the apply logic. It closes with Yes only when isAcceptdeal is set, which
            // happens only when this apply reaches its end without a validation return.
            Acceptbutton_Click(null, null);
            if (isAcceptdeal)
            {
                frmMain.isHasSetting = false;
                this.DialogResult = DialogResult.Yes;
            }
        }


        //CancelButtonX按钮
        private void CancelButtonX_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing back, so edits held in the local copies are dropped. Changes
            // from an earlier apply stay in frmMain.
            frmMain.isHasSetting = false;
            this.DialogResult = DialogResult.No;
        }

        //应用按钮
        private void Acceptbutton_Click(object sender, EventArgs e)
        {
            // Cleared first so that a failed validation below, which returns early, leaves it
            // false and OkButton_Click keeps the dialog open.
            isAcceptdeal = false;
            // Only the active page is validated. The steps after the page checks use the local
            // copies whatever page is showing, so a general-page edit made earlier is still
            // applied from another page.
            if (isMenuPane1Click)
            {
                if (Check2.Checked == true)
                {
                    if (Text1.Text.Trim() != "")
                    {
                        WaitTime = Text1.Text.Trim();
                        // A delay of "0" is raised to 1 in both the copy and the box. For example,
                        // "  0 " trims to "0" and becomes "1". With auto-lock off, the delay is
                        // not checked and WaitTime keeps whatever the box last held.
                        if (WaitTime == "0")
                        {
                            WaitTime = "1";
                            Text1.Text = "1";
                        }
                    }
                    else
                    {
                        // An empty delay with auto-lock on shows an error and returns before
                        // anything is applied, so neither auto-run nor frmMain changes.
                        DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "您还没有设定自动锁定时间");
                        deleteConfirm.ShowDialog();
                        deleteConfirm.Dispose();
                        return;
                    }
                }
            }

            if (isMenuPane2Click)
            {
                // The path is compared untrimmed. It can be empty only when the stored SavePath
                // was empty and no folder has been picked.
                if (Text1.Text == "")
                {
                    DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "您还没有选择保存路径");
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                    return;
                }               
                SavePath = Text1.Text;  
            }

            if (isMenuPane3Click)
            {
                // Surrounding spaces are trimmed from all three entries, so " abc " and "abc"
                // count as the same password. The first failing check shows its message and
                // returns.
                string txtoldPassword = Text1.Text.Trim();
                string txtnewPassword = Text2.Text.Trim();
                string RetxtnewPassword = Text3.Text.Trim();
                if (txtoldPassword == "")
                {
                    DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "您还没有输入原密码");
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                    return;
                }
                if (txtnewPassword == "")
                {
                    DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "您还没有输入新密码");
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                    return;
                }
                if (RetxtnewPassword == "")
                {
                    DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "您还没有确认输入的新密码");
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                    return;
                }
                if (txtnewPassword != RetxtnewPassword)
                {
                    DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "您两次输入的密码不一致");
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                    return;
                }
                // The old password is compared with frmMain.CurrentPassWord here, before
                // Common.ChangePassWord is called.
                if (txtoldPassword != frmMain.CurrentPassWord)
                {
                    DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "您输入的原密码有误");
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                    return;
                }
                // Only the exact reply "right" counts as success. Any other reply keeps
                // CurrentPassWord, says so, and applies nothing.
                if (Common.ChangePassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, txtnewPassword) == "right")
                {
                    // On success the in-memory password is updated and the method falls through.
                    // The general settings are then applied too, and OK can close the dialog.
                    frmMain.CurrentPassWord = txtnewPassword;
                    DeleteConfirm deleteConfirm = new DeleteConfirm("修改成功", "修改成功！请牢记您的新密码\r\n\r\n新密码：" + txtnewPassword);
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                }
                else
                {
                    DeleteConfirm deleteConfirm = new DeleteConfirm("错误", "密码修改失败，请重试");
                    deleteConfirm.ShowDialog();
                    deleteConfirm.Dispose();
                    return;
                }
            }

            // Auto-run is applied on every completed apply from the isAutoStart copy. For "true",
            // Common.SetAutoRun is called twice: first with the same null arguments the "false"
            // branch uses, then with the name and the running executable's path. Any other value
            // makes no call.
            if (isAutoStart == "true")
            {
                Common.SetAutoRun(null, null, true);
                Common.SetAutoRun("AccountManager", Process.GetCurrentProcess().MainModule.FileName, false);
            }
            //清除开机启动
            if (isAutoStart == "false")
            {
                Common.SetAutoRun(null, null, true);
            }
            // The lock timer on frmMain is switched from the isAutoLock copy. A value other than
            // "true" or "false" leaves it as it was.
            if (isAutoLock == "true")
            {
                frmMain.LockTime.Enabled = true;
            }
            if (isAutoLock == "false")
            {
                frmMain.LockTime.Enabled = false;
            }

            //内存静态变量值重新赋值
            frmMain.isAutoStart = isAutoStart;
            // The write-back happens only after every page check and the auto-run and timer steps,
            // so a validation failure never leaves frmMain's settings partly updated.
            frmMain.isAutoLock = isAutoLock;
            frmMain.WaitTime = WaitTime;
            frmMain.isFormHide = isFormHide;
            frmMain.SavePath = SavePath;

            Acceptbutton.Enabled = false;
            // Apply is disabled again until the next edit, and the flag tells OkButton_Click that
            // this apply ran to the end.
            isAcceptdeal = true;
        }
    }
}
