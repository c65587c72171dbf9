/*
 * Composes and sends a plain-text mail over SMTP from one of the saved mail accounts, using that
 * account's stored password, so no separate sign-in is asked. On load the sender list is filled
 * from MailAccount.dat and the recipient drop-down from MailContact.dat. After a successful send
 * each recipient is added to the contact file. MailView holds what this page and the inbox page
 * share: the optional MailServer setting, the saved accounts, password lookup and the message box.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MainClass;
using SourceData;

namespace AccountManager
{
    /// <summary>
    /// 发送邮件：从保存的邮箱账号中选一个，无需登录直接发送；收件人记入联系人
    /// </summary>
    public class MailSender : Form
    {
        private const string ContactFile = "MailContact.dat";
        private readonly ComboBox From = new ComboBox();
        private readonly ComboBox To = new ComboBox();
        private readonly TextBox Subject = new TextBox();
        private readonly TextBox Body = new TextBox();

        public MailSender()
        {
            // Back disposes the page, so each reply gets a fresh instance.
            SkinForm.BuildView(this, "发送邮件：选择发件账号，无需登录即可发送邮件，多个收件人用分号隔开", Properties.Resources.Back, "返回菜单", (s, e) => this.Dispose());
            Label[] labels = { new Label(), new Label(), new Label(), new Label() };
            string[] texts = { "发件人", "收件人", "主  题", "正  文" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Text = texts[i];
                labels[i].AutoSize = true;
                // Labels are stacked 35 pixels apart from y 63, lining up with the fields at y 58,
                // 93, 128 and 163.
                labels[i].Location = new Point(40, 63 + i * 35);
                this.Controls.Add(labels[i]);
            }
            From.Name = "From";
            // DropDownList lets only saved accounts be chosen as sender.
            From.DropDownStyle = ComboBoxStyle.DropDownList;
            From.Bounds = new Rectangle(100, 58, 300, 22);
            To.Name = "To";
            To.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            To.AutoCompleteSource = AutoCompleteSource.ListItems;
            To.Bounds = new Rectangle(100, 93, 600, 22);
            Subject.Name = "Subject";
            Subject.Bounds = new Rectangle(100, 128, 600, 22);
            Body.Name = "Body";
            Body.Multiline = true;
            Body.ScrollBars = ScrollBars.Vertical;
            Body.Bounds = new Rectangle(100, 163, 600, 280);
            this.Controls.AddRange(new Control[] { From, To, Subject, Body });
            myButton.CommonButton send = new myButton.CommonButton();
            send.Name = "SendButton";
            send.ButtonText = "发送";
            send.Bounds = new Rectangle(620, 455, 80, 28);
            send.buttonclick += SendButton_Click;
            this.Controls.Add(send);
            this.Load += MailSender_Load;
        }

        private void MailSender_Load(object sender, EventArgs e)
        {
            foreach (DictionaryEntry account in MailView.Accounts())
            {
                From.Items.Add(account.Key.ToString());
            }
            // With no saved account nothing is selected, and sending then stops with a prompt to
            // add one.
            if (From.Items.Count > 0) From.SelectedIndex = 0;
            ArrayList contacts = Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, ContactFile);
            if (contacts != null)
            {
                foreach (DictionaryEntry contact in contacts) To.Items.Add(contact.Key.ToString());
            }
        }

        /// <summary>
        /// 回复：填好发件账号、收件人和主题
        /// </summary>
        public void SetReply(string from, string to, string subject)
        {
            // An account not in the list keeps the current selection.
            if (From.Items.IndexOf(from) != -1) From.SelectedItem = from;
            To.Text = to;
            Subject.Text = subject;
            Body.Focus();
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            string from = From.SelectedItem as string;
            // Recipients may be split by ASCII or full-width semicolons and commas, and empty
            // pieces are dropped, so a;;b，c gives a, b and c.
            string[] recipients = To.Text.Split(new[] { ';', ',', '；', '，' }, StringSplitOptions.RemoveEmptyEntries);
            if (from == null)
            {
                MailView.Show("错误", "请先在账号管理中添加邮箱账号");
                return;
            }
            if (recipients.Length == 0)
            {
                MailView.Show("错误", "请输入收件人");
                return;
            }
            // Each address is trimmed and checked; the first invalid one stops the send and is
            // named in the message.
            for (int i = 0; i < recipients.Length; i++)
            {
                recipients[i] = recipients[i].Trim();
                if (!Data.CheckMailAccount(recipients[i]))
                {
                    MailView.Show("错误", "收件人地址不合法：" + recipients[i]);
                    return;
                }
            }
            string server = MailView.Server;
            string host = server != "" ? server : Data.getSmtpHost(from);
            if (host == "")
            {
                MailView.Show("错误", "不支持该邮箱的发送服务器：" + from);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Both cases use port 25; EnableSsl, on only when no MailServer is configured,
                // makes System.Net.Mail upgrade the connection with STARTTLS.
                using (SmtpClient client = new SmtpClient(host, 25))
                using (MailMessage message = new MailMessage())
                {
                    client.EnableSsl = server == "";
                    // The login is the account address plus the password saved for it; an account
                    // with no stored password logs in with an empty one.
                    client.Credentials = new NetworkCredential(from, MailView.PasswordOf(from));
                    client.Timeout = 15000;
                    message.From = new MailAddress(from);
                    foreach (string to in recipients) message.To.Add(to);
                    message.Subject = Subject.Text;
                    message.Body = Body.Text;
                    // UTF-8 on subject and body keeps Chinese text intact.
                    message.SubjectEncoding = Encoding.UTF8;
                    message.BodyEncoding = Encoding.UTF8;
                    client.Send(message);
                }
            }
            catch (Exception ex)
            {
                MailView.Show("发送失败", "邮件没有发送出去：" + ex.Message);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Contacts are saved only after a successful send, as recipient -> sending account; a
            // recipient enters the drop-down only when the file answers right.
            foreach (string to in recipients)
            {
                if (Common.SavePassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, to, from, ContactFile, false) == "right")
                {
                    To.Items.Insert(0, to);
                }
            }
            MailView.Show("发送成功", "邮件已经发送给：" + string.Join("; ", recipients));
        }
    }

    /// <summary>
    /// 邮件页面的公共部分：保存的邮箱账号，服务器设置，消息框
    /// </summary>
    internal static class MailView
    {
        /// <summary>
        /// App.config 的 MailServer：收发邮件都用这台服务器（SMTP 25、IMAP 143，不加密）；为空时用各邮箱自己的服务器
        /// </summary>
        internal static string Server
        {
            // A missing setting reads as empty, which selects each account's own server.
            get { return ConfigurationManager.AppSettings["MailServer"] ?? ""; }
        }

        /// <summary>
        /// MailAccount.dat 中的邮箱账号（账号 -> 密码）
        /// </summary>
        internal static ArrayList Accounts()
        {
            // A null list is replaced by an empty one, so callers can enumerate it without a
            // check.
            return Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, "MailAccount.dat") ?? new ArrayList();
        }

        internal static string PasswordOf(string account)
        {
            foreach (DictionaryEntry entry in Accounts())
            {
                // The first entry whose key equals the account wins, and no match gives an empty
                // password.
                if (entry.Key.ToString() == account) return entry.Value.ToString();
            }
            return "";
        }

        internal static void Show(string title, string message)
        {
            // The confirm box doubles as a notice; its Yes/No result is ignored.
            DeleteConfirm box = new DeleteConfirm(title, message);
            box.ShowDialog();
            box.Dispose();
        }
    }
}
