/*
 * Drives the first windows, CreateNewUser and LoginPane, directly inside Ui.Run. The tests check
 * the error labels for each bad input, then the successful path. Registration must dispose its
 * form and leave a user that Common.CheckPassWord accepts. Login must list the stored users, keep
 * LoginPane.isLogin false on every failure and show frmMain only for the right password. The help
 * link must open html/help.html under the startup path.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AccountManager.Tests
{
    /// <summary>Registering, logging in and the help link, through the program's first windows.</summary>
    public class LoginTests
    {
        [Fact]
        public void RegisteringChecksTheFieldsAndCreatesTheUsersStore()
        {
            Ui.Run(() =>
            {
                string taken = Ui.NewUser();
                // The new name replaces the first character of an existing user's name with "r",
                // e.g. "u123" becomes "r123".
                string name = "r" + taken.Substring(1);
                CreateNewUser reg = new CreateNewUser();
                Ui.Show(reg);
                TextBoxX user = Ui.Field<TextBoxX>(reg, "UserName"), pass = Ui.Field<TextBoxX>(reg, "PassWord"), confirm = Ui.Field<TextBoxX>(reg, "ConfirmPassWord");
                Control button = Ui.Field<Control>(reg, "RegButton");
                // With all fields empty, the name and confirm errors are expected; the password
                // label is not checked.
                Ui.Click(button);
                Assert.Equal("用户名不能为空", Ui.Field<Label>(reg, "error1").Text);
                Assert.Equal("确认密码不能为空", Ui.Field<Label>(reg, "error3").Text);
                user.Text = name; pass.Text = "abc"; confirm.Text = "abd";
                Ui.Click(button);
                Assert.Equal("两次输入密码不一致", Ui.Field<Label>(reg, "error3").Text);
                // The name of an existing user must be refused even when both passwords match.
                user.Text = taken; confirm.Text = "abc";
                Ui.Click(button);
                Assert.Equal("用户名已存在，请重新输入", Ui.Field<Label>(reg, "error1").Text);
                user.Text = name;
                // The successful registration shows a message box, which is answered before the
                // click.
                Ui.AnswerMessageBox();
                Ui.Click(button);
                Assert.True(reg.IsDisposed);
                Assert.Equal("right", MainClass.Common.CheckPassWord(name, "abc"));
            });
        }

        [Fact]
        public void LoginListsTheUsersAndOpensTheMainWindowOnlyForTheRightPassword()
        {
            Ui.Run(() =>
            {
                string name = Ui.NewUser("secret");
                ArrayList users = MainClass.Common.ReadUserList();
                LoginPane login = new LoginPane();
                Ui.Show(login);
                ComboBoxEx user = Ui.Field<ComboBoxEx>(login, "UserName");
                TextBoxX pass = Ui.Field<TextBoxX>(login, "PassWord");
                Label message = Ui.Field<Label>(login, "ErrorMessage");
                Control button = Ui.Field<Control>(login, "LoginButton");
                Assert.Equal(users.Count, user.Items.Count);
                // The first stored user is expected to be preselected in the combo box.
                Assert.Equal(((DictionaryEntry)users[0]).Key, user.Text);

                string[] expected = { "请输入账号", "请输入密码", "用户名不存在", "密码错误" };
                // Rows line up with expected: empty name, empty password, unknown name, then wrong
                // password. The first row shows the empty name is reported even with a password
                // typed.
                string[,] tries = { { "", "x" }, { name, "" }, { name + "z", "secret" }, { name, "wrong" } };
                for (int i = 0; i < expected.Length; i++)
                {
                    user.Text = tries[i, 0];
                    pass.Text = tries[i, 1];
                    Ui.Click(button);
                    Assert.Equal(expected[i], message.Text);
                    // The static isLogin flag must stay false after each failed try.
                    Assert.False(LoginPane.isLogin);
                }
                user.Text = name;
                pass.Text = "secret";
                Ui.Click(button);
                Assert.True(LoginPane.isLogin);
                // A good login hides the pane instead of closing it and shows a visible frmMain
                // for that user.
                Assert.False(login.Visible);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmMain && f.Visible);
                Assert.Equal(name, frmMain.CurrentUserName);
            });
        }

        [Fact]
        public void TheHelpLinkOpensTheHelpPageInTheBrowser()
        {
            Ui.Run(() =>
            {
                LoginPane login = new LoginPane();
                Ui.Show(login);
                Ui.ClickLink(Ui.Field<LinkLabel>(login, "UserKnow"));
                Ui.WaitFor(() => Ui.Launches().Length > 0);
                string help = Path.Combine(Application.StartupPath, "html", "help.html");
                // Exactly one launch is expected: the help page under the startup path, opened
                // through xdg-open.
                Assert.Equal(new[] { "xdg-open\t" + help }, Ui.Launches());
            });
        }
    }
}
