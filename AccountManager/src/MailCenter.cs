/*
 * Runs the mail hub window: on load it puts a caption over the header picture, and each button
 * embeds a child form at the top-left of ContentPane, covering the menu. The account and send
 * forms are built anew on every click, while the receive form is built once, kept in MG and only
 * raised again later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AccountManager
{
    public partial class MailCenter : Form
    {
        public MailCenter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until the first receive click, then holds the one receive form reused by every
        /// later click.
        /// </summary>
        MailGetter MG = null;
        //加载
        private void MailCenter_Load(object sender, EventArgs e)
        {
            Label TitleMessageLbl = new Label();
            TitleMessageLbl.Text = "账号管家邮件功能：提供邮箱账号管理，邮件发送，邮件收取等功能，多个账号统一管理和使用，方便快捷";
            TitleMessageLbl.AutoSize = true;
            TitleMessageLbl.BackColor = Color.Transparent;
            // Parented to TopPic, not the form, so the transparent label draws over the header
            // image.
            TopPic.Controls.Add(TitleMessageLbl);
            TitleMessageLbl.Location = new Point(25, 13);
        }

        //账号管理
        private void ItemButton1_Click(object sender, EventArgs e)
        {
            MailManager MM = new MailManager();
            // A form must stop being top-level before it can be added as a child control.
            MM.TopLevel = false;
            ContentPane.Controls.Add(MM);
            MM.Location = new Point(0, 0);
            MM.BringToFront();
            MM.Show();
        }
        //发送邮件

        private void ItemButton2_Click(object sender, EventArgs e)
        {
            // Each click adds another instance, and earlier ones stay in ContentPane underneath.
            MailSender MS = new MailSender();
            MS.TopLevel = false;
            ContentPane.Controls.Add(MS);
            MS.Location = new Point(0, 0);
            MS.BringToFront();
            MS.Show();
        }
        //收取邮件
        private void ItemButton3_Click(object sender, EventArgs e)
        {
            if (MG == null)
            {
                MG = new MailGetter();
                MG.TopLevel = false;
                ContentPane.Controls.Add(MG);
                MG.Location = new Point(0, 0);
                MG.BringToFront();
                MG.Show();
            }
            else
            {
                // Needed because manager or sender forms added since may now cover it.
                MG.BringToFront();
                MG.Show();
            }
        }

    }
}
