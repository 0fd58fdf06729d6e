/*
 * Lists the findings under output.result in the left grid and, as the selection moves, shows the
 * selected finding's vola_cont text and judge_result_detail_dtos rows on the right. GridViewSetter
 * sets up both grids before any table is built, because toTable takes its columns from the grids'
 * DataPropertyName values. jaResult keeps the raw array, so the handler can read fields the tables
 * leave out. The buttons only set DialogResult, telling the caller whether to continue.
 */
using DordaVik.FormSetter;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 事前事中审核结果：列出中心 3101/3102 返回的 output.result 违规项，操作员确认继续或取消
    /// </summary>
    public partial class PreAndInProcessAnalysisForm : Form
    {
        private JArray jaResult;

        public PreAndInProcessAnalysisForm(JObject analysisOut)
        {
            InitializeComponent();
            GridViewSetter setter = new GridViewSetter();
            setter.SetHeaderTextOfPAIPAVolaItem(dgvVolaItem);
            setter.SetHeaderTextOfPAIPAVolaDetailDtos(dgvVolaDetail);
            // A missing or non-array output.result becomes an empty array, so jaResult is never
            // null and the grid shows no rows.
            jaResult = analysisOut.SelectToken("output.result") as JArray ?? new JArray();
            dgvVolaItem.DataSource = toTable(jaResult, dgvVolaItem);
        }

        /// <summary>
        /// Builds a text table with one column per grid column, so only the fields the header
        /// setter names are read from the rows.
        /// </summary>
        private DataTable toTable(JArray rows, DataGridView dgv)
        {
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                dt.Columns.Add(column.DataPropertyName);
            }
            foreach (JToken row in rows)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn dc in dt.Columns)
                {
                    // A key that is missing or null in the row gives an empty string, so that cell
                    // shows blank.
                    dr[dc.ColumnName] = row[dc.ColumnName]?.ToString() ?? "";
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private void dgvVolaItem_SelectionChanged(object sender, EventArgs e)
        {
            // The selected finding shows its violation text and its detail rows.
            if (dgvVolaItem.CurrentRow == null || dgvVolaItem.CurrentRow.Index >= jaResult.Count)
            {
                // With no current row, or an index past the array, nothing is shown.
                return;
            }
            // Rows are added in array order, so a row's position in the bound table is its index
            // in jaResult; going through DataRowView keeps this right after a sort.
            JToken item = jaResult[((DataTable)dgvVolaItem.DataSource).Rows.IndexOf(((DataRowView)dgvVolaItem.CurrentRow.DataBoundItem).Row)];
            tbVolaCont.Text = item["vola_cont"]?.ToString() ?? "";
            // Missing details give an empty table that still has the grid's columns.
            dgvVolaDetail.DataSource = toTable(item["judge_result_detail_dtos"] as JArray ?? new JArray(), dgvVolaDetail);
        }

        private void btYes_Click(object sender, EventArgs e)
        {
            // On a modally shown form this closes it and returns OK.
            DialogResult = DialogResult.OK;
        }

        private void btNO_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
