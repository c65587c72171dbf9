/*
 * Checks the per-user store through Common directly, without opening any window. It covers saving
 * and removing two-part accounts and single entries, checking and listing users, re-encryption on
 * a password change, and the autostart registry value. Each test registers its own user, and Pairs
 * flattens what the store returns into one string so that order and content are compared at once.
 */
using System.Collections;
using MainClass;
using Microsoft.Win32;
using Xunit;

namespace AccountManager.Tests
{
    /// <summary>The per-user encrypted store's rules, which every view relies on.</summary>
    public class StoreTests
    {
        /// <summary>
        /// Joins each DictionaryEntry as key=value followed by a semicolon; an empty list gives an
        /// empty string.
        /// </summary>
        private static string Pairs(ArrayList list)
        {
            string text = "";
            foreach (DictionaryEntry e in list) text += e.Key + "=" + e.Value + ";";
            return text;
        }

        [Fact]
        public void AccountsGoFirstDuplicatesAreRefusedAndRemovingAnAbsentOneIsRight()
        {
            string user = Ui.NewUser("secret");
            // A file that was never written reads as null, not as an empty list.
            Assert.Null(Common.ReadPassWord(user, "secret", "SoftAccount.dat"));
            Assert.Equal("right", Common.SaveAccount(user, "secret", "QQ", "1001", "me", "p1", "SoftAccount.dat", false));
            Assert.Equal("right", Common.SaveAccount(user, "secret", "QQ", "1002", "you", "p2", "SoftAccount.dat", false));
            // A save with the same kind and account as an earlier one is refused, whatever its
            // name and password.
            Assert.Equal("sameusername", Common.SaveAccount(user, "secret", "QQ", "1001", "other", "p3", "SoftAccount.dat", false));
            // The same account under another kind is another account.
            Assert.Equal("right", Common.SaveAccount(user, "secret", "Fetion", "1001", "me", "p1", "SoftAccount.dat", false));
            // Newest first, and each account is two entries: kind=account, then name=password. The
            // Fetion save came last, so its pair leads, and 1002 was saved second, so it sits in
            // the middle.
            Assert.Equal("Fetion=1001;me=p1;QQ=1002;you=p2;QQ=1001;me=p1;", Pairs(Common.ReadPassWord(user, "secret", "SoftAccount.dat")));

            // With the last flag true the call removes the matching account. Removing an absent
            // one, or one from a file that does not exist, still returns right.
            Assert.Equal("right", Common.SaveAccount(user, "secret", "QQ", "1002", "you", "p2", "SoftAccount.dat", true));
            Assert.Equal("right", Common.SaveAccount(user, "secret", "QQ", "9999", "none", "x", "SoftAccount.dat", true));
            Assert.Equal("Fetion=1001;me=p1;QQ=1001;me=p1;", Pairs(Common.ReadPassWord(user, "secret", "SoftAccount.dat")));
            Assert.Equal("right", Common.SaveAccount(user, "secret", "QQ", "1", "n", "p", "Never.dat", true));
        }

        [Fact]
        public void SingleEntriesKeepTheirKeyOnceAndAWrongPasswordReadsNothing()
        {
            string user = Ui.NewUser("secret");
            Assert.Equal("right", Common.SavePassWord(user, "secret", "a@163.com", "x", "MailAccount.dat", false));
            // A repeated key is refused even when its value differs.
            Assert.Equal("sameusername", Common.SavePassWord(user, "secret", "a@163.com", "y", "MailAccount.dat", false));
            Assert.Equal("right", Common.SavePassWord(user, "secret", "b@qq.com", "z", "MailAccount.dat", false));
            Assert.Equal("b@qq.com=z;a@163.com=x;", Pairs(Common.ReadPassWord(user, "secret", "MailAccount.dat")));
            // A wrong password reads null and cannot write.
            Assert.Null(Common.ReadPassWord(user, "wrong", "MailAccount.dat"));
            Assert.NotEqual("right", Common.SavePassWord(user, "wrong", "c@qq.com", "z", "MailAccount.dat", false));
            Assert.Equal("right", Common.SavePassWord(user, "secret", "a@163.com", "x", "MailAccount.dat", true));
            Assert.Equal("b@qq.com=z;", Pairs(Common.ReadPassWord(user, "secret", "MailAccount.dat")));
        }

        [Fact]
        public void UsersAreCheckedAndListed()
        {
            string user = Ui.NewUser("secret");
            Assert.Equal("right", Common.CheckPassWord(user, "secret"));
            // The check is case sensitive, and an unknown user gets a different answer from a bad
            // password.
            Assert.Equal("badpassword", Common.CheckPassWord(user, "Secret"));
            Assert.Equal("badusername", Common.CheckPassWord(user + "x", "secret"));
            Assert.NotEqual("right", Common.CreateUser(user, "other"));
            Assert.Contains(Common.ReadUserList().ToArray(), e => ((DictionaryEntry)e).Key.ToString() == user);
        }

        [Fact]
        public void ChangingThePasswordReencryptsEveryFile()
        {
            string user = Ui.NewUser("old");
            Common.SaveAccount(user, "old", "QQ", "1001", "me", "p1", "SoftAccount.dat", false);
            Common.SavePassWord(user, "old", "a@163.com", "x", "MailAccount.dat", false);
            // A wrong old password refuses the change. The right one makes both files readable
            // only with the new password.
            Assert.NotEqual("right", Common.ChangePassWord(user, "bad", "new"));
            Assert.Equal("right", Common.ChangePassWord(user, "old", "new"));
            Assert.Equal("badpassword", Common.CheckPassWord(user, "old"));
            Assert.Equal("right", Common.CheckPassWord(user, "new"));
            Assert.Null(Common.ReadPassWord(user, "old", "SoftAccount.dat"));
            Assert.Equal("QQ=1001;me=p1;", Pairs(Common.ReadPassWord(user, "new", "SoftAccount.dat")));
            Assert.Equal("a@163.com=x;", Pairs(Common.ReadPassWord(user, "new", "MailAccount.dat")));
        }

        [Fact]
        public void AutoRunValueIsWrittenAndRemoved()
        {
            const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            Common.SetAutoRun("AccountManager", "/opt/am/AccountManager.exe", false);
            Assert.Equal("/opt/am/AccountManager.exe", Registry.CurrentUser.OpenSubKey(run).GetValue("AccountManager"));
            // Null names together with the remove flag delete the AccountManager value.
            Common.SetAutoRun(null, null, true);
            Assert.Null(Registry.CurrentUser.OpenSubKey(run).GetValue("AccountManager"));
        }
    }
}
