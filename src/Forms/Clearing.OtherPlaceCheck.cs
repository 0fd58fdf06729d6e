/*
 * Sends a check request for the settlement row selected in the other-place grid and reports
 * whether the remote side accepted it. The request is built from that row's columns and the
 * hospital number, wrapped as dataset.row, and sent as transaction H7104 through InvokeHelper. On
 * success the helper's out string holds the reply, which is converted from XML to JSON and
 * inspected for the outcome.
 */
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using static System.Net.Mime.MediaTypeNames;
using FastReport;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class Clearing : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns 0 on success and -1 on failure, with the reason left in error.
        /// </summary>
        int OthPlcCheck_Single(out string error)
        {
            error = "";

            DataTable dt = (DataTable)dgvOthCheck.DataSource;
            // Locates the selected item's index in the underlying DataTable rather than its
            // display position, so grid sorting does not pick the wrong row.
            int row = dt.Rows.IndexOf(((DataRowView)dgvOthCheck.CurrentRow.DataBoundItem).Row);
            int billCode = int.Parse(dt.Rows[row]["BillType"].ToString());

            dynamic inputjson = new JObject();
            inputjson.fixBlngAdmdvs = "529900";
            inputjson.optins_pay_sumamt = dt.Rows[row]["FundPaySumamt"].ToString();
            inputjson.prm_aac001 = dt.Rows[row]["PersonnelNO"].ToString();
            // Convert.ToDateTime throws if the stored settlement time cannot be parsed.
            inputjson.prm_aae036 = Convert.ToDateTime(dt.Rows[row]["SettlementTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
            inputjson.prm_akb020 = Global.inf.hospitalNO;
            inputjson.prm_akc190 = dt.Rows[row]["MdtrtID"].ToString();
            inputjson.prm_yab139 = dt.Rows[row]["InsuranceAreaCode"].ToString();
            inputjson.prm_yka055 = dt.Rows[row]["Sumamt"].ToString();
            inputjson.prm_yka103 = dt.Rows[row]["SettlementID"].ToString();
            inputjson.trns_type = dt.Rows[row]["BillType"].ToString();



            InvokeHelper invokeHelper = new InvokeHelper();
            JObject row0 = new JObject();
            row0.Add("row", inputjson);

            JObject input = new JObject();
            input.Add("dataset", row0);
            input.Add("fixBlngAdmdvs", "529900");


            JObject OutJson = new JObject();
            // When the call succeeds, error carries the raw XML reply, not a message.
            if (invokeHelper.invokeYHCom("H7104", input, out error) != 0)
            {
                return -1;
            }
            else
            {
                OutJson = JObject.Parse(xmler.ToJSON(error));
                //判断交易是否成功
                if (JsonHelper.getDestValue(OutJson, "output.sqldata.row[0].SUCC_FLAG") != "1")
                {
                    error = JsonHelper.getDestValue(OutJson, "output.sqldata.row[0].PRMMSG");
                    return -1;
                }
                // A non-empty PRMMSG still counts as failure even when SUCC_FLAG is "1".
                if (JsonHelper.getDestValue(OutJson, "output.sqldata.row[0].PRMMSG") != "")
                {
                    error = JsonHelper.getDestValue(OutJson, "output.sqldata.row[0].PRMMSG");
                    return -1;
                }
                return 0;
            }
        }
    }
}
