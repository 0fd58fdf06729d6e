/*
 * Handles reconciliation of other-place settlements (ClearingType 9902) on the Clearing form. A
 * query button builds SQL from the date pickers and validity filter, sends it through
 * mIS.DynamicQuerySettlInfo and BatchHisRecord, and binds the result to dgvOthCheck. The batch
 * check makes each grid row current in turn so that OthPlcCheck_Single handles it, logs failures
 * to rtbOthCheckResultRecord and then marks every person tag in red bold. Downloading unchecked
 * data runs QueryOthplcUnCheckData through DataLoader; that method calls GetUnCheckData once per
 * day and merges the daily tables.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Sunny.UI;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using System.Data;
using DordaVik.Common;
using Newtonsoft.Json;
using System.Collections;
using DordaVik.Variables;
using DordaVik.Business;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private void btnReduceMonth_Click(object sender, EventArgs e)
        {
            // Both pickers move together: if the start is on the 15th at 10:00, it becomes the
            // 15th of the previous month at 10:00.
            dpST_2.Value = dpST_2.Value.AddMonths(-1);
            // The end is set to one minute before the same clock time on the first day of the
            // month after the start, for example 09:59 on the 1st, so the time of day is kept
            // rather than reset to midnight.
            dpED_2.Value = dpST_2.Value.AddDays(1 - dpST_2.Value.Day).AddMonths(1).AddMinutes(-1.0);
        }

        private void uiButton3_Click(object sender, EventArgs e)
        {
            // FundPaySumamt is the sum of the fund parts multiplied by BillType, so its sign
            // follows BillType.
            string SQLStr = "SELECT Convert(decimal(18,2),(BillType*(HealthInsurancePay + EnterpriseSupplementPay +CivilserviceAllowancePay +OtherPay +MedicalAssistPay+AccountPaySumamt))) AS FundPaySumamt, ";
            SQLStr += "Convert(decimal(18,2),Sumamt) as Sumamt ";
            SQLStr += ",Adm_Dr,PatientName,Convert(VARCHAR(12),RecordID) as RecordID,MdtrtID,SettlementID,PersonnelNO,SettlementDateTime as SettlementTime,ValidFlag,BillType";
            SQLStr += ",InsuranceAreaCode,MedicalType,msgid,ClearingOrgan,MainSettlementIDOfMutualAid";
            SQLStr += " FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            // Both date bounds are strict and take the pickers' display text, so records exactly
            // at the start or end time are left out.
            SQLStr += " and SettlementDateTime>'" + dpST_O.Text + "'";
            SQLStr += " and SettlementDateTime<'" + dpED_O.Text + "'";
            SQLStr += " and interface_dr =" + Global.inf.interfaceDr.ToString();
            SQLStr += " and ClearingType ='9902'";
            // BillType 9 is excluded. AdmType 3 or 4 rows need ConfirmFlag = 1, while AdmType 1 or
            // 2 rows pass whether or not they are confirmed.
            SQLStr += " and BillType<>9 and((ConfirmFlag = 1 and AdmType IN('3', '4')) OR(AdmType IN('1', '2')))";

            // Index 0 adds no validity filter, index 1 keeps ValidFlag 1, and any other index
            // keeps ValidFlag -1.
            if (cbxValid_O.SelectedIndex != 0)
            {
                if (cbxValid_O.SelectedIndex == 1)
                {
                    SQLStr += " and ValidFlag =1";
                }
                else
                    SQLStr += " and ValidFlag =-1";
            }
            JObject jo = new JObject();
            jo.Add("sqlStr", SQLStr);

            JObject settlInfoResult = mIS.DynamicQuerySettlInfo(jo);
            JObject destSettlInfoResult = BatchHisRecord(settlInfoResult);

            string errorInfo;
            // A nonzero code from parseIrisRtnValue means the query failed; its detail is appended
            // to the message and the grid is left as it was.
            if (JsonHelper.parseIrisRtnValue(destSettlInfoResult, out errorInfo) != 0)
            {
                errorInfo = "查询HIS结算记录出错，请联系管理员！" + errorInfo;
                MessageBox.Show(errorInfo);
                return;
            }

            // The "result" value is deserialized into a DataTable, and the first tab is selected
            // to show it.
            DataTable dtOutPut = (DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(JsonHelper.getDestValue(destSettlInfoResult, "result"), typeof(DataTable));
            dgvOthCheck.DataSource = dtOutPut;
            tcOtherPlaceCheck.SelectedIndex = 0;
        }

        private void tsmOthPlcCheck_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            // OthPlcCheck_Single takes no row argument, which is why batchOtherPlcCheck sets
            // CurrentCell before each call.
            if (OthPlcCheck_Single(out errMsg) != 0)
            {
                MessageBox.Show("对账失败：" + errMsg);
                return;
            }
            MessageBox.Show("对账成功");
        }

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            // Both ends of the range move forward one day, so the width of the range stays the
            // same.
            dpST_O.Value = dpST_O.Value.AddDays(1);
            dpED_O.Value = dpED_O.Value.AddDays(1);
        }

        //获取子串在字符串中的所有位置
        private ArrayList getIndexArray(string inputStr, string findStr)
        {
            // Returns the start of each non-overlapping match: "aXaXa" with "a" gives 0, 2 and 4,
            // while "aaa" with "aa" gives only 0.
            ArrayList arr = new ArrayList();
            int index = 0;

            while (index < inputStr.Length)
            {
                int i = inputStr.IndexOf(findStr, index);
                if (i >= 0)
                {
                    arr.Add(i);
                    index = i + findStr.Length;
                }
                else
                {
                    break;
                }
            }

            return arr;
        }

        private void batchOtherPlcCheck()
        {
            DataTable dtData = (DataTable)dgvOthCheck.DataSource;
            string errMsg = "";
            int i = 0;
            for (int rowIndex = 0; rowIndex < dtData.Rows.Count; rowIndex++)
            {
                // Making this row current is what points OthPlcCheck_Single at it.
                dgvOthCheck.CurrentCell = dgvOthCheck.Rows[rowIndex].Cells[0];

                if (OthPlcCheck_Single(out errMsg) != 0)
                {
                    string perName = "【当前人员】：";
                    // The row is read from the grid's bound item, so the name and settlement ID
                    // come from the DataTable behind the grid.
                    DataRowView row = (DataRowView)dgvOthCheck.Rows[rowIndex].DataBoundItem;
                    string text = perName + row["PatientName"].ToString() + "，结算编号：" + row["SettlementID"].ToString();
                    rtbOthCheckResultRecord.AppendText(text + ";对账失败：" + errMsg + "\r\n");
                    // Counts failures; a count of zero produces the single success line instead of
                    // highlighting.
                    i++;
                }
                else
                {

                }
            }
            if (i == 0)
            {
                rtbOthCheckResultRecord.AppendText("当前所有人员对账成功！" + "\r\n");
            }
            else
            {
                //处理文本中的字符
                string strFind1 = "【当前人员】";
                // The search covers the whole text box, including text left from earlier runs, so
                // older markers are coloured again.
                ArrayList arrIndex1 = getIndexArray(rtbOthCheckResultRecord.Text,strFind1);

                for (int ii = 0; ii < arrIndex1.Count; ii++)
                {
                    int index1 = (int)arrIndex1[ii];
                    this.rtbOthCheckResultRecord.Select(index1, strFind1.Length);
                    this.rtbOthCheckResultRecord.SelectionColor = Color.Red;
                    Font oldFont = this.rtbOthCheckResultRecord.SelectionFont;
                    // The bold flag is added to the existing style, so other style flags on the
                    // selection are kept.
                    Font newFont = new Font(oldFont, oldFont.Style | FontStyle.Bold);
                    this.rtbOthCheckResultRecord.SelectionFont = newFont;
                }
            }
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            Action act = () => { batchOtherPlcCheck(); };
            // The batch is queued to run on the form's UI thread, because it moves the grid's
            // current cell and writes to the text box.
            this.BeginInvoke(act);
        }

        private void btDownloadUnCheckData_Click(object sender, EventArgs e)
        {
            DataLoader dataLoader = new DataLoader(new DataLoader.MyFunc<string>(QueryOthplcUnCheckData), this);
            // Both branches of the callback show errMsg, which carries either "查询完成" or the
            // failure reason.
            dataLoader.StartQueryExportData((result, errMsg) =>
            {
                if (result == 0)
                {
                    MessageBox.Show(errMsg);
                }
                else
                {
                    MessageBox.Show(errMsg);
                }
            });
        }

        //查询异地重症未对账数据
        private int QueryOthplcUnCheckData(out string errMsg)
        {
            try
            {
                errMsg = "";

                DataTable mergedDataTable = new DataTable();
                DateTime startDate = dpST_O.Value;
                DateTime endDate = dpED_O.Value;

                // Both end days are included, and each date keeps the time of day from the start
                // picker.
                for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
                {
                    if (GetUnCheckData(date, out DataTable dtData, out string errMsg2) != 0)
                    {
                        // A day that fails is logged and skipped, and the remaining days are still
                        // queried.
                        Global.writeLog(errMsg2);
                        continue;
                    }

                    DataTable tempDataTable = dtData;

                    if (date == startDate)
                    {
                        // The schema is cloned only on the start day. If that day fails, Merge
                        // adds columns from the first later table, because its default
                        // MissingSchemaAction is Add.
                        mergedDataTable = tempDataTable.Clone();
                    }

                    mergedDataTable.Merge(tempDataTable);
                }

                // The grid is bound on the form's thread through Invoke, even when the result is
                // empty, before the row count is checked.
                Invoke(new MethodInvoker(() =>
                {
                    dgvUnCheckData_O.DataSource = mergedDataTable;
                    tcOtherPlaceCheck.SelectedIndex = 1;
                }));

                // An empty merge is reported as -1, so the loader shows "未查询到数据！".
                if (mergedDataTable == null || mergedDataTable.Rows.Count == 0)
                {
                    errMsg = "未查询到数据！";
                    return -1;
                }
                errMsg = "查询完成";
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "异常：" + ex.Message;
                return -1;
            }
        }

        //本地查询异地重症未对账明细
        private int GetUnCheckData(DateTime date, out DataTable dt, out string errMsg)
        {
            errMsg = "";
            dt = null;

            dynamic param = new Newtonsoft.Json.Linq.JObject();
            // The date is sent as yyyy-MM-dd together with prm_yabtch taken from
            // Global.pat.patExtend.
            param.prm_date = date.ToString("yyyy-MM-dd");
            param.prm_yabtch = Global.pat.patExtend.prm_yabtch;

            if (invoker.invokeYHCom("H7105", param, out errMsg) != 0)
            {
                return -1;
            }
            else
            {
                // On success, errMsg carries the response text. xmler.ToJSON converts it, and the
                // rows are read from output.sqldata.row.
                JObject joResult2 = JObject.Parse(xmler.ToJSON(errMsg));
                dt = (DataTable)JsonConvert.DeserializeObject(JsonHelper.getDestValue(joResult2, "output.sqldata.row"), typeof(DataTable));
                // A missing row set is treated as a failure, so the caller skips that day.
                if (dt == null)
                {
                    errMsg = "返回数据集为空";
                    return -1;
                }
                else
                    return 0;
            }
        }

    }
}
