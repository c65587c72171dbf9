// Stand-in for DevComponents DotNetBar (not served by any registry): TextBoxX and ComboBoxEx
// with a watermark, and the combo box item ComboItem.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>The settings of a text box's side button; kept only.</summary>
    public class InputButtonSettings
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Grey hint text laid over an empty, unfocused box.</summary>
    internal class Watermark : Label
    {
        private readonly Control box;

        internal Watermark(Control box)
        {
            this.box = box;
            AutoSize = true;
            ForeColor = Color.Gray;
            Location = new Point(2, 3);
            Cursor = Cursors.IBeam;
            box.Controls.Add(this);
            BringToFront();
            MouseDown += (s, e) => BeginInvoke((Action)(() => box.Focus()));
            box.TextChanged += (s, e) => Sync();
            box.GotFocus += (s, e) => Sync();
            box.LostFocus += (s, e) => Sync();
            box.BackColorChanged += (s, e) => Sync();
        }

        internal void Sync()
        {
            BackColor = box.BackColor;
            Visible = Text != "" && box.Text == "" && !box.Focused;
        }
    }

    public class TextBoxX : TextBox
    {
        private readonly Watermark watermark;

        public TextBoxX()
        {
            watermark = new Watermark(this);
            Border = new ElementStyle();
            ButtonCustom = new InputButtonSettings();
            ButtonCustom2 = new InputButtonSettings();
        }

        /// <summary>
        /// Border is only stored here and nothing draws it, whereas DotNetBar's TextBoxX paints its
        /// border from this style.
        /// </summary>
        public ElementStyle Border { get; private set; }
        public InputButtonSettings ButtonCustom { get; private set; }
        public InputButtonSettings ButtonCustom2 { get; private set; }

        public string WatermarkText
        {
            get { return watermark.Text; }
            set { watermark.Text = value ?? ""; watermark.Sync(); }
        }

        public Font WatermarkFont
        {
            get { return watermark.Font; }
            set { watermark.Font = value; }
        }
    }

    public class ComboBoxEx : ComboBox
    {
        private readonly Watermark watermark;

        public ComboBoxEx()
        {
            watermark = new Watermark(this);
        }

        public string WatermarkText
        {
            get { return watermark.Text; }
            set { watermark.Text = value ?? ""; watermark.Sync(); }
        }

        public Font WatermarkFont
        {
            get { return watermark.Font; }
            set { watermark.Font = value; }
        }

        /// <summary>The forms set the owner-draw mode, so each item's text is drawn here.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                bool selected = (e.State & DrawItemState.Selected) != 0;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds,
                    selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
