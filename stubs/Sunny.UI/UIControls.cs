// Stand-in for the SunnyUI controls (namespace Sunny.UI) that the forms of this project use:
// written from this project's callers. Each control derives from the WinForms control that does
// its work; the looks the Designer files set (ZoomScaleRect, FillColor, Radius, TipsFont, Style,
// ...) are kept as plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Only the value the Designer files assign.
    /// </summary>
    public enum UIStyle
    {
        Custom
    }

    /// <summary>
    /// Named only by the alias in BasicData.Mapping.cs; nothing calls it.
    /// </summary>
    public static class UIMessageBox
    {
    }

    public class UITextBox : TextBox
    {
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        public Rectangle ZoomScaleRect { get; set; }
        public bool ShowText { get; set; }
        public string Watermark { get; set; }

        /// <summary>
        /// The horizontal part of the alignment goes to TextAlign.
        /// </summary>
        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = UIAlign.Horizontal(value);
            }
        }

        /// <summary>
        /// Read from and written to Text; text that is no number reads as 0.
        /// </summary>
        public int IntValue
        {
            get { int value; return int.TryParse(Text, out value) ? value : 0; }
            set { Text = value.ToString(); }
        }

        public double DoubleValue
        {
            get { double value; return double.TryParse(Text, out value) ? value : 0; }
            set { Text = value.ToString(); }
        }
    }

    public class UILabel : Label
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIButton : Button
    {
        public Rectangle ZoomScaleRect { get; set; }
        public int Radius { get; set; }
        public bool StyleCustomMode { get; set; }
        public Font TipsFont { get; set; }
    }

    public class UISymbolButton : UIButton
    {
    }

    public class UIGroupBox : GroupBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UIPanel : Panel
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIRadioButton : RadioButton
    {
        public delegate void OnValueChanged(object sender, bool value);

        /// <summary>
        /// Raised with the new Checked value whenever it changes.
        /// </summary>
        public event OnValueChanged ValueChanged;

        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, Checked);
        }
    }

    public class UIComboBox : ComboBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Color FillColor { get; set; }
        public int FilterMaxCount { get; set; }
    }

    /// <summary>
    /// Shows and takes its Text as "yyyy-MM-dd HH:mm:ss", the form the queries put into SQL.
    /// </summary>
    public class UIDatetimePicker : DateTimePicker
    {
        public UIDatetimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd HH:mm:ss";
        }

        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Color FillColor { get; set; }
        public int MaxLength { get; set; }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }

        /// <summary>
        /// Read from Value, so it is there before the control is shown too.
        /// </summary>
        public override string Text
        {
            get { return Value.ToString(CustomFormat); }
            set { base.Text = value; }
        }
    }

    public class UIRichTextBox : RichTextBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Color FillColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
    }

    public class UIProcessBar : ProgressBar
    {
        public Rectangle ZoomScaleRect { get; set; }
        public Color FillColor { get; set; }
    }

    public class UISplitContainer : SplitContainer
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIDataGridViewFooter : Control
    {
    }

    public class UIDataGridView : DataGridView
    {
        public Rectangle ZoomScaleRect { get; set; }
        public Color StripeOddColor { get; set; }

        public int RowHeight
        {
            get { return RowTemplate.Height; }
            set { RowTemplate.Height = value; }
        }

        /// <summary>
        /// Index of the current row, -1 when there is none; setting it makes that row current and
        /// selected, -1 clears the selection.
        /// </summary>
        public int SelectedIndex
        {
            get { return CurrentCell == null ? -1 : CurrentCell.RowIndex; }
            set
            {
                if (value < 0 || value >= Rows.Count)
                {
                    ClearSelection();
                    return;
                }
                foreach (DataGridViewCell cell in Rows[value].Cells)
                {
                    if (cell.Visible)
                    {
                        CurrentCell = cell;
                        break;
                    }
                }
                Rows[value].Selected = true;
            }
        }
    }

    /// <summary>
    /// Tabs are drawn here when the Designer sets DrawMode to OwnerDrawFixed.
    /// </summary>
    public class UITabControl : TabControl
    {
        public Rectangle ZoomScaleRect { get; set; }
        public string MainPage { get; set; }
        public Font TipsFont { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle rect = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            using (Brush back = new SolidBrush(selected ? Color.FromArgb(80, 160, 255) : Color.FromArgb(235, 243, 255)))
            {
                e.Graphics.FillRectangle(back, rect);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, rect, selected ? Color.White : Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }

    internal static class UIAlign
    {
        public static HorizontalAlignment Horizontal(ContentAlignment alignment)
        {
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                return HorizontalAlignment.Center;
            if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                return HorizontalAlignment.Right;
            return HorizontalAlignment.Left;
        }
    }
}

namespace Sunny.UI.Win32
{
    // BasicData.cs and BasicData.InitializeComponent.cs import this namespace and use nothing from it.
    internal static class Win32Namespace
    {
    }
}
