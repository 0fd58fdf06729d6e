/*
 * Runs a medical insurance settlement and clearing form. The load handler fills the filter combo
 * boxes, picks default selections and sets most date pickers to the whole previous calendar month.
 * The summary button turns the checked group-by options and filters into one SQL aggregate over
 * BS_MedInsuSettlement, sends it through mIS.DynamicQuerySettlInfo and binds the returned table to
 * the summary grid. Changing the interface on the first two tabs reloads that tab's dictionary
 * combo boxes for the new interface. The single-check menu item runs Check_Single and shows a
 * success or failure message.
 */
using FastReport;
using FastReport.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PTControl;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        JObject jo9102Rtn = new JObject();

        string txtPath;
        string txtName;

        string finalAchPath;

        private UITabControl uiTabControl1;
        private TabPage tabPage1;
        private UIPanel uiPanel2;
        private UIPanel uiPanel1;
        private TabPage tabPage3;
        private UITabControl uiTabControl2;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private UIGroupBox uiGroupBox1;
        private UIButton btnClose;
        private UIButton btnBatchCheck;
        private UIButton btnQuerySettlSummary;
        private UIGroupBox gbDateTime;
        private UIDatetimePicker dpED;
        private UIDatetimePicker dpST;
        private UIGroupBox gbConditionSet;
        private UICheckBoxGroup cbgGroupSet;
        private UILabel uiLabel1;
        private UIComboBox cbxValid;
        private UILabel uiLabel5;
        private UILabel uiLabel4;
        private UIComboBox cbxClrType;
        private UILabel uiLabel3;
        private UIComboBox cbxInsuType;
        private UILabel uiLabel2;
        private UIDataGridView dgvSettlSummary;
        private UIRichTextBox rtbCheckLog;
        private UITextBox tbSettlOption;
        private UIContextMenuStrip cmsCheck;
        private ToolStripMenuItem tsmCheck_Single;
        private ToolStripMenuItem tsmCheck_Batch;
        private UIComboBox cbxInterface;
        private UISymbolButton btnReduceOndDay;
        private UISymbolButton btnAddOneDay;
        private TabPage tabPage2;
        private UIPanel uiPanel4;
        private UITabControl uiTabControl4;
        private TabPage tabPage9;
        private UIDataGridView dgvHisSettlRec_2;
        private UITabControl uiTabControl5;
        private TabPage tabPage12;
        private UIDataGridView dgvClearingSum;
        private UIPanel uiPanel3;
        private UIGroupBox uiGroupBox2;
        private UIComboBox cbInterface_2;
        private UITextBox tbSettlOption_2;
        private UIComboBox cbValid_2;
        private UILabel uiLabel6;
        private UILabel uiLabel7;
        private UIComboBox cbClrType_2;
        private UILabel uiLabel8;
        private UIComboBox cbInsutype_2;
        private UILabel uiLabel9;
        private UILabel uiLabel10;
        private UIGroupBox uiGroupBox3;
        private UIButton btnClose_2;
        private UIButton btnPatchClr;
        private UIButton btnQueryClrSum;
        private UIGroupBox uiGroupBox4;
        private UISymbolButton btnReduceMonth;
        private UISymbolButton btnAddMonth;
        private UIDatetimePicker dpED_2;
        private UIDatetimePicker dpST_2;
        private UIContextMenuStrip cmsClearing;
        private ToolStripMenuItem tmsClearing_2;
        private ToolStripMenuItem tmsHisSettlRecord_2;
        private UIComboBox cbClrWay_2;
        private UILabel uiLabel11;
        private UIPanel uiPanel5;
        private UIButton btnClose_3;
        private UIButton btnQueryClearing;
        private UIGroupBox uiGroupBox5;
        private UIDatetimePicker dpED_3;
        private UIDatetimePicker dpST_3;
        private UIRadioButtonGroup rbgTimeWay;
        private UIGroupBox uiGroupBox6;
        private UIComboBox cbValid_3;
        private UILabel uiLabel13;
        private UILabel uiLabel17;
        private UIButton btnCancleClearing;
        private TabPage tabPage10;
        private UIPanel uiPanel7;
        private UITabControl uiTabControl6;
        private TabPage tabPage14;
        private UIRichTextBox rtbOthCheckResultRecord;
        private UITabControl tcOtherPlaceCheck;
        private TabPage tabPage15;
        private UIDataGridView dgvOthCheck;
        private UIPanel uiPanel6;
        private UIGroupBox uiGroupBox7;
        private UIComboBox cbxValid_O;
        private UILabel uiLabel12;
        private UIGroupBox uiGroupBox8;
        private UIButton uiButton1;
        private UIButton uiButton2;
        private UIButton uiButton3;
        private UIGroupBox uiGroupBox9;
        private UISymbolButton uiSymbolButton1;
        private UISymbolButton uiSymbolButton2;
        private UIDatetimePicker dpED_O;
        private UIDatetimePicker dpST_O;
        private UIComboBox cbOtherPlaceFlag;
        private UILabel uiLabel19;
        private UIContextMenuStrip cmdOthPlcCheck;
        private ToolStripMenuItem tsmOthPlcCheck;
        private UITextBox tbInsuPlc;
        private UILabel uiLabel18;
        private TabPage tabPage11;
        private UIPanel uiPanel9;
        private UITabControl tcLocalCheckDetail;
        private TabPage tabPage13;
        private UIDataGridView dgvHisSettlRec;
        private TabPage tabPage16;
        private UIDataGridView dgvCenterSettlRec;
        private TabPage tabPage17;
        private UIRichTextBox rtbCheckDetailLog;
        private UIPanel uiPanel8;
        private UIGroupBox uiGroupBox11;
        private UIButton btExit_L;
        private UIButton btCheckLocalDetail;
        private UIGroupBox uiGroupBox12;
        private UISymbolButton uiSymbolButton3;
        private UISymbolButton uiSymbolButton4;
        private UIDatetimePicker dpED_L;
        private UIDatetimePicker dpST_L;
        private UIContextMenuStrip cmsCheckDetail;
        private ToolStripMenuItem tsmHisRecord;
        private ToolStripMenuItem tsmDownloadCenterDetail;
        private ToolStripMenuItem tsmAICompare;
        private TabPage tabPage6;
        private UIDataGridView dgvUnCheckData_O;
        private UIButton btDownloadUnCheckData;
        private UIButton btPrintClearingData;
        private UIButton btQueryCenterClearingData;
        private TabPage tabPage7;
        private UIDataGridView dgvCenterSettlData;
        private UIPanel uiPanel10;
        private UIButton btQueryCenterSettlData;
        private UIGroupBox uiGroupBox13;
        private UIDatetimePicker dpET_5;
        private UIDatetimePicker dpST_5;
        private TabControl tabControl1;
        private TabPage tabPage8;
        private UIDataGridView dgvClearingData;
        private TabPage tabPage18;
        private UIDataGridView dgvCenterClearingData;
        private UIComboBox cbInterface_3;
        private UIRadioButtonGroup rbgSettlOrgan;
        private UITextBox tbCBD_O;
        private UILabel uiLabel14;
        private UIRadioButtonGroup rbgPrmBatch;
        private UITextBox tbSettlmentID;
        private ToolStripMenuItem tsmLocateBySetlID;
        private TabPage tabPage19;
        private UIPanel uiPanel12;
        private UITabControl uiTabControl3;
        private TabPage tabPage20;
        private UIDataGridView dgvHisAndInsuCheck;
        private TabPage tabPage22;
        private TabPage tabPage23;
        private UIPanel uiPanel11;
        private UIGroupBox gbLocal;
        private UIComboBox cbInterface_Local;
        private UIComboBox cbValidFlag;
        private UILabel uiLabel15;
        private UILabel uiLabel16;
        private UIComboBox cbDivision;
        private UILabel uiLabel20;
        private UIComboBox cbAdmType;
        private UILabel uiLabel21;
        private UILabel uiLabel22;
        private UICheckBoxGroup cbgLocal;
        private UIGroupBox uiGroupBox14;
        private UIButton uiButton4;
        private UIButton btQueryHisAndInsuCheckData;
        private UIGroupBox uiGroupBox15;
        private UISymbolButton uiSymbolButton5;
        private UISymbolButton uiSymbolButton6;
        private UIDatetimePicker dpED_Local;
        private UIDatetimePicker dpST_Local;
        private UIContextMenuStrip cmsCheckHisAndInsu;
        private ToolStripMenuItem tsmLocalInsuSetlData;
        private ToolStripMenuItem tsmLocalHisSetlData;
        private UIComboBox cbBillType;
        private ToolStripMenuItem tsmAICheck;
        private UIDataGridView dgvHisSetlData;
        private UIDataGridView dgvInsuSetlData;
        private UIDataGridView dgvInsuSettlData;
        private UIRadioButtonGroup rbgValidFlag;
        private ToolStripMenuItem tsmReversal;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Footer object for the settlement record grid, created once along with the form.
        /// </summary>
        UIDataGridViewFooter dgvHisSettlRecFooter = new UIDataGridViewFooter();

        /// <summary>
        /// Fills interface and dictionary combo boxes and updates the current interface context
        /// from a selected interface; every combo setup in this form goes through this one
        /// instance.
        /// </summary>
        ComboxSetter cbxSetter = new ComboxSetter();
        InvokeHelper invoker = new InvokeHelper();
        XmlHelper xmler = new XmlHelper();

        HisIrisServices hIS = new HisIrisServices();
        HisMainBusiness hBus = new HisMainBusiness();
        /// <summary>
        /// Service that runs the dynamic settlement summary query built in uiButton1_Click.
        /// </summary>
        MIIrisServices mIS = new MIIrisServices();

        public Clearing()
        {
            // Builds all designer controls; Clearing_Load and every handler below assume they
            // already exist.
            InitializeComponent();
        }

        private void Clearing_Load(object sender, EventArgs e)
        {
            // Interface lists are bound first, because the dictionary lists below are keyed by
            // Global.inf.interfaceDr.
            cbxSetter.setCbxInterfaceDataSource(cbxInterface);
            cbxSetter.setCbxInterfaceDataSource(cbInterface_2);
            cbxSetter.setCbxInterfaceDataSource(cbInterface_3);
            cbxSetter.setCbxInterfaceDataSource(cbInterface_Local);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "insutype", cbxInsuType);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", cbxClrType);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", cbClrType_2);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_way", cbClrWay_2);
            // The change handlers are attached only after the initial binding, so filling the
            // combo boxes here does not run them.
            cbxInterface.SelectedValueChanged += cbxInterface_SelectedValueChanged;
            cbInterface_2.SelectedValueChanged += cbInterface_2_SelectedValueChanged;

            GridViewSetter gridViewSetter = new GridViewSetter();
            // Column header text is set once for every grid the form shows, before any query binds
            // data.
            gridViewSetter.SetHeaderTextOfCheck(dgvSettlSummary);
            gridViewSetter.SetHeaderTextOfClearing(dgvClearingSum);
            gridViewSetter.SetHeaderTextOfClearingData(dgvClearingData);
            gridViewSetter.SetHeaderTextOfOthPlcCheck(dgvOthCheck);
            gridViewSetter.SetHeaderTextOfHisAndInsuCheckData(dgvHisAndInsuCheck);
            gridViewSetter.SetHeaderTextOfHisSetlData(dgvHisSetlData);
            gridViewSetter.SetHeaderTextOfInsuSetlData(dgvInsuSettlData);
            gridViewSetter.SetHeaderTextOfDgvUnCheckData_O(dgvUnCheckData_O);


            // Default grouping: all options checked except items 1 and 4. Through the mapping in
            // uiButton1_Click that groups by interface, clearing type and clearing organ, but not
            // by insurance type or bill type.
            cbgGroupSet.SelectAll();
            cbgGroupSet.SetItemCheckState(1, false);
            cbgGroupSet.SetItemCheckState(4, false);
            // Index 1 of the valid filter limits the summary to ValidFlag 1 and BillType 1 rows;
            // index 0 would apply no filter.
            cbxValid.SelectedIndex = 1;
            cbValid_2.SelectedIndex = 1;
            cbValid_3.SelectedIndex = 0;
            rbgTimeWay.SelectedIndex = 0;
            cbAdmType.SelectedIndex = 2;
            cbDivision.SelectedIndex = 4;
            cbValidFlag.SelectedIndex = 2;
            cbBillType.SelectedIndex = 2;

            DateTime startDate = DateTime.Now;
            // Moving back (day − 1) days lands on the 1st of the current month. Then one month
            // back gives the 1st of the previous month. For example, on the 15th the code
            // subtracts 14 days to reach the 1st, then steps back a month.
            startDate = startDate.AddDays(1 - DateTime.Now.Day);
            startDate = startDate.AddMonths(-1);
            DateTime endDate = DateTime.Now;
            // Moving back a full day-of-month count lands on the last day of the previous month.
            // For example, on the 15th it subtracts 15 days, which also handles months of 28 to 31
            // days.
            endDate = endDate.AddDays(0 - DateTime.Now.Day);

            // The times are written as literal text in the format string, so the range runs from
            // the first second of the start day to the last second of the end day.
            dpST.Text = startDate.ToString("yyyy-MM-dd 00:00:00");
            dpED.Text = endDate.ToString("yyyy-MM-dd 23:59:59");

            dpST_O.Text = startDate.ToString("yyyy-MM-dd 00:00:00");
            dpED_O.Text = endDate.ToString("yyyy-MM-dd 23:59:59");
            dpST_2.Text = startDate.ToString("yyyy-MM-dd 00:00:00");
            dpED_2.Text = endDate.ToString("yyyy-MM-dd 23:59:59");
            dpST_5.Text = startDate.ToString("yyyy-MM-dd 00:00:00");
            dpET_5.Text = endDate.ToString("yyyy-MM-dd 23:59:59");

            // The local detail tab uses today only, not the previous month.
            dpST_L.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            dpED_L.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            dpST_Local.Text = DateTime.Now.ToString("2023-08-01 00:00:00");
            dpED_Local.Text = DateTime.Now.ToString("2023-08-01 23:59:59");
            dpED_3.Value = DateTime.Now;

            this.WindowState = FormWindowState.Maximized;
            cbxValid_O.SelectedIndex = 0;
            rbgValidFlag.SelectedIndex = 0;
            rbgSettlOrgan.SelectedIndex = 1;
        }

        /// <summary>
        /// Builds the settlement summary SQL in a fixed order: aggregate select list, optional
        /// group columns, FROM and WHERE filters, then GROUP BY. Reordering these appends would
        /// produce invalid SQL.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            // The interface combo's bound DataTable supplies the HospitalDr and ID values for the
            // selected row. This assumes an interface is selected, since index −1 would make the
            // row lookup throw.
            DataTable dtInterface = (DataTable)this.cbxInterface.DataSource;
            int interSelectedIndex = this.cbxInterface.SelectedIndex;

            // Each amount is multiplied by BillType, so rows with BillType −1 subtract from the
            // totals instead of adding. Count(*) counts every matching row whatever its sign.
            string sqlStr = @"SELECT Convert(decimal(18,2),SUM(BillType*Sumamt)) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt,";
            sqlStr += "Convert(decimal(18,2),SUM(BillType*PersonCashPay)) AS cash_payamt,  ";
            // ISNULL turns a NULL sum, such as one over no rows, into the text '0.00' for these
            // two columns.
            sqlStr += @" ISNULL(Convert(decimal(18,2),SUM(billType*AccountPaySumamt)),'0.00') AS acct_pay,";
            sqlStr += @"ISNULL(Convert(decimal(18,2),SUM(BillType*(HealthInsurancePay + EnterpriseSupplementPay +CivilserviceAllowancePay +OtherPay +MedicalAssistPay))) ,'0.00') AS fund_pay_sumamt ";

            // Starts as " Group By"; each checked option adds its column followed by a comma, and
            // the trailing comma is stripped later.
            string groupStr = " Group By";
            if (cbgGroupSet.GetItemCheckState(0))
            {
                // Every grouped column is also added to the select list so the result shows which
                // group each total belongs to. Some are aliased to the names the grid headers
                // expect.
                sqlStr += ",Interface_Dr";
                groupStr += " Interface_Dr,";
            }
            if (cbgGroupSet.GetItemCheckState(1))
            {
                sqlStr += ",InsuranceType as insutype";
                groupStr += " InsuranceType,";
            }
            if (cbgGroupSet.GetItemCheckState(2))
            {
                sqlStr += ",ClearingType as clr_type";
                groupStr += " ClearingType,";
            }
            if (cbgGroupSet.GetItemCheckState(3))
            {
                sqlStr += ",ClearingOrgan as setl_optins";
                groupStr += " ClearingOrgan,";
            }
            if (cbgGroupSet.GetItemCheckState(4))
            {
                sqlStr += ",BillType";
                groupStr += " BillType,";
            }
            // Hospital_Dr is inserted unquoted, straight from the selected interface row.
            sqlStr += @" FROM BS_MedInsuSettlement WHERE Hospital_Dr="+ dtInterface.Rows[interSelectedIndex]["HospitalDr"].ToString();
            // Date text is placed inside single quotes with embedded quotes doubled, so a quote in
            // the text stays part of the literal.
            sqlStr += @" and SettlementDateTime>='" + this.dpST.Text.Replace("'", "''") + "'";
            sqlStr += @" and SettlementDateTime<='" + this.dpED.Text.Replace("'", "''") + "'";
            // Clearing type 9902 is always excluded from the summary.
            sqlStr += @" and ClearingType <> '9902'";
            // BillType 9 rows are always excluded. Admission types 3 and 4 count only when
            // ConfirmFlag is 1, while types 1 and 2 count regardless.
            sqlStr += @" and BillType<>9 and((ConfirmFlag = 1 and AdmType IN('3', '4')) OR(AdmType IN('1', '2')))";

            // Each optional filter is added only when its control shows non-empty text. The value
            // used is the SelectedValue code, not the displayed text.
            if (this.cbxInterface.Text != "")
            {
                sqlStr += @" and Interface_Dr ="+ dtInterface.Rows[interSelectedIndex]["ID"].ToString();
            }
            if (this.cbxInsuType.Text != "")
            {
                sqlStr += @" and InsuranceType ='"+ this.cbxInsuType.SelectedValue?.ToString()?.Replace("'", "''") + "'";
            }
            if (this.cbxClrType.Text != "")
            {
                sqlStr += @" and ClearingType ='"+ this.cbxClrType.SelectedValue?.ToString()?.Replace("'", "''") + "'";
            }
            if (this.tbSettlOption.Text != "")
            {
                sqlStr += @" and ClearingOrgan ='"+this.tbSettlOption.Text.Replace("'", "''")+"'";
            }

            // With options checked, only the final comma is removed, e.g. " Group By Interface_Dr,
            // ClearingType". With none checked, the string becomes empty and the query has no
            // GROUP BY.
            groupStr = groupStr.EndsWith(",") ? groupStr.Remove(groupStr.Length - 1, 1) : "";

            // Index 0 applies no validity filter. Index 1 keeps valid bills with BillType 1. Any
            // other index keeps invalid rows with BillType −1.
            if (this.cbxValid.SelectedIndex != 0)
            {
                if (this.cbxValid.SelectedIndex == 1)
                    sqlStr += " and ValidFlag =1 and BillType=1";
                else
                    sqlStr += " and ValidFlag =0 and BillType=-1";
            }

            // GROUP BY is appended last, after every WHERE condition.
            sqlStr += groupStr;

            JObject d = new JObject();
            d.Add("sqlStr", sqlStr);
            // The SQL text is sent in the "sqlStr" property. The rows are read from result.data of
            // the reply and converted into a DataTable by Newtonsoft.
            JObject queryResult = mIS.DynamicQuerySettlInfo(d);
            DataTable dtRes = (DataTable)queryResult["result"]["data"].ToObject(typeof(DataTable));

            this.dgvSettlSummary.DataSource = dtRes;

            // Clears the settlement record grid so it does not keep rows from an earlier query
            // next to the new summary.
            this.dgvHisSettlRec.DataSource = null;
        }

        private void cbxInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            // The current interface is updated from this combo first, because the dictionary
            // reloads below read Global.inf.interfaceDr. Swapping these calls would load lists for
            // the previous interface.
            cbxSetter.getCurrentPageInterfaceInfo(this.cbxInterface);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "insutype", cbxInsuType);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", cbxClrType);
        }

        private void cbInterface_2_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same order as the first tab's handler, but it refreshes the clearing type and
            // clearing way lists used on the clearing tab.
            cbxSetter.getCurrentPageInterfaceInfo(this.cbInterface_2);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", cbClrType_2);
            cbxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_way", cbClrWay_2);
        }

        private void tsmCheck_Single_Click(object sender, EventArgs e)
        {
            string err = "";
            // Check_Single returns 0 on success; any other value is treated as failure, and the
            // text it writes to err is appended to the failure message.
            int flag = Check_Single(out err);
            if (flag != 0)
            {
                System.Windows.Forms.MessageBox.Show("对总账失败：" + err);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("对总账成功");
            }
        }
    }
}
