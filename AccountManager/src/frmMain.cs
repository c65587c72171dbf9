using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using MainClass;
using SourceData;

namespace AccountManager
{
    /// <summary>
    /// 主窗口：当前用户和他的设置，各个功能页面，皮肤、添加账号、批量登录、设置、锁定和托盘
    /// </summary>
    public class frmMain : SkinForm, IMessageFilter
    {
        public static string CurrentUserName = "";
        public static string CurrentPassWord = "";
        public static string SkinClassic = "default";
        public static string SavePath = "";
        public static string isAutoStart = "false";
        public static string isAutoLock = "false";
        public static string isFormHide = "true";
        public static string WaitTime = "10";
        /// <summary>
        /// 自动锁定的计时器：开启时每秒检查一次无操作的时间
        /// </summary>
        public static System.Windows.Forms.Timer LockTime = new System.Windows.Forms.Timer();
        public static bool isHasSetting = false;
        public static bool isHasLock = false;
        public static bool ishasOpenList = false;
        public static OpenList OL = null;

        private const string SettingFile = "Setting.dat";
        private DateTime lastInput = DateTime.Now;
        private bool locked = false;
        private readonly string title;
        private readonly Panel ContentPane = new Panel();
        private readonly NotifyIcon TrayIcon = new NotifyIcon();
        private readonly PictureBox Banner = new PictureBox();
        private readonly PictureBox WeatherPic = new PictureBox();
        private readonly ContextMenuStrip AddMenu = new ContextMenuStrip();
        private readonly ContextMenuStrip SkinMenu = new ContextMenuStrip();
        private Soft soft;
        private Web web;
        private LastUse lastUse;
        private Favorite favorite;
        private MailCenter mailCenter;
        private Tool tool;

        public frmMain(string userName, string passWord)
        {
            CurrentUserName = userName;
            CurrentPassWord = passWord;
            LoadSettings();
            this.title = "账号管家 - " + userName;
            this.Text = "账号管家";
            this.ClientSize = new Size(760, 630);
            this.ShowInTaskbar = true;
            this.Icon = (Icon)new System.ComponentModel.ComponentResourceManager(typeof(frmMain)).GetObject("$this.Icon");

            myButton.minButton min = new myButton.minButton();
            min.BackColor = Color.Transparent;
            min.Bounds = new Rectangle(688, 0, 28, 20);
            min.Click += (s, e) => this.WindowState = FormWindowState.Minimized;
            this.Controls.Add(min);
            AddCloseButton((s, e) => CloseMain());

            Banner.Image = ImageData.getImage.getBanner();
            Banner.SizeMode = PictureBoxSizeMode.StretchImage;
            Banner.Bounds = new Rectangle(10, 34, 300, 50);
            WeatherPic.SizeMode = PictureBoxSizeMode.StretchImage;
            WeatherPic.BackColor = Color.Transparent;
            WeatherPic.Bounds = new Rectangle(320, 35, 48, 48);
            WeatherPic.Visible = false;
            this.Controls.Add(Banner);
            this.Controls.Add(WeatherPic);

            string[] tools = { "添加账号", "批量登录", "皮肤", "设置", "锁定", "退出" };
            myButton.CommonButton.ButtonClick[] toolClicks = {
                (s, e) => AddMenu.Show((Control)s, new Point(0, ((Control)s).Height)),
                (s, e) => ShowOpenList(),
                (s, e) => SkinMenu.Show((Control)s, new Point(0, ((Control)s).Height)),
                (s, e) => OpenSetting(),
                (s, e) => Lock(),
                (s, e) => ExitApp() };
            for (int i = 0; i < tools.Length; i++)
            {
                AddButton(this, tools[i], 382 + i * 63, 46, toolClicks[i]).Width = 60;
            }

            string[] views = { "软件账号", "网站账号", "最近使用", "收藏网站", "邮件中心", "小工具" };
            myButton.CommonButton.ButtonClick[] viewClicks = {
                (s, e) => ShowView(ref soft),
                (s, e) => ShowView(ref web),
                (s, e) => ShowLastUse(),
                (s, e) => ShowView(ref favorite),
                (s, e) => ShowView(ref mailCenter),
                (s, e) => ShowView(ref tool) };
            for (int i = 0; i < views.Length; i++)
            {
                AddButton(this, views[i], 10 + i * 92, 90, viewClicks[i]).Width = 88;
            }

            ContentPane.Bounds = new Rectangle(10, 120, 740, 500);
            ContentPane.BackColor = Color.White;
            this.Controls.Add(ContentPane);

            BuildAddMenu();
            BuildSkinMenu();

            ContextMenuStrip trayMenu = new ContextMenuStrip();
            trayMenu.Items.Add("显示主窗口", null, (s, e) => ShowFromTray());
            trayMenu.Items.Add("锁定", null, (s, e) => Lock());
            trayMenu.Items.Add("退出", null, (s, e) => ExitApp());
            TrayIcon.Icon = this.Icon;
            TrayIcon.Text = "账号管家";
            TrayIcon.ContextMenuStrip = trayMenu;
            TrayIcon.MouseClick += (s, e) => { if (e.Button == MouseButtons.Left) ShowFromTray(); };
            TrayIcon.Visible = true;

            LockTime.Interval = 1000;
            LockTime.Tick += LockTime_Tick;
            LockTime.Enabled = isAutoLock == "true";
            Application.AddMessageFilter(this);
            this.FormClosed += (s, e) =>
            {
                LockTime.Tick -= LockTime_Tick;
                Application.RemoveMessageFilter(this);
                TrayIcon.Dispose();
            };
            this.Load += frmMain_Load;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            ApplySkin(SkinClassic, title);
            ShowView(ref soft);
            // The weather needs two web look-ups, so it is fetched off the UI thread.
            ThreadPool.QueueUserWorkItem(state =>
            {
                Bitmap picture = ImageData.getImage.getWeatherPic();
                if (picture != null && this.IsHandleCreated)
                {
                    this.BeginInvoke((Action)(() =>
                    {
                        WeatherPic.Image = picture;
                        WeatherPic.Visible = true;
                    }));
                }
            });
        }

        #region 设置
        /// <summary>
        /// 读取当前用户的设置，没有保存过的项取默认值
        /// </summary>
        private static void LoadSettings()
        {
            SkinClassic = "default";
            SavePath = System.IO.Path.Combine(Application.StartupPath, "download");
            isAutoStart = "false";
            isAutoLock = "false";
            isFormHide = "true";
            WaitTime = "10";
            ArrayList list = Common.ReadPassWord(CurrentUserName, CurrentPassWord, SettingFile);
            if (list == null) return;
            foreach (DictionaryEntry entry in list)
            {
                string value = entry.Value.ToString();
                switch (entry.Key.ToString())
                {
                    case "SkinClassic": SkinClassic = value; break;
                    case "SavePath": SavePath = value; break;
                    case "isAutoStart": isAutoStart = value; break;
                    case "isAutoLock": isAutoLock = value; break;
                    case "isFormHide": isFormHide = value; break;
                    case "WaitTime": WaitTime = value; break;
                }
            }
        }

        /// <summary>
        /// 保存当前用户的设置
        /// </summary>
        public static void SaveSettings()
        {
            string[,] settings = {
                { "SkinClassic", SkinClassic }, { "SavePath", SavePath }, { "isAutoStart", isAutoStart },
                { "isAutoLock", isAutoLock }, { "isFormHide", isFormHide }, { "WaitTime", WaitTime } };
            for (int i = 0; i < settings.GetLength(0); i++)
            {
                Common.SavePassWord(CurrentUserName, CurrentPassWord, settings[i, 0], "", SettingFile, true);
                Common.SavePassWord(CurrentUserName, CurrentPassWord, settings[i, 0], settings[i, 1], SettingFile, false);
            }
        }

        /// <summary>
        /// 打开设置窗口（同时只开一个），确定后保存设置
        /// </summary>
        public void OpenSetting()
        {
            if (isHasSetting) return;
            isHasSetting = true;
            Setting setting = new Setting();
            if (setting.ShowDialog() == DialogResult.Yes)
            {
                SaveSettings();
            }
            setting.Dispose();
            isHasSetting = false;
        }

        private void BuildSkinMenu()
        {
            foreach (string key in ImageData.getImage.getClassicList())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(ImageData.getImage.getClassicName(key));
                item.Checked = key == SkinClassic;
                item.Click += (s, e) => ChangeSkin(key);
                item.Tag = key;
                SkinMenu.Items.Add(item);
            }
        }

        /// <summary>
        /// 换皮肤并保存
        /// </summary>
        public void ChangeSkin(string skin)
        {
            SkinClassic = skin;
            SaveSettings();
            foreach (ToolStripMenuItem item in SkinMenu.Items)
            {
                item.Checked = (string)item.Tag == skin;
            }
            ApplySkin(SkinClassic, title);
            this.Invalidate();
        }
        #endregion

        #region 页面
        private T ShowView<T>(ref T view) where T : Form, new()
        {
            if (view == null || view.IsDisposed)
            {
                view = new T();
                view.TopLevel = false;
                view.Location = Point.Empty;
                ContentPane.Controls.Add(view);
            }
            view.Show();
            view.BringToFront();
            return view;
        }

        /// <summary>
        /// 最近使用每次显示时重新读取
        /// </summary>
        private void ShowLastUse()
        {
            bool loaded = lastUse != null && !lastUse.IsDisposed;
            ShowView(ref lastUse);
            if (loaded) lastUse.LastUse_Load(null, null);
        }

        private void ShowOpenList()
        {
            if (!ishasOpenList)
            {
                OL = new OpenList();
                OL.TopMost = true;
                OL.Show();
                ishasOpenList = true;
            }
            OL.Activate();
        }

        private void BuildAddMenu()
        {
            ToolStripMenuItem softItems = new ToolStripMenuItem("软件账号");
            foreach (string key in Data.getSoftList())
            {
                softItems.DropDownItems.Add(Data.getSoftName(key), Data.getNodeImage(key), (s, e) => AddAccount(key, true));
            }
            ToolStripMenuItem webItems = new ToolStripMenuItem("网站账号");
            foreach (string key in Data.getWebList())
            {
                webItems.DropDownItems.Add(Data.getWebName(key), Data.getNodeImage(key), (s, e) => AddAccount(key, false));
            }
            AddMenu.Items.Add(softItems);
            AddMenu.Items.Add(webItems);
        }

        /// <summary>
        /// 添加账号：先显示对应页面（已读入保存的账号），保存成功后把新账号插到列表最前
        /// </summary>
        public void AddAccount(string key, bool isSoft)
        {
            string name = isSoft ? Data.getSoftName(key) : Data.getWebName(key);
            AdvTree tree = isSoft ? ShowView(ref soft).SoftAccount : ShowView(ref web).WebAccount;
            SoftRes.AddSoftAccount dialog = isSoft
                ? new SoftRes.AddSoftAccount(key, SkinClassic, "添加" + name + "账号", "添加", "取消", "", "", "", true)
                : new WebRes.AddWebAccount(key, SkinClassic, "添加" + name + "账号", "添加", "取消", "", "", "", true);
            if (dialog.ShowDialog() == DialogResult.Yes)
            {
                Node N = new Node();
                N.DataKeyString = key;
                N.Name = SoftRes.AddSoftAccount.editUserName;
                N.Text = SoftRes.AddSoftAccount.editNicName;
                N.TagString = SoftRes.AddSoftAccount.editPassWord;
                SoftRes.AddSoftAccount.editNicName = "";
                SoftRes.AddSoftAccount.editUserName = "";
                SoftRes.AddSoftAccount.editPassWord = "";
                N.Image = Data.getNodeImage(key);
                N.ContextMenu = isSoft ? soft.NodeMenu : web.NodeMenu;
                N.NodeDoubleClick += isSoft ? new EventHandler(soft.N_NodeDoubleClick) : web.N_NodeDoubleClick;
                N.NodeMouseEnter += isSoft ? new EventHandler(soft.N_NodeMouseEnter) : web.N_NodeMouseEnter;
                tree.Nodes.Insert(0, N);
            }
            dialog.Dispose();
        }
        #endregion

        #region 锁定、托盘和退出
        public bool PreFilterMessage(ref Message m)
        {
            // Keyboard (0x100-0x109) and mouse (0x200-0x20E) messages count as activity.
            if ((m.Msg >= 0x100 && m.Msg <= 0x109) || (m.Msg >= 0x200 && m.Msg <= 0x20E))
            {
                lastInput = DateTime.Now;
            }
            return false;
        }

        private void LockTime_Tick(object sender, EventArgs e)
        {
            CheckIdle(DateTime.Now);
        }

        /// <summary>
        /// 自动锁定开启且无操作超过 WaitTime 分钟时锁定
        /// </summary>
        public void CheckIdle(DateTime now)
        {
            int minutes;
            if (isAutoLock == "true" && int.TryParse(WaitTime, out minutes) && (now - lastInput).TotalMinutes >= minutes)
            {
                Lock();
            }
        }

        /// <summary>
        /// 锁定：隐藏主窗口，输入管理密码后才恢复
        /// </summary>
        public void Lock()
        {
            if (locked) return;
            locked = true;
            this.Hide();
            Unlock();
        }

        /// <summary>
        /// 解锁窗口返回 Yes 时恢复主窗口；关闭解锁窗口则仍锁定在托盘中
        /// </summary>
        private void Unlock()
        {
            if (isHasLock) return;
            isHasLock = true;
            LockWindow lockWindow = new LockWindow();
            lockWindow.TopMost = true;
            DialogResult result = lockWindow.ShowDialog();
            lockWindow.Dispose();
            if (result == DialogResult.Yes)
            {
                isHasLock = false;
                locked = false;
                lastInput = DateTime.Now;
                this.Show();
                this.Activate();
            }
        }

        public bool IsLocked
        {
            get { return locked; }
        }

        /// <summary>
        /// 托盘图标：锁定时先解锁，否则显示主窗口
        /// </summary>
        public void ShowFromTray()
        {
            if (locked)
            {
                Unlock();
                return;
            }
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// 关闭按钮：按设置隐藏到托盘或退出
        /// </summary>
        public void CloseMain()
        {
            if (isFormHide == "true")
            {
                this.Hide();
            }
            else
            {
                ExitApp();
            }
        }

        private void ExitApp()
        {
            TrayIcon.Visible = false;
            TrayIcon.Dispose();
            Environment.Exit(0);
        }
        #endregion
    }
}
