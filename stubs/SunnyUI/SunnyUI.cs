// Stand-in for the Sunny.UI control library (not served by any registry here): plain WinForms
// controls with only the members this project calls. Look members (colours, Style, ZoomScaleRect,
// Watermark, fonts) are plain properties that change nothing.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Colorful, Orange }

    public enum UIDropDownStyle { DropDown, DropDownList }

    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }

    public class UIPage : Form
    {
        public bool AllowShowTitle { get; set; }
        public bool ShowTitle { get; set; }
        public int PageIndex { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public int Symbol { get; set; }

        /// <summary>A modal question with OK and Cancel; true on OK.</summary>
        public bool ShowAskDialog(string title, string message, UIStyle style, bool showMask)
        {
            // The style and showMask arguments are ignored here, and a plain form is shown.
            // Sunny.UI colours the dialog by style and can mask the parent form.
            string value = null;
            return Ask(title, message, ref value);
        }

        /// <summary>A modal prompt for a text; true on OK with a text (or an empty one when allowed).</summary>
        public bool ShowInputStringDialog(ref string value, bool checkEmpty, string description)
        {
            value = value ?? "";
            return Ask(Text, description, ref value) && !(checkEmpty && value.Trim().Length == 0);
        }

        private static bool Ask(string title, string message, ref string value)
        {
            using (var dialog = new Form { Name = "AskDialog", Text = title, ClientSize = new Size(400, 150), StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var input = new TextBox { Name = "Input", Text = value, Bounds = new Rectangle(10, 75, 380, 25), Visible = value != null };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(220, 110, 80, 30) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(310, 110, 80, 30) };
                dialog.Controls.AddRange(new Control[] { new Label { Text = message, Bounds = new Rectangle(10, 10, 380, 60) }, input, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                var result = dialog.ShowDialog() == DialogResult.OK;
                if (value != null) value = input.Text;
                return result;
            }
        }
    }

    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", Dock = DockStyle.Right };
        protected Button btnCancel = new Button { Text = "Cancel", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(5) };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            btnOK.Click += (s, e) =>
            {
                IsOK = true;
                DialogResult = DialogResult.OK;
            };
        }

        public bool IsOK { get; private set; }
        public UIStyle Style { get; set; }

        public void Render()
        {
        }
    }

    public class UISplitContainer : SplitContainer
    {
        public enum UICollapsePanel { None, Panel1, Panel2 }

        public Color ArrowColor { get; set; }
        public UICollapsePanel CollapsePanel { get; set; }
        public UIStyle Style { get; set; }
        public string TagString { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITabControl : TabControl
    {
        public Color FillColor { get; set; }
        public object Frame { get; set; }
        public string MainPage { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabSelectedHighColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e) =>
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, e.Index == SelectedIndex ? TabSelectedForeColor : ForeColor);
    }

    public class UIButton : Button
    {
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color RectColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISymbolButton : UIButton
    {
        public bool IsCircle { get; set; }
        public int Symbol { get; set; }
        public int SymbolSize { get; set; }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public int FilterMaxCount { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        public new UIDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown;
            set => base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
    }

    /// <summary>A tree of check boxes in place of the drop-down tree.</summary>
    public class UIComboTreeView : UserControl
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill };

        public UIComboTreeView() => Controls.Add(tree);

        public bool CheckBoxes { get => tree.CheckBoxes; set => tree.CheckBoxes = value; }
        public TreeNodeCollection Nodes => tree.Nodes;
        public UIDropDownStyle DropDownStyle { get; set; }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public enum UIEditType { String, Integer, Double }

        public UIEditType Type { get; set; }
        public Color ButtonFillColor { get; set; }
        public Color ButtonFillHoverColor { get; set; }
        public Color ButtonFillPressColor { get; set; }
        public Color ButtonRectColor { get; set; }
        public Color ButtonRectHoverColor { get; set; }
        public Color ButtonRectPressColor { get; set; }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = Type == UIEditType.Integer && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }

    public class UIProgressIndicator : Control
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIProcessBar : ProgressBar
    {
        public Color FillColor { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        /// <summary>Kept within Minimum..Maximum.</summary>
        public new int Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public static class UIMessageTip
    {
        /// <summary>Shows the text in a small window that closes itself after two seconds.</summary>
        public static void ShowOk(string text)
        {
            var tip = new Form { Name = "MessageTip", Text = text, ClientSize = new Size(360, 50), FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false };
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            tip.Shown += async (s, e) =>
            {
                await Task.Delay(2000);
                tip.Close();
            };
            tip.Show();
        }
    }
}
