/*
 * Shows a borderless, rounded registration dialog that can be dragged by its body and is skinned
 * to match the login state. Load sets the shape, the drag handlers and the background. The three
 * mouse handlers share mouseOffset and isMouseDown to move the window. RegButton_Click validates
 * the three fields, treats an existing user folder as a taken name, then calls
 * MainClass.Common.CreateUser. Both closing paths clear LoginPane.ishasReg.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace AccountManager
{
    public partial class CreateNewUser : Form
    {
        /// <summary>
        /// Holds the negated client point of the press, so adding it to the screen cursor gives the
        /// form's new top-left; a press at (20,10) with the cursor later at (500,300) puts the form
        /// at (480,290).
        /// </summary>
        private Point mouseOffset; //记住鼠标按下的位置
        /// <summary>
        /// Set only by a left press and cleared only by a left release; it gates dragging in
        /// MouseMove.
        /// </summary>
        private bool isMouseDown = false;  //设置是否鼠标已按下

        public CreateNewUser()
        {
            InitializeComponent();
        }

        private void CreateNewUser_Load(object sender, EventArgs e)
        {
            GraphicsPath BlurBounds = new GraphicsPath(); //实例化对象    
            Rectangle BlurRect = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);//获取矩形区域    
            int radius = 15;//设置圆角大小    
            // The path is built with radius + 1, so 16 here; the Region clips the form to it.
            BlurBounds = ImageData.getImage.GetRoundedRectPath(BlurRect, radius + 1);//圆角路径   
            this.Region = new Region(BlurBounds); //不规则窗体的依据   
            //以上为设置窗体为圆角 

            this.MouseDown += new MouseEventHandler(this.picTitle_MouseDown);
            this.MouseMove += new MouseEventHandler(this.picTitle_MouseMove);
            this.MouseUp += new MouseEventHandler(this.picTitle_MouseUp);

            Bitmap backimg = null;
            // Before login the fixed "wood" skin is used, afterwards the skin chosen in frmMain;
            // the text colour follows the same choice.
            if (!LoginPane.isLogin)
            {
                backimg = ImageData.getImage.CutImage(ImageData.getImage.getClassicImage("wood"), this.ClientRectangle.Height, this.ClientRectangle.Width);
                this.BackgroundImage = ImageData.getImage.getBackImage(backimg, this.Width, this.Height, radius, "注册用户", ImageData.getImage.getTxtColor("wood"));
            }
            else
            {
                backimg = ImageData.getImage.CutImage(ImageData.getImage.getClassicImage(frmMain.SkinClassic), this.ClientRectangle.Height, this.ClientRectangle.Width);
                this.BackgroundImage = ImageData.getImage.getBackImage(backimg, this.Width, this.Height, radius, "注册用户", ImageData.getImage.getTxtColor(frmMain.SkinClassic));
            }

            // Enter in the confirm box submits the form; setting Handled keeps the Enter character
            // from being processed by the text box.
            this.ConfirmPassWord.KeyPress += (s1, e1) =>
            {
                if (e1.KeyChar == (char)Keys.Enter)
                {
                    e1.Handled = true;
                    RegButton_Click(null, null);
                }
            };
        }

        private void picTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //计算按下位置  
                int xOffset;  //坐标X的偏移量
                int yOffset;  //坐标Y的偏移量

                // Window offset for dragging: the form is borderless, so only the click point.
                xOffset = -e.X;
                yOffset = -e.Y;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        private void picTitle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // MousePosition is in screen coordinates, which is what Location expects for a
                // top-level form.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void picTitle_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void closeButton1_Click(object sender, EventArgs e)
        {
            LoginPane.ishasReg = false;
            this.Dispose();
        }

        private void RegButton_Click(object sender, EventArgs e)
        {
            // Values are trimmed, so input made only of spaces counts as empty.
            string Username = this.UserName.Text.Trim();
            string Password = this.PassWord.Text.Trim();
            string ConfirmPassword = this.ConfirmPassWord.Text.Trim();
            string userDir = Application.StartupPath + "\\user\\" + Username + "\\";

            bool erroring = false;
            // Labels are cleared on every attempt so messages from an earlier attempt do not
            // linger.
            error1.Text = "";
            error2.Text = "";
            error3.Text = "";
            if((Username.Equals(null))||(Username==""))
            {
                erroring = true;
                error1.Text = "用户名不能为空";
               
            }
            if ((Password.Equals(null)) || (Password == ""))
            {
                erroring = true;
                error2.Text = "密码不能为空";
                
            }
            if ((ConfirmPassword.Equals(null)) || (ConfirmPassword == ""))
            {
                erroring = true;
                error3.Text = "确认密码不能为空";
               
            }
            // Runs only when confirmation is non-empty and overwrites error3; an empty password
            // with confirmation "abc" shows the mismatch text under the confirm box and "密码不能为空"
            // under the password box.
            if ((ConfirmPassword != Password) && (ConfirmPassword != ""))
            {
                erroring = true;
                error3.Text = "两次输入密码不一致";

            }
            // On any error the form stays open with the red labels showing.
            if (erroring)
            {

            }
            else
            {
                // An existing user folder is taken to mean the name is in use.
                if (System.IO.Directory.Exists(userDir))
                {
                    error1.Text = "用户名已存在，请重新输入";
                    this.UserName.Focus();
                }
                else
                {
                    // Only the exact string "right" counts as success; on either outcome the form
                    // is disposed.
                    string m = MainClass.Common.CreateUser(Username, Password);
                    if (m == "right")
                    {
                        MessageBox.Show("注册成功！您现在可以登录了" + "\r\n\r\n用户名：" + Username +
                            "\r\n\r\n密码：" + Password, "注册成功", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("注册失败，请重新尝试", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Dispose();
                    }
                    LoginPane.ishasReg = false;
                }
            }
            
        }
    }
}
