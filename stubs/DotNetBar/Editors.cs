// Stands in for DevComponents DotNetBar's editors (DevComponents.Editors): own code written from the
// project's calls.
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>An entry of a combo box; the list shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; } = "";
        public override string ToString() { return Text; }
    }

    /// <summary>A whole-number input with up/down buttons.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FocusHighlightEnabled { get; set; }
        public bool ShowUpDown { get; set; }
        public bool IsInputReadOnly { get => ReadOnly; set => ReadOnly = value; }
        public int MinValue { get => (int)Minimum; set => Minimum = value; }
        public int MaxValue { get => (int)Maximum; set => Maximum = value; }
        public new int Value { get => (int)base.Value; set => base.Value = value; }
        public eHorizontalAlignment InputHorizontalAlignment
        {
            get => TextAlign == HorizontalAlignment.Center ? eHorizontalAlignment.Center
                 : TextAlign == HorizontalAlignment.Right ? eHorizontalAlignment.Right : eHorizontalAlignment.Left;
            set => TextAlign = value == eHorizontalAlignment.Center ? HorizontalAlignment.Center
                 : value == eHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }
}
