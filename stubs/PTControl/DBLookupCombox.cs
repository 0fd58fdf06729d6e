// Stand-in for the PTControl lookup combo (DBLookupCombox, AfterSelectorEventArgs,
// AfterSelectorEventHandler): written from this project's callers (AddSingleDirectory,
// OutpatientRegistration). A text box with a drop button; its drop-down grid shows the columns
// named in sDisplayField from the DataSource table, typing filters the rows over sKeyWords when
// RowFilterVisible, and a pick sets Text and Value and raises AfterSelector with the picked row.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PTControl
{
    public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);

    public class AfterSelectorEventArgs : EventArgs
    {
        public AfterSelectorEventArgs(object value)
        {
            Value = value;
        }

        /// <summary>
        /// The picked DataGridViewRow; its DataBoundItem is the table's DataRowView.
        /// </summary>
        public object Value { get; }
    }

    public class DBLookupCombox : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };
        private readonly Button dropButton = new Button { Text = "▼", Dock = DockStyle.Right, Width = 22 };
        private readonly DataGridView grid = new DataGridView
        {
            AutoGenerateColumns = false,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = Color.White,
            Visible = false,
            Height = 200
        };
        private object dataSource;
        private string displayField = "";
        private DataView view;
        private bool settingText;

        /// <summary>
        /// Raised after a row is picked, with that DataGridViewRow.
        /// </summary>
        public event AfterSelectorEventHandler AfterSelector;

        public DBLookupCombox()
        {
            Controls.Add(textBox);
            Controls.Add(dropButton);
            Height = textBox.Height;
            grid.Width = Width;
            textBox.TextChanged += (s, e) =>
            {
                if (settingText)
                    return;
                if (RowFilterVisible)
                    Filter(textBox.Text);
                ShowGrid();
            };
            textBox.KeyDown += textBox_KeyDown;
            textBox.Leave += (s, e) => BeginInvoke(new Action(() =>
            {
                // A click on ▼ takes the focus first: its Click handles the list.
                if (!grid.ContainsFocus && !dropButton.Focused && !textBox.Focused)
                    grid.Visible = false;
            }));
            dropButton.Click += (s, e) =>
            {
                if (grid.Visible)
                {
                    grid.Visible = false;
                    return;
                }
                Filter("");
                ShowGrid();
                textBox.Focus();
            };
            grid.CellClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                    Pick(grid.Rows[e.RowIndex]);
            };
            grid.Leave += (s, e) =>
            {
                if (!textBox.Focused)
                    grid.Visible = false;
            };
        }

        /// <summary>
        /// Comma-separated fields, one grid column each (named after the field); a field the table
        /// lacks gets an empty column.
        /// </summary>
        public string sDisplayField
        {
            get { return displayField; }
            set { displayField = value ?? ""; Bind(); }
        }

        /// <summary>
        /// Grid column (or table field) whose cell becomes Text on a pick.
        /// </summary>
        public string sDisplayMember { get; set; }

        /// <summary>
        /// Grid column (or table field) whose cell becomes Value on a pick; the first column when empty.
        /// </summary>
        public string sValueMember { get; set; }

        /// <summary>
        /// Comma-separated table fields that typed text is looked for in.
        /// </summary>
        public string sKeyWords { get; set; }

        public bool RowFilterVisible { get; set; }
        public string NullValue { get; set; }
        public bool PopupGridAutoSize { get; set; }
        public string SeparatorChar { get; set; }
        public bool FormattingEnabled { get; set; }
        public string Value { get; set; }

        public TextBox TextBox
        {
            get { return textBox; }
        }

        /// <summary>
        /// The drop-down grid; it is shown on the form, below the text box.
        /// </summary>
        public DataGridView DataGridView
        {
            get { return grid; }
        }

        /// <summary>
        /// A DataTable.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        /// <summary>
        /// Setting Text shows it without filtering or dropping the grid down.
        /// </summary>
        public override string Text
        {
            get { return textBox.Text; }
            set
            {
                settingText = true;
                textBox.Text = value;
                settingText = false;
            }
        }

        private void Bind()
        {
            DataTable table = dataSource as DataTable;
            view = table == null ? null : new DataView(table);
            grid.DataSource = null;
            grid.Columns.Clear();
            List<string> fields = new List<string>();
            foreach (string field in displayField.Split(','))
            {
                if (field.Trim() != "")
                    fields.Add(field.Trim());
            }
            if (fields.Count == 0 && table != null)
            {
                foreach (DataColumn column in table.Columns)
                    fields.Add(column.ColumnName);
            }
            foreach (string field in fields)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn { Name = field, HeaderText = field };
                if (table != null && table.Columns.Contains(field))
                    column.DataPropertyName = field;
                grid.Columns.Add(column);
            }
            grid.DataSource = view;
        }

        private void Filter(string text)
        {
            if (view == null)
                return;
            List<string> conditions = new List<string>();
            if (text != "")
            {
                string pattern = Regex.Replace(text, @"[\[\]\*%]", "[$0]").Replace("'", "''");
                foreach (string key in (sKeyWords ?? "").Split(','))
                {
                    if (key.Trim() != "" && view.Table.Columns.Contains(key.Trim()))
                        conditions.Add("Convert([" + key.Trim() + "], 'System.String') LIKE '%" + pattern + "%'");
                }
            }
            view.RowFilter = string.Join(" OR ", conditions);
        }

        private void ShowGrid()
        {
            Form form = FindForm();
            if (form == null)
                return;
            if (grid.Parent != form)
                form.Controls.Add(grid);
            grid.Location = form.PointToClient(PointToScreen(new Point(0, Height)));
            // The callers rename the columns after binding; the header shows the name.
            foreach (DataGridViewColumn column in grid.Columns)
                column.HeaderText = column.Name;
            grid.Visible = true;
            grid.BringToFront();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                grid.Visible = false;
            }
            else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && grid.Rows.Count > 0)
            {
                ShowGrid();
                int row = grid.CurrentRow == null ? 0 : grid.CurrentRow.Index + (e.KeyCode == Keys.Down ? 1 : -1);
                row = Math.Max(0, Math.Min(row, grid.Rows.Count - 1));
                grid.CurrentCell = grid.Rows[row].Cells[0];
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter && grid.Visible && grid.CurrentRow != null)
            {
                Pick(grid.CurrentRow);
                e.Handled = true;
            }
        }

        private void Pick(DataGridViewRow row)
        {
            Text = CellText(row, sDisplayMember) ?? Convert.ToString(row.Cells[0].Value);
            Value = CellText(row, sValueMember) ?? Convert.ToString(row.Cells[0].Value);
            grid.Visible = false;
            AfterSelector?.Invoke(this, new AfterSelectorEventArgs(row));
        }

        private string CellText(DataGridViewRow row, string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (grid.Columns.Contains(name))
                return Convert.ToString(row.Cells[name].Value);
            DataRowView item = row.DataBoundItem as DataRowView;
            if (item != null && item.Row.Table.Columns.Contains(name))
                return Convert.ToString(item[name]);
            return null;
        }
    }
}
