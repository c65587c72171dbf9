/*
 * A modal two-field input dialog whose labels, initial values and OK text come from the caller;
 * the second field is masked when isPassword is set. OK trims both values and refuses to close
 * while either is empty. Otherwise it copies them into the static WebName and WebUrl and returns
 * OK. Cancel and close leave the statics as they were, which is why Favorite clears them after
 * reading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace AccountManager
{
    /// <summary>
    /// 两个输入框的对话框（网站名称和网址，或邮箱账号和密码）：确定后把两个值放进 WebName 和 WebUrl
    /// </summary>
    public class FavoriteAdd_edit : SkinForm
    {
        /// <summary>
        /// These are shared by every instance and keep their values after the dialog is disposed,
        /// until a caller resets them.
        /// </summary>
        public static string WebName = "";
        public static string WebUrl = "";

        private readonly string title;
        private readonly TextBoxX Value1 = new TextBoxX();
        private readonly TextBoxX Value2 = new TextBoxX();
        private readonly Label Message;

        public FavoriteAdd_edit(string title, string okText, string value1, string value2, string label1, string label2, bool isPassword)
        {
            this.title = title;
            this.ClientSize = new Size(340, 200);
            this.Text = title;
            this.TopMost = true;
            Panel panel = AddPanel(5, 30, 330, 165);
            AddLabel(panel, label1, 20, 23);
            AddLabel(panel, label2, 20, 63);
            Value1.Text = value1;
            // The watermark is built from the label, so label 名称 gives 请输入名称.
            Value1.WatermarkText = "请输入" + label1;
            Value1.Bounds = new Rectangle(80, 18, 220, 23);
            Value2.Text = value2;
            Value2.WatermarkText = "请输入" + label2;
            Value2.Bounds = new Rectangle(80, 58, 220, 23);
            if (isPassword)
            {
                Value2.PasswordChar = '●';
            }
            panel.Controls.Add(Value1);
            panel.Controls.Add(Value2);
            Message = AddLabel(panel, "", 80, 95);
            Message.ForeColor = Color.Red;
            AddButton(panel, okText, 150, 125, OkButton_Click);
            AddButton(panel, "取消", 240, 125, (s, e) => this.DialogResult = DialogResult.Cancel);
            AddCloseButton((s, e) => this.DialogResult = DialogResult.Cancel);
            // Enter in the second field submits, just as the OK button does.
            SubmitOnEnter(Value2, OkButton_Click);
            this.Load += (s, e) => ApplySkin(frmMain.SkinClassic, this.title);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string name = Value1.Text.Trim();
            string url = Value2.Text.Trim();
            if (name == "" || url == "")
            {
                Message.Text = "请填写完整";
                return;
            }
            WebName = name;
            WebUrl = url;
            this.DialogResult = DialogResult.OK;
        }
    }
}
