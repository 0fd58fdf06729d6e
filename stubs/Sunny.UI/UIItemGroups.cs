// Stand-in for the SunnyUI radio-button group and check-box group (namespace Sunny.UI): written
// from this project's callers. A group shows each of its Items as a button, laid out in columns
// of equal cells below the title (the radio group takes ColumnCount and ItemSize).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// The Items of a group; every change rebuilds the group's buttons.
    /// </summary>
    public class UIItemCollection : Collection<object>
    {
        private readonly Action changed;

        internal UIItemCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(IEnumerable<object> items)
        {
            foreach (object item in items)
            {
                base.InsertItem(Count, item);
            }
            changed();
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    public class UIRadioButtonGroup : UIGroupBox
    {
        public delegate void OnValueChanged(object sender, int index, string text);

        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private int columnCount = 1;
        private Size itemSize = new Size(150, 35);

        /// <summary>
        /// Raised when SelectedIndex changes to an item, by code or by a click.
        /// </summary>
        public event OnValueChanged ValueChanged;

        public UIRadioButtonGroup()
        {
            Items = new UIItemCollection(Rebuild);
        }

        public UIItemCollection Items { get; }

        public int ColumnCount
        {
            get { return columnCount; }
            set { columnCount = Math.Max(1, value); PerformLayout(); }
        }

        public Size ItemSize
        {
            get { return itemSize; }
            set { itemSize = value; PerformLayout(); }
        }

        /// <summary>
        /// -1 when no item is selected; setting it checks that item's button.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < 0 || value >= buttons.Count)
                    value = -1;
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == value;
                }
                if (value >= 0)
                    ValueChanged?.Invoke(this, value, Items[value].ToString());
            }
        }

        private void Rebuild()
        {
            foreach (RadioButton button in buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                RadioButton button = new RadioButton { Text = Items[i].ToString(), Checked = i == selectedIndex };
                int index = i;
                button.CheckedChanged += (s, e) =>
                {
                    if (button.Checked)
                        SelectedIndex = index;
                };
                buttons.Add(button);
                Controls.Add(button);
            }
            if (selectedIndex >= buttons.Count)
                selectedIndex = -1;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            UIItemLayout.Place(this, buttons, columnCount, itemSize);
        }
    }

    public class UICheckBoxGroup : UIGroupBox
    {
        private readonly List<CheckBox> boxes = new List<CheckBox>();

        public UICheckBoxGroup()
        {
            Items = new UIItemCollection(Rebuild);
        }

        public UIItemCollection Items { get; }

        public bool GetItemCheckState(int index)
        {
            return boxes[index].Checked;
        }

        public void SetItemCheckState(int index, bool isChecked)
        {
            boxes[index].Checked = isChecked;
        }

        public void SelectAll()
        {
            foreach (CheckBox box in boxes)
            {
                box.Checked = true;
            }
        }

        /// <summary>
        /// Items that stay at the same index keep their check state.
        /// </summary>
        private void Rebuild()
        {
            List<bool> states = boxes.ConvertAll(b => b.Checked);
            foreach (CheckBox box in boxes)
            {
                Controls.Remove(box);
                box.Dispose();
            }
            boxes.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                CheckBox box = new CheckBox { Text = Items[i].ToString(), Checked = i < states.Count && states[i] };
                boxes.Add(box);
                Controls.Add(box);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            UIItemLayout.Place(this, boxes, 1, new Size(150, 35));
        }
    }

    internal static class UIItemLayout
    {
        /// <summary>
        /// Row by row from the top left, below the title (or the top padding when it is larger).
        /// </summary>
        public static void Place<T>(GroupBox box, List<T> items, int columns, Size size) where T : Control
        {
            int left = box.Padding.Left + 8;
            int top = Math.Max(box.Padding.Top, box.Font.Height + 6);
            for (int i = 0; i < items.Count; i++)
            {
                items[i].SetBounds(left + i % columns * size.Width, top + i / columns * size.Height, size.Width, size.Height);
            }
        }
    }
}
