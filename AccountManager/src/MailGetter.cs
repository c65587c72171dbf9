/*
 * Reads the inboxes of the mail accounts saved in MailAccount.dat over IMAP. Clicking an account
 * calls Receive, which connects, fetches the envelope and unique id of every inbox message,
 * reverses the list and fills the message list. Selecting a row calls Read, which opens a fresh
 * connection, downloads that message into current and shows its text. Reply and Download both work
 * on current and do nothing until a message has been read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.AdvTree;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;
using SourceData;

namespace AccountManager
{
    /// <summary>
    /// 收取邮件：点击一个保存的邮箱账号收取收件箱，阅读、回复和下载邮件
    /// </summary>
    public class MailGetter : Form
    {
        private readonly AdvTree Accounts = new AdvTree();
        private readonly ListView Messages = new ListView();
        private readonly Label Header = new Label();
        private readonly TextBox Content = new TextBox();
        private string account = null;
        private string password = null;
        /// <summary>
        /// Kept in the same order as the rows in Messages, newest first, so a row index picks its
        /// summary.
        /// </summary>
        private IList<IMessageSummary> summaries = new List<IMessageSummary>();
        private MimeMessage current = null;
        /// <summary>
        /// The unique id of current, used in the download file name.
        /// </summary>
        private UniqueId currentId;

        public MailGetter()
        {
            // MailCenter keeps this view, so the back button only hides it.
            SkinForm.BuildView(this, "收取邮件：点击左边的账号收取邮件，点击邮件阅读", Properties.Resources.Back, "返回菜单", (s, e) => this.Hide());
            Accounts.Name = "Accounts";
            Accounts.Bounds = new Rectangle(0, 41, 200, 459);
            Accounts.Font = new Font("宋体", 9.5f);
            Accounts.MouseDown += (s, e) =>
            {
                Node node = Accounts.GetNodeAt(e.X, e.Y);
                // Only a left press loads mail; the node text is the account and TagString holds
                // its password.
                if (node != null && e.Button == MouseButtons.Left) Receive(node.Text, node.TagString);
            };
            Messages.Name = "Messages";
            Messages.View = View.Details;
            Messages.FullRowSelect = true;
            Messages.MultiSelect = false;
            Messages.HideSelection = false;
            Messages.Columns.Add("发件人", 170);
            Messages.Columns.Add("主题", 230);
            Messages.Columns.Add("日期", 120);
            Messages.Bounds = new Rectangle(205, 45, 530, 190);
            Messages.SelectedIndexChanged += (s, e) =>
            {
                // Clearing the selection also fires this event, but the count check skips it.
                if (Messages.SelectedIndices.Count > 0) Read(Messages.SelectedIndices[0]);
            };
            Header.Name = "Header";
            Header.Bounds = new Rectangle(205, 240, 530, 40);
            Content.Name = "Content";
            Content.Multiline = true;
            Content.ReadOnly = true;
            Content.BackColor = Color.White;
            Content.ScrollBars = ScrollBars.Vertical;
            Content.Bounds = new Rectangle(205, 282, 530, 170);
            this.Controls.AddRange(new Control[] { Accounts, Messages, Header, Content });
            string[] buttons = { "收取", "回复", "下载" };
            myButton.CommonButton.ButtonClick[] clicks = {
                (s, e) => { if (account != null) Receive(account, password); },
                (s, e) => Reply(),
                (s, e) => Download() };
            for (int i = 0; i < buttons.Length; i++)
            {
                myButton.CommonButton button = new myButton.CommonButton();
                button.Name = "Button" + buttons[i];
                button.ButtonText = buttons[i];
                button.Bounds = new Rectangle(475 + i * 88, 462, 80, 28);
                button.buttonclick += clicks[i];
                this.Controls.Add(button);
            }
            // Accounts are re-read each time the view becomes visible, so accounts added elsewhere
            // appear after returning.
            this.VisibleChanged += (s, e) => { if (this.Visible) LoadAccounts(); };
        }

        /// <summary>
        /// 读取保存的邮箱账号
        /// </summary>
        private void LoadAccounts()
        {
            Accounts.Nodes.Clear();
            foreach (DictionaryEntry entry in MailView.Accounts())
            {
                Node node = new Node();
                node.Text = entry.Key.ToString();
                node.Name = entry.Key.ToString();
                node.TagString = entry.Value.ToString();
                node.Image = Data.getSmallNodeImage(node.Text);
                Accounts.Nodes.Add(node);
            }
        }

        private static ImapClient Connect(string account, string password)
        {
            string server = MailView.Server;
            // With MailServer set, that server serves every account; otherwise the IMAP host is
            // looked up from the account, and an empty answer means it is unsupported.
            string host = server != "" ? server : Data.getImapHost(account);
            if (host == "")
            {
                throw new InvalidOperationException("不支持该邮箱的收信服务器：" + account);
            }
            ImapClient client = new ImapClient();
            client.Timeout = 15000;
            // The configured server is reached on port 143 without TLS, and a looked-up host on
            // port 993 with TLS from the start; the timeout is 15000 ms.
            if (server != "")
            {
                client.Connect(host, 143, SecureSocketOptions.None);
            }
            else
            {
                client.Connect(host, 993, SecureSocketOptions.SslOnConnect);
            }
            client.Authenticate(account, password);
            // The inbox is opened read-only, so fetching and reading do not change flags on the
            // server.
            client.Inbox.Open(FolderAccess.ReadOnly);
            return client;
        }

        /// <summary>
        /// 收取一个账号的收件箱，新邮件在前
        /// </summary>
        public void Receive(string account, string password)
        {
            this.account = account;
            this.password = password;
            Messages.Items.Clear();
            Header.Text = "";
            Content.Text = "";
            current = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                using (ImapClient client = Connect(account, password))
                {
                    // Fetch(0, -1) asks for every message from the first to the last, and Reverse
                    // turns server order into newest first, so messages 1, 2, 3 are listed 3, 2,
                    // 1.
                    List<IMessageSummary> list = new List<IMessageSummary>(client.Inbox.Fetch(0, -1, MessageSummaryItems.Envelope | MessageSummaryItems.UniqueId));
                    list.Reverse();
                    summaries = list;
                    client.Disconnect(true);
                }
            }
            catch (Exception ex)
            {
                // On failure the summaries are emptied to match the cleared list, and the error is
                // shown.
                summaries = new List<IMessageSummary>();
                MailView.Show("收取失败", "收取 " + account + " 的邮件失败：" + ex.Message);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            foreach (IMessageSummary summary in summaries)
            {
                Envelope envelope = summary.Envelope;
                ListViewItem item = new ListViewItem(envelope.From.ToString());
                item.SubItems.Add(envelope.Subject ?? "");
                item.SubItems.Add(envelope.Date.HasValue ? envelope.Date.Value.LocalDateTime.ToString("yyyy-MM-dd HH:mm") : "");
                Messages.Items.Add(item);
            }
        }

        /// <summary>
        /// 阅读第 index 封邮件
        /// </summary>
        public void Read(int index)
        {
            try
            {
                using (ImapClient client = Connect(account, password))
                {
                    // index comes from the list row, which matches summaries because both were
                    // filled from the same reversed list.
                    currentId = summaries[index].UniqueId;
                    current = client.Inbox.GetMessage(currentId);
                    client.Disconnect(true);
                }
            }
            catch (Exception ex)
            {
                MailView.Show("阅读失败", "读取邮件失败：" + ex.Message);
                return;
            }
            Header.Text = "发件人：" + current.From + "\r\n主  题：" + current.Subject;
            // Plain text is used when present; otherwise tags are stripped from the HTML body, so
            // <p>Hi</p> becomes Hi, and with neither body the text is empty.
            string text = current.TextBody ?? Regex.Replace(current.HtmlBody ?? "", "<[^>]*>", "");
            // Line ends are first reduced to \n and then widened to \r\n, so the TextBox shows
            // breaks either way: a\nb\r\nc becomes a\r\nb\r\nc.
            Content.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        /// <summary>
        /// 回复：打开发送邮件页面，填好发件账号、收件人和主题
        /// </summary>
        private void Reply()
        {
            if (current == null) return;
            MailboxAddress sender = null;
            // Only the first mailbox in From is taken; a From with no mailbox leaves the recipient
            // empty.
            foreach (MailboxAddress address in current.From.Mailboxes) { sender = address; break; }
            MailSender MS = new MailSender();
            MS.TopLevel = false;
            // The sender page is placed at the top-left of this view's parent, covering this view.
            this.Parent.Controls.Add(MS);
            MS.Location = new Point(0, 0);
            MS.BringToFront();
            MS.Show();
            string subject = current.Subject ?? "";
            // Show runs before SetReply because the Load handler that fills the account list runs
            // on first show, and SetReply only selects an account already in that list. The
            // case-sensitive check skips subjects already starting with Re:.
            MS.SetReply(account, sender == null ? "" : sender.Address, subject.StartsWith("Re:") ? subject : "Re: " + subject);
        }

        /// <summary>
        /// 下载：把邮件保存为保存路径下的 .eml 文件
        /// </summary>
        private void Download()
        {
            if (current == null) return;
            try
            {
                // Backslash, slash, colon, *, ?, quote, <, >, | and whitespace become underscores,
                // so subject Re: a/b with unique id 42 gives Re__a_b_42.eml, and an empty subject
                // gives mail_42.eml.
                string name = Regex.Replace(current.Subject ?? "", "[\\\\/:*?\"<>|\\s]", "_");
                string path = Path.Combine(frmMain.SavePath, (name == "" ? "mail" : name) + "_" + currentId.Id + ".eml");
                Directory.CreateDirectory(frmMain.SavePath);
                current.WriteTo(path);
                MailView.Show("下载成功", "邮件已保存到：" + path);
            }
            catch (Exception ex)
            {
                MailView.Show("下载失败", "保存邮件失败：" + ex.Message);
            }
        }
    }
}
