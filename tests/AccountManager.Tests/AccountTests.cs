/*
 * Tests the main window's account pages end to end: software and web accounts, recent tiles, the
 * batch list, favourites and the tools search. Each test calls Ui.NewUser and logs in through
 * MainWindowTests.Login. Some tests first seed accounts with Common.SaveAccount. Each test then
 * drives the page's controls and checks two things: the nodes or tiles shown, and the decoded
 * contents of the user's .dat files through Pairs. Started programs are compared as
 * "program\targument" strings, split on the tab where only one part matters.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MainClass;
using Xunit;

namespace AccountManager.Tests
{
    /// <summary>Software and web accounts, the recent list, the batch list, favourites and the tools page.</summary>
    public class AccountTests
    {
        /// <summary>
        /// Reads the file with the logged-in user's name and password and flattens every
        /// DictionaryEntry into "key=value;" in list order. One saved account shows as two pairs,
        /// kind=account then nick=password, e.g. "QQ=10001;tom=qqpass;". A null list gives "", the
        /// same as an empty one.
        /// </summary>
        private static string Pairs(string file)
        {
            ArrayList list = Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, file);
            return list == null ? "" : string.Concat(list.Cast<DictionaryEntry>().Select(e => e.Key + "=" + e.Value + ";"));
        }

        /// <summary>Picks an entry of the main window's add-account menu and fills in the dialog.</summary>
        private static string AddAccount(frmMain main, string group, string kind, string nick, string account, string password, bool cancel = false)
        {
            string message = null;
            // The dialog steps are handed to Ui.Answer before the menu click that opens the
            // dialog. They fill nick, account and password, press 添加 and copy the Message label,
            // so a refused add returns its error text.
            Ui.Answer<SoftRes.AddSoftAccount>(d =>
            {
                Ui.Field<TextBoxX>(d, "NicName").Text = nick;
                Ui.Field<TextBoxX>(d, "UserName").Text = account;
                Ui.Field<TextBoxX>(d, "PassWord").Text = password;
                Ui.Click(Ui.Button(d, "添加"));
                message = Ui.Field<Label>(d, "Message").Text;
                // Callers pass cancel only where they expect 添加 to be refused and the dialog to
                // need closing by hand.
                if (cancel) Ui.Click(Ui.Button(d, "取消"));
            });
            // The group is matched on the top-level item text (软件账号 or 网站账号) and the kind on the
            // dropdown item text; First throws if either text is absent.
            ToolStripMenuItem menu = Ui.Field<ContextMenuStrip>(main, "AddMenu").Items.Cast<ToolStripMenuItem>().First(i => i.Text == group);
            menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == kind).PerformClick();
            // message is set only inside the dialog handler, so it stays null if the handler never
            // ran.
            return message;
        }

        /// <summary>
        /// Node names hold the account, not the nick, as the Select(n =&gt; n.Name) checks show;
        /// First throws InvalidOperationException when no node matches.
        /// </summary>
        private static Node NodeOf(AdvTree tree, string account)
        {
            return tree.Nodes.First(n => n.Name == account);
        }

        [Fact]
        public void SoftwareAccountsAreAddedSearchedEditedAndDeleted()
        {
            Ui.Run(() =>
            {
                Ui.NewUser();
                frmMain main = MainWindowTests.Login(frmMain.CurrentUserName, "pw");
                Soft soft = Ui.Field<Soft>(main, "soft");
                AddAccount(main, "软件账号", "腾讯QQ", "tom", "10001", "qqpass");
                AddAccount(main, "软件账号", "MSN", "msn", "m@live.com", "mp");
                // The same account 10001 under a new nick must be refused as already saved,
                // whatever the nick.
                Assert.Equal("该账号已经保存过了", AddAccount(main, "软件账号", "腾讯QQ", "again", "10001", "x", true));
                // An empty nick is enough to trigger the all-fields-required message, even with
                // account and password filled.
                Assert.Equal("昵称、账号和密码都不能为空", AddAccount(main, "软件账号", "飞信", "", "1", "x", true));
                // The later-added MSN account is expected first, both in the tree and in the file
                // below.
                Assert.Equal(new[] { "m@live.com", "10001" }, soft.SoftAccount.Nodes.Select(n => n.Name));
                Assert.Equal("MSN=m@live.com;msn=mp;QQ=10001;tom=qqpass;", Pairs("SoftAccount.dat"));

                Ui.Field<TextBoxX>(soft, "SearchText").Text = "ms";
                Ui.Click(Ui.Field<Control>(soft, "SearchButton"));
                Assert.Equal(new[] { "m@live.com" }, soft.SoftAccount.Nodes.Select(n => n.Name));
                Ui.ClickLink(Ui.Field<LinkLabel>(soft, "refresh"));
                Assert.Equal(2, soft.SoftAccount.Nodes.Count);

                // Selecting the node first makes the 编辑 menu act on 10001; only the nick is
                // changed in the dialog.
                Ui.Press(soft.SoftAccount, NodeOf(soft.SoftAccount, "10001"));
                Ui.Answer<SoftRes.AddSoftAccount>(d =>
                {
                    Ui.Field<TextBoxX>(d, "NicName").Text = "tom2";
                    Ui.Click(Ui.Button(d, "编辑"));
                });
                Ui.Menu(soft.NodeMenu, "编辑");
                Assert.Equal("tom2", NodeOf(soft.SoftAccount, "10001").Text);
                // After the edit, QQ's two pairs move to the front of the file, ahead of MSN, with
                // the password unchanged.
                Assert.Equal("QQ=10001;tom2=qqpass;MSN=m@live.com;msn=mp;", Pairs("SoftAccount.dat"));

                Ui.Press(soft.SoftAccount, NodeOf(soft.SoftAccount, "m@live.com"));
                // With the delete prompt answered no, both nodes must remain; the second try is
                // answered yes.
                Ui.Confirm(false);
                Ui.Menu(soft.NodeMenu, "删除");
                Assert.Equal(2, soft.SoftAccount.Nodes.Count);
                Ui.Confirm();
                Ui.Menu(soft.NodeMenu, "删除");
                Assert.Equal(new[] { "10001" }, soft.SoftAccount.Nodes.Select(n => n.Name));
                Assert.Equal("QQ=10001;tom2=qqpass;", Pairs("SoftAccount.dat"));
            });
        }

        [Fact]
        public void ASoftwareLoginStartsTheClientOrTheDownloadHelperAndCanJoinTheBatchList()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser();
                // SaveAccount's arguments run user, password, kind, account, nick, password, file;
                // Pairs shows them back as kind=account;nick=password;.
                Common.SaveAccount(user, "pw", "MSN", "m@live.com", "msn", "mp", "SoftAccount.dat", false);
                Common.SaveAccount(user, "pw", "QQ", "10001", "tom", "qqpass", "SoftAccount.dat", false);
                frmMain main = MainWindowTests.Login(user, "pw");
                Soft soft = Ui.Field<Soft>(main, "soft");
                Ui.DoubleClick(soft.SoftAccount, NodeOf(soft.SoftAccount, "10001"));
                Ui.DoubleClick(soft.SoftAccount, NodeOf(soft.SoftAccount, "m@live.com"));
                // Both double-clicks must lead to launches, which are waited for rather than
                // expected at once.
                Ui.WaitFor(() => Ui.Launches().Length == 2);
                // The QQ client is expected to get the Base64 MD5 of the UTF-8 password, not the
                // password itself.
                string hash = Convert.ToBase64String(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("qqpass")));
                Assert.Contains("QQ.exe\t/START QQUIN:10001 PWDHASH:" + hash + " /STAT:41", Ui.Launches());
                // MSN is not started directly; the helper gets one @-joined argument ending with
                // the save path and "default".
                Assert.Contains("AMgffor.exe\tamgfforforaccountmanager@MSN@" + frmMain.SavePath + "@default", Ui.Launches());
                // Only the started client goes into the recent list.
                Assert.Equal("QQ=10001;tom=qqpass;", Pairs("LastAccount.dat"));

                Node qq = NodeOf(soft.SoftAccount, "10001");
                Ui.Press(soft.SoftAccount, qq);
                Ui.Menu(soft.NodeMenu, "加入批量登录");
                Ui.Press(soft.SoftAccount, NodeOf(soft.SoftAccount, "m@live.com"));
                Ui.Menu(soft.NodeMenu, "加入批量登录");
                // QQ is added to the batch list a second time on purpose; the list below still
                // holds one QQ node, in first-added order.
                Ui.Press(soft.SoftAccount, qq);
                Ui.Menu(soft.NodeMenu, "加入批量登录");
                Assert.True(frmMain.ishasOpenList);
                Assert.Equal(new[] { "10001", "m@live.com" }, frmMain.OL.MainTree.Nodes.Select(n => n.Name));
                // Unlike the software file, the batch file keeps QQ, the first added, ahead of
                // MSN.
                Assert.Equal("QQ=10001;tom=qqpass;MSN=m@live.com;msn=mp;", Pairs("OpenList.dat"));
            });
        }

        [Fact]
        public void WebAccountsCheckTheMailAddressAndLogInThroughTheBrowser()
        {
            Ui.Run(() =>
            {
                Ui.NewUser();
                frmMain main = MainWindowTests.Login(frmMain.CurrentUserName, "pw");
                // A qq.com address under 163邮箱 is refused with the 163 sample address.
                Assert.Equal("账号格式不正确，例如：xxxxx@163.com", AddAccount(main, "网站账号", "163邮箱", "mail", "me@qq.com", "mpw", true));
                // The & in the password checks that the generated login page escapes it.
                AddAccount(main, "网站账号", "163邮箱", "mail", "me@163.com", "m&pw");
                Web web = Ui.Field<Web>(main, "web");
                // The stored kind key for 163邮箱 is Mail163.
                Assert.Equal("Mail163=me@163.com;mail=m&pw;", Pairs("WebAccount.dat"));
                Ui.DoubleClick(web.WebAccount, NodeOf(web.WebAccount, "me@163.com"));
                Ui.WaitFor(() => Ui.Launches().Length == 1);
                // The launch argument is the path of a generated HTML page; its form must post to
                // 163's login URL with the account and the &amp;-escaped password.
                string page = File.ReadAllText(Ui.Launches()[0].Split('\t')[1]);
                Assert.Contains("action=\"https://mail.163.com/entry/cgi/ntesdoor\"", page);
                Assert.Contains("value=\"me@163.com\"", page);
                Assert.Contains("value=\"m&amp;pw\"", page);
                // A web login also goes into the recent list, with the unescaped password.
                Assert.Equal("Mail163=me@163.com;mail=m&pw;", Pairs("LastAccount.dat"));
            });
        }

        [Fact]
        public void RecentTilesOpenAndAreRemovedOneByOneOrAllAtOnce()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser();
                // For a WebSite entry the account and nick are the site name and the password slot
                // holds the URL.
                Common.SaveAccount(user, "pw", "WebSite", "百度", "百度", "http://www.baidu.com/", "LastAccount.dat", false);
                Common.SaveAccount(user, "pw", "Fetion", "13900000000", "fetion", "fp", "LastAccount.dat", false);
                frmMain main = MainWindowTests.Login(user, "pw");
                Ui.Click(Ui.Button(main, "最近使用"));
                LastUse last = Ui.Field<LastUse>(main, "lastUse");
                ButtonX[] tiles = Ui.All<ButtonX>(last).ToArray();
                // Tiles are named by account and the later-seeded Fetion tile comes first.
                Assert.Equal(new[] { "13900000000", "百度" }, tiles.Select(t => t.Name));
                foreach (ButtonX tile in tiles) Ui.Click(tile);
                Ui.WaitFor(() => Ui.Launches().Length == 2);
                // The two launches may finish in either order, so they are sorted before
                // comparing; the site opens through xdg-open with its stored URL.
                Assert.Equal(new[] { "Fetion.exe\t/u:13900000000 /p:fp", "xdg-open\thttp://www.baidu.com/" }, Ui.Launches().OrderBy(l => l));

                // A right mouse-down on the Fetion tile is what the ButtonMenu removal acts on.
                Ui.Raise(tiles[0], "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Ui.Menu(Ui.Field<ContextMenuStrip>(last, "ButtonMenu"), "从列表中移除");
                // Removing one tile is done without answering a prompt; removing all is confirmed
                // first.
                Assert.Equal(new[] { "百度" }, Ui.All<ButtonX>(last).Select(t => t.Name));
                Ui.Confirm();
                Ui.ClickLink(Ui.Field<LinkLabel>(last, "DeleteAll"));
                Assert.Empty(Ui.All<ButtonX>(last));
                // After removing all, the file reads as no pairs.
                Assert.Equal("", Pairs("LastAccount.dat"));
            });
        }

        [Fact]
        public void TheBatchListLogsInAllAndRemovesOne()
        {
            Ui.Run(() =>
            {
                string user = Ui.NewUser();
                Common.SaveAccount(user, "pw", "Fetion", "13900000000", "fetion", "fp", "OpenList.dat", false);
                Common.SaveAccount(user, "pw", "QQ", "10001", "tom", "qqpass", "OpenList.dat", false);
                frmMain main = MainWindowTests.Login(user, "pw");
                Ui.Click(Ui.Button(main, "批量登录"));
                OpenList list = frmMain.OL;
                // The later-seeded QQ account is listed first, so Nodes[0] below is 10001.
                Assert.Equal(new[] { "10001", "13900000000" }, list.MainTree.Nodes.Select(n => n.Name));
                Ui.Click(Ui.Button(list, "全部登录"));
                Ui.WaitFor(() => Ui.Launches().Length == 2);
                // Only the program names are checked, sorted, since the two starts may finish in
                // either order.
                Assert.Equal(new[] { "Fetion.exe", "QQ.exe" }, Ui.Launches().Select(l => l.Split('\t')[0]).OrderBy(l => l));
                // Logging in all puts both accounts into the recent list, Fetion's pairs first.
                Assert.Equal("Fetion=13900000000;fetion=fp;QQ=10001;tom=qqpass;", Pairs("LastAccount.dat"));

                Ui.Press(list.MainTree, list.MainTree.Nodes[0]);
                Ui.Menu(list.MainNodeMenu, "从列表中移除");
                Assert.Equal(new[] { "13900000000" }, list.MainTree.Nodes.Select(n => n.Name));
                Assert.Equal("Fetion=13900000000;fetion=fp;", Pairs("OpenList.dat"));
                list.Close();
                // Closing the batch list window is expected to clear the static ishasOpenList
                // flag.
                Assert.False(frmMain.ishasOpenList);
            });
        }

        [Fact]
        public void FavouriteSitesAreAddedOpenedIntoTheRecentListAndDeleted()
        {
            Ui.Run(() =>
            {
                Ui.NewUser();
                frmMain main = MainWindowTests.Login(frmMain.CurrentUserName, "pw");
                Ui.Click(Ui.Button(main, "收藏网站"));
                Favorite favorite = Ui.Field<Favorite>(main, "favorite");
                ButtonX add = Ui.All<ButtonX>(favorite).First(b => b.Tooltip == "添加网站");
                // Two identical 百度 entries are queued, one for each click of add below; the second
                // must be refused by name and leave a single node.
                for (int i = 0; i < 2; i++)
                {
                    Ui.Answer<FavoriteAdd_edit>(d =>
                    {
                        Ui.Field<TextBoxX>(d, "Value1").Text = "百度";
                        Ui.Field<TextBoxX>(d, "Value2").Text = "www.baidu.com";
                        Ui.Click(Ui.Button(d, "添加"));
                    });
                }
                Ui.Click(add);
                // duplicate is read after the second click and must hold the same-name refusal
                // text.
                Func<string> duplicate = Ui.Confirm();
                Ui.Click(add);
                Assert.Equal("已经收藏了同名的网站", duplicate());
                Node site = favorite.FavoriteTree.Nodes.Single();
                Assert.Equal("http://www.baidu.com", site.TagString);

                Ui.DoubleClick(favorite.FavoriteTree, site);
                Ui.WaitFor(() => Ui.Launches().Length == 1);
                Assert.Equal("xdg-open\thttp://www.baidu.com", Ui.Launches()[0]);
                // Opening a favourite records it in the recent list as kind WebSite with name=URL.
                Assert.Equal("WebSite=百度;百度=http://www.baidu.com;", Pairs("LastAccount.dat"));
                Ui.Click(Ui.Button(main, "最近使用"));
                ButtonX tile = Ui.All<ButtonX>(Ui.Field<LastUse>(main, "lastUse")).Single();
                Assert.Equal("http://www.baidu.com", tile.Tag);

                // The favourites page is shown again before its node is pressed, since the recent
                // page was opened in between.
                Ui.Click(Ui.Button(main, "收藏网站"));
                Ui.Press(favorite.FavoriteTree, site);
                Ui.Confirm();
                Ui.Menu(Ui.Field<ContextMenuStrip>(favorite, "NodeMenu"), "删除");
                Assert.Empty(favorite.FavoriteTree.Nodes);
                Assert.Equal("", Pairs("Favorite.dat"));
            });
        }

        [Fact]
        public void TheToolsSearchOpensTheSearchInTheBrowser()
        {
            Ui.Run(() =>
            {
                Ui.NewUser();
                frmMain main = MainWindowTests.Login(frmMain.CurrentUserName, "pw");
                Ui.Click(Ui.Button(main, "小工具"));
                Tool tool = Ui.Field<Tool>(main, "tool");
                Ui.Field<TextBoxX>(tool, "SearchText").Text = "a b&c";
                Ui.Field<ButtonX>(tool, "SearchButton").PerformClick();
                Ui.WaitFor(() => Ui.Launches().Length == 1);
                // The query is escaped so that the space becomes %20 and the & becomes %26 instead
                // of starting a new parameter.
                Assert.Equal("xdg-open\thttp://www.baidu.com/s?wd=a%20b%26c", Ui.Launches()[0]);
            });
        }
    }
}
