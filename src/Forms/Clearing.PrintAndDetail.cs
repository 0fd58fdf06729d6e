/*
 * Holds Clearing form handlers for printing a clearing record, loading and exporting detail, and
 * running the local check. The print handler reads the selected grid row and builds a dynamic JSON
 * parameter object whose fields depend on the row's ClrType. It sends that object through
 * invoker.invokeYHCom with code "75". The local check button calls three menu handlers in a fixed
 * order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using OfficeOpenXml.Style;
using DordaVik.Variables;
using OfficeOpenXml;
using Sunny.UI;
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using DordaVik.Helper;
using Newtonsoft.Json;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// 结算基础信息打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPrintClearingData_Click(object sender, EventArgs e)
        {
            // Filled through invokeYHCom's out parameter and shown only when the call returns
            // nonzero.
            string result = "";
            DataTable dt = (DataTable)this.dgvClearingData.DataSource;
            // A row must be selected. Its bound row is looked up in the DataTable, so grid
            // sorting does not change which record is used.
            DataRowView drv = this.dgvClearingData.CurrentRow?.DataBoundItem as DataRowView;
            if (drv == null)
            {
                // With no current row, nothing is sent and no message is shown.
                return;
            }
            int rowIndex = dt.Rows.IndexOf(drv.Row);

            // Each assignment to json.prm_... adds a property of that name to the JObject, so the
            // fields sent differ by branch.
            dynamic json = new JObject();
            json.prm_ykb053 = dt.Rows[rowIndex]["ApplyID"].ToString();
            json.prm_aab304 = Global.user.ID;
            json.prm_ykc141 = Global.user.ID;
            // Type "03" adds a fixed set of fields plus the hospital number, organ and year-month.
            // Any other type sends only prm_yabtch, taken from ClearingOrgan.
            if (dt.Rows[rowIndex]["ClrType"].ToString() == "03")
            {
                json.prm_yabtch = "GS01";
                json.prm_yka054 = "1";
                json.prm_aka130 = "G31";
                json.prm_akb020 = Global.inf.hospitalNO;
                json.prm_yab003 = dt.Rows[rowIndex]["ClearingOrgan"].ToString();
                json.prm_yae366 = dt.Rows[rowIndex]["ClearYearMonth"].ToString();
                json.prm_ykb065 = "5";
            }
            else
            {
                // A DBNull organ also gives an empty string through ToString, so it too falls back
                // to "9900".
                if (string.IsNullOrEmpty(dt.Rows[rowIndex]["ClearingOrgan"].ToString()))
                {
                    json.prm_yabtch = "9900";
                }
                else
                {
                    json.prm_yabtch = dt.Rows[rowIndex]["ClearingOrgan"].ToString();
                }
            }

            if (invoker.invokeYHCom("75", json, out result) != 0)
            {
                MessageBox.Show(result);
            }
        }


        private void tsmDownloadCenterDetail_Click(object sender, EventArgs e)
        {
            string msg = null;
            if (CheckDetail_Single(out msg) != 0)
            {
                MessageBox.Show(msg);
            }
            // The tab switches to index 1 even when the check fails.
            this.tcLocalCheckDetail.SelectedIndex = 1;
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // txtName and txtPath are form fields that are set here and then passed to the export.
            txtName = "IN" + DateTime.Now.ToString("yyyyMMdd");
            txtPath = Global.curEvt.path + "\\Download";

            HISDetailDataExport(txtPath, txtName);
        }

        private void btCheckLocalDetail_Click(object sender, EventArgs e)
        {
            // HIS records load first, then the center detail is downloaded, so the comparison runs
            // last over both. Null event args are passed.
            tsmHisRecord_Click(sender, null);
            tsmDownloadCenterDetail_Click(sender, null);
            tsmAICompare_Click(sender, null);
        }
    }
}
