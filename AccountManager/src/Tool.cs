/*
 * Shows a borderless 740x500 form that loads a bundled HTML tools page in an embedded browser,
 * with a Baidu search bar along the bottom. The constructor builds the controls in
 * InitializeComponent and then routes Enter in the search box to the search handler. Load adds the
 * title row and starts navigation. The Navigated handler then hides the loading notice laid over
 * the browser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AccountManager
{
    public class Tool : Form
    {
        private System.Windows.Forms.PictureBox TopPane;
        private System.Windows.Forms.Panel SearchPane;
        private DevComponents.DotNetBar.ButtonX SearchButton;
        private DevComponents.DotNetBar.Controls.TextBoxX SearchText;
        private System.Windows.Forms.PictureBox BaiduLogo;
        private System.Windows.Forms.WebBrowser MainWB;
        private System.Windows.Forms.Panel LoadingPane;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox Line2;
        private System.Windows.Forms.PictureBox Line1;
        private System.ComponentModel.IContainer components = null;

        public Tool()
        {
            InitializeComponent();
            // Enter in the search box runs the same search as the button; marking the key handled
            // keeps the carriage return out of the text box.
            SearchText.KeyPress += new KeyPressEventHandler((s1, e1) =>
                {
                    if (e1.KeyChar == '\r')
                    {
                        e1.Handled = true;
                        // SearchButton_Click reads neither of its arguments, so both are passed as
                        // null.
                        SearchButton_Click(null, null);
                    }
                });
        }
        
        //窗口加载
        private void Tool_Load(object sender, EventArgs e)
        {
            Label TitleText = new Label();
            TitleText.BackColor = Color.Transparent;
            TitleText.AutoSize = true;
            TitleText.Text = "常用生活小工具，汇集各种常用工具，为您的生活带来方便";
            PictureBox TitlePic = new PictureBox();
            TitlePic.Height = 24;
            TitlePic.Width = 24;
            TitlePic.BackColor = Color.Transparent;
            TitlePic.Image = Properties.Resources.Tool;
            TopPane.Controls.Add(TitleText);
            TopPane.Controls.Add(TitlePic);
            // Text at x=40 clears the 24px icon placed at x=10, which ends at x=34.
            TitleText.Location = new Point(40, 13);
            TitlePic.Location = new Point(10, 8);
            // The bundled page is read from the tools folder beside the executable; LoadingPane
            // stays visible until Navigated fires.
            this.MainWB.Url = new Uri("file:///" + Application.StartupPath + "/tools/index.html");
        }
        //百度搜索
        private void SearchButton_Click(object sender, EventArgs e)
        {
            // Whitespace-only input trims to empty and opens nothing.
            string SearchText_Text = this.SearchText.Text.Trim();
            if (SearchText_Text != "")
            {
                // Escaping keeps spaces, '&' and non-ASCII text inside the wd parameter, e.g. "a&b
                // c" becomes "a%26b%20c". The URL opens in the default browser.
                StartApp.StartMethod.StartWebSite("http://www.baidu.com/s?wd=" + Uri.EscapeDataString(SearchText_Text));
            }
        }

        //页面加载完成，隐藏加载提示
        private void MainWB_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // This runs on every navigation; after the first one it only sets an already hidden
            // panel to hidden again.
            LoadingPane.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is stacked top to bottom: TopPane from 0 to 40, MainWB from 40 to 470, and
        /// SearchPane from 470 to 500. Line1 and LoadingPane are added before MainWB, so they sit
        /// in front of it in z-order. LoadingPane's 180x30 box is centred in the client area:
        /// (740-180)/2=280 and (500-30)/2=235.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tool));
            this.TopPane = new System.Windows.Forms.PictureBox();
            this.SearchPane = new System.Windows.Forms.Panel();
            this.Line2 = new System.Windows.Forms.PictureBox();
            this.SearchButton = new DevComponents.DotNetBar.ButtonX();
            this.SearchText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BaiduLogo = new System.Windows.Forms.PictureBox();
            this.MainWB = new System.Windows.Forms.WebBrowser();
            this.LoadingPane = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Line1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TopPane)).BeginInit();
            this.SearchPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaiduLogo)).BeginInit();
            this.LoadingPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).BeginInit();
            this.SuspendLayout();
            // 
            // TopPane
            // 
            this.TopPane.BackgroundImage = global::AccountManager.Properties.Resources.QQtopback;
            this.TopPane.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopPane.Location = new System.Drawing.Point(0, 0);
            this.TopPane.Name = "TopPane";
            this.TopPane.Size = new System.Drawing.Size(740, 40);
            this.TopPane.TabIndex = 5;
            this.TopPane.TabStop = false;
            // 
            // SearchPane
            // 
            this.SearchPane.BackColor = System.Drawing.Color.Transparent;
            this.SearchPane.BackgroundImage = global::AccountManager.Properties.Resources.QQtopback;
            this.SearchPane.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SearchPane.Controls.Add(this.Line2);
            this.SearchPane.Controls.Add(this.SearchButton);
            this.SearchPane.Controls.Add(this.SearchText);
            this.SearchPane.Controls.Add(this.BaiduLogo);
            this.SearchPane.Location = new System.Drawing.Point(0, 470);
            this.SearchPane.Name = "SearchPane";
            this.SearchPane.Size = new System.Drawing.Size(740, 30);
            this.SearchPane.TabIndex = 10;
            // 
            // Line2
            // 
            this.Line2.BackColor = System.Drawing.Color.LightGray;
            this.Line2.Location = new System.Drawing.Point(0, 0);
            this.Line2.Name = "Line2";
            this.Line2.Size = new System.Drawing.Size(740, 1);
            this.Line2.TabIndex = 11;
            this.Line2.TabStop = false;
            // 
            // SearchButton
            // 
            this.SearchButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.SearchButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.SearchButton.FocusCuesEnabled = false;
            this.SearchButton.Image = global::AccountManager.Properties.Resources.SearchButton;
            this.SearchButton.Location = new System.Drawing.Point(700, 4);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(21, 21);
            this.SearchButton.TabIndex = 3;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // SearchText
            // 
            this.SearchText.Border.Class = "TextBoxBorder";
            this.SearchText.Location = new System.Drawing.Point(41, 5);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(659, 21);
            this.SearchText.TabIndex = 2;
            this.SearchText.WatermarkText = "百度一下，你就知道";
            // 
            // BaiduLogo
            // 
            this.BaiduLogo.BackColor = System.Drawing.Color.Transparent;
            this.BaiduLogo.Image = global::AccountManager.Properties.Resources.BaiduLogo;
            this.BaiduLogo.Location = new System.Drawing.Point(20, 5);
            this.BaiduLogo.Name = "BaiduLogo";
            this.BaiduLogo.Size = new System.Drawing.Size(21, 21);
            this.BaiduLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BaiduLogo.TabIndex = 7;
            this.BaiduLogo.TabStop = false;
            // 
            // MainWB
            // 
            this.MainWB.AllowWebBrowserDrop = false;
            this.MainWB.IsWebBrowserContextMenuEnabled = false;
            this.MainWB.Location = new System.Drawing.Point(0, 40);
            this.MainWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.MainWB.Name = "MainWB";
            this.MainWB.Size = new System.Drawing.Size(740, 430);
            this.MainWB.TabIndex = 11;
            this.MainWB.WebBrowserShortcutsEnabled = false;
            this.MainWB.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.MainWB_Navigated);
            // 
            // LoadingPane
            // 
            this.LoadingPane.BackColor = System.Drawing.Color.Transparent;
            this.LoadingPane.Controls.Add(this.label1);
            this.LoadingPane.Controls.Add(this.pictureBox1);
            this.LoadingPane.Location = new System.Drawing.Point(280, 235);
            this.LoadingPane.Name = "LoadingPane";
            this.LoadingPane.Size = new System.Drawing.Size(180, 30);
            this.LoadingPane.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "页面加载中，请稍后……";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.Color.LightGray;
            this.Line1.Location = new System.Drawing.Point(0, 40);
            this.Line1.Name = "Line1";
            this.Line1.Size = new System.Drawing.Size(740, 1);
            this.Line1.TabIndex = 16;
            this.Line1.TabStop = false;
            // 
            // Tool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 500);
            this.Controls.Add(this.Line1);
            this.Controls.Add(this.LoadingPane);
            this.Controls.Add(this.MainWB);
            this.Controls.Add(this.SearchPane);
            this.Controls.Add(this.TopPane);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Tool";
            this.ShowInTaskbar = false;
            this.Text = "常用小工具";
            this.Load += new System.EventHandler(this.Tool_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TopPane)).EndInit();
            this.SearchPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaiduLogo)).EndInit();
            this.LoadingPane.ResumeLayout(false);
            this.LoadingPane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
