/*
 * Builds a fixed-size modal box with an icon, the message text and two buttons. Setting
 * DialogResult closes the modal dialog, so each button both answers and dismisses it. Callers that
 * only show a notice ignore the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AccountManager
{
    /// <summary>
    /// 确认框：显示消息，“是”返回 Yes，“否”和关闭返回 No；也用来显示错误和提示
    /// </summary>
    public class DeleteConfirm : SkinForm
    {
        private readonly string title;
        private readonly Label Message;

        public DeleteConfirm(string title, string message)
        {
            this.title = title;
            this.ClientSize = new Size(340, 200);
            this.Text = title;
            this.TopMost = true;
            Panel panel = AddPanel(5, 30, 330, 165);
            PictureBox icon = new PictureBox();
            icon.Image = Properties.Resources.Confirm;
            icon.SizeMode = PictureBoxSizeMode.StretchImage;
            icon.Bounds = new Rectangle(20, 20, 32, 32);
            panel.Controls.Add(icon);
            Message = new Label();
            Message.Text = message;
            // The label is 250 by 100 pixels and wraps long messages; text beyond that height is
            // cut off.
            Message.Bounds = new Rectangle(65, 15, 250, 100);
            panel.Controls.Add(Message);
            AddButton(panel, "是", 150, 125, (s, e) => this.DialogResult = DialogResult.Yes);
            AddButton(panel, "否", 240, 125, (s, e) => this.DialogResult = DialogResult.No);
            AddCloseButton((s, e) => this.DialogResult = DialogResult.No);
            // The skin is applied on Load, once the form exists, using the main window's current
            // skin rather than one passed in.
            this.Load += (s, e) => ApplySkin(frmMain.SkinClassic, this.title);
        }
    }
}
