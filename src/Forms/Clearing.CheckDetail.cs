/*
 * Part of the Clearing form that covers detail reconciliation, clearing-summary and
 * clearing-record queries, and date stepping. CheckDetail_Single queries the local totals, exports
 * the local detail to a text file, sends the totals and the file location through invoker H7102,
 * and loads the returned output file into the centre grid; tsmAICheck then compares settlement IDs
 * between the two grids in both directions. The query handlers build SQL text from the filter
 * controls, wrap it as params[0].sqlStr with a service code, send it through InvokeHelper, and
 * bind result.data as a DataTable. Helpers return 0 on success, or -1 with a message in outParam.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PTControl;
using DordaVik.Helper;
using DordaVik.Variables;
using FastReport;
using Sunny.UI;


namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {   /// <summary>
        /// 结算明细核对
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int CheckDetail_Single(out string outParam)
        {
            outParam = "";
            // Local records must already be loaded, because tsmAICheck matches the centre rows
            // against this grid.
            if (dgvHisSettlRec.Rows.Count == 0)
            {
                outParam = "下载中心数据需要先查询本地数据!";

                return -1;
            }
            // Earlier centre rows are cleared before the download, so a run that fails leaves no
            // old rows behind for the ID comparison.
            var dt = (DataTable)dgvCenterSettlRec.DataSource;
            if (dt != null)
            {
                dt.Clear();
            }
            // Only the date parts are compared: two times on the same day pass, while any two
            // different calendar days fail.
            if (dpST_L.Value.Date != dpED_L.Value.Date)
            {
                outParam = "中心规定对明细账的起止时间不能超过一天！";
                return -1;
            }
            try
            {
                string logContent = "";
                // On success logContent holds JSON text that is parsed further down; on failure it
                // holds the message.
                if (queryDetailSumInfo(out logContent) != 0)
                {
                    outParam = logContent;
                    return -1;
                }
                // txtName and txtPath are form fields. The file name uses today's date, not the
                // reconciled day. The export has to run before the call, because the same path and
                // name are sent as prm_filepath and prm_inputfile.
                txtName = "IN" + DateTime.Now.ToString("yyyyMMdd");
                txtPath = DordaVik.Variables.Global.curEvt.path + @"\DownLoad";
                if (HISDetailDataExport(txtPath, txtName) != 0)
                {
                    outParam = "HISDetailDataExport数据导出异常！";
                    return -1;
                }


                JObject resultJObj = JObject.Parse(logContent);

                // Only row 0 of result.data is used; an empty table throws, and the catch below
                // turns that into -1.
                var result = (DataTable)resultJObj["result"]["data"].ToObject(typeof(DataTable));
                int rowIndex = 0;
                dynamic data = new JObject();
                data.medfee_sumamt = result.Rows[rowIndex]["medfee_sumamt"].ToString();
                data.fund_pay_sumamt = result.Rows[rowIndex]["fund_pay_sumamt"].ToString();
                data.acct_pay = result.Rows[rowIndex]["acct_pay"].ToString();
                data.fixmedins_setl_cnt = result.Rows[rowIndex]["fixmedins_setl_cnt"].ToString();
                data.stmt_begndate = dpST_L.Value.ToString("yyyy-MM-dd");
                data.stmt_enddate = dpED_L.Value.ToString("yyyy-MM-dd");
                // cbxValid index 0 is its "全部" item and sends is_cont_refd_rcd 1; every other
                // index sends 0.
                if (cbxValid.SelectedIndex == 0)
                {
                    data.is_cont_refd_rcd = 1;
                }
                else
                {
                    data.is_cont_refd_rcd = 0;
                }
                data.prm_filepath = txtPath;
                data.prm_inputfile = txtName + ".txt";
                // Index 0 is the rbgSettlOrgan option labelled 9900; any other index, including -1
                // when nothing is selected, sends 0100.
                if (rbgSettlOrgan.SelectedIndex == 0)
                {
                    data.prm_yabtch = "9900";
                }
                else
                {
                    data.prm_yabtch = "0100";

                }
                resultJObj = new JObject();
                // A non-zero return leaves the message in logContent; on success logContent is
                // XML, which xmler.ToJSON converts so the result-file path can be read from
                // output.prm_outputfile.
                if (invoker.invokeYHCom("H7102", data, out logContent) != 0)
                {
                    outParam = logContent;
                    return -1;
                }
                string path1;
                path1 = JsonHelper.getDestValue(JObject.Parse(xmler.ToJSON(logContent)), "output.prm_outputfile");
                // The import fills dgvCenterSettlRec from that file and writes any error straight
                // into outParam.
                if (importToDgvCenterSetlRec(path1, out outParam) != 0)
                {
                    return -1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, parse errors included, becomes -1 with the method name as a
                // prefix.
                outParam = "CheckDetail_Single:" + ex.Message;
                return -1;
            }

        }

        /// <summary>
        /// Sets the header width to 60 and shows a 1-based row number, so index 4 shows "5". The
        /// number is written only while the grid has more than one row, so a single row keeps a
        /// blank header.
        /// </summary>
        private void dgvRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            dgv.RowHeadersWidth = 60; ;


            if (dgv.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// Same numbering rule for the summary grid.
        /// </summary>
        private void dgvSettlSummary_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {

            if (dgvSettlSummary.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// Same numbering rule for the local settlement grid.
        /// </summary>
        private void dgvHisSettlRec_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {

            if (dgvHisSettlRec.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// 在表格指定列中查找值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="colName"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private int compareDataGridView(string value, string colName, UIDataGridView dgv)
        {
            try
            {
                // Linear scan comparing the cell's string form. It returns 0 at the first match
                // and -1 when there is no match or the grid is empty. A null cell throws on
                // ToString; the catch shows a box and returns -1, which callers read as "not
                // found".
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (dgv.Rows[i].Cells[colName].Value.ToString() == value)
                    {
                        return 0;
                    }
                }
                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("compareDataGridView" + ex.Message);
                return -1;
            }
        }

        private void tsmAICheck_Click(object sender, EventArgs e)
        {
            // First pass: every local SettlementID is looked up in the centre setl_id column, and
            // unmatched local rows are painted red and logged. The cost is local rows times centre
            // rows comparisons, and red rows from an earlier run are not reset here.
            for (int i = 0; i < dgvHisSettlRec.RowCount; i++)
            {
                string value = dgvHisSettlRec.Rows[i].Cells["SettlementID"].Value.ToString();
                string colName = "setl_id";
                if (compareDataGridView(value, colName, dgvCenterSettlRec) != 0)
                {
                    dgvHisSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    rtbCheckDetailLog.AppendText("HIS结算ID:" + value + "在中心明细中未找到数据！\r\n");
                }
            }

            // Reverse pass finds the centre-only settlements.
            for (int i = 0; i < dgvCenterSettlRec.RowCount; i++)
            {
                string value = dgvCenterSettlRec.Rows[i].Cells["setl_id"].Value.ToString();
                string colName = "SettlementID";
                if (compareDataGridView(value, colName, dgvHisSettlRec) != 0)
                {
                    dgvCenterSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    rtbCheckDetailLog.AppendText("中心结算ID:" + value + "在HIS明细中未找到数据！\r\n");
                }
            }

        }






        /// <summary>
        /// 时间增一天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOneDay_Click(object sender, EventArgs e)
        {
            // Both pickers move together, so the length of the range is kept.
            dpST.Value = dpST.Value.AddDays(1);
            dpED.Value = dpED.Value.AddDays(1);
        }

        /// <summary>
        /// 时间减一天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReduceOndDay_Click(object sender, EventArgs e)
        {
            dpST.Value = dpST.Value.AddDays(-1);
            dpED.Value = dpED.Value.AddDays(-1);
        }

        /// <summary>
        /// 查询清算汇总信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryClrSum_Click(object sender, EventArgs e)
        {
            // Interface rows are bound to cbInterface_2; the row is picked by SelectedIndex.
            DataTable dt = (DataTable)cbInterface_2.DataSource;

            int selectedIndex = cbInterface_2.SelectedIndex;
            // Each amount is multiplied by billtype before SUM; if billtype is 1 or -1, a
            // settlement of 100 and a refund of 30 net to 70.
            string sqlStr = "SELECT SUM(billtype*Sumamt) AS Sumamt,  SUM(billtype*AccountPaySumamt) AS AccountPaySumamt, ";
            sqlStr += " SUM(billtype*FundPaySumamt) AS FundPaySumamt, ";
            sqlStr += " SUM(billtype*EnterpriseSupplementPay) AS EnterpriseSupplementPay, ";
            sqlStr += " SUM(billtype*CivilserviceAllowancePay) AS CivilserviceAllowancePay, ";
            sqlStr += " ClearingType ,Interface_Dr,ClearingOrgan,InsuranceType ";
            sqlStr += " FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr;
            // Compared against the picker text with strict bounds; single quotes are doubled.
            sqlStr += " and SettlementDateTime>'" + dpST_2.Text.Replace("'", "''") + "'";
            sqlStr += " and SettlementDateTime<'" + dpED_2.Text.Replace("'", "''") + "'";
            // BillType 9 is excluded. AdmType 3 and 4 rows count only when ConfirmFlag is 1, while
            // 1 and 2 always count.
            sqlStr += " and BillType<>9 and((ConfirmFlag = 1 and AdmType IN('3', '4')) OR(AdmType IN('1', '2')))";

            // Each filter is added only when its control has text; the interface filter uses the
            // ID column of the selected row.
            if (cbInterface_2.Text != "")
            {
                sqlStr += " and interface_dr =" + dt.Rows[selectedIndex]["ID"];
            }
            if (cbInsutype_2.Text != "")
            {
                sqlStr += " and InsuranceType ='" + Convert.ToString(cbInsutype_2.SelectedValue).Replace("'", "''") + "'";
            }
            if (cbClrType_2.Text != "")
            {
                sqlStr += " and clr_type ='" + Convert.ToString(cbClrType_2.SelectedValue).Replace("'", "''") + "'";
            }
            if (tbSettlOption_2.Text != "")
            {
                sqlStr += " and ClearingOrgan ='" + tbSettlOption_2.Text.Replace("'", "''") + "'";
            }
            if (cbClrWay_2.Text != "")
            {
                sqlStr += " and ClearingWay ='" + Convert.ToString(cbClrWay_2.SelectedValue).Replace("'", "''") + "'";
            }
            // Index 0 ("全部") adds no filter, 1 adds ValidFlag 1, and any other index adds -1.
            if (cbValid_2.SelectedIndex != 0)
            {
                if (cbValid_2.SelectedIndex == 1)
                {
                    sqlStr += " and ValidFlag =1";
                }
                else
                    sqlStr += " and ValidFlag =-1";
            }
            // Gives one row per interface, clearing type, organ and insurance type, matching the
            // non-aggregated columns in the SELECT.
            sqlStr += " Group By Interface_Dr,ClearingType,ClearingOrgan,InsuranceType ";



            // Request shape: {"params":[{"sqlStr":...}],"code":...}.
            JObject prmJObj = new JObject();
            prmJObj.Add("sqlStr", sqlStr);
            JArray sqlParams = new JArray();
            sqlParams.Add(prmJObj);
            JObject inJObj = new JObject();
            inJObj.Add("params", sqlParams);


            inJObj.Add("code", "09010081");
            InvokeHelper hip = new InvokeHelper();
            JObject mJobj = hip.invokeInsuService(inJObj.ToString(), "查询汇总结算信息(清算)");
            // No errorCode check happens here; a missing result.data throws out of the handler.
            var result = (DataTable)mJobj["result"]["data"].ToObject(typeof(DataTable));
            dgvClearingSum.DataSource = result;

        }




        /// <summary>
        /// 对账并清算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmsClearing_2_Click(object sender, EventArgs e)
        {
            string outParam = "";

            // Success or failure comes only from the return value; outParam supplies the failure
            // text.
            if (Clearing_Single(out outParam) != 0)
            {
                MessageBox.Show("清算失败：" + outParam);
            }
            else
            {

                MessageBox.Show("清算成功");
            }


        }




        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_3_Click(object sender, EventArgs e)
        {
            Close();
        }





        /// <summary>
        /// 查询清算信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryClearing_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)cbInterface_3.DataSource;

            int selectedIndex = cbInterface_3.SelectedIndex;
            // The hospital and interface IDs both come from the selected row of cbInterface_3's
            // data source.
            string sqlStr = "SELECT * from  BS_MedInsuClearingRecord where Hosp_Dr=" + dt.Rows[selectedIndex]["HospitalDr"];
            sqlStr = sqlStr + " and interface_dr =" + dt.Rows[selectedIndex]["ID"];
            // Index 0 filters settlement time across whole days with strict bounds. The other
            // index keeps records whose Begndate and Enddate lie inside the range, with inclusive
            // bounds.
            if (rbgTimeWay.SelectedIndex == 0)
            {
                sqlStr = sqlStr + " and SettlementDateTime>'" + dpST_3.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                sqlStr = sqlStr + " and SettlementDateTime<'" + dpED_3.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
            }
            else
            {
                sqlStr = sqlStr + " and Begndate>='" + dpST_3.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                sqlStr = sqlStr + " and Enddate<='" + dpED_3.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
            }
            if (cbValid_3.SelectedIndex != 0)
            {
                if (cbValid_3.SelectedIndex == 1)
                {
                    sqlStr += " and ValidFlag =1";
                }
                else
                    sqlStr += " and ValidFlag =-1";
            }

            JObject prmJObj = new JObject();
            prmJObj.Add("sqlStr", sqlStr);
            JArray sqlParams = new JArray();
            sqlParams.Add(prmJObj);
            JObject inJObj = new JObject();
            inJObj.Add("params", sqlParams);


            inJObj.Add("code", "09010069");
            InvokeHelper hip = new InvokeHelper();
            JObject mJobj = hip.invokeInsuService(inJObj.ToString(), "查询清算信息");
            var result = (DataTable)mJobj["result"]["data"].ToObject(typeof(DataTable));
            dgvClearingData.DataSource = result;

        }

        /// <summary>
        /// 取消清算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancleClearing_Click(object sender, EventArgs e)
        {
            string outParam = "";

            // Same return-code pattern as the clearing menu item.
            if (CancleClearing_Single(out outParam) != 0)
            {
                MessageBox.Show("撤销清算失败：" + outParam);
            }
            else
            {

                MessageBox.Show("撤销清算成功");
            }

        }
        /// <summary>
        /// Start moves one month (AddMonths clamps the day, so day 31 can become 30). End is
        /// recomputed from the new start: AddDays(1-Day) gives day 1, AddMonths(1) the first of the
        /// next month, and AddMinutes(-1) one minute earlier. A start at 00:00 therefore ends at
        /// 23:59 on the month's last day; any other start time carries through into the end.
        /// </summary>
        private void btnAddMonth_Click(object sender, EventArgs e)
        {
            dpST_2.Value = dpST_2.Value.AddMonths(1);
            dpED_2.Value = dpST_2.Value.AddDays(1 - dpST_2.Value.Day).AddMonths(1).AddMinutes(-1);
        }
    }
}
