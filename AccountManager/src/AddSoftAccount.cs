/*
 * Shows a modal dialog that collects a nickname, an account and a password for the kind named by
 * key, then writes them into the signed-in user's account file. Whether key is in the client list
 * decides both the file (SoftAccount.dat or WebAccount.dat) and whether the account text is
 * format-checked. In edit mode the old entry is removed before the new one is saved, and it is
 * written back if that save fails. Callers check for DialogResult.Yes and then read the three
 * static edit fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AccountManager;
using DevComponents.DotNetBar.Controls;
using SourceData;

namespace SoftRes
{
    /// <summary>
    /// 添加或编辑一个账号（昵称、账号、密码）。添加时保存新账号，编辑时替换原账号；
    /// 成功时把新值放进 editNicName、editUserName、editPassWord 并返回 Yes
    /// </summary>
    public class AddSoftAccount : SkinForm
    {
        /// <summary>
        /// These are set only after a successful save and are not reset in this class, so after
        /// Cancel they still hold the values of the previous save.
        /// </summary>
        public static string editNicName = "";
        public static string editUserName = "";
        public static string editPassWord = "";

        private readonly string key;
        private readonly string skin;
        private readonly string title;
        private readonly bool isAdd;
        /// <summary>
        /// The values the dialog opened with; in edit mode they identify the entry to remove, and
        /// the entry to restore if the new save fails.
        /// </summary>
        private readonly string oldNicName;
        private readonly string oldUserName;
        private readonly string oldPassWord;
        private readonly TextBoxX NicName = new TextBoxX();
        private readonly TextBoxX UserName = new TextBoxX();
        private readonly TextBoxX PassWord = new TextBoxX();
        private readonly Label Message;

        public AddSoftAccount(string key, string skin, string title, string okText, string cancelText, string nicName, string userName, string passWord, bool isAdd)
        {
            this.key = key;
            this.skin = skin;
            this.title = title;
            this.isAdd = isAdd;
            this.oldNicName = nicName;
            this.oldUserName = userName;
            this.oldPassWord = passWord;
            this.ClientSize = new Size(340, 260);
            this.Text = title;
            this.TopMost = true;

            Panel panel = AddPanel(5, 30, 330, 225);
            PictureBox kind = new PictureBox();
            kind.Image = Data.getNodeImage(key);
            kind.SizeMode = PictureBoxSizeMode.StretchImage;
            kind.Bounds = new Rectangle(20, 10, 32, 32);
            panel.Controls.Add(kind);
            // The caption comes from the client table or the web table, matching the file the
            // account will be written to.
            string kindName = IsSoft ? Data.getSoftName(key) : Data.getWebName(key);
            AddLabel(panel, kindName, 60, 20).Font = new Font("宋体", 9.5f, FontStyle.Bold);

            AddLabel(panel, "昵  称", 20, 58);
            AddLabel(panel, "账  号", 20, 98);
            AddLabel(panel, "密  码", 20, 138);
            NicName.Bounds = new Rectangle(80, 53, 220, 23);
            UserName.Bounds = new Rectangle(80, 93, 220, 23);
            PassWord.Bounds = new Rectangle(80, 133, 220, 23);
            NicName.WatermarkText = "显示的名称";
            UserName.WatermarkText = "登录账号";
            PassWord.WatermarkText = "登录密码";
            PassWord.PasswordChar = '●';
            NicName.Text = nicName;
            UserName.Text = userName;
            PassWord.Text = passWord;
            panel.Controls.Add(NicName);
            panel.Controls.Add(UserName);
            panel.Controls.Add(PassWord);
            Message = AddLabel(panel, "", 80, 164);
            Message.ForeColor = Color.Red;
            AddButton(panel, okText, 150, 187, OkButton_Click);
            AddButton(panel, cancelText, 240, 187, (s, e) => this.DialogResult = DialogResult.Cancel);
            AddCloseButton((s, e) => this.DialogResult = DialogResult.Cancel);
            // Pressing Enter in the password box runs the same handler as the OK button.
            SubmitOnEnter(PassWord, OkButton_Click);
            this.Load += (s, e) => ApplySkin(this.skin, this.title);
        }

        /// <summary>
        /// 客户端账号存在 SoftAccount.dat，网站账号存在 WebAccount.dat
        /// </summary>
        private bool IsSoft
        {
            // A key counts as a client kind when it appears in Data.getSoftList(); any other key
            // is treated as a website kind.
            get { return Array.IndexOf(Data.getSoftList(), key) != -1; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string nicName = NicName.Text.Trim();
            string userName = UserName.Text.Trim();
            string passWord = PassWord.Text.Trim();
            // Values are trimmed first, so an entry of only spaces counts as empty and nothing is
            // written.
            if (nicName == "" || userName == "" || passWord == "")
            {
                Message.Text = "昵称、账号和密码都不能为空";
                return;
            }
            if (!IsSoft)
            {
                // CheckMailAcc answers "right" for an account it accepts, "exception" for a kind it does not check, and an example otherwise.
                string check = Data.CheckMailAcc(key, userName);
                if (check != "right" && check != "exception")
                {
                    Message.Text = "账号格式不正确，例如：" + check;
                    return;
                }
            }
            string file = IsSoft ? "SoftAccount.dat" : "WebAccount.dat";
            string user = frmMain.CurrentUserName;
            string pass = frmMain.CurrentPassWord;
            // When editing, the old entry is removed first (last argument true), so the new save
            // is not checked against the entry it replaces; changing only the password keeps the
            // same account text.
            if (!isAdd)
            {
                MainClass.Common.SaveAccount(user, pass, key, oldUserName, oldNicName, oldPassWord, file, true);
            }
            string result = MainClass.Common.SaveAccount(user, pass, key, userName, nicName, passWord, file, false);
            if (result != "right")
            {
                // The save failed, so the removed original is written back and is not lost.
                if (!isAdd)
                {
                    MainClass.Common.SaveAccount(user, pass, key, oldUserName, oldNicName, oldPassWord, file, false);
                }
                // sameusername means that account is already stored; every other answer gets the
                // generic retry message.
                Message.Text = result == "sameusername" ? "该账号已经保存过了" : "保存失败，请重试";
                return;
            }
            editNicName = nicName;
            editUserName = userName;
            editPassWord = passWord;
            // Yes, not OK, is what tells the caller that a save finished.
            this.DialogResult = DialogResult.Yes;
        }
    }
}
