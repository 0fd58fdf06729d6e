/*
 * Partial class of the Clearing form with the handlers for the local HIS record pages. One handler
 * builds a JSON filter from checkbox and combo selections, sends it through invoker to the HIS
 * service and binds the returned table. Another reverses a chosen settlement, first at the
 * insurance center through invokeYHCom and then in the HIS through mIS.cancleSettlement. The
 * reversal writes the selected row's identifiers into the shared Global.pat before it calls
 * hBus.setPrmBatch and reads Global.pat.patExtend.prm_yabtch, so that order matters. Row
 * post-paint handlers colour grid rows by their status cells, and several buttons close the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using DordaVik.Business;
using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using PTControl;
using Sunny.UI;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// Builds the filter in two layers. Checked cbgLocal items take their values from the
        /// selected dgvHisAndInsuCheck row (item 0 gives interfaceDr, 1 gives admType, 2 gives
        /// divCode). Each unchecked item falls back to its own combo box. The two layers exclude
        /// each other per key, which matters because JObject.Add throws on a duplicate key.
        /// </summary>
        private void tsmLocalHisSetlData_Click(object sender, EventArgs e)
        {
            string msg;
            // The hospital row is looked up by the combo's SelectedIndex, so the combo's item
            // order must match the rows of its bound table.
            var dtHospitalInfo = (DataTable)cbInterface_Local.DataSource;
            int HospitalInfoIndex = cbInterface_Local.SelectedIndex;
            var dtInterfaceInfo = (DataTable)dgvHisAndInsuCheck.DataSource;
            int InterfaceInfoIndex = dgvHisAndInsuCheck.SelectedIndex;
            var json = new JObject();
            json.Add("areaCode", "520100");

            if (cbgLocal.GetItemCheckState(0))
            {
                json.Add("interfaceDr", dtInterfaceInfo.Rows[InterfaceInfoIndex]["interfaceDr"].ToString());
            }
            if (cbgLocal.GetItemCheckState(1))
            {
                json.Add("admType", dtInterfaceInfo.Rows[InterfaceInfoIndex]["AdmType"].ToString());
            }
            if (cbgLocal.GetItemCheckState(2))
            {
                json.Add("divCode", dtInterfaceInfo.Rows[InterfaceInfoIndex]["divCode"].ToString());
            }
            json.Add("beginDate", dpST_Local.Text);
            json.Add("endDate", dpED_Local.Text);
            // If the combo text is empty, interfaceDr is left out and the query is not limited to
            // one interface.
            if (cbInterface_Local.Text != "" && cbgLocal.GetItemCheckState(0)==false)
            {
                json.Add("interfaceDr", dtHospitalInfo.Rows[HospitalInfoIndex]["ID"].ToString());
            }
            // cbAdmType index 2 means no admission-type filter. Index 0 sends "1" and index 1
            // sends "2".
            if ((cbAdmType.SelectedIndex != 2)&&cbgLocal.GetItemCheckState(1)==false)
            {
                string admType="0";
                if (cbAdmType.SelectedIndex==0)
                    admType = "1";
                if (cbAdmType.SelectedIndex == 1)
                    admType = "2";
                json.Add("admType", admType);
            }
            // cbDivision index 4 means no division filter. Indexes 0 to 3 map to the four division
            // codes; for example, index 2 sends "OtherCity".
            if ((cbDivision.SelectedIndex != 4)&&cbgLocal.GetItemCheckState(2)==false)
            {
                string divCode="";
                if (cbDivision.SelectedIndex == 0)
                    divCode = "CityBJ";
                if (cbDivision.SelectedIndex == 1)
                    divCode = "ProBJ";
                if (cbDivision.SelectedIndex == 2)
                    divCode = "OtherCity";
                if (cbDivision.SelectedIndex == 3)
                    divCode = "OtherPro";
                json.Add("divCode", divCode);
            }
            // cbValidFlag index 2 leaves validFlag out. Index 0 sends the number 1 and any other
            // index sends 0, as integers rather than strings.
            if(cbValidFlag.SelectedIndex!=2)
            {
                if(cbValidFlag.SelectedIndex==0)
                {
                    json.Add("validFlag", 1);
                }
                else
                {
                    json.Add("validFlag", 0);
                }
            }
            // setIrisInpar wraps the filter under the transaction code. hisHospID is then added to
            // the outer object, not to the filter.
            var joInpar = JsonHelper.setIrisInpar("09030054", json);
            joInpar.Add("hisHospID", Global.inf.hisHospitalDr);

            var joReadData = invoker.invokeHISService(joInpar.ToString(), "HIS医保结算数据明细查询");
            // A non-zero return means failure. The message is shown, and the grid and tab are left
            // as they were.
            if (JsonHelper.parseIrisRtnValue(joReadData, out msg) != 0)
            {
                System.Windows.Forms.MessageBox.Show(msg);
                return;
            }
            // The "result" array is converted to a DataTable. Tab 1 is then selected so the
            // results are in view.
            var dt = (DataTable)joReadData["result"].ToObject(typeof(DataTable));
            dgvHisSetlData.DataSource = dt;
            uiTabControl3.SelectedIndex = 1;
        }

        private void uiGroupBox14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reverses the settlement in the current dgvHisSettlRec row: the center reversal runs
        /// first, and only if it succeeds is the HIS settlement cancelled.
        /// </summary>
        private void tsmReversal_Click(object sender, EventArgs e)
        {
            var dt = (DataTable)dgvHisSettlRec.DataSource;
            string msg="";
            // Without a bound table or a current row there is nothing to reverse.
            if (dt == null || dgvHisSettlRec.CurrentRow == null)
                return;
            // The grid row is mapped back to its DataTable row through DataBoundItem. The index
            // then points at the right table row even if the grid's view order differs from the
            // table's.
            int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvHisSettlRec.CurrentRow.DataBoundItem).Row);

            Global.pat.insuplc_admdvs = dt.Rows[rowIndex]["InsuranceAreaCode"].ToString();
            Global.pat.mdtrtID = dt.Rows[rowIndex]["MdtrtID"].ToString();
            Global.pat.psn_no = dt.Rows[rowIndex]["PersonnelNO"].ToString();
            // Adm_Dr must hold an integer string; int.Parse throws before any prompt otherwise.
            Global.pat.adm_Dr = int.Parse(dt.Rows[rowIndex]["Adm_Dr"].ToString());
            Global.pat.settlID = dt.Rows[rowIndex]["SettlementID"].ToString();
            Global.pat.medType = dt.Rows[rowIndex]["MedicalType"].ToString();
            // Called only after Global.pat is filled, because prm_yabtch is read from
            // Global.pat.patExtend just below.
            hBus.setPrmBatch();
            var joCancleSettlInpar = new JObject();
            var joRtnData = new JObject();
            // omsgid carries the msgid of the settlement being reversed, taken from the same row.
            string omsgid = dt.Rows[rowIndex]["msgid"].ToString();
            joCancleSettlInpar.Add("omsgid", omsgid);
            joCancleSettlInpar.Add("prm_aac001", dt.Rows[rowIndex]["PersonnelNO"].ToString());
            joCancleSettlInpar.Add("prm_akc190", Global.pat.mdtrtID);
            joCancleSettlInpar.Add("prm_yka103", Global.pat.settlID);
            joCancleSettlInpar.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);

            Global.writeLog($"joData:{joCancleSettlInpar}");

            // A ClearingOrgan value of "9902" selects message type H7106; every other value uses
            // H7103.
            string MsgType = "H7103";
            if (dt.Rows[rowIndex]["ClearingOrgan"].ToString() == "9902")
                MsgType = "H7106";

            // The prompt comes after Global.pat has been overwritten. Cancelling here still leaves
            // those Global.pat values set to the selected row.
            DialogResult dr = MessageBox.Show($"注意：该操作不可逆，如操作错误可能导致医院利益受损，您确定要继续吗?", "确认继续", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr != DialogResult.Yes)
            {
                MessageBox.Show($"用户选择了取消操作！");
                return;
            }
            // If the center call fails, the handler returns and the HIS cancellation is not
            // attempted.
            int iRtn = invoker.invokeYHCom(MsgType, joCancleSettlInpar, out msg);
            if (iRtn != 0)
            {
                MessageBox.Show("冲正失败:" + msg);
                return;
            }

            dynamic data=new JObject();
            data.admID = Global.pat.adm_Dr;
            data.PersonalNO= Global.pat.psn_no;
            data.mdtrt_id = Global.pat.mdtrtID;
            data.setl_id = Global.pat.settlID;

            // The HIS cancellation runs only after the center has succeeded. If it fails, the two
            // sides disagree, and the message appends the returned error so it can be followed up.
            iRtn = mIS.cancleSettlement(Global.pat.settlID, out msg);
            if (iRtn != 0)
            {
                msg = $"中心取消结算成功但云HIS平台取消失败，请联系管理员！"+msg;
                MessageBox.Show(msg);
                
            }
            else
                MessageBox.Show("冲正成功");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        //对结算历史表中的状态进行判断并颜色显示
        private void dgvHisSettlRec_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Yellow marks a row whose ValidFlag is "1" while status is not "N". The Exist check
            // runs afterwards and can override that: if Exist differs from "存在", an empty RecordID
            // gives Orange, otherwise Yellow. For example, ValidFlag "1", status "N", Exist not
            // matching and RecordID "" gives Orange.
            int RowID = e.RowIndex;

            string SettlementID = dgvHisSettlRec.Rows[RowID].Cells["SettlementID"].Value.ToString();
            string ValidFlag = dgvHisSettlRec.Rows[RowID].Cells["ValidFlag"].Value.ToString();
            string BillType = dgvHisSettlRec.Rows[RowID].Cells["BillType"].Value.ToString();
            string RecordID = dgvHisSettlRec.Rows[RowID].Cells["RecordID"].Value.ToString();
            string ExistFlag = dgvHisSettlRec.Rows[RowID].Cells["Exist"].Value.ToString();
            string status = dgvHisSettlRec.Rows[RowID].Cells["status"].Value.ToString();

            if (ValidFlag == "1" && status != "N")
            {
                dgvHisSettlRec.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            }
            if (ExistFlag != "存在")
            {
                if (RecordID == "")
                {
                    dgvHisSettlRec.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                }
                else
                {
                    dgvHisSettlRec.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }

        //对中心结算表中的状态进行判断并颜色显示
        private void dgvCenterSettlRec_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int RowID = e.RowIndex;

            // stmt_rslt values 101 and 102 colour the row yellow and 103 colours it orange. Any
            // other value leaves the row colour untouched.
            string stmt_rslt = dgvCenterSettlRec.Rows[RowID].Cells["stmt_rslt"].Value.ToString();
            if (stmt_rslt == "101")
            {
                dgvCenterSettlRec.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            }
            if (stmt_rslt == "102")
            {
                dgvCenterSettlRec.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            }
            if (stmt_rslt == "103")
            {
                dgvCenterSettlRec.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
            }
        }

        private void tsmAICheck_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Like btnClose, btnClose_2 and uiButton4, this button simply closes the form.
        /// </summary>
        private void uiButton1_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClose_2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void uiButton4_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvOthCheck_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Same colouring rules as dgvHisSettlRec, applied to dgvOthCheck using the same cell
            // names.
            int RowID = e.RowIndex;

            string SettlementID = dgvOthCheck.Rows[RowID].Cells["SettlementID"].Value.ToString();
            string ValidFlag = dgvOthCheck.Rows[RowID].Cells["ValidFlag"].Value.ToString();
            string BillType = dgvOthCheck.Rows[RowID].Cells["BillType"].Value.ToString();
            string RecordID = dgvOthCheck.Rows[RowID].Cells["RecordID"].Value.ToString();
            string ExistFlag = dgvOthCheck.Rows[RowID].Cells["Exist"].Value.ToString();
            string status = dgvOthCheck.Rows[RowID].Cells["status"].Value.ToString();

            if (ValidFlag == "1" && status != "N")
            {
                dgvOthCheck.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
            }
            if (ExistFlag != "存在")
            {
                if (RecordID == "")
                {
                    dgvOthCheck.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                }
                else
                {
                    dgvOthCheck.Rows[RowID].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container only on explicit disposal, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
