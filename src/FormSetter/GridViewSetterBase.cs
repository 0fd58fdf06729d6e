/*
 * Gives form setters a helper that appends a text column bound to a data property to a
 * DataGridView.
 */
using System.Windows.Forms;

namespace DordaVik.FormSetter
{
    class GridViewSetterBase
    {
        /// <summary>
        /// 向指定的DataGridView添加指定的列
        /// </summary>
        protected void AddDGVColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            DataGridViewColumn dgvc = new DataGridViewTextBoxColumn();
            dgvc.HeaderText = headerText;
            dgvc.Width = width;
            dgvc.DataPropertyName = dataPropertyName;
            // The column's Name equals the bound property name, so it can be looked up by that
            // name in dgv.Columns.
            dgvc.Name = dataPropertyName;
            dgv.Columns.Add(dgvc);
        }
    }
}
