/*
 * Exercises the main window after login: switching views, the skin and settings kept per user, the
 * close-to-tray button, the password change and the idle lock. Each test registers a new user,
 * logs in through Login and runs on the UI thread via Ui.Run. Dialogs are answered by actions
 * queued before the call that opens them. To prove a value was saved rather than just left in one
 * of frmMain's static fields, a test disposes the window, clears or resets those statics and logs
 * in again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using Xunit;

namespace AccountManager.Tests
{
    /// <summary>The main window: views, skin, settings kept per user, close behaviour and the lock.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Builds the main window for an already registered user and shows it, pumping pending
        /// messages once so its load handlers have run before the caller inspects it. MailTests
        /// logs in through this as well.
        /// </summary>
        internal static frmMain Login(string user, string password)
        {
            frmMain main = new frmMain(user, password);
            Ui.Show(main);
            return main;
        }

        [Fact]
        public void TheViewsOpenAndTheChosenSkinIsKeptForTheNextLogin()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser();
                frmMain main = Login(user, "pw");
                Panel content = Ui.Field<Panel>(main, "ContentPane");
                // The software-accounts view is the first one shown.
                Assert.IsType<Soft>(content.Controls[0]);
                Assert.NotNull(Ui.Field<PictureBox>(main, "Banner").Image);
                // Parallel arrays: clicking views[i] must put a visible control of types[i] first
                // in the content pane.
                string[] views = { "网站账号", "最近使用", "收藏网站", "邮件中心", "小工具", "软件账号" };
                Type[] types = { typeof(Web), typeof(LastUse), typeof(Favorite), typeof(MailCenter), typeof(Tool), typeof(Soft) };
                for (int i = 0; i < views.Length; i++)
                {
                    Ui.Click(Ui.Button(main, views[i]));
                    Assert.IsType(types[i], content.Controls[0]);
                    Assert.True(content.Controls[0].Visible);
                }

                // The skin lives in a static field, and picking an entry in the skin menu changes
                // it at once.
                Assert.Equal("default", frmMain.SkinClassic);
                Ui.Menu(Ui.Field<ContextMenuStrip>(main, "SkinMenu"), "梦幻星空");
                Assert.Equal("dreamworld", frmMain.SkinClassic);
                main.Dispose();
                // Reset by hand before logging in again, so the final assert proves the skin was
                // read back from the user's saved settings.
                frmMain.SkinClassic = "default";
                Login(user, "pw");
                Assert.Equal("dreamworld", frmMain.SkinClassic);
            });
        }

        [Fact]
        public void SettingsAreAppliedSavedForTheNextLoginAndTheCloseButtonFollowsThem()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser();
                frmMain main = Login(user, "pw");
                // By default the close button hides the window to the tray instead of closing it.
                Assert.Equal("true", frmMain.isFormHide);
                Ui.Click(main.Controls.OfType<myButton.closeButton>().First());
                Assert.False(main.Visible);
                main.ShowFromTray();
                Assert.True(main.Visible);

                // Runs inside the settings dialog's ShowDialog, opened further down. Radio1 and
                // Radio2 act as a pair: clicking Radio2 clears Radio1, and clicking it again
                // leaves it checked.
                Ui.Answer<Setting>(s =>
                {
                    CheckBoxX radio1 = Ui.Field<CheckBoxX>(s, "Radio1"), radio2 = Ui.Field<CheckBoxX>(s, "Radio2");
                    Assert.True(radio1.Checked);
                    Ui.Click(radio2);
                    Assert.False(radio1.Checked);
                    Ui.Click(radio2);
                    Assert.True(radio2.Checked);
                    // Both checks and the wait of 3 end up in the statics asserted below, and
                    // choosing Radio2 sets isFormHide to false.
                    Ui.Field<CheckBoxX>(s, "Check1").Checked = true;
                    Ui.Field<CheckBoxX>(s, "Check2").Checked = true;
                    Ui.Field<TextBox>(s, "Text1").Text = "3";
                    Ui.Click(Ui.Field<Control>(s, "OkButton"));
                });
                Ui.Click(Ui.Button(main, "设置"));
                Assert.Equal(new[] { "true", "true", "3", "false" }, new[] { frmMain.isAutoStart, frmMain.isAutoLock, frmMain.WaitTime, frmMain.isFormHide });
                // Turning on auto-lock starts the idle timer.
                Assert.True(frmMain.LockTime.Enabled);
                string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
                // Start-with-Windows writes the running program's path as the AccountManager value
                // of the current user's Run key. The next line removes it again.
                Assert.Equal(Process.GetCurrentProcess().MainModule.FileName, Registry.CurrentUser.OpenSubKey(run).GetValue("AccountManager"));
                MainClass.Common.SetAutoRun(null, null, true);

                main.Dispose();
                // Cleared so that the second login has to restore them from the user's saved
                // settings.
                frmMain.isAutoLock = frmMain.isFormHide = frmMain.WaitTime = "";
                Login(user, "pw");
                Assert.Equal(new[] { "true", "true", "3", "false" }, new[] { frmMain.isAutoStart, frmMain.isAutoLock, frmMain.WaitTime, frmMain.isFormHide });
            });
        }

        [Fact]
        public void ChangingThePasswordInTheSettingsReencryptsTheStore()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser("old");
                // One software account, which the store keeps as two entries.
                MainClass.Common.SaveAccount(user, "old", "QQ", "1001", "me", "p", "SoftAccount.dat", false);
                frmMain main = Login(user, "old");
                Func<string> mismatch = null, failure = null, success = null;
                // A file in the user's folder that is not a valid store.
                string broken = Path.Combine(Application.StartupPath, "user", user, "Broken.dat");
                Ui.Answer<Setting>(s =>
                {
                    // Switches the dialog to its password page, where Text1 to Text3 hold the old
                    // password, the new one and its repeat.
                    Ui.Click(Ui.Field<Panel>(s, "MenuPane3"));
                    Ui.Field<TextBox>(s, "Text1").Text = "old";
                    Ui.Field<TextBox>(s, "Text2").Text = "new";
                    // Differs from Text2 only in case, so the change is refused as a mismatch.
                    Ui.Field<TextBox>(s, "Text3").Text = "neW";
                    mismatch = Ui.Confirm();
                    Ui.Click(Ui.Field<Control>(s, "OkButton"));
                    Ui.Field<TextBox>(s, "Text3").Text = "new";
                    // A store the old password cannot open fails the change, and the window stays.
                    File.WriteAllText(broken, "not a store");
                    failure = Ui.Confirm();
                    Ui.Click(Ui.Field<Control>(s, "OkButton"));
                    // After the failure the dialog has no result, so it stays open for the retry.
                    Assert.Equal(DialogResult.None, s.DialogResult);
                    File.Delete(broken);
                    success = Ui.Confirm();
                    Ui.Click(Ui.Field<Control>(s, "OkButton"));
                });
                // Opens the dialog modally, and the queued answer above runs inside it. The three
                // Confirm calls match the three OK clicks in order.
                main.OpenSetting();
                Assert.Equal("您两次输入的密码不一致", mismatch());
                Assert.Equal("密码修改失败，请重试", failure());
                Assert.StartsWith("修改成功", success());
                Assert.Equal("new", frmMain.CurrentPassWord);
                // The old password no longer opens the user or the store, and the new one reads
                // back both entries of the saved account.
                Assert.Equal("badpassword", MainClass.Common.CheckPassWord(user, "old"));
                Assert.Null(MainClass.Common.ReadPassWord(user, "old", "SoftAccount.dat"));
                Assert.Equal(2, MainClass.Common.ReadPassWord(user, "new", "SoftAccount.dat").Count);
            });
        }

        [Fact]
        public void IdleMinutesLockTheWindowAndOnlyThePasswordUnlocksIt()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser("secret");
                frmMain main = Login(user, "secret");
                // Set directly: auto-lock on with a wait of 2, so a check one minute ahead stays
                // unlocked and one three minutes ahead locks.
                frmMain.isAutoLock = "true";
                frmMain.WaitTime = "2";
                main.CheckIdle(DateTime.Now.AddMinutes(1));
                Assert.False(main.IsLocked);

                string wrong = null, empty = null;
                // Runs when the lock window opens at the next CheckIdle. The second click comes
                // without retyping, yet the empty-password message is expected, so a failed try
                // must leave the box empty.
                Ui.Answer<LockWindow>(w =>
                {
                    Assert.False(main.Visible);
                    TextBox pass = Ui.Field<TextBox>(w, "PassWord");
                    Control ok = Ui.Field<Control>(w, "LoginButton");
                    pass.Text = "bad";
                    Ui.Click(ok);
                    wrong = Ui.Field<Label>(w, "Message").Text;
                    Ui.Click(ok);
                    empty = Ui.Field<Label>(w, "Message").Text;
                    pass.Text = "secret";
                    Ui.Click(ok);
                });
                main.CheckIdle(DateTime.Now.AddMinutes(3));
                Assert.Equal("错误的密码，请重试", wrong);
                Assert.Equal("请输入您的管理密码", empty);
                Assert.False(main.IsLocked);
                Assert.True(main.Visible);

                // Closing the unlock window leaves the program locked in the tray.
                Ui.Answer<LockWindow>(w => Ui.Click(Ui.Field<Control>(w, "CloseButton")));
                Ui.Click(Ui.Button(main, "锁定"));
                Assert.True(main.IsLocked);
                Assert.False(main.Visible);
                // Queued before ShowFromTray, which on a locked window opens the unlock window
                // instead of the main one. The right password then unlocks it and shows the main
                // window.
                Ui.Answer<LockWindow>(w =>
                {
                    Ui.Field<TextBox>(w, "PassWord").Text = "secret";
                    Ui.Click(Ui.Field<Control>(w, "LoginButton"));
                });
                main.ShowFromTray();
                Assert.False(main.IsLocked);
                Assert.True(main.Visible);
            });
        }
    }
}
