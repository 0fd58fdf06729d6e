/*
 * Submits or revokes a clearing for the row selected in a grid, then records the result with the
 * insurance service. OthPlcClearing_Single builds a request from the selected dgvClearingSum row
 * and the two date pickers, sends it through invokeYHCom as "S3203", and inserts a clearing record
 * from the reply. CancleClearing_Single sends "73" for the selected dgvClearingData row and then
 * writes a record with ValidFlag -1. Both return 0 on success and -1 at the first failing call,
 * with the reason left in error. Both methods replace the shared invoker field before the service
 * call.
 */
using FastReport;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// W：结算数据
    /// </summary>
    public partial class Clearing : Form
    {
        /// <summary>
        /// 3.2彻底门外诊额度清算(单人操作)
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        private int OthPlcClearing_Single(out string error)
        {
            cbxSetter.getCurrentPageInterfaceInfo(cbInterface_2);
            // Only a non-empty text overwrites Global.pat.insuplc_admdvs; an empty box keeps the
            // previous value.
            if (tbInsuPlc.Text != "") Global.pat.insuplc_admdvs = tbInsuPlc.Text;
            error = "";
            DataTable dt = (DataTable)dgvClearingSum.DataSource;
            // Maps the grid's current row back through its DataRowView, so the right DataTable row
            // is found even when the grid is sorted.
            int row = dt.Rows.IndexOf(((DataRowView)dgvClearingSum.CurrentRow.DataBoundItem).Row);
            dynamic jo = new JObject();
            jo.clr_type = dt.Rows[row]["clr_type"].ToString();
            jo.mon_setl_cnt = dt.Rows[row]["psntime"].ToString();

            // Adds the fund and account columns; for example, "120.50" and "30" give 150.50. An
            // empty or DBNull cell becomes "" here, and Convert.ToDecimal throws on it.
            jo.optins_pay_sumamt = Convert.ToDecimal(dt.Rows[row]["fund_appy_sum"].ToString()) + Convert.ToDecimal(dt.Rows[row]["acct_pay"].ToString());//AccountPay
            jo.medfee_sumamt = dt.Rows[row]["medfee_sumamt"].ToString();
            // The request carries dates only; the stored record widens the same range to whole
            // days at 00:00:00 and 23:59:59.
            jo.begndate = dpST_2.Value.ToString("yyyy-MM-dd");
            jo.enddate = dpED_2.Value.ToString("yyyy-MM-dd");
            JObject data = new JObject();
            data.Add("data", jo);

            CenterBusiness c = new CenterBusiness();

            // On a non-zero return, no record is written. On success, error holds the reply text,
            // which the next line converts from XML to JSON.
            if (invoker.invokeYHCom("S3203", data.ToString(), out error) != 0) return -1;
            JObject data2 = JObject.Parse(xmler.ToJSON(error));

            // 插入清算记录
            #region 插入清算记录
            JArray ja1 = new JArray();
            JObject jo1 = new JObject();
            jo1.Add("HospitalDr", Global.inf.hospitalDr);
            jo1.Add("InterfaceDr", Global.inf.interfaceDr);
            // ApplyID and ClearYearMonth come from the reply's output.result; the other fields
            // come from the grid row.
            jo1.Add("ApplyID", JsonHelper.getDestValue(data2, "output.result.mon_setl_eid"));
            jo1.Add("SettlementDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            jo1.Add("ClrWay", dt.Rows[row]["clr_way"].ToString());
            jo1.Add("ClrType", dt.Rows[row]["clr_type"].ToString());
            jo1.Add("ClearYearMonth", JsonHelper.getDestValue(data2, "output.result.data_ym"));
            jo1.Add("PersonTime", dt.Rows[row]["psntime"].ToString());
            // Sumamt and MedAcceptSumamt both take med_sumfee, while the request sent
            // medfee_sumamt.
            jo1.Add("Sumamt", dt.Rows[row]["med_sumfee"].ToString());
            jo1.Add("MedAcceptSumamt", dt.Rows[row]["med_sumfee"].ToString());
            jo1.Add("FundPay", dt.Rows[row]["fund_appy_sum"].ToString());
            jo1.Add("CashPay", dt.Rows[row]["cash_payamt"].ToString());
            jo1.Add("AccountPay", dt.Rows[row]["acct_pay"].ToString());
            jo1.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
            jo1.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
            // ValidFlag 1 marks a live record; the cancel method writes -1 with the same service
            // code.
            jo1.Add("OthPlcFlag", 1);
            jo1.Add("ValidFlag", 1);
            jo1.Add("Operator", "0");
            ja1.Add(jo1);
            JObject jo2 = new JObject();
            jo2.Add("params", ja1);
            jo2.Add("updateUserID", "0");
            jo2.Add("HospitalDr", Global.inf.hospitalDr);
            jo2.Add("InterfaceDr", Global.inf.interfaceDr);
            jo2.Add("code", "09010067");
            invoker = new InvokeHelper();
            JObject returnResultJo = invoker.invokeInsuService(jo2.ToString(), "插入清算记录");
            // A non-zero parse result returns -1, with error overwritten by the service's message.
            if (JsonHelper.parseIrisRtnValue(returnResultJo, out error) != 0) return -1;
            #endregion

            return 0;
        }

        /// <summary>
        /// 3.4彻底门清算撤销（单人操作）
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        private int CancleClearing_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;
            int row = dt.Rows.IndexOf(((DataRowView)dgvClearingData.CurrentRow.DataBoundItem).Row);
            dynamic input = new JObject();
            input.prm_ykb037 = dt.Rows[row]["ClearingOrgan"].ToString();
            input.prm_ykb053 = dt.Rows[row]["ApplyID"].ToString();
            input.prm_ykb065 = dt.Rows[row]["InsuranceType"].ToString();
            input.prm_ykc179 = Global.user.name;
            input.prm_yke150 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // ToString turns DBNull into "", so a missing or empty ClearingOrgan falls back to
            // "9900"; otherwise prm_yabtch repeats prm_ykb037.
            if (string.IsNullOrEmpty(dt.Rows[row]["ClearingOrgan"].ToString()))
            {
                input.prm_yabtch = "9900";
            }
            else
            {
                input.prm_yabtch = dt.Rows[row]["ClearingOrgan"].ToString();
            }

            // Unlike the S3203 call, the JObject is passed directly rather than as a string. On
            // failure, the stored record stays unchanged.
            if (invoker.invokeYHCom("73", input, out error) != 0) return -1;

            // 更新清算记录
            #region 更新清算记录
            JObject jo = new JObject();
            jo.Add("HospitalDr", Global.inf.hospitalDr);
            jo.Add("InterfaceDr", Global.inf.interfaceDr);
            jo.Add("ApplyID", dt.Rows[row]["ApplyID"].ToString());
            jo.Add("ClrType", dt.Rows[row]["ClrType"].ToString());
            // The record is matched by ApplyID and ClrType and set to ValidFlag -1.
            jo.Add("ValidFlag", -1);
            jo.Add("updateUserID", "0");
            JArray ja1 = new JArray();
            ja1.Add(jo);

            JObject jo2 = new JObject();
            jo2.Add("params", ja1);
            jo2.Add("updateUserID", "0");
            jo2.Add("HospitalDr", Global.inf.hospitalDr);
            jo2.Add("InterfaceDr", Global.inf.interfaceDr);
            jo2.Add("code", "09010067");
            invoker = new InvokeHelper();
            JObject returnResultJo = invoker.invokeInsuService(jo2.ToString(), "更新清算记录");
            if (JsonHelper.parseIrisRtnValue(returnResultJo, out error) != 0) return -1;
            #endregion

            return 0;
        }

    }
}
