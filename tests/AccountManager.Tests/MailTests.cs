/*
 * Drives the mail centre end to end through the main window, each test on the shared UI thread
 * with a freshly registered user. OpenMailCenter logs in and opens the centre, and Open clicks one
 * of the centre's buttons to fetch the sub-form that click puts in its content pane. Any dialog a
 * click raises is answered by queuing Ui.Answer or Ui.Confirm before that click, in the order the
 * dialogs will open. The messages Confirm captures are read only afterwards. Mailboxes are either
 * added through the manager's dialog or written straight into MailAccount.dat with
 * Common.SavePassWord under the user's password.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MainClass;
using Xunit;

namespace AccountManager.Tests
{
    /// <summary>
    /// The mail centre: saved mailboxes, and sending and receiving through the stand-in servers of
    /// stubs/mail (users alice@163.com and bob@qq.com), which App.config's MailServer points at.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// Logs in with the password pw, clicks the main window's mail button and returns the
        /// instance held in the window's private mailCenter field.
        /// </summary>
        private static MailCenter OpenMailCenter(string user)
        {
            frmMain main = MainWindowTests.Login(user, "pw");
            Ui.Click(Ui.Button(main, "邮件中心"));
            return Ui.Field<MailCenter>(main, "mailCenter");
        }

        /// <summary>
        /// Returns the first T found in the centre's ContentPane, so the click must have placed
        /// that form there by the time it returns.
        /// </summary>
        private static T Open<T>(MailCenter center, string button) where T : Form
        {
            Ui.Click(Ui.Button(center, button));
            return Ui.Field<Panel>(center, "ContentPane").Controls.OfType<T>().First();
        }

        [Fact]
        public void MailboxesAreAddedCheckedShownAfterThePasswordPromptAndDeleted()
        {
            Ui.Run(() =>
            {
                MailCenter center = OpenMailCenter(Ui.NewUser());
                MailManager manager = Open<MailManager>(center, "开始管理");
                AdvTree tree = Ui.Field<AdvTree>(manager, "MailAccount");
                ButtonX add = Ui.Field<ButtonX>(manager, "addbutton");
                // Three attempts: an address with no at sign, a valid one, and the same valid one
                // again. Only the first and third raise a DeleteConfirm, so only those get a
                // Confirm.
                string[] accounts = { "alice", "alice@163.com", "alice@163.com" };
                Func<string>[] messages = new Func<string>[3];
                for (int i = 0; i < accounts.Length; i++)
                {
                    string account = accounts[i];
                    // Queued before the click, because the answer timer acts only on windows that
                    // appear while ShowDialog pumps. The add dialog is queued ahead of the
                    // confirm, matching the order in which they open.
                    Ui.Answer<FavoriteAdd_edit>(d =>
                    {
                        Ui.Field<TextBoxX>(d, "Value1").Text = account;
                        Ui.Field<TextBoxX>(d, "Value2").Text = "alice123";
                        Ui.Click(Ui.Button(d, "添加"));
                    });
                    if (i != 1) messages[i] = Ui.Confirm();
                    add.PerformClick();
                }
                // The Confirm functions are read only now, after their message boxes have been
                // answered.
                Assert.Equal("您输入的邮箱账号不合法", messages[0]());
                Assert.Equal("已经存在相同账号，保存失败", messages[2]());
                // One mailbox is saved out of the three attempts.
                Assert.Equal("1个", Ui.Field<Label>(manager, "LabelMiddle").Text);
                Node node = tree.Nodes.Single();

                ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(manager, "NodeMenu");
                // Pressing the node selects it for the context-menu commands that follow.
                Ui.Press(tree, node);
                string wrong = null;
                // Both attempts run inside one password dialog. A wrong manager password leaves
                // the dialog open with an error, and the right one lets the stored password appear
                // in the DeleteConfirm queued after it.
                Ui.Answer<CheckPass>(c =>
                {
                    Ui.Field<TextBox>(c, "PassWord").Text = "bad";
                    Ui.Click(Ui.Field<Control>(c, "CheckButton"));
                    wrong = Ui.Field<Label>(c, "Message").Text;
                    Ui.Field<TextBox>(c, "PassWord").Text = "pw";
                    Ui.Click(Ui.Field<Control>(c, "CheckButton"));
                });
                Func<string> shown = Ui.Confirm();
                Ui.Menu(menu, "查看密码");
                Assert.Equal("错误的密码，请重试", wrong);
                Assert.Contains("密码：alice123", shown());

                Ui.Menu(menu, "登录该邮箱");
                Ui.WaitFor(() => Ui.Launches().Length == 1);
                Assert.Contains("https://mail.163.com/", File.ReadAllText(Ui.Launches()[0].Split('\t')[1]));

                // Answers the deletion prompt with Yes; its message is not checked.
                Ui.Confirm();
                Ui.Menu(menu, "删除");
                Assert.Empty(tree.Nodes);
                Assert.Equal("0个", Ui.Field<Label>(manager, "LabelMiddle").Text);
                // Deleting the only entry must leave an empty list in the store rather than null,
                // or Assert.Empty fails.
                Assert.Empty(Common.ReadPassWord(frmMain.CurrentUserName, "pw", "MailAccount.dat"));
            });
        }

        [Fact]
        public void MailSentFromOneAccountIsReceivedReadDownloadedAndAnswered()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser();
                // Both mailboxes go straight into the store before the centre opens, so the sender
                // can offer them as From.
                Common.SavePassWord(user, "pw", "alice@163.com", "alice123", "MailAccount.dat", false);
                Common.SavePassWord(user, "pw", "bob@qq.com", "bob123", "MailAccount.dat", false);
                MailCenter center = OpenMailCenter(user);
                MailSender sender = Open<MailSender>(center, "开始发送");
                Ui.Field<ComboBox>(sender, "From").SelectedItem = "bob@qq.com";
                // An address with no at sign is refused before anything is sent.
                Ui.Field<ComboBox>(sender, "To").Text = "nobody";
                Func<string> refused = Ui.Confirm();
                Ui.Click(Ui.Button(sender, "发送"));
                Assert.Equal("收件人地址不合法：nobody", refused());

                string subject = "hello " + Guid.NewGuid().ToString("N");
                Ui.Field<ComboBox>(sender, "To").Text = "alice@163.com";
                Ui.Field<TextBox>(sender, "Subject").Text = subject;
                Ui.Field<TextBox>(sender, "Body").Text = "你好, Alice";
                Func<string> sent = Ui.Confirm();
                Ui.Click(Ui.Button(sender, "发送"));
                Assert.Equal("邮件已经发送给：alice@163.com", sent());
                // The recipient is remembered as the first entry of the To list.
                Assert.Equal("alice@163.com", Ui.Field<ComboBox>(sender, "To").Items[0]);

                MailGetter getter = Open<MailGetter>(center, "开始收取");
                AdvTree accounts = Ui.Field<AdvTree>(getter, "Accounts");
                Ui.Press(accounts, accounts.Nodes.First(n => n.Text == "alice@163.com"));
                ListView messages = Ui.Field<ListView>(getter, "Messages");
                // SubItems[1] is the subject column.
                ListViewItem item = messages.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == subject);
                item.Selected = true;
                Assert.Contains("你好, Alice", Ui.Field<TextBox>(getter, "Content").Text);

                Func<string> saved = Ui.Confirm();
                Ui.Click(Ui.Button(getter, "下载"));
                // The saved file's path is whatever follows the fixed prefix of the confirmation
                // message.
                string path = saved().Substring("邮件已保存到：".Length);
                Assert.Contains("Subject: " + subject, File.ReadAllText(path));

                // Reply opens a new sender filled from the selected message: the reading mailbox
                // as From, the original sender as To, and Re: before the subject.
                Ui.Click(Ui.Button(getter, "回复"));
                MailSender reply = Ui.Field<Panel>(center, "ContentPane").Controls.OfType<MailSender>().First();
                Assert.NotSame(sender, reply);
                Assert.Equal("alice@163.com", Ui.Field<ComboBox>(reply, "From").SelectedItem);
                Assert.Equal("bob@qq.com", Ui.Field<ComboBox>(reply, "To").Text);
                Assert.Equal("Re: " + subject, Ui.Field<TextBox>(reply, "Subject").Text);
                Func<string> answered = Ui.Confirm();
                Ui.Click(Ui.Button(reply, "发送"));
                Assert.Equal("邮件已经发送给：bob@qq.com", answered());

                // Selects a mailbox in the tree and returns the subjects it then lists.
                Func<string, string[]> inbox = address =>
                {
                    Ui.Press(accounts, accounts.Nodes.First(n => n.Text == address));
                    return messages.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                };
                string[] bobs = inbox("bob@qq.com");
                Assert.Contains("Re: " + subject, bobs);
                // The original went only to the first mailbox, and the reply only to the second.
                Assert.DoesNotContain(subject, bobs);
                Assert.DoesNotContain("Re: " + subject, inbox("alice@163.com"));
            });
        }

        [Fact]
        public void AServerRefusalEndsInAMessage()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser();
                Common.SavePassWord(user, "pw", "alice@163.com", "wrong", "MailAccount.dat", false);
                MailGetter getter = Open<MailGetter>(OpenMailCenter(user), "开始收取");
                AdvTree accounts = Ui.Field<AdvTree>(getter, "Accounts");
                Func<string> failed = Ui.Confirm();
                Ui.Press(accounts, accounts.Nodes.Single());
                Assert.StartsWith("收取 alice@163.com 的邮件失败", failed());
                Assert.Empty(Ui.Field<ListView>(getter, "Messages").Items);
            });
        }
    }
}
