/*
 * A Windows Forms window for manual recovery of medical-insurance transactions: it lists
 * settlement records for a date range and optional filters, and reverses one chosen settlement.
 * The query handler builds SQL text from the filter controls, sends it through
 * mIS.QuerySettlementInfo and binds the returned table to dgvSettlRecord. The reversal handler
 * reads the selected row of that table, copies its values into the shared Variables.Global.pat
 * object, switches the batch and calls invokeYHCom. Only when that call returns 0 does it call
 * mIS.cancleSettlement. The query has to run first, because the reversal reads only from the
 * grid's bound DataTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Security;
using System.Windows.Forms;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class HandleException : Form
    {
        public HandleException()
        {
            InitializeComponent();
        }

        #region 全局变量
        string outPar;//接口返回值
        int iRes;   //方法返回值  0：正常 -1：失败或异常  2 : 特殊
        int iLog = 0;//日志滚动ID
        int iSettl = 0;//结算记录滚动ID
        int iReg = 0;//挂号记录滚动ID
        //工具实例化
        XmlHelper xmler = new XmlHelper();
        /// <summary>
        /// Service instances live as fields for the whole form, so every handler uses the same
        /// objects; the reversal handler also creates its own InvokeHelper instead of using
        /// invoker.
        /// </summary>
        CenterBusiness cBus = new CenterBusiness();
        HisMainBusiness hBus = new HisMainBusiness();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        InvokeHelper invoker = new InvokeHelper();
        #endregion

        #region 控件
        private UITabControl tcReverse;
        private TabPage tpLogReverse;
        private Panel panel1;
        private UIDataGridView dgvLog;
        private UIPagination pgSettlRecod;
        private UIPanel uiPanel1;
        private UIGroupBox gbInterface;
        private UIGroupBox gbDateTime;
        private UIDatetimePicker dpED_Log;
        private UIDatetimePicker dpST_Log;
        private TabPage tpHandReverse;
        private TabPage tpSettlReverse;
        private UIButton btnQueryLog;
        private UIButton btnReverseByLog;
        private Panel panel2;
        private UIDataGridView dgvSettlRecord;
        private UIPagination uiPagination1;
        private UIPanel uiPanel2;
        private UIGroupBox gbExactLocate;
        private UITextBox tbHisNO;
        private UITextBox tbPatSettlID;
        private UITextBox tbName;
        private UIButton btnQuerySettleRec;
        private UIButton btnReverseBySettl;
        private UIRadioButtonGroup rbgBillType;
        private UIRadioButtonGroup rbgAdmType;
        private UIGroupBox uiGroupBox2;
        private UIDatetimePicker dpED_Settl;
        private UIDatetimePicker dpST_Settl;
        private TabPage tpCancleOutPatReg;
        private Panel panel3;
        private UIDataGridView dgvOutPatReg;
        private UIPagination uiPagination2;
        private UIPanel uiPanel3;
        private UIGroupBox uiGroupBox3;
        private UITextBox tbOutPatPsnNO;
        private UITextBox tbOutPatRegID;
        private UITextBox tbOutPatName;
        private UIButton btnQueryOutPatReg;
        private UIButton btnCancleOutPatReg;
        private UIGroupBox uiGroupBox5;
        private UIDatetimePicker dpED_OutPatReg;
        private UIDatetimePicker dpST_OutPatReg;
        private UIPanel uiPanel4;
        private UIButton btLocalReversal;
        private UIButton btLocalReversalEx;
        private UIPanel uiPanel5;
        private UISplitContainer uiSplitContainer3;
        private UIGroupBox uiGroupBox6;
        private UIRichTextBox rtbInparam;
        private UIGroupBox uiGroupBox7;
        private UIRichTextBox rtbOutparam;
        private UITextBox tbPsnNO;
        private UILabel uiLabel3;
        private UITextBox tbTransNO;
        private UILabel uiLabel2;
        private UIButton btnCancleOutPatFee;
        private UIGroupBox gbOther;
        private UITextBox tbCBD_Log;
        private UILabel uiLabel5;
        private UIButton btCancleSettl;
        private UIButton uiButton1;
        private UIRadioButtonGroup rbgValidFlag4;
        private UIRadioButtonGroup rgbValidFlag_1;
        private UIButton btCancel;
        private UIButton btConfirm;
        private UITextBox tbJYYZM;
        private UILabel uiLabel6;
        private UITextBox tbJYLSH;
        private UILabel uiLabel1;
        private UIButton btOtherReversal;
        private UIButton btOtherReversalEx;
        private UIButton btCancelSettlement;
        private UIButton btCancelSettlementEx;
        private UIButton btInvokeCenterTransaction;
        private UITextBox tbFunNO;
        private UILabel uiLabel4;
        private UITextBox tbMsgID;
        private UIButton btSetInsuInvalid;
        private UIButton btSetHisInvalid;
        private UIButton btSignOut;
        private UITextBox tbPrmBatch;
        private System.ComponentModel.IContainer components = null;
        #endregion

        private void HandleException_Load(object sender, EventArgs e)
        {
            // Each date range starts as the whole current day, from 00:00:00 to 23:59:59, for the
            // log, settlement and registration tabs.
            dpST_Log.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            dpED_Log.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            dpST_Settl.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            dpED_Settl.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            dpST_OutPatReg.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            dpED_OutPatReg.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            // Column generation is off, so the grid shows only the columns that the GridViewSetter
            // calls below define, whatever columns the query returns.
            dgvSettlRecord.AutoGenerateColumns = false;

            FormSetter.GridViewSetter gvs = new FormSetter.GridViewSetter();
            gvs.SetHeaderTextOfSettlList(dgvSettlRecord);
            gvs.SetHeaderTextOfCenterLog(dgvLog);
            gvs.SetHeaderTextOfRegister(dgvOutPatReg);

            // Admission type index 0 adds no admType condition in the query, while bill type index
            // 1 adds BillType=1, so the first query shows only BillType 1 records.
            rbgAdmType.SelectedIndex = 0;
            rbgBillType.SelectedIndex = 1;
        }

        private void btnQuerySettleRec_Click(object sender, EventArgs e)
        {
            // Every query is limited to the hospital in Variables.Global.inf; the date and text
            // filters below are appended with " and ".
            string strSQL = "SELECT * FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Variables.Global.inf.hospitalDr.ToString();
            // Both bounds are compared strictly (> and <) and formatted with the invariant
            // culture, so the text does not depend on the machine's locale.
            strSQL = strSQL + " and OccurTime>'" + dpST_Settl.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            strSQL = strSQL + " and OccurTime<'" + dpED_Settl.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            if (tbName.Text != "")
            {
                // Single quotes in the typed text are doubled so the value stays one SQL string
                // literal; for example O'Neil becomes O''Neil. An empty box adds no condition.
                strSQL = strSQL + " and PatientName='" + tbName.Text.Replace("'", "''") + "'";
            }
            if (tbPatSettlID.Text != "")
            {
                strSQL = strSQL + " and SettlementID='" + tbPatSettlID.Text.Replace("'", "''") + "'";
            }
            if (tbHisNO.Text != "")
            {
                strSQL = strSQL + " and Adm_Dr='" + tbHisNO.Text.Replace("'", "''") + "'";
            }
            // Index 0 means all admission types; indexes 1 and 2 map to admType 1 and 2.
            if (rbgAdmType.SelectedIndex == 1)
            {
                strSQL += " and admType=1";
            }
            if (rbgAdmType.SelectedIndex == 2)
            {
                strSQL += " and admType=2";
            }

            // Bill type index 1 maps to BillType=1 and index 2 to BillType=-1; index 0 adds
            // nothing.
            if (rbgBillType.SelectedIndex == 1)
            {
                strSQL += " and BillType=1";
            }
            if (rbgBillType.SelectedIndex == 2)
            {
                strSQL += " and BillType=-1";
            }

            // ValidFlag follows the same pattern: index 1 gives 1, index 2 gives -1, index 0 adds
            // no condition.
            if (rgbValidFlag_1.SelectedIndex == 1)
            {
                strSQL += " and ValidFlag=1";
            }
            if (rgbValidFlag_1.SelectedIndex == 2)
            {
                strSQL += " and ValidFlag=-1";
            }

            JObject inpart = new JObject();
            inpart.Add("sqlStr", strSQL);
            // The SQL is sent as the "sqlStr" property, and the rows come back as JSON under
            // result.data, which is converted to a DataTable and bound to the grid.
            JObject result = mIS.QuerySettlementInfo(inpart);
            System.Data.DataTable dt = (DataTable)result["result"]["data"].ToObject(typeof(DataTable));
            dgvSettlRecord.DataSource= dt;
        }

        private void btnReverseBySettl_Click(object sender, EventArgs e)
        {
            //获取入参
            InvokeHelper tmpInvoker = new InvokeHelper();

            // Nothing happens if no query has bound a table yet or no row is selected.
            DataTable dt = (DataTable)dgvSettlRecord.DataSource;
            if (dt == null || dgvSettlRecord.CurrentRow == null)
                return;
            string strOutPar = "";
            // The row is found through the DataRowView behind the grid row, so the index points
            // into the DataTable even after the grid is sorted.
            int iRowIndex = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
            #region 冲正
            //根据选中行获取医保信息表信息，然后替换暂存值
            Variables.Global.pat.insuplc_admdvs = dt.Rows[iRowIndex]["insuplc_admdvs"].ToString();
            // These assignments replace the shared patient values with the selected record;
            // Int32.Parse throws if AdmID is not an integer.
            Variables.Global.pat.mdtrtID = dt.Rows[iRowIndex]["MdtrtID"].ToString();
            Variables.Global.pat.psn_no = dt.Rows[iRowIndex]["PersonnelNO"].ToString();
            Variables.Global.pat.adm_Dr = Int32.Parse(dt.Rows[iRowIndex]["AdmID"].ToString());
            Variables.Global.pat.settlID = dt.Rows[iRowIndex]["SettlementID"].ToString();
            Variables.Global.pat.medType = dt.Rows[iRowIndex]["MedicalType"].ToString();

            //切换批次
            hBus.setPrmBatch();

            //入参
            JObject inPar = new JObject();
            JObject param = new JObject();
            // The message ID comes from the record's msgid column unless tbMsgID has text, which
            // then replaces it.
            string strMsgId = dt.Rows[iRowIndex]["msgid"].ToString();
            if (!string.IsNullOrEmpty(tbMsgID.Text))
            {
                strMsgId = tbMsgID.Text;
            }
            param.Add("omsgid", strMsgId);
            // prm_aac001 is read straight from the row's PersonnelNO, which is the same value just
            // stored in psn_no.
            param.Add("prm_aac001", dt.Rows[iRowIndex]["PersonnelNO"].ToString());
            param.Add("prm_akc190", Variables.Global.pat.mdtrtID);//就诊流水号
            param.Add("prm_yka103", Variables.Global.pat.settlID);//医疗结算号
            // If tbPrmBatch is empty, the batch comes from Global.pat.patExtend.prm_yabtch, read
            // after hBus.setPrmBatch has run; any typed batch replaces it.
            if (tbPrmBatch.Text == "")
            {
                param.Add("prm_yabtch", Variables.Global.pat.patExtend.prm_yabtch);//批次
            }
            else
            {
                param.Add("prm_yabtch", tbPrmBatch.Text);//批次
            }

            // The operation is H7103 by default and H7106 only when the record's ClearingOrgan
            // text is exactly "9902".
            string strOpName = "H7103";
            if (dt.Rows[iRowIndex]["ClearingOrgan"].ToString() == "9902")
                strOpName = "H7106";

            // A return value other than 0 means the reversal failed; the text in strOutPar is
            // shown and no cancellation is tried.
            int i = tmpInvoker.invokeYHCom(strOpName, param, out strOutPar);
            if (i != 0)
            {
                MessageBox.Show("冲正失败:" + strOutPar);
                return;
            }
            else
            {//冲正成功后，取消上传
                JObject tmppar = new JObject();
                tmppar.Add("admID", Variables.Global.pat.adm_Dr);
                tmppar.Add("PersonalNO", Variables.Global.pat.psn_no);
                tmppar.Add("mdtrt_id", Variables.Global.pat.mdtrtID);
                tmppar.Add("setl_id", Variables.Global.pat.settlID);

                // The settlement is cancelled by settlement ID only after the reversal call
                // succeeded; if this step fails, the message reports that the center side
                // succeeded but the platform side did not.
                if (mIS.cancleSettlement(Variables.Global.pat.settlID, out strOutPar) != 0)
                {
                    strOutPar = "中心取消结算成功但云HIS平台取消失败，请联系管理员！" + strOutPar;
                    MessageBox.Show(strOutPar);
                    return;
                }
                else
                {
                    // The success message appears only when both the reversal and the cancellation
                    // returned 0.
                    MessageBox.Show("冲正成功");
                }
            }
            #endregion
        }
    }
}
