/*
 * Shows the signed-in user's favourite sites as a tree read from Favorite.dat, one node per name
 * -> url pair. Adding goes through the two-field dialog, writes the pair to the file and then
 * inserts the node. Deleting asks first and drops the node only after the file removal succeeds.
 * Opening a site launches it and refreshes it in LastAccount.dat. The menu actions work on
 * CurrentNode, which every mouse press on the tree sets.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using MainClass;

namespace AccountManager
{
    /// <summary>
    /// 收藏网站：Favorite.dat 中的网站（名称 -> 网址），可以添加、删除和打开；打开的网站记入最近使用
    /// </summary>
    public class Favorite : Form
    {
        public AdvTree FavoriteTree = new AdvTree();
        private readonly ContextMenuStrip NodeMenu = new ContextMenuStrip();
        private Node CurrentNode = null;

        public Favorite()
        {
            SkinForm.BuildView(this, "收藏的网站：双击打开，右键可以删除", Properties.Resources.ADD, "添加网站", (s, e) => AddSite());
            this.Text = "收藏网站";
            FavoriteTree.Bounds = new Rectangle(0, 40, 740, 460);
            FavoriteTree.Font = new Font("宋体", 12f);
            // Any press, right-click included, records the node under the pointer (null over empty
            // space), so the context menu acts on the node that was clicked.
            FavoriteTree.MouseDown += (s, e) => CurrentNode = FavoriteTree.GetNodeAt(e.X, e.Y);
            NodeMenu.ShowImageMargin = false;
            NodeMenu.Items.Add("打开", null, (s, e) => OpenSite(CurrentNode));
            NodeMenu.Items.Add("删除", null, (s, e) => DeleteSite(CurrentNode));
            NodeMenu.Items.Add("添加网站", null, (s, e) => AddSite());
            this.Controls.Add(FavoriteTree);
            this.Load += (s, e) => LoadSites();
        }

        private void LoadSites()
        {
            FavoriteTree.Nodes.Clear();
            ArrayList list = Common.ReadPassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, "Favorite.dat");
            // The tree was already cleared, so a null list shows no sites.
            if (list == null) return;
            foreach (DictionaryEntry site in list)
            {
                FavoriteTree.Nodes.Add(NewNode(site.Key.ToString(), site.Value.ToString()));
            }
        }

        private Node NewNode(string name, string url)
        {
            Node N = new Node();
            // The node keeps the file key in Name and the url in TagString for opening and
            // deleting, and shows both in its text.
            N.Text = name + "    " + url;
            N.Name = name;
            N.TagString = url;
            N.DataKeyString = "WebSite";
            N.Image = SourceData.Data.getNodeImage("WebSite");
            N.ContextMenu = NodeMenu;
            N.NodeDoubleClick += (s, e) => OpenSite(s as Node);
            return N;
        }

        /// <summary>
        /// 添加网站；没有协议的网址前加 http://
        /// </summary>
        public void AddSite()
        {
            FavoriteAdd_edit dialog = new FavoriteAdd_edit("添加收藏", "添加", "", "", "名称", "网址", false);
            dialog.ShowDialog();
            string name = FavoriteAdd_edit.WebName;
            string url = FavoriteAdd_edit.WebUrl;
            // The statics are cleared straight after reading, so a later cancelled dialog does not
            // hand back this call's values.
            FavoriteAdd_edit.WebName = "";
            FavoriteAdd_edit.WebUrl = "";
            dialog.Dispose();
            // Cancel and close leave the statics empty, so this check also catches a cancelled
            // dialog.
            if (name == "" || url == "") return;
            if (url.IndexOf("://") == -1) url = "http://" + url;
            string result = Common.SavePassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, name, url, "Favorite.dat", false);
            if (result == "right")
            {
                // Index 0 puts the new site first, while a reload lists sites in the order
                // ReadPassWord returns them.
                FavoriteTree.Nodes.Insert(0, NewNode(name, url));
            }
            else
            {
                DeleteConfirm error = new DeleteConfirm("错误", result == "sameusername" ? "已经收藏了同名的网站" : "保存失败，请重试");
                error.ShowDialog();
                error.Dispose();
            }
        }

        /// <summary>
        /// 打开网站，并作为 WebSite 账号 [WebSite -> 名称, 名称 -> 网址] 记入最近使用
        /// </summary>
        public void OpenSite(Node N)
        {
            if (N == null) return;
            StartApp.Start.StartAllByKey("WebSite", N.Name, N.TagString);
            // The pair is removed from LastAccount.dat and saved again only if that removal
            // answers right; the site name serves as both account and nickname.
            if (Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, "WebSite", N.Name, N.Name, N.TagString, "LastAccount.dat", true) == "right")
            {
                Common.SaveAccount(frmMain.CurrentUserName, frmMain.CurrentPassWord, "WebSite", N.Name, N.Name, N.TagString, "LastAccount.dat", false);
            }
        }

        private void DeleteSite(Node N)
        {
            if (N == null) return;
            DeleteConfirm confirm = new DeleteConfirm("确认删除", "您确定要删除收藏的网站吗？");
            confirm.ShowDialog();
            // The node leaves the tree only when the user chose Yes and the file removal answered
            // right; otherwise the tree is untouched.
            if (confirm.DialogResult == DialogResult.Yes &&
                Common.SavePassWord(frmMain.CurrentUserName, frmMain.CurrentPassWord, N.Name, N.TagString, "Favorite.dat", true) == "right")
            {
                FavoriteTree.Nodes.Remove(N);
                CurrentNode = null;
            }
            confirm.Dispose();
        }
    }
}
