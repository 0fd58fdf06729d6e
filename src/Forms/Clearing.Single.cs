/*
 * Clears the summary row currently selected in dgvClearingSum and records the result. The row's
 * amounts and clearing attributes go to the insurance interface as transaction "71". The returned
 * application ID and the same amounts are then saved through a service call with code "09010067".
 * It returns 0 on success, or -1 with error set if the summary table is empty or either call
 * fails. As a side effect it writes Global.pat.patExtend.prm_yabtch, which is state shared outside
 * this method.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 清算报表窗口
    /// </summary>
    public partial class Clearing : Form
    {
        /// <summary>
        /// 清算
        /// </summary>
        /// <param name="error"></param>
        private int Clearing_Single(out string error)
        {
            error = "";

            //清算汇总信息
            DataTable dt = (DataTable)dgvClearingSum.DataSource;

            dynamic d = new JObject();

            // This check must stay before CurrentRow is read, because an empty or unbound grid has
            // no row to clear.
            if (dt == null || dt.Rows.Count < 1)
            {
                error = "汇总表中无数据";
                return -1;
            }

            // The table row bound to the grid's current row is looked up, so the grid may be sorted.
            int i = dt.Rows.IndexOf(((DataRowView)dgvClearingSum.CurrentRow.DataBoundItem).Row);

            d.prm_yae366 = dpST_2.Value.ToString("yyyyMM");
            d.prm_yka055 = dt.Rows[i]["Sumamt"].ToString();
            d.prm_yka062 = dt.Rows[i]["EnterpriseSupplementPay"].ToString();
            d.prm_yka063 = dt.Rows[i]["CivilserviceAllowancePay"].ToString();
            d.prm_yka065 = dt.Rows[i]["AccountPaySumamt"].ToString();
            d.prm_yka248 = dt.Rows[i]["FundPaySumamt"].ToString();

            string insutype = dt.Rows[i]["InsuranceType"].ToString();
            string clrType = dt.Rows[i]["ClearingType"].ToString();
            string clrStdType = dt.Rows[i]["ClearingType"].ToString();

            // The standard clearing type is the row's ClearingType, except that 9902 is remapped
            // by insurance type: InsuranceType "1" sends "YD03", "3" sends "YD04", and any other
            // type sends "9902" unchanged.
            if (insutype == "1" && clrType == "9902") clrStdType = "YD03";

            else if (insutype == "3" && clrType == "9902") clrStdType = "YD04";

            d.prm_yka316 = clrStdType;
            d.prm_ykb037 = dt.Rows[i]["ClearingOrgan"].ToString();
            d.prm_ykb065 = dt.Rows[i]["InsuranceType"].ToString();
            d.prm_ykc179 = Global.user.ID;
            d.prm_yke150 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // ClearingType "03" always gives "GS01"; otherwise the clearing organ is used, or
            // "9900" when it is empty.
            if (dt.Rows[i]["ClearingType"].ToString() == "03")
                Global.pat.patExtend.prm_yabtch = "GS01";
            else
            {
                if (string.IsNullOrEmpty(dt.Rows[i]["ClearingOrgan"].ToString()))
                    Global.pat.patExtend.prm_yabtch = "9900";
                else
                    Global.pat.patExtend.prm_yabtch = dt.Rows[i]["ClearingOrgan"].ToString();
            }

            if (dt.Rows[i]["ClearingType"].ToString() == "03")
                Global.pat.patExtend.prm_yabtch = "GS01";

            d.prm_yabtch = Global.pat.patExtend.prm_yabtch;

            // On success, the out string of invokeYHCom holds the interface response rather than
            // an error message.
            if (invoker.invokeYHCom("71", d, out error) != 0) return -1;

            // The response text is converted by xmler.ToJSON and parsed so that output fields can
            // be read by path.
            JObject inobj = JObject.Parse(xmler.ToJSON(error));

            //插入清算记录表
            JObject data = new JObject();
            data.Add("HospitalDr", Global.inf.hospitalDr);
            data.Add("InterfaceDr", Global.inf.interfaceDr);

            // The application ID returned by transaction 71 links the stored record to the
            // interface's clearing.
            data.Add("ApplyID", JsonHelper.getDestValue(inobj, "output.prm_ykb053"));
            data.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Fields with no column in the summary table are stored as empty strings.
            data.Add("ClrWay", "");
            data.Add("ClrType", dt.Rows[i]["ClearingType"].ToString());
            data.Add("ClearYearMonth", dpST_2.Value.ToString("yyyyMM"));
            data.Add("PersonTime", "");
            data.Add("Sumamt", dt.Rows[i]["Sumamt"].ToString());
            data.Add("MedAcceptSumamt", "");
            data.Add("FundPay", dt.Rows[i]["FundPaySumamt"].ToString());
            data.Add("CashPay", "");
            data.Add("AccountPay", dt.Rows[i]["AccountPaySumamt"].ToString());
            data.Add("CivilservicePay", dt.Rows[i]["CivilserviceAllowancePay"].ToString());
            // EnterpriseSupplementPay is stored under LargeExpensesPay.
            data.Add("LargeExpensesPay", dt.Rows[i]["EnterpriseSupplementPay"].ToString());
            data.Add("InsuranceType", dt.Rows[i]["InsuranceType"].ToString());
            data.Add("ClearingOrgan", dt.Rows[i]["ClearingOrgan"].ToString());
            // The two date pickers bound the period to whole days, from midnight on the start day
            // to 23:59:59 on the end day.
            data.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
            data.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
            data.Add("OthPlcFlag", 0);
            data.Add("ValidFlag", 1);
            data.Add("Operator", "0");

            // The service expects records as an array under "params", so the single record is
            // wrapped in a one-element array.
            JArray list_Data = new JArray();
            list_Data.Add(data);

            JObject jObj = new JObject();
            jObj.Add("params", list_Data);
            jObj.Add("updateUserID", "0");
            jObj.Add("HospitalDr", Global.inf.hospitalDr);
            jObj.Add("InterfaceDr", Global.inf.interfaceDr);
            jObj.Add("code", "09010067");

            // The invoker field is replaced with a new instance before the service call, so later
            // uses in this form get this instance.
            invoker = new InvokeHelper();

            JObject obj = invoker.invokeInsuService(jObj.ToString(), "插入清算记录");

            // If saving fails, -1 is returned even though transaction 71 has already been accepted
            // by the interface.
            if (JsonHelper.parseIrisRtnValue(obj, out error) != 0) return -1;

            return 0;
        }
    }
}
