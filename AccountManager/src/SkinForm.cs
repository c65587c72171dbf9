using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AccountManager
{
    /// <summary>
    /// 新窗口的公共部分：无边框圆角窗体，皮肤背景和标题，按住窗体拖动
    /// </summary>
    public class SkinForm : Form
    {
        private Point mouseOffset;
        private bool isMouseDown = false;

        public SkinForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    mouseOffset = new Point(-e.X, -e.Y);
                    isMouseDown = true;
                }
            };
            this.MouseMove += (s, e) =>
            {
                if (isMouseDown)
                {
                    Point mousePos = Control.MousePosition;
                    mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                    this.Location = mousePos;
                }
            };
            this.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Left) isMouseDown = false;
            };
        }

        /// <summary>
        /// 按皮肤绘制背景和标题，并把窗体裁成圆角
        /// </summary>
        protected void ApplySkin(string skin, string title)
        {
            int radius = 15;
            Rectangle rect = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            this.Region = new Region(ImageData.getImage.GetRoundedRectPath(rect, radius + 1));
            Bitmap back = ImageData.getImage.CutImage(ImageData.getImage.getClassicImage(skin), this.ClientRectangle.Height, this.ClientRectangle.Width);
            this.BackgroundImage = ImageData.getImage.getBackImage(back, this.Width, this.Height, radius, title, ImageData.getImage.getTxtColor(skin));
        }

        /// <summary>
        /// 白色内容面板
        /// </summary>
        protected Panel AddPanel(int x, int y, int width, int height)
        {
            Panel panel = new Panel();
            panel.BackColor = Color.White;
            panel.Bounds = new Rectangle(x, y, width, height);
            this.Controls.Add(panel);
            return panel;
        }

        /// <summary>
        /// 标题栏右上角的关闭按钮
        /// </summary>
        protected myButton.closeButton AddCloseButton(EventHandler click)
        {
            myButton.closeButton close = new myButton.closeButton();
            close.BackColor = Color.Transparent;
            close.Bounds = new Rectangle(this.ClientSize.Width - 45, 0, 40, 20);
            close.Click += click;
            this.Controls.Add(close);
            return close;
        }

        /// <summary>
        /// 文字按钮
        /// </summary>
        protected static myButton.CommonButton AddButton(Control parent, string text, int x, int y, myButton.CommonButton.ButtonClick click)
        {
            myButton.CommonButton button = new myButton.CommonButton();
            button.ButtonText = text;
            button.BackColor = Color.Transparent;
            button.Bounds = new Rectangle(x, y, 80, 26);
            button.buttonclick += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 回车等于点确定
        /// </summary>
        protected static void SubmitOnEnter(Control box, EventHandler submit)
        {
            box.KeyPress += (s, e) =>
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    e.Handled = true;
                    submit(null, null);
                }
            };
        }

        /// <summary>
        /// 主窗口中的 740x500 页面：无边框白色窗体，顶部横条带标题和右边的一个图片按钮
        /// </summary>
        internal static ButtonX BuildView(Form view, string title, Image image, string tooltip, EventHandler click)
        {
            view.FormBorderStyle = FormBorderStyle.None;
            view.BackColor = Color.White;
            view.ClientSize = new Size(740, 500);
            view.ShowInTaskbar = false;
            PictureBox top = new PictureBox();
            top.BackgroundImage = Properties.Resources.QQtopback;
            top.BackgroundImageLayout = ImageLayout.Stretch;
            top.Bounds = new Rectangle(0, 0, 740, 40);
            AddLabel(top, title, 25, 13);
            ButtonX button = new ButtonX();
            button.Image = image;
            button.Tooltip = tooltip;
            button.Bounds = new Rectangle(680, 5, 40, 30);
            button.Click += click;
            top.Controls.Add(button);
            view.Controls.Add(top);
            return button;
        }

        /// <summary>
        /// 标签
        /// </summary>
        protected static Label AddLabel(Control parent, string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Text = text;
            label.Location = new Point(x, y);
            parent.Controls.Add(label);
            return label;
        }
    }
}
