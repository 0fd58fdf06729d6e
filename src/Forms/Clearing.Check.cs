/*
 * Reconciles the settlement-summary row currently selected in the grid with the remote service by
 * sending it as an "H7101" request. It fills a dynamic JObject from the row, the date pickers and
 * the validity combo box. It also writes the row's clearing option into the shared
 * Global.pat.patExtend state. It returns 0 when the reply's stmt_rslt is "0", and otherwise
 * returns -1 with the reason in error.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private int Check_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvSettlSummary.DataSource;
            // The current grid row's bound DataRowView is mapped back to its index in the
            // DataTable, so the index points at the underlying table row even if the grid's view
            // order differs.
            int i = dt.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
            dynamic data_cb = new JObject();
            // This global keeps its value after the method returns.
            Global.pat.patExtend.prm_yabtch = dt.Rows[i]["setl_optins"].ToString();
            // A clr_type not listed here leaves insutype unset in the request.
            if (dt.Rows[i]["clr_type"].ToString() == "99970")
            {
                data_cb.insutype = 1;
            }
            else if (dt.Rows[i]["clr_type"].ToString() == "99971")
            {
                data_cb.insutype = 3;
            }
            else if (dt.Rows[i]["clr_type"].ToString() == "99972")
            {
                data_cb.insutype = 4;
            }
            else if (dt.Rows[i]["clr_type"].ToString() == "03")
            {
                data_cb.insutype = 5;
                Global.pat.patExtend.prm_yabtch = "GS01";
            }
            if (dt.Rows[i]["clr_type"].ToString() == "99982")
            {
                data_cb.insutype = 1;
            }
            // For "03", the 5 set above is replaced by the row's own insutype when group item 1 is
            // checked. Otherwise the method returns -1 before any request is sent.
            if (dt.Rows[i]["clr_type"].ToString() == "03")
            {
                if (cbgGroupSet.GetItemCheckState(1))
                    data_cb.insutype = dt.Rows[i]["insutype"].ToString();
                else
                {
                    error = "该条为工伤项目，请勾选左侧面板险种类型，点击查询后再进行对账";
                    return -1;
                }
            }
            data_cb.prm_yabtch         = Global.pat.patExtend.prm_yabtch;
            data_cb.clr_type           = dt.Rows[i]["clr_type"].ToString();
            data_cb.medfee_sumamt      = dt.Rows[i]["medfee_sumamt"].ToString();
            data_cb.fund_pay_sumamt    = dt.Rows[i]["fund_pay_sumamt"].ToString();
            data_cb.acct_pay           = dt.Rows[i]["acct_pay"].ToString();
            data_cb.fixmedins_setl_cnt = dt.Rows[i]["fixmedins_setl_cnt"].ToString();
            
            data_cb.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd");
            data_cb.stmt_enddate  = dpED.Value.ToString("yyyy-MM-dd");
            
            // The first combo entry sends 1; any other entry sends 0.
            if (cbxValid.SelectedIndex == 0)
                data_cb.is_cont_refd_rcd = 1;
            else
                data_cb.is_cont_refd_rcd = 0;

            JObject jobject = new JObject();
            // A nonzero return leaves the call's error text in error.
            if (invoker.invokeYHCom("H7101", data_cb, out error) != 0)
                return -1;
            // After a zero return, the out string holds the reply, which is converted to JSON
            // before fields are read.
            jobject = JObject.Parse(xmler.ToJSON(error));
            if (JsonHelper.getDestValue(jobject, "output.stmt_rslt") != "0")
            {
                error = JsonHelper.getDestValue(jobject, "output.stmt_rslt_dscr");
                return -1;
            }

            return 0;
        }
    }
}
