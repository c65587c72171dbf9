/*
 * Calls the public static members of getImage, Data and Start and the SoftPath class directly,
 * without opening any window. The skin and mail tests only compare return values. The weather test
 * routes web requests through a local Python proxy that reads city and condition text files from a
 * temporary folder. The start and path tests run inside Ui.Run and check the recorded launches the
 * same way as the account tests.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ImageData;
using SourceData;
using StartApp;
using Xunit;

namespace AccountManager.Tests
{
    /// <summary>The public calls of ImageData, SourceData and StartApp.</summary>
    public class LibraryTests
    {
        [Fact]
        public void SkinsAreCutIntoWindowBackgrounds()
        {
            // Six classic skins are expected, each at least 760×630 and each with white text.
            Assert.Equal(6, getImage.getClassicList().Length);
            foreach (string skin in getImage.getClassicList())
            {
                Bitmap image = getImage.getClassicImage(skin);
                Assert.True(image.Width >= 760 && image.Height >= 630);
                Assert.Equal(Color.White, getImage.getTxtColor(skin));
            }
            // Each skin has its own display name; an unknown key falls back to 默认皮肤.
            Assert.Equal(6, getImage.getClassicList().Select(getImage.getClassicName).Distinct().Count());
            Assert.Equal("默认皮肤", getImage.getClassicName("unknown"));
            Bitmap wood = getImage.getClassicImage("wood");
            // Asking for 50 pixels wide from 20 pixels before the right edge gives only 20: the
            // cut is clipped to the image.
            Assert.Equal(new Size(20, 30), getImage.CutImage(wood, wood.Width - 20, 0, 50, 30).Size);
            Assert.Null(getImage.CutImage(wood, 0, 0, 0, 30));
            // The two-number form takes height then width, so (200, 360) yields a 360×200 image.
            Bitmap back = getImage.CutImage(wood, 200, 360);
            Assert.Equal(new Size(360, 200), back.Size);
            // The source's top-left pixel is expected at the centre of the result: (180, 100) is
            // half of 360×200.
            Assert.Equal(wood.GetPixel(0, 0).ToArgb(), back.GetPixel(180, 100).ToArgb());
            // getBackImage must return the very bitmap it was given, drawing onto it.
            Assert.Same(back, getImage.getBackImage(back, 360, 200, 15, "标题", Color.White));
            // Radius 0 gives no path, while radius 4 gives one.
            Assert.Null(getImage.GetRoundedRectPath(new Rectangle(0, 0, 10, 10), 0));
            Assert.NotNull(getImage.GetRoundedRectPath(new Rectangle(0, 0, 10, 10), 4));
            Bitmap red = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
            // A null picture must pass without an exception.
            getImage.DrawPicAnyWhere(back, null, 0, 5, 10, 10);
            getImage.DrawPicAnyWhere(back, red, 0, 5, 10, 10);
            // The red square covers rows 5 to 14 at x 0, so (0, 8) lies inside it.
            Assert.Equal(Color.Red.ToArgb(), back.GetPixel(0, 8).ToArgb());
            Assert.Equal("北京", getImage.UnicodeToGB("\\u5317\\u4eac"));
            Assert.NotNull(getImage.getBanner());
        }

        [Fact]
        public void TheWeatherPictureFollowsTheConditionOfTheClientsCity()
        {
            string data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "accountmanager-weather-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(data, "cities.txt"), "127.0.0.1\t上海\n");
            // Binding to port 0 lets the system pick a free port; the listener is stopped so the
            // proxy can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process proxy = Process.Start(new ProcessStartInfo("python3", Path.Combine(Ui.Root, "stubs", "weather", "weather_proxy.py") + " " + port + " " + data) { UseShellExecute = false });
            // DefaultWebProxy is process-wide, so the old value is restored in finally even when
            // an assertion fails.
            IWebProxy before = WebRequest.DefaultWebProxy;
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                // Waits at most 50 × 100 ms = 5 s for the proxy to accept connections.
                for (int i = 0; i < 50 && !Listening(port); i++) System.Threading.Thread.Sleep(100);
                // Each row pairs a condition with the expected picture name; Snowstorm has no
                // picture and must give null.
                string[,] cases = { { "Rain", "middlerain" }, { "Partly Sunny", "sunnywithcloud" }, { "Snowstorm", null } };
                for (int i = 0; i < cases.GetLength(0); i++)
                {
                    // 北京's Cloudy line is present so that only the client's city, 上海, can decide
                    // the picture.
                    File.WriteAllText(Path.Combine(data, "conditions.txt"), "北京\tCloudy\n上海\t" + cases[i, 0] + "\n");
                    Bitmap picture = getImage.getWeatherPic();
                    if (cases[i, 1] == null)
                    {
                        Assert.Null(picture);
                        continue;
                    }
                    Bitmap expected = new Bitmap(Path.Combine(Ui.Root, "ImageData", "res", cases[i, 1] + ".png"));
                    // The picture is compared with the resource file at one pixel, (5, 5).
                    Assert.Equal(expected.GetPixel(5, 5).ToArgb(), picture.GetPixel(5, 5).ToArgb());
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
                proxy.Kill();
            }
        }

        /// <summary>
        /// A completed connect means the proxy is listening; a refused one raises SocketException
        /// and counts as not yet.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void MailAccountsAreCheckedAgainstTheirKind()
        {
            // A kind that is not a mail service accepts any account.
            Assert.Equal("right", Data.CheckMailAcc("RenRen", "anyone"));
            Assert.Equal("right", Data.CheckMailAcc("MailQQ", "Me@QQ.com"));
            Assert.Equal("xxxxx@qq.com", Data.CheckMailAcc("MailQQ", "me@163.com"));
            // A wrong or malformed address yields the kind's sample address; an empty local part
            // or a second @ counts as malformed.
            Assert.Equal("xxxxx@163.com", Data.CheckMailAcc("Mail163", "@163.com"));
            Assert.Equal("xxxxx@sohu.com", Data.CheckMailAcc("MailSohu", "a@b@sohu.com"));
            // CheckMailAccount needs a dot after the @ and refuses an empty label such as
            // "b..com".
            Assert.False(Data.CheckMailAccount("a.b@com"));
            Assert.False(Data.CheckMailAccount("a@b..com"));
            Assert.True(Data.CheckMailAccount("a.b@c.com"));
            Assert.True(Data.CheckMailAccount("ab@c.com"));
            Assert.Equal("smtp.163.com", Data.getSmtpHost("x@163.COM"));
            Assert.Equal("imap.qq.com", Data.getImapHost("x@qq.com"));
            Assert.Equal("", Data.getImapHost("no-at"));
            Assert.Equal(new[] { "腾讯QQ", "飞信", "QQ游戏", "MSN" }, Data.getSoftList().Select(Data.getSoftName));
            Assert.DoesNotContain("", Data.getWebList().Select(Data.getWebName));
            foreach (string key in Data.getSoftList().Concat(Data.getWebList()).Concat(new[] { "WebSite", "unknown" }))
            {
                // Every key, including WebSite and an unknown one, must map to some node image.
                Assert.NotNull(Data.getNodeImage(key));
            }
            Assert.NotNull(Data.getSmallNodeImage("a@sohu.com"));
            Assert.NotNull(Data.getBigNodeImage("@"));
        }

        [Fact]
        public void KeysStartTheirClientsPagesOrSites()
        {
            Ui.Run(() =>
            {
                // Fetion's client is found and started, while no QQGame path is found.
                Assert.Equal("right", Start.StartAllByKey("Fetion", "139", "fp"));
                Assert.Equal("NotFound", Start.StartAllByKey("QQGame", "10001", "p"));
                // Start by kind decides the result: a web key through StartSoftByKey gives "", and
                // a WebSite key gives "" yet opens its URL.
                Assert.Equal("", Start.StartSoftByKey("Mail163", "a@163.com", "p"));
                Assert.Equal("", Start.StartAllByKey("WebSite", "name", "http://example.org/"));
                // The Mantis login below depends on this configured address, so it is checked
                // first.
                Assert.Equal("http://127.0.0.1/mantis", System.Configuration.ConfigurationManager.AppSettings["MantisUrl"]);
                Start.StartWebByKey("Mantis", "dev", "mp");
                Start.StartWebByKey("QQ", "10001", "p");
                Ui.WaitFor(() => Ui.Launches().Length == 3);
                string[] launches = Ui.Launches().OrderBy(l => l).ToArray();
                // Exactly three launches are expected, so the QQ web start adds none here; the
                // message lists them if the count differs.
                Assert.True(launches.Length == 3, string.Join("|", launches));
                Assert.Equal("Fetion.exe\t/u:139 /p:fp", launches[0]);
                Assert.Equal("xdg-open\thttp://example.org/", launches[2]);
                // After sorting, the middle entry is the generated Mantis login page, read back
                // from its path.
                string page = File.ReadAllText(launches[1].Split('\t')[1]);
                Assert.Contains("action=\"http://127.0.0.1/mantis/login.php\"", page);
                Assert.Contains("value=\"dev\"", page);
            });
        }

        [Fact]
        public void SoftPathReadsTheConfigAndTheRegistryAndKeepsItsAnswers()
        {
            Ui.Run(() =>
            {
                string home = Path.Combine(Path.GetTempPath(), "accountmanager-tests-clients", "QQ");
                // The expected path joins the install folder and Bin\QQ.exe with backslashes.
                Assert.Equal(home + "\\Bin\\QQ.exe", new SoftPath().GetSoftPath("QQ"));
                Assert.Equal("NotFound", new SoftPath().GetSoftPath("MSN"));
                Assert.Equal("NotFound", new SoftPath().GetSoftPath(""));
                // Answers are kept for the process: an uninstalled client is still found.
                Ui.UnregisterClient("QQ");
                Assert.Equal(home + "\\Bin\\QQ.exe", new SoftPath().GetSoftPath("QQ"));
                // QQ is registered again so that it is present for later tests.
                Ui.RegisterClient("QQ", "腾讯QQ2012", "Bin/QQ.exe");

                // The real config is moved aside and restored in finally, whatever the assertions
                // do.
                string config = Path.Combine(Application.StartupPath, "SearchPathConfig.xml");
                File.Move(config, config + ".away");
                try
                {
                    // Without the config file a message box is expected, and the lookup gives
                    // NotFound.
                    Ui.AnswerMessageBox();
                    Assert.Equal("NotFound", new SoftPath().GetSoftPath("NoSuchClient"));
                    // A comment inside a key node is passed over.
                    File.WriteAllText(config, "<SearchData><key value=\"Noted\"><!-- QQ again --><SearchValueString value=\"DisplayName\" />"
                        + "<IdentityString value=\"腾讯QQ\" /><GetValueString value=\"InstallLocation\" /></key></SearchData>");
                    // The Noted key finds the entry whose DisplayName is 腾讯QQ and returns its
                    // InstallLocation, the folder itself without Bin\QQ.exe.
                    Assert.Equal(home, new SoftPath().GetSoftPath("Noted"));
                }
                finally
                {
                    // The written config is deleted first because File.Move fails when its target
                    // already exists.
                    File.Delete(config);
                    File.Move(config + ".away", config);
                }
            });
        }
    }
}
