/*
 * Event handlers of the Clearing form that fetch, compare and drill into settlement data. The
 * centre query sends the date range and batch choice through invoker.invokeYHCom as transaction
 * "46", which writes a timestamped file under Download that importToDgvCenterSettlData then loads.
 * The local comparison builds a SQL aggregate over BS_MedInsuSettlement from the filter controls,
 * runs it through mIS.DynamicQuerySettlInfo, and sends the rows plus a condition object to
 * invokeHISService, binding the reply to dgvHisAndInsuCheck. The drill-down handler rebuilds the
 * same filters for the selected result row, so it relies on the filters and grouping boxes being
 * unchanged since that query. Other handlers cross-check the two detail grids by settlement ID,
 * locate a row by ID, run Check_Single per summary row and shift date pickers by a day.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private void btQueryCenterSettlData_Click(object sender, EventArgs e)
        {
            dynamic inPar = new JObject();
            inPar.prm_akb020 = Variables.Global.inf.hospitalNO;
            // Both bounds are formatted as yyyy-MM-dd, so any time part of the pickers is dropped.
            inPar.prm_begindate = dpST_5.Value.ToString("yyyy-MM-dd");
            inPar.prm_enddate = dpET_5.Value.ToString("yyyy-MM-dd"); ;
            // The timestamp runs to ten-thousandths of a second, giving each request its own
            // output file name; the same path is then passed to the import step.
            string outDownLoadPath = Variables.Global.curEvt.path + "\\Download\\" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + "_46.txt";
            inPar.prm_outputfile = outDownLoadPath;
            // Index 0 sends batch "9900"; every other index sends "0100".
            if (rbgPrmBatch.SelectedIndex == 0)
            {
                inPar.prm_yabtch = "9900";
            }
            else
            {
                inPar.prm_yabtch = "0100";
            }
            string errMsg;
            // The file is read only when the call returns 0; otherwise errMsg is shown and the
            // handler stops before the import.
            if (invoker.invokeYHCom("46", inPar, out errMsg) != 0) { MessageBox.Show(errMsg); return; }
            if (importToDgvCenterSettlData(outDownLoadPath, out errMsg) != 0) { MessageBox.Show(errMsg); return; }
        }

        private void uiGroupBox3_Click(object sender, EventArgs e)
        {

        }

        private void btQueryCenterClearingData_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves both dpST_L and dpED_L forward one day, keeping the width of the range unchanged.
        /// </summary>
        private void uiSymbolButton4_Click(object sender, EventArgs e)
        {
            dpST_L.Value = dpST_L.Value.AddDays(1);
            dpED_L.Value = dpED_L.Value.AddDays(1);
        }

        private void btExit_L_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Moves both dpST_L and dpED_L back one day, keeping the width of the range unchanged.
        /// </summary>
        private void uiSymbolButton3_Click(object sender, EventArgs e)
        {
            dpST_L.Value = dpST_L.Value.AddDays(-1);
            dpED_L.Value = dpED_L.Value.AddDays(-1);
        }

        /// <summary>
        /// Runs Check_Single once per summary row and gathers failures into a single message. For
        /// example, with three rows where only the second fails, nNoSucc ends at 1 and one line
        /// naming that row's setl_optins and clr_type is shown.
        /// </summary>
        private void btnBatchCheck_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvSettlSummary.DataSource;
            string rtnRst = "";
            int nNoSucc = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Check_Single takes no row argument, so the current cell is moved to row i first;
                // this relies on grid row i matching table row i, so sorting or filtering the grid
                // would misalign them.
                dgvSettlSummary.CurrentCell = dgvSettlSummary.Rows[i].Cells[0];
                string errMsg = "";
                if (Check_Single(out errMsg) != 0)
                {
                    string line = "【清算机构：" + dt.Rows[i]["setl_optins"].ToString()+ "，清算类别：" + dt.Rows[i]["clr_type"].ToString() + "】";
                    rtnRst += line+"对账失败："+ errMsg + "\r\n";
                    nNoSucc++;
                }
            }
            if (nNoSucc == 0)
            { MessageBox.Show("当前所有数据均对账成功！\r\n"); return; }
            else
            {
                MessageBox.Show(rtnRst);
                return;
            }
        }


        /// <summary>
        /// Cross-checks settlement IDs in both directions: each HIS row is looked up in the centre
        /// grid, then each centre row in the HIS grid. With HIS IDs {A,B} and centre IDs {B,C}, A
        /// is marked red in the HIS grid, C is marked red in the centre grid, and B is left
        /// unmarked.
        /// </summary>
        private void tsmAICompare_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvHisSettlRec.RowCount; i++)
            {
                // Every row must hold a SettlementID value, since ToString is called on the cell
                // value directly.
                string cVal = dgvHisSettlRec.Rows[i].Cells["SettlementID"].Value.ToString();
                string cField = "setl_id";
                if (compareDataGridView(cVal, cField, dgvCenterSettlRec) != 0)
                {
                    dgvHisSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    rtbCheckDetailLog.AppendText("HIS结算ID:" + cVal+"在中心明细中未找到数据！\r\n");
                }
            }
            for (int i = 0; i <  dgvCenterSettlRec.RowCount; i++)
            {
                string cVal = dgvCenterSettlRec.Rows[i].Cells["setl_id"].Value.ToString();
                string cField = "SettlementID";
                if (compareDataGridView(cVal, cField, dgvHisSettlRec) != 0)
                {
                    dgvCenterSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    rtbCheckDetailLog.AppendText("中心结算ID:" + cVal + "在HIS明细中未找到数据！\r\n");
                }
            }
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            dpST_O.Value = dpST_O.Value.AddDays(-1);
            dpED_O.Value = dpED_O.Value.AddDays(-1);
        }

        /// <summary>
        /// Searches only the grid on the active tab (index 0 for HIS, 1 for centre) for an exact
        /// string match of the entered ID.
        /// </summary>
        private void tsmLocateBySetlID_Click(object sender, EventArgs e)
        {
            if (tbSettlmentID.Text == "") { MessageBox.Show("请在左侧输入框输入结算ID!"); return; }
            bool bMark = false;
            if (dgvHisSettlRec.RowCount > 0 && tcLocalCheckDetail.SelectedIndex == 0)
            {
                for (int i = 0; i < dgvHisSettlRec.RowCount; i++)
                {
                    string cVal = tbSettlmentID.Text;
                    string cVal1=dgvHisSettlRec.Rows[i].Cells["SettlementID"].Value.ToString();
                    if (cVal == cVal1)
                    {
                        // Selection is cleared on each match while the loop keeps going, so with
                        // duplicate IDs only the last match stays selected and current.
                        dgvHisSettlRec.ClearSelection();
                        dgvHisSettlRec.Rows[i].Selected = true;
                        this.dgvHisSettlRec.CurrentCell = dgvHisSettlRec.Rows[i].Cells[1];
                        dgvHisSettlRec.CurrentRow.Selected = true;
                        bMark = true;
                    }
                }
                if (!bMark) { MessageBox.Show("在His数据集中未定位到相关数据，请扩大查询范围或更改结算ID"); }
            }

            // Reset so the centre search reports its own miss; at most one of the two blocks runs,
            // because the tab index cannot be both 0 and 1.
            bMark = false;
            if (dgvCenterSettlRec.RowCount > 0 && tcLocalCheckDetail.SelectedIndex == 1)
            {
                for (int i = 0; i < dgvCenterSettlRec.RowCount; i++)
                {
                    string cVal = tbSettlmentID.Text;
                    string cVal1 = dgvCenterSettlRec.Rows[i].Cells["setl_id"].Value.ToString();
                    if (cVal == cVal1)
                    {
                        dgvCenterSettlRec.ClearSelection();
                        dgvCenterSettlRec.Rows[i].Selected = true;
                        this.dgvCenterSettlRec.CurrentCell = dgvCenterSettlRec.Rows[i].Cells[1];
                        dgvCenterSettlRec.CurrentRow.Selected = true;
                        bMark = true;
                    }
                }
                if (!bMark) { MessageBox.Show("在中心下载的数据集中未定位到相关数据，请扩大查询范围或更改结算ID"); }
            }
        }

        private void cmsCheck_Opening(object sender, CancelEventArgs e)
        {

        }

        private void btnPatchClr_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a grouped sum query; the same filters are also copied into condition so the HIS
        /// service receives them together with the data.
        /// </summary>
        private void btQueryHisAndInsuCheckData_Click(object sender, EventArgs e)
        {
            string rtnRst = "";
            DataTable dt = (DataTable)cbInterface_Local.DataSource;
            int iSelIndex = cbInterface_Local.SelectedIndex;
            JObject condition = new JObject();

            condition.Add("beginDate", dpST_Local.Text);
            condition.Add("endDate", dpED_Local.Text);

            condition.Add("areaCode", "520100");
            string sql = "select sum(sumamt) MISumamt, sum(FundPaySumamt) MIFundPay, sum(AccountPaySumamt) ";
            sql += "MIAccountPay, sum(PersonCashPay) MICashPay, sum(HospitalPartAmount)  ";
            sql += "MIHospitalPartAmount ";
            // Each checked grouping box appends "column," here and the matching column to the
            // select list. With boxes 0 and 2 checked, this becomes " Group By A.Interface_Dr,
            // A.divCode," and the trailing comma is removed at the end.
            string groupByClause = " Group By";
            if (cbgLocal.GetItemCheckState(0))
            {
                condition.Add("groupByInterfaceDr", "Y");
                sql += ",Interface_Dr interfaceDr ";
                groupByClause += " A.Interface_Dr,";
            }
            if (cbgLocal.GetItemCheckState(1))
            {
                condition.Add("groupByAdmType", "Y");
                sql += ",admType";
                groupByClause += " A.AdmType,";
            }
            if (cbgLocal.GetItemCheckState(2))
            {
                condition.Add("groupByDivision", "Y");
                sql += ",divCode";
                groupByClause += "  A.divCode,";
            }
            sql += " from (SELECT admType ,interface_Dr,sumamt , ";
            sql += " FundPaySumamt,AccountPaySumamt,PersonCashPay,HospitalPartAmount,InsuranceAreaCode, ";
            // The subquery derives DivCode from InsuranceAreaCode, testing in order: a prefix of
            // 5201 gives CityBJ, 5299 gives ProBJ, a first pair other than 52 gives OtherPro, and
            // any remaining 52 prefix gives OtherCity.
            sql += " case when substr(InsuranceAreaCode,1,4) ='5201' THEN 'CityBJ'  when substr(InsuranceAreaCode,1,4) = '5299' THEN 'ProBJ' when substr(InsuranceAreaCode,1,2) <> '52' THEN 'OtherPro' when((substr(InsuranceAreaCode, 1, 2) = '52') and(substr(InsuranceAreaCode, 1, 4) <> '5201') and(substr(InsuranceAreaCode, 1, 4) <> '5299')) THEN 'OtherCity'  END AS DivCode  FROM SQLUser.BS_MedInsuSettlement WHERE Hospital_Dr = " + Variables.Global.inf.hospitalDr.ToString();
            // Both date bounds are strict comparisons against the pickers' display text.
            sql += " and SettlementDateTime>'" + dpST_Local.Text + "'";
            sql += " and SettlementDateTime<'" + dpED_Local.Text + "'";
            // An empty combo text means no interface filter; otherwise the ID is read from the
            // DataTable row at the selected index.
            if (cbInterface_Local.Text != "") { sql += " and Interface_Dr =" + dt.Rows[iSelIndex]["ID"].ToString(); }
            // Index 0 maps to "1", index 1 to "2", and index 2 means no filter; any other index
            // would send "0".
            if (cbAdmType.SelectedIndex != 2)
            {
                string val = "0";
                if (cbAdmType.SelectedIndex == 0) val = "1";
                if (cbAdmType.SelectedIndex == 1) val = "2";
                sql += " and AdmType ='" + val + "'";
                condition.Add("admType", val);
            }
            // For cbValidFlag, index 0 filters ValidFlag 1, index 1 filters 0, and index 2 leaves
            // it open; cbBillType follows the same pattern with 1 and -1.
            if (cbValidFlag.SelectedIndex != 2)
            {
                if (cbValidFlag.SelectedIndex == 0) { condition.Add("validFlag",1);sql += " and ValidFlag =1"; }
                else
                {
                    sql += " and ValidFlag =0";
                    condition.Add("validFlag", 0);
                }
            }
            if (cbBillType.SelectedIndex != 2)
            {
                if (cbBillType.SelectedIndex == 0) { sql += " and BillType =1";condition.Add("billType", 1); }
                else { sql += " and BillType =-1"; condition.Add("billType", -1); }
            }
            sql += " ) A ";
            // The division filter goes after the subquery alias because DivCode exists only inside
            // it; index 4 means all divisions.
            if (cbDivision.SelectedIndex != 4)
            {
                string val="";
                if (cbDivision.SelectedIndex == 0) val = "CityBJ";
                if (cbDivision.SelectedIndex == 1) val = "ProBJ";
                if (cbDivision.SelectedIndex == 2) val = "OtherCity";
                if (cbDivision.SelectedIndex == 3) val = "OtherPro";
                sql += " where A.DivCOde ='" + val + "'";
                condition.Add("divCode", val);
            }
            // The trailing comma is removed only when at least one grouping column was added.
            if (groupByClause != " Group By")
            {
                groupByClause = groupByClause.Remove(groupByClause.Length - 1, 1); sql += groupByClause;
            }

            JObject inData = new JObject();
            inData.Add("sqlStr", sql);
            JObject rtnData = mIS.DynamicQuerySettlInfo(inData);
            
            // The rows under result.data are forwarded unchanged as the data part of the HIS
            // request.
            JArray da = JArray.Parse(Helper.JsonHelper.getDestValue(rtnData, "result.data"));
          
            JObject iNPar = new JObject();
            iNPar.Add("condition", condition);
            iNPar.Add("data", da);
            
            JObject outPar = Helper.JsonHelper.setIrisInpar("09030053", iNPar);
            outPar.Add("hisHospID", Variables.Global.inf.hisHospitalDr);


            rtnData = invoker.invokeHISService(outPar.ToString(), "HIS与医保结算数据比对");
           
            // A nonzero result leaves rtnRst holding the message and the grid keeps its previous
            // content.
            if (Helper.JsonHelper.parseIrisRtnValue(rtnData, out rtnRst) != 0) { MessageBox.Show(rtnRst); return; }
            DataTable Ret = (DataTable)rtnData["result"].ToObject(typeof(DataTable));
            dgvHisAndInsuCheck.DataSource = Ret;
            uiTabControl3.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the individual settlements behind the selected comparison row. For each grouping
        /// box that is checked now, that row's group value becomes a filter; the columns
        /// interfaceDr, AdmType and divCode exist in the row only if the same boxes were checked
        /// when the comparison ran.
        /// </summary>
        private void tsmLocalInsuSetlData_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)cbInterface_Local.DataSource;
            int iSelIndex = cbInterface_Local.SelectedIndex;
            string rtnRst = "";
            DataTable dtSub = (DataTable)dgvHisAndInsuCheck.DataSource;
            int rowSel = dgvHisAndInsuCheck.SelectedIndex;
            // recordID and billID are cast to CHAR(10) text in the query.
            string sql = "select  CAST(recordID AS CHAR(10)) recordID,CAST(billID AS CHAR(10)) billID,SettlementID setlID, sumamt sumamt, FundPaySumamt fundPay, AccountPaySumamt accountPay,admType,Interface_Dr,ValidFlag,BillType ";
            sql += ", PersonCashPay cashPay, HospitalPartAmount  ";
            sql += "hospitalPartAmount  ";
            string whereClause = "  FROM SQLUser.BS_MedInsuSettlement where 1=1  ";
            if (cbgLocal.GetItemCheckState(0))
            {
                sql += ",Interface_Dr interfaceDr ";
                whereClause += " and Interface_Dr =" + dtSub.Rows[rowSel]["interfaceDr"].ToString();
            }
            if (cbgLocal.GetItemCheckState(1))
            {

                whereClause += " and AdmType=" + dtSub.Rows[rowSel]["AdmType"].ToString();
            }
            if (cbgLocal.GetItemCheckState(2))
            {
                string val = "";
                // The divCode label is turned back into the same InsuranceAreaCode test used by
                // the summary CASE; for example, "OtherPro" adds substr(InsuranceAreaCode,1,2)
                // <>'52'.
                if (dtSub.Rows[rowSel]["divCode"].ToString() == "CityBJ") { val = " and substr(InsuranceAreaCode,1,4) ='5201'"; }
                if (dtSub.Rows[rowSel]["divCode"].ToString() == "ProBJ") { val = " and substr(InsuranceAreaCode,1,4) ='5299'"; }
                if (dtSub.Rows[rowSel]["divCode"].ToString() == "OtherCity") { val = " and ((substr(InsuranceAreaCode,1,2) ='52') and (substr(InsuranceAreaCode,1,4) <>'5201') and (substr(InsuranceAreaCode,1,4) <>'5299'))"; }
                if (dtSub.Rows[rowSel]["divCode"].ToString() == "OtherPro") { val = " and substr(InsuranceAreaCode,1,2) <>'52'"; }

                whereClause += val;
            }


            // From here the summary's filters are repeated so that the detail rows fall within the
            // same date, interface, type and validity limits.
            whereClause += " and SettlementDateTime>'" + dpST_Local.Text + "'";
            whereClause += " and SettlementDateTime<'" + dpED_Local.Text + "'";
            if (cbInterface_Local.Text != "") { whereClause += " and Interface_Dr =" + dt.Rows[iSelIndex]["ID"].ToString(); }
            if (cbAdmType.SelectedIndex != 2)
            {
                string val = "0";
                if (cbAdmType.SelectedIndex == 0) val = "1";
                if (cbAdmType.SelectedIndex == 1) val = "2";
                whereClause += " and AdmType ='" + val + "'";
            }
            // This query has no subquery, so the division filter is written directly against
            // InsuranceAreaCode using the expressions from the CASE.
            if (cbDivision.SelectedIndex != 4)
            {
                string val = "";
                if (cbDivision.SelectedIndex == 0) val = " and substr(InsuranceAreaCode,1,4) ='5201'";
                if (cbDivision.SelectedIndex == 1) val = " and substr(InsuranceAreaCode,1,4) ='5299'";
                if (cbDivision.SelectedIndex == 2) val = " and ((substr(InsuranceAreaCode,1,2) ='52') and (substr(InsuranceAreaCode,1,4) <>'5201') and (substr(InsuranceAreaCode,1,4) <>'5299'))";
                if (cbDivision.SelectedIndex == 3) val = " and substr(InsuranceAreaCode,1,2) <>'52'";

                whereClause += val;

            }
            if (cbValidFlag.SelectedIndex != 2)
            {
                if (cbValidFlag.SelectedIndex == 0) whereClause += " and ValidFlag =1";
                else whereClause += " and ValidFlag =0";
            }
            if (cbBillType.SelectedIndex != 2)
            {
                if (cbBillType.SelectedIndex == 0) whereClause += " and BillType =1";
                else whereClause += " and BillType =-1";
            }
            sql += whereClause;

            JObject inData = new JObject();
            inData.Add("sqlStr", sql);
            JObject rtnData = mIS.DynamicQuerySettlInfo(inData);

            // The response status is checked before result.data is read, and the detail tab (index
            // 2) is shown only after the grid is bound.
            if (Helper.JsonHelper.parseIrisRtnValue(rtnData, out rtnRst) != 0) { MessageBox.Show(rtnRst); return; }
            DataTable Ret = (DataTable)rtnData["result"]["data"].ToObject(typeof(DataTable));
            dgvInsuSettlData.DataSource = Ret;
            uiTabControl3.SelectedIndex = 2;
        }

    }
}
