namespace DordaVik.Forms
{
    partial class Clearing
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uiTabControl1 = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiTabControl2 = new Sunny.UI.UITabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvSettlSummary = new Sunny.UI.UIDataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.rtbCheckLog = new Sunny.UI.UIRichTextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.gbConditionSet = new Sunny.UI.UIGroupBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.cbxInterface = new Sunny.UI.UIComboBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.cbxInsuType = new Sunny.UI.UIComboBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.cbxClrType = new Sunny.UI.UIComboBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.tbSettlOption = new Sunny.UI.UITextBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.cbxValid = new Sunny.UI.UIComboBox();
            this.cbgGroupSet = new Sunny.UI.UICheckBoxGroup();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.btnQuerySettlSummary = new Sunny.UI.UIButton();
            this.btnBatchCheck = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            this.gbDateTime = new Sunny.UI.UIGroupBox();
            this.dpST = new Sunny.UI.UIDatetimePicker();
            this.dpED = new Sunny.UI.UIDatetimePicker();
            this.btnReduceOndDay = new Sunny.UI.UISymbolButton();
            this.btnAddOneDay = new Sunny.UI.UISymbolButton();
            this.cmsCheck = new Sunny.UI.UIContextMenuStrip();
            this.tsmCheck_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheck_Batch = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.uiPanel9 = new Sunny.UI.UIPanel();
            this.tcLocalCheckDetail = new Sunny.UI.UITabControl();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.dgvHisSettlRec = new Sunny.UI.UIDataGridView();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.dgvCenterSettlRec = new Sunny.UI.UIDataGridView();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.rtbCheckDetailLog = new Sunny.UI.UIRichTextBox();
            this.uiPanel8 = new Sunny.UI.UIPanel();
            this.uiGroupBox11 = new Sunny.UI.UIGroupBox();
            this.btCheckLocalDetail = new Sunny.UI.UIButton();
            this.btExit_L = new Sunny.UI.UIButton();
            this.tbSettlmentID = new Sunny.UI.UITextBox();
            this.rbgValidFlag = new Sunny.UI.UIRadioButtonGroup();
            this.rbgSettlOrgan = new Sunny.UI.UIRadioButtonGroup();
            this.uiGroupBox12 = new Sunny.UI.UIGroupBox();
            this.dpST_L = new Sunny.UI.UIDatetimePicker();
            this.dpED_L = new Sunny.UI.UIDatetimePicker();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton4 = new Sunny.UI.UISymbolButton();
            this.cmsCheckDetail = new Sunny.UI.UIContextMenuStrip();
            this.tsmHisRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDownloadCenterDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAICompare = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAICheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLocateBySetlID = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReversal = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiTabControl5 = new Sunny.UI.UITabControl();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.dgvClearingSum = new Sunny.UI.UIDataGridView();
            this.uiTabControl4 = new Sunny.UI.UITabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.dgvHisSettlRec_2 = new Sunny.UI.UIDataGridView();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.cbInterface_2 = new Sunny.UI.UIComboBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.cbInsutype_2 = new Sunny.UI.UIComboBox();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.cbClrType_2 = new Sunny.UI.UIComboBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.cbClrWay_2 = new Sunny.UI.UIComboBox();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.tbSettlOption_2 = new Sunny.UI.UITextBox();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.cbValid_2 = new Sunny.UI.UIComboBox();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.tbInsuPlc = new Sunny.UI.UITextBox();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.btnQueryClrSum = new Sunny.UI.UIButton();
            this.btnPatchClr = new Sunny.UI.UIButton();
            this.btnClose_2 = new Sunny.UI.UIButton();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.dpST_2 = new Sunny.UI.UIDatetimePicker();
            this.dpED_2 = new Sunny.UI.UIDatetimePicker();
            this.btnReduceMonth = new Sunny.UI.UISymbolButton();
            this.btnAddMonth = new Sunny.UI.UISymbolButton();
            this.cmsClearing = new Sunny.UI.UIContextMenuStrip();
            this.tmsClearing_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsHisSettlRecord_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dgvClearingData = new Sunny.UI.UIDataGridView();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.dgvCenterClearingData = new Sunny.UI.UIDataGridView();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.btnQueryClearing = new Sunny.UI.UIButton();
            this.btnCancleClearing = new Sunny.UI.UIButton();
            this.btPrintClearingData = new Sunny.UI.UIButton();
            this.btQueryCenterClearingData = new Sunny.UI.UIButton();
            this.btnClose_3 = new Sunny.UI.UIButton();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.cbInterface_3 = new Sunny.UI.UIComboBox();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.cbValid_3 = new Sunny.UI.UIComboBox();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.dpST_3 = new Sunny.UI.UIDatetimePicker();
            this.dpED_3 = new Sunny.UI.UIDatetimePicker();
            this.rbgTimeWay = new Sunny.UI.UIRadioButtonGroup();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvCenterSettlData = new Sunny.UI.UIDataGridView();
            this.uiPanel10 = new Sunny.UI.UIPanel();
            this.btQueryCenterSettlData = new Sunny.UI.UIButton();
            this.rbgPrmBatch = new Sunny.UI.UIRadioButtonGroup();
            this.uiGroupBox13 = new Sunny.UI.UIGroupBox();
            this.dpST_5 = new Sunny.UI.UIDatetimePicker();
            this.dpET_5 = new Sunny.UI.UIDatetimePicker();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.uiPanel7 = new Sunny.UI.UIPanel();
            this.tcOtherPlaceCheck = new Sunny.UI.UITabControl();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.dgvOthCheck = new Sunny.UI.UIDataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgvUnCheckData_O = new Sunny.UI.UIDataGridView();
            this.uiTabControl6 = new Sunny.UI.UITabControl();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.rtbOthCheckResultRecord = new Sunny.UI.UIRichTextBox();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.uiGroupBox7 = new Sunny.UI.UIGroupBox();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.cbxValid_O = new Sunny.UI.UIComboBox();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.cbOtherPlaceFlag = new Sunny.UI.UIComboBox();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.tbCBD_O = new Sunny.UI.UITextBox();
            this.uiGroupBox8 = new Sunny.UI.UIGroupBox();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.btDownloadUnCheckData = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.uiGroupBox9 = new Sunny.UI.UIGroupBox();
            this.dpST_O = new Sunny.UI.UIDatetimePicker();
            this.dpED_O = new Sunny.UI.UIDatetimePicker();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton2 = new Sunny.UI.UISymbolButton();
            this.cmdOthPlcCheck = new Sunny.UI.UIContextMenuStrip();
            this.tsmOthPlcCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.uiPanel12 = new Sunny.UI.UIPanel();
            this.uiTabControl3 = new Sunny.UI.UITabControl();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.dgvHisAndInsuCheck = new Sunny.UI.UIDataGridView();
            this.tabPage22 = new System.Windows.Forms.TabPage();
            this.dgvHisSetlData = new Sunny.UI.UIDataGridView();
            this.tabPage23 = new System.Windows.Forms.TabPage();
            this.dgvInsuSettlData = new Sunny.UI.UIDataGridView();
            this.dgvInsuSetlData = new Sunny.UI.UIDataGridView();
            this.uiPanel11 = new Sunny.UI.UIPanel();
            this.gbLocal = new Sunny.UI.UIGroupBox();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.cbInterface_Local = new Sunny.UI.UIComboBox();
            this.uiLabel21 = new Sunny.UI.UILabel();
            this.cbAdmType = new Sunny.UI.UIComboBox();
            this.uiLabel20 = new Sunny.UI.UILabel();
            this.cbDivision = new Sunny.UI.UIComboBox();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.cbValidFlag = new Sunny.UI.UIComboBox();
            this.uiLabel22 = new Sunny.UI.UILabel();
            this.cbBillType = new Sunny.UI.UIComboBox();
            this.cbgLocal = new Sunny.UI.UICheckBoxGroup();
            this.uiGroupBox14 = new Sunny.UI.UIGroupBox();
            this.btQueryHisAndInsuCheckData = new Sunny.UI.UIButton();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.uiGroupBox15 = new Sunny.UI.UIGroupBox();
            this.dpST_Local = new Sunny.UI.UIDatetimePicker();
            this.dpED_Local = new Sunny.UI.UIDatetimePicker();
            this.uiSymbolButton5 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton6 = new Sunny.UI.UISymbolButton();
            this.cmsCheckHisAndInsu = new Sunny.UI.UIContextMenuStrip();
            this.tsmLocalInsuSetlData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLocalHisSetlData = new System.Windows.Forms.ToolStripMenuItem();
            this.uiTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiTabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.gbConditionSet.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.gbDateTime.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.uiPanel9.SuspendLayout();
            this.tcLocalCheckDetail.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.uiPanel8.SuspendLayout();
            this.uiGroupBox11.SuspendLayout();
            this.uiGroupBox12.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.uiTabControl5.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.uiTabControl4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.uiPanel10.SuspendLayout();
            this.uiGroupBox13.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.uiPanel7.SuspendLayout();
            this.tcOtherPlaceCheck.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.uiTabControl6.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiGroupBox7.SuspendLayout();
            this.uiGroupBox8.SuspendLayout();
            this.uiGroupBox9.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.uiPanel12.SuspendLayout();
            this.uiTabControl3.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.tabPage23.SuspendLayout();
            this.uiPanel11.SuspendLayout();
            this.gbLocal.SuspendLayout();
            this.uiGroupBox14.SuspendLayout();
            this.uiGroupBox15.SuspendLayout();
            this.cmsCheck.SuspendLayout();
            this.cmsCheckDetail.SuspendLayout();
            this.cmsClearing.SuspendLayout();
            this.cmdOthPlcCheck.SuspendLayout();
            this.cmsCheckHisAndInsu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterClearingData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnCheckData_O)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisAndInsuCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSetlData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuSettlData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuSetlData)).BeginInit();
            this.SuspendLayout();
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage11);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.Controls.Add(this.tabPage3);
            this.uiTabControl1.Controls.Add(this.tabPage7);
            this.uiTabControl1.Controls.Add(this.tabPage10);
            this.uiTabControl1.Controls.Add(this.tabPage19);
            this.uiTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl1.Name = "uiTabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uiPanel2);
            this.tabPage1.Controls.Add(this.uiPanel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "总额对账";
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.uiTabControl2);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.Name = "uiPanel2";
            // 
            // uiTabControl2
            // 
            this.uiTabControl2.Controls.Add(this.tabPage4);
            this.uiTabControl2.Controls.Add(this.tabPage5);
            this.uiTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl2.Name = "uiTabControl2";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvSettlSummary);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "对账汇总";
            // 
            // dgvSettlSummary
            // 
            this.dgvSettlSummary.AllowUserToAddRows = false;
            this.dgvSettlSummary.ContextMenuStrip = this.cmsCheck;
            this.dgvSettlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSettlSummary.Name = "dgvSettlSummary";
            this.dgvSettlSummary.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvSettlSummary_RowStateChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.rtbCheckLog);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "对账日志";
            // 
            // rtbCheckLog
            // 
            this.rtbCheckLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCheckLog.Name = "rtbCheckLog";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.gbConditionSet);
            this.uiPanel1.Controls.Add(this.uiGroupBox1);
            this.uiPanel1.Controls.Add(this.gbDateTime);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(280, 600);
            // 
            // gbConditionSet
            // 
            this.gbConditionSet.Controls.Add(this.uiLabel1);
            this.gbConditionSet.Controls.Add(this.cbxInterface);
            this.gbConditionSet.Controls.Add(this.uiLabel2);
            this.gbConditionSet.Controls.Add(this.cbxInsuType);
            this.gbConditionSet.Controls.Add(this.uiLabel3);
            this.gbConditionSet.Controls.Add(this.cbxClrType);
            this.gbConditionSet.Controls.Add(this.uiLabel4);
            this.gbConditionSet.Controls.Add(this.tbSettlOption);
            this.gbConditionSet.Controls.Add(this.uiLabel5);
            this.gbConditionSet.Controls.Add(this.cbxValid);
            this.gbConditionSet.Controls.Add(this.cbgGroupSet);
            this.gbConditionSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbConditionSet.Name = "gbConditionSet";
            this.gbConditionSet.Text = "查询条件";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(10, 30);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(80, 29);
            this.uiLabel1.Text = "接口";
            // 
            // cbxInterface
            // 
            this.cbxInterface.Location = new System.Drawing.Point(95, 30);
            this.cbxInterface.Name = "cbxInterface";
            this.cbxInterface.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(10, 65);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(80, 29);
            this.uiLabel2.Text = "险种类型";
            // 
            // cbxInsuType
            // 
            this.cbxInsuType.Location = new System.Drawing.Point(95, 65);
            this.cbxInsuType.Name = "cbxInsuType";
            this.cbxInsuType.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(10, 100);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(80, 29);
            this.uiLabel3.Text = "清算类别";
            // 
            // cbxClrType
            // 
            this.cbxClrType.Location = new System.Drawing.Point(95, 100);
            this.cbxClrType.Name = "cbxClrType";
            this.cbxClrType.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(10, 135);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(80, 29);
            this.uiLabel4.Text = "清算机构";
            // 
            // tbSettlOption
            // 
            this.tbSettlOption.Location = new System.Drawing.Point(95, 135);
            this.tbSettlOption.Name = "tbSettlOption";
            this.tbSettlOption.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(10, 170);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(80, 29);
            this.uiLabel5.Text = "有效标志";
            // 
            // cbxValid
            // 
            this.cbxValid.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbxValid.Location = new System.Drawing.Point(95, 170);
            this.cbxValid.Name = "cbxValid";
            this.cbxValid.Size = new System.Drawing.Size(165, 29);
            // 
            // cbgGroupSet
            // 
            this.cbgGroupSet.Items.AddRange(new object[] {
            "接口",
            "险种类型",
            "清算类别",
            "清算机构",
            "单据类型"});
            this.cbgGroupSet.Location = new System.Drawing.Point(10, 205);
            this.cbgGroupSet.Name = "cbgGroupSet";
            this.cbgGroupSet.Size = new System.Drawing.Size(250, 210);
            this.cbgGroupSet.Text = "分组条件";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.btnQuerySettlSummary);
            this.uiGroupBox1.Controls.Add(this.btnBatchCheck);
            this.uiGroupBox1.Controls.Add(this.btnClose);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(280, 125);
            // 
            // btnQuerySettlSummary
            // 
            this.btnQuerySettlSummary.Location = new System.Drawing.Point(10, 30);
            this.btnQuerySettlSummary.Name = "btnQuerySettlSummary";
            this.btnQuerySettlSummary.Size = new System.Drawing.Size(120, 35);
            this.btnQuerySettlSummary.Text = "查询";
            this.btnQuerySettlSummary.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // btnBatchCheck
            // 
            this.btnBatchCheck.Location = new System.Drawing.Point(140, 30);
            this.btnBatchCheck.Name = "btnBatchCheck";
            this.btnBatchCheck.Size = new System.Drawing.Size(120, 35);
            this.btnBatchCheck.Text = "批量对账";
            this.btnBatchCheck.Click += new System.EventHandler(this.btnBatchCheck_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(10, 75);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 35);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.dpST);
            this.gbDateTime.Controls.Add(this.dpED);
            this.gbDateTime.Controls.Add(this.btnReduceOndDay);
            this.gbDateTime.Controls.Add(this.btnAddOneDay);
            this.gbDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(280, 145);
            this.gbDateTime.Text = "结算时间";
            // 
            // dpST
            // 
            this.dpST.Location = new System.Drawing.Point(10, 30);
            this.dpST.Name = "dpST";
            this.dpST.Size = new System.Drawing.Size(250, 29);
            // 
            // dpED
            // 
            this.dpED.Location = new System.Drawing.Point(10, 65);
            this.dpED.Name = "dpED";
            this.dpED.Size = new System.Drawing.Size(250, 29);
            // 
            // btnReduceOndDay
            // 
            this.btnReduceOndDay.Location = new System.Drawing.Point(10, 100);
            this.btnReduceOndDay.Name = "btnReduceOndDay";
            this.btnReduceOndDay.Size = new System.Drawing.Size(120, 35);
            this.btnReduceOndDay.Text = "前一天";
            this.btnReduceOndDay.Click += new System.EventHandler(this.btnReduceOndDay_Click);
            // 
            // btnAddOneDay
            // 
            this.btnAddOneDay.Location = new System.Drawing.Point(140, 100);
            this.btnAddOneDay.Name = "btnAddOneDay";
            this.btnAddOneDay.Size = new System.Drawing.Size(120, 35);
            this.btnAddOneDay.Text = "后一天";
            this.btnAddOneDay.Click += new System.EventHandler(this.btnAddOneDay_Click);
            // 
            // cmsCheck
            // 
            this.cmsCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCheck_Single,
            this.tsmCheck_Batch});
            this.cmsCheck.Name = "cmsCheck";
            this.cmsCheck.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCheck_Opening);
            // 
            // tsmCheck_Single
            // 
            this.tsmCheck_Single.Name = "tsmCheck_Single";
            this.tsmCheck_Single.Text = "对总账";
            this.tsmCheck_Single.Click += new System.EventHandler(this.tsmCheck_Single_Click);
            // 
            // tsmCheck_Batch
            // 
            this.tsmCheck_Batch.Name = "tsmCheck_Batch";
            this.tsmCheck_Batch.Text = "批量对总账";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.uiPanel9);
            this.tabPage11.Controls.Add(this.uiPanel8);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "明细对账";
            // 
            // uiPanel9
            // 
            this.uiPanel9.Controls.Add(this.tcLocalCheckDetail);
            this.uiPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel9.Name = "uiPanel9";
            // 
            // tcLocalCheckDetail
            // 
            this.tcLocalCheckDetail.Controls.Add(this.tabPage13);
            this.tcLocalCheckDetail.Controls.Add(this.tabPage16);
            this.tcLocalCheckDetail.Controls.Add(this.tabPage17);
            this.tcLocalCheckDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcLocalCheckDetail.Name = "tcLocalCheckDetail";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.dgvHisSettlRec);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "HIS结算记录";
            // 
            // dgvHisSettlRec
            // 
            this.dgvHisSettlRec.AllowUserToAddRows = false;
            this.dgvHisSettlRec.ContextMenuStrip = this.cmsCheckDetail;
            this.dgvHisSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisSettlRec.Name = "dgvHisSettlRec";
            this.dgvHisSettlRec.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvHisSettlRec_RowPostPaint);
            this.dgvHisSettlRec.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvHisSettlRec_RowStateChanged);
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.dgvCenterSettlRec);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Text = "中心结算明细";
            // 
            // dgvCenterSettlRec
            // 
            this.dgvCenterSettlRec.AllowUserToAddRows = false;
            this.dgvCenterSettlRec.ContextMenuStrip = this.cmsCheckDetail;
            this.dgvCenterSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterSettlRec.Name = "dgvCenterSettlRec";
            this.dgvCenterSettlRec.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvCenterSettlRec_RowPostPaint);
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.rtbCheckDetailLog);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Text = "对账日志";
            // 
            // rtbCheckDetailLog
            // 
            this.rtbCheckDetailLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCheckDetailLog.Name = "rtbCheckDetailLog";
            // 
            // uiPanel8
            // 
            this.uiPanel8.Controls.Add(this.uiGroupBox11);
            this.uiPanel8.Controls.Add(this.tbSettlmentID);
            this.uiPanel8.Controls.Add(this.rbgValidFlag);
            this.uiPanel8.Controls.Add(this.rbgSettlOrgan);
            this.uiPanel8.Controls.Add(this.uiGroupBox12);
            this.uiPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel8.Name = "uiPanel8";
            this.uiPanel8.Size = new System.Drawing.Size(280, 600);
            // 
            // uiGroupBox11
            // 
            this.uiGroupBox11.Controls.Add(this.btCheckLocalDetail);
            this.uiGroupBox11.Controls.Add(this.btExit_L);
            this.uiGroupBox11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox11.Name = "uiGroupBox11";
            this.uiGroupBox11.Size = new System.Drawing.Size(280, 125);
            // 
            // btCheckLocalDetail
            // 
            this.btCheckLocalDetail.Location = new System.Drawing.Point(10, 30);
            this.btCheckLocalDetail.Name = "btCheckLocalDetail";
            this.btCheckLocalDetail.Size = new System.Drawing.Size(120, 35);
            this.btCheckLocalDetail.Text = "一键对明细";
            this.btCheckLocalDetail.Click += new System.EventHandler(this.btCheckLocalDetail_Click);
            // 
            // btExit_L
            // 
            this.btExit_L.Location = new System.Drawing.Point(10, 75);
            this.btExit_L.Name = "btExit_L";
            this.btExit_L.Size = new System.Drawing.Size(120, 35);
            this.btExit_L.Text = "退出";
            this.btExit_L.Click += new System.EventHandler(this.btExit_L_Click);
            // 
            // tbSettlmentID
            // 
            this.tbSettlmentID.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbSettlmentID.Name = "tbSettlmentID";
            this.tbSettlmentID.Size = new System.Drawing.Size(280, 29);
            this.tbSettlmentID.Watermark = "结算ID";
            // 
            // rbgValidFlag
            // 
            this.rbgValidFlag.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbgValidFlag.Items.AddRange(new object[] {
            "有效",
            "无效",
            "全部"});
            this.rbgValidFlag.Name = "rbgValidFlag";
            this.rbgValidFlag.Size = new System.Drawing.Size(280, 140);
            this.rbgValidFlag.Text = "有效标志";
            // 
            // rbgSettlOrgan
            // 
            this.rbgSettlOrgan.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbgSettlOrgan.Items.AddRange(new object[] {
            "省本级(9900)",
            "市本级(0100)"});
            this.rbgSettlOrgan.Name = "rbgSettlOrgan";
            this.rbgSettlOrgan.Size = new System.Drawing.Size(280, 105);
            this.rbgSettlOrgan.Text = "清算机构";
            // 
            // uiGroupBox12
            // 
            this.uiGroupBox12.Controls.Add(this.dpST_L);
            this.uiGroupBox12.Controls.Add(this.dpED_L);
            this.uiGroupBox12.Controls.Add(this.uiSymbolButton3);
            this.uiGroupBox12.Controls.Add(this.uiSymbolButton4);
            this.uiGroupBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox12.Name = "uiGroupBox12";
            this.uiGroupBox12.Size = new System.Drawing.Size(280, 145);
            this.uiGroupBox12.Text = "结算时间";
            // 
            // dpST_L
            // 
            this.dpST_L.Location = new System.Drawing.Point(10, 30);
            this.dpST_L.Name = "dpST_L";
            this.dpST_L.Size = new System.Drawing.Size(250, 29);
            // 
            // dpED_L
            // 
            this.dpED_L.Location = new System.Drawing.Point(10, 65);
            this.dpED_L.Name = "dpED_L";
            this.dpED_L.Size = new System.Drawing.Size(250, 29);
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Location = new System.Drawing.Point(10, 100);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.Size = new System.Drawing.Size(120, 35);
            this.uiSymbolButton3.Text = "前一天";
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton3_Click);
            // 
            // uiSymbolButton4
            // 
            this.uiSymbolButton4.Location = new System.Drawing.Point(140, 100);
            this.uiSymbolButton4.Name = "uiSymbolButton4";
            this.uiSymbolButton4.Size = new System.Drawing.Size(120, 35);
            this.uiSymbolButton4.Text = "后一天";
            this.uiSymbolButton4.Click += new System.EventHandler(this.uiSymbolButton4_Click);
            // 
            // cmsCheckDetail
            // 
            this.cmsCheckDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHisRecord,
            this.tsmDownloadCenterDetail,
            this.tsmAICompare,
            this.tsmAICheck,
            this.tsmLocateBySetlID,
            this.tsmReversal});
            this.cmsCheckDetail.Name = "cmsCheckDetail";
            // 
            // tsmHisRecord
            // 
            this.tsmHisRecord.Name = "tsmHisRecord";
            this.tsmHisRecord.Text = "查询HIS结算记录";
            this.tsmHisRecord.Click += new System.EventHandler(this.tsmHisRecord_Click);
            // 
            // tsmDownloadCenterDetail
            // 
            this.tsmDownloadCenterDetail.Name = "tsmDownloadCenterDetail";
            this.tsmDownloadCenterDetail.Text = "下载中心明细";
            this.tsmDownloadCenterDetail.Click += new System.EventHandler(this.tsmDownloadCenterDetail_Click);
            // 
            // tsmAICompare
            // 
            this.tsmAICompare.Name = "tsmAICompare";
            this.tsmAICompare.Text = "智能比对";
            this.tsmAICompare.Click += new System.EventHandler(this.tsmAICompare_Click);
            // 
            // tsmAICheck
            // 
            this.tsmAICheck.Name = "tsmAICheck";
            this.tsmAICheck.Text = "智能核对";
            this.tsmAICheck.Click += new System.EventHandler(this.tsmAICheck_Click);
            // 
            // tsmLocateBySetlID
            // 
            this.tsmLocateBySetlID.Name = "tsmLocateBySetlID";
            this.tsmLocateBySetlID.Text = "按结算ID定位";
            this.tsmLocateBySetlID.Click += new System.EventHandler(this.tsmLocateBySetlID_Click);
            // 
            // tsmReversal
            // 
            this.tsmReversal.Name = "tsmReversal";
            this.tsmReversal.Text = "冲正";
            this.tsmReversal.Click += new System.EventHandler(this.tsmReversal_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uiPanel4);
            this.tabPage2.Controls.Add(this.uiPanel3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "清算申请";
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.uiTabControl5);
            this.uiPanel4.Controls.Add(this.uiTabControl4);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel4.Name = "uiPanel4";
            // 
            // uiTabControl5
            // 
            this.uiTabControl5.Controls.Add(this.tabPage12);
            this.uiTabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl5.Name = "uiTabControl5";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.dgvClearingSum);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "清算汇总";
            // 
            // dgvClearingSum
            // 
            this.dgvClearingSum.AllowUserToAddRows = false;
            this.dgvClearingSum.ContextMenuStrip = this.cmsClearing;
            this.dgvClearingSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvClearingSum.Name = "dgvClearingSum";
            // 
            // uiTabControl4
            // 
            this.uiTabControl4.Controls.Add(this.tabPage9);
            this.uiTabControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiTabControl4.Name = "uiTabControl4";
            this.uiTabControl4.Size = new System.Drawing.Size(900, 220);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.dgvHisSettlRec_2);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "HIS结算记录";
            // 
            // dgvHisSettlRec_2
            // 
            this.dgvHisSettlRec_2.AllowUserToAddRows = false;
            this.dgvHisSettlRec_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisSettlRec_2.Name = "dgvHisSettlRec_2";
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.uiGroupBox2);
            this.uiPanel3.Controls.Add(this.uiGroupBox3);
            this.uiPanel3.Controls.Add(this.uiGroupBox4);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(280, 600);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.uiLabel6);
            this.uiGroupBox2.Controls.Add(this.cbInterface_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel9);
            this.uiGroupBox2.Controls.Add(this.cbInsutype_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel8);
            this.uiGroupBox2.Controls.Add(this.cbClrType_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel11);
            this.uiGroupBox2.Controls.Add(this.cbClrWay_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel10);
            this.uiGroupBox2.Controls.Add(this.tbSettlOption_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel7);
            this.uiGroupBox2.Controls.Add(this.cbValid_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel18);
            this.uiGroupBox2.Controls.Add(this.tbInsuPlc);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Text = "查询条件";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(10, 30);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(80, 29);
            this.uiLabel6.Text = "接口";
            // 
            // cbInterface_2
            // 
            this.cbInterface_2.Location = new System.Drawing.Point(95, 30);
            this.cbInterface_2.Name = "cbInterface_2";
            this.cbInterface_2.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(10, 65);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(80, 29);
            this.uiLabel9.Text = "险种类型";
            // 
            // cbInsutype_2
            // 
            this.cbInsutype_2.Location = new System.Drawing.Point(95, 65);
            this.cbInsutype_2.Name = "cbInsutype_2";
            this.cbInsutype_2.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(10, 100);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(80, 29);
            this.uiLabel8.Text = "清算类别";
            // 
            // cbClrType_2
            // 
            this.cbClrType_2.Location = new System.Drawing.Point(95, 100);
            this.cbClrType_2.Name = "cbClrType_2";
            this.cbClrType_2.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(10, 135);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(80, 29);
            this.uiLabel11.Text = "清算方式";
            // 
            // cbClrWay_2
            // 
            this.cbClrWay_2.Location = new System.Drawing.Point(95, 135);
            this.cbClrWay_2.Name = "cbClrWay_2";
            this.cbClrWay_2.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(10, 170);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(80, 29);
            this.uiLabel10.Text = "清算机构";
            // 
            // tbSettlOption_2
            // 
            this.tbSettlOption_2.Location = new System.Drawing.Point(95, 170);
            this.tbSettlOption_2.Name = "tbSettlOption_2";
            this.tbSettlOption_2.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(10, 205);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(80, 29);
            this.uiLabel7.Text = "有效标志";
            // 
            // cbValid_2
            // 
            this.cbValid_2.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbValid_2.Location = new System.Drawing.Point(95, 205);
            this.cbValid_2.Name = "cbValid_2";
            this.cbValid_2.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel18
            // 
            this.uiLabel18.Location = new System.Drawing.Point(10, 240);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(80, 29);
            this.uiLabel18.Text = "参保地";
            // 
            // tbInsuPlc
            // 
            this.tbInsuPlc.Location = new System.Drawing.Point(95, 240);
            this.tbInsuPlc.Name = "tbInsuPlc";
            this.tbInsuPlc.Size = new System.Drawing.Size(165, 29);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.btnQueryClrSum);
            this.uiGroupBox3.Controls.Add(this.btnPatchClr);
            this.uiGroupBox3.Controls.Add(this.btnClose_2);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(280, 125);
            this.uiGroupBox3.Click += new System.EventHandler(this.uiGroupBox3_Click);
            // 
            // btnQueryClrSum
            // 
            this.btnQueryClrSum.Location = new System.Drawing.Point(10, 30);
            this.btnQueryClrSum.Name = "btnQueryClrSum";
            this.btnQueryClrSum.Size = new System.Drawing.Size(120, 35);
            this.btnQueryClrSum.Text = "查询汇总";
            this.btnQueryClrSum.Click += new System.EventHandler(this.btnQueryClrSum_Click);
            // 
            // btnPatchClr
            // 
            this.btnPatchClr.Location = new System.Drawing.Point(140, 30);
            this.btnPatchClr.Name = "btnPatchClr";
            this.btnPatchClr.Size = new System.Drawing.Size(120, 35);
            this.btnPatchClr.Text = "批量清算";
            this.btnPatchClr.Click += new System.EventHandler(this.btnPatchClr_Click);
            // 
            // btnClose_2
            // 
            this.btnClose_2.Location = new System.Drawing.Point(10, 75);
            this.btnClose_2.Name = "btnClose_2";
            this.btnClose_2.Size = new System.Drawing.Size(120, 35);
            this.btnClose_2.Text = "关闭";
            this.btnClose_2.Click += new System.EventHandler(this.btnClose_2_Click);
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.dpST_2);
            this.uiGroupBox4.Controls.Add(this.dpED_2);
            this.uiGroupBox4.Controls.Add(this.btnReduceMonth);
            this.uiGroupBox4.Controls.Add(this.btnAddMonth);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(280, 145);
            this.uiGroupBox4.Text = "结算时间";
            // 
            // dpST_2
            // 
            this.dpST_2.Location = new System.Drawing.Point(10, 30);
            this.dpST_2.Name = "dpST_2";
            this.dpST_2.Size = new System.Drawing.Size(250, 29);
            // 
            // dpED_2
            // 
            this.dpED_2.Location = new System.Drawing.Point(10, 65);
            this.dpED_2.Name = "dpED_2";
            this.dpED_2.Size = new System.Drawing.Size(250, 29);
            // 
            // btnReduceMonth
            // 
            this.btnReduceMonth.Location = new System.Drawing.Point(10, 100);
            this.btnReduceMonth.Name = "btnReduceMonth";
            this.btnReduceMonth.Size = new System.Drawing.Size(120, 35);
            this.btnReduceMonth.Text = "上一月";
            this.btnReduceMonth.Click += new System.EventHandler(this.btnReduceMonth_Click);
            // 
            // btnAddMonth
            // 
            this.btnAddMonth.Location = new System.Drawing.Point(140, 100);
            this.btnAddMonth.Name = "btnAddMonth";
            this.btnAddMonth.Size = new System.Drawing.Size(120, 35);
            this.btnAddMonth.Text = "下一月";
            this.btnAddMonth.Click += new System.EventHandler(this.btnAddMonth_Click);
            // 
            // cmsClearing
            // 
            this.cmsClearing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmsClearing_2,
            this.tmsHisSettlRecord_2});
            this.cmsClearing.Name = "cmsClearing";
            // 
            // tmsClearing_2
            // 
            this.tmsClearing_2.Name = "tmsClearing_2";
            this.tmsClearing_2.Text = "清算";
            this.tmsClearing_2.Click += new System.EventHandler(this.tmsClearing_2_Click);
            // 
            // tmsHisSettlRecord_2
            // 
            this.tmsHisSettlRecord_2.Name = "tmsHisSettlRecord_2";
            this.tmsHisSettlRecord_2.Text = "HIS结算记录";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tabControl1);
            this.tabPage3.Controls.Add(this.uiPanel5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "清算查询";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage18);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.dgvClearingData);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "清算记录";
            // 
            // dgvClearingData
            // 
            this.dgvClearingData.AllowUserToAddRows = false;
            this.dgvClearingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvClearingData.Name = "dgvClearingData";
            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.dgvCenterClearingData);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Text = "中心清算数据";
            // 
            // dgvCenterClearingData
            // 
            this.dgvCenterClearingData.AllowUserToAddRows = false;
            this.dgvCenterClearingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterClearingData.Name = "dgvCenterClearingData";
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.btnQueryClearing);
            this.uiPanel5.Controls.Add(this.btnCancleClearing);
            this.uiPanel5.Controls.Add(this.btPrintClearingData);
            this.uiPanel5.Controls.Add(this.btQueryCenterClearingData);
            this.uiPanel5.Controls.Add(this.btnClose_3);
            this.uiPanel5.Controls.Add(this.uiGroupBox6);
            this.uiPanel5.Controls.Add(this.uiGroupBox5);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Size = new System.Drawing.Size(280, 600);
            // 
            // btnQueryClearing
            // 
            this.btnQueryClearing.Location = new System.Drawing.Point(10, 330);
            this.btnQueryClearing.Name = "btnQueryClearing";
            this.btnQueryClearing.Size = new System.Drawing.Size(120, 35);
            this.btnQueryClearing.Text = "查询清算记录";
            this.btnQueryClearing.Click += new System.EventHandler(this.btnQueryClearing_Click);
            // 
            // btnCancleClearing
            // 
            this.btnCancleClearing.Location = new System.Drawing.Point(140, 330);
            this.btnCancleClearing.Name = "btnCancleClearing";
            this.btnCancleClearing.Size = new System.Drawing.Size(120, 35);
            this.btnCancleClearing.Text = "撤销清算";
            this.btnCancleClearing.Click += new System.EventHandler(this.btnCancleClearing_Click);
            // 
            // btPrintClearingData
            // 
            this.btPrintClearingData.Location = new System.Drawing.Point(10, 375);
            this.btPrintClearingData.Name = "btPrintClearingData";
            this.btPrintClearingData.Size = new System.Drawing.Size(120, 35);
            this.btPrintClearingData.Text = "打印清算单";
            this.btPrintClearingData.Click += new System.EventHandler(this.btPrintClearingData_Click);
            // 
            // btQueryCenterClearingData
            // 
            this.btQueryCenterClearingData.Location = new System.Drawing.Point(140, 375);
            this.btQueryCenterClearingData.Name = "btQueryCenterClearingData";
            this.btQueryCenterClearingData.Size = new System.Drawing.Size(120, 35);
            this.btQueryCenterClearingData.Text = "中心清算数据";
            this.btQueryCenterClearingData.Click += new System.EventHandler(this.btQueryCenterClearingData_Click);
            // 
            // btnClose_3
            // 
            this.btnClose_3.Location = new System.Drawing.Point(10, 420);
            this.btnClose_3.Name = "btnClose_3";
            this.btnClose_3.Size = new System.Drawing.Size(120, 35);
            this.btnClose_3.Text = "关闭";
            this.btnClose_3.Click += new System.EventHandler(this.btnClose_3_Click);
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.uiLabel17);
            this.uiGroupBox6.Controls.Add(this.cbInterface_3);
            this.uiGroupBox6.Controls.Add(this.uiLabel13);
            this.uiGroupBox6.Controls.Add(this.cbValid_3);
            this.uiGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(280, 105);
            this.uiGroupBox6.Text = "查询条件";
            // 
            // uiLabel17
            // 
            this.uiLabel17.Location = new System.Drawing.Point(10, 30);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(80, 29);
            this.uiLabel17.Text = "接口";
            // 
            // cbInterface_3
            // 
            this.cbInterface_3.Location = new System.Drawing.Point(95, 30);
            this.cbInterface_3.Name = "cbInterface_3";
            this.cbInterface_3.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(10, 65);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(80, 29);
            this.uiLabel13.Text = "有效标志";
            // 
            // cbValid_3
            // 
            this.cbValid_3.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbValid_3.Location = new System.Drawing.Point(95, 65);
            this.cbValid_3.Name = "cbValid_3";
            this.cbValid_3.Size = new System.Drawing.Size(165, 29);
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.dpST_3);
            this.uiGroupBox5.Controls.Add(this.dpED_3);
            this.uiGroupBox5.Controls.Add(this.rbgTimeWay);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(280, 210);
            this.uiGroupBox5.Text = "清算时间";
            // 
            // dpST_3
            // 
            this.dpST_3.Location = new System.Drawing.Point(10, 30);
            this.dpST_3.Name = "dpST_3";
            this.dpST_3.Size = new System.Drawing.Size(250, 29);
            // 
            // dpED_3
            // 
            this.dpED_3.Location = new System.Drawing.Point(10, 65);
            this.dpED_3.Name = "dpED_3";
            this.dpED_3.Size = new System.Drawing.Size(250, 29);
            // 
            // rbgTimeWay
            // 
            this.rbgTimeWay.Items.AddRange(new object[] {
            "按清算时间",
            "按清算区间"});
            this.rbgTimeWay.Location = new System.Drawing.Point(10, 100);
            this.rbgTimeWay.Name = "rbgTimeWay";
            this.rbgTimeWay.Size = new System.Drawing.Size(250, 100);
            this.rbgTimeWay.Text = "时间方式";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dgvCenterSettlData);
            this.tabPage7.Controls.Add(this.uiPanel10);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "中心结算数据";
            // 
            // dgvCenterSettlData
            // 
            this.dgvCenterSettlData.AllowUserToAddRows = false;
            this.dgvCenterSettlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterSettlData.Name = "dgvCenterSettlData";
            // 
            // uiPanel10
            // 
            this.uiPanel10.Controls.Add(this.btQueryCenterSettlData);
            this.uiPanel10.Controls.Add(this.rbgPrmBatch);
            this.uiPanel10.Controls.Add(this.uiGroupBox13);
            this.uiPanel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel10.Name = "uiPanel10";
            this.uiPanel10.Size = new System.Drawing.Size(280, 600);
            // 
            // btQueryCenterSettlData
            // 
            this.btQueryCenterSettlData.Location = new System.Drawing.Point(10, 260);
            this.btQueryCenterSettlData.Name = "btQueryCenterSettlData";
            this.btQueryCenterSettlData.Size = new System.Drawing.Size(120, 35);
            this.btQueryCenterSettlData.Text = "查询";
            this.btQueryCenterSettlData.Click += new System.EventHandler(this.btQueryCenterSettlData_Click);
            // 
            // rbgPrmBatch
            // 
            this.rbgPrmBatch.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbgPrmBatch.Items.AddRange(new object[] {
            "9900",
            "0100"});
            this.rbgPrmBatch.Name = "rbgPrmBatch";
            this.rbgPrmBatch.Size = new System.Drawing.Size(280, 105);
            this.rbgPrmBatch.Text = "清算批次";
            // 
            // uiGroupBox13
            // 
            this.uiGroupBox13.Controls.Add(this.dpST_5);
            this.uiGroupBox13.Controls.Add(this.dpET_5);
            this.uiGroupBox13.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox13.Name = "uiGroupBox13";
            this.uiGroupBox13.Size = new System.Drawing.Size(280, 105);
            this.uiGroupBox13.Text = "结算时间";
            // 
            // dpST_5
            // 
            this.dpST_5.Location = new System.Drawing.Point(10, 30);
            this.dpST_5.Name = "dpST_5";
            this.dpST_5.Size = new System.Drawing.Size(250, 29);
            // 
            // dpET_5
            // 
            this.dpET_5.Location = new System.Drawing.Point(10, 65);
            this.dpET_5.Name = "dpET_5";
            this.dpET_5.Size = new System.Drawing.Size(250, 29);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.uiPanel7);
            this.tabPage10.Controls.Add(this.uiPanel6);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "异地对账";
            // 
            // uiPanel7
            // 
            this.uiPanel7.Controls.Add(this.tcOtherPlaceCheck);
            this.uiPanel7.Controls.Add(this.uiTabControl6);
            this.uiPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel7.Name = "uiPanel7";
            // 
            // tcOtherPlaceCheck
            // 
            this.tcOtherPlaceCheck.Controls.Add(this.tabPage15);
            this.tcOtherPlaceCheck.Controls.Add(this.tabPage6);
            this.tcOtherPlaceCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcOtherPlaceCheck.Name = "tcOtherPlaceCheck";
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.dgvOthCheck);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Text = "异地结算记录";
            // 
            // dgvOthCheck
            // 
            this.dgvOthCheck.AllowUserToAddRows = false;
            this.dgvOthCheck.ContextMenuStrip = this.cmdOthPlcCheck;
            this.dgvOthCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOthCheck.Name = "dgvOthCheck";
            this.dgvOthCheck.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvOthCheck_RowPostPaint);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgvUnCheckData_O);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "未对账数据";
            // 
            // dgvUnCheckData_O
            // 
            this.dgvUnCheckData_O.AllowUserToAddRows = false;
            this.dgvUnCheckData_O.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnCheckData_O.Name = "dgvUnCheckData_O";
            // 
            // uiTabControl6
            // 
            this.uiTabControl6.Controls.Add(this.tabPage14);
            this.uiTabControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiTabControl6.Name = "uiTabControl6";
            this.uiTabControl6.Size = new System.Drawing.Size(900, 200);
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.rtbOthCheckResultRecord);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Text = "对账日志";
            // 
            // rtbOthCheckResultRecord
            // 
            this.rtbOthCheckResultRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOthCheckResultRecord.Name = "rtbOthCheckResultRecord";
            // 
            // uiPanel6
            // 
            this.uiPanel6.Controls.Add(this.uiGroupBox7);
            this.uiPanel6.Controls.Add(this.uiGroupBox8);
            this.uiPanel6.Controls.Add(this.uiGroupBox9);
            this.uiPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(280, 600);
            // 
            // uiGroupBox7
            // 
            this.uiGroupBox7.Controls.Add(this.uiLabel12);
            this.uiGroupBox7.Controls.Add(this.cbxValid_O);
            this.uiGroupBox7.Controls.Add(this.uiLabel19);
            this.uiGroupBox7.Controls.Add(this.cbOtherPlaceFlag);
            this.uiGroupBox7.Controls.Add(this.uiLabel14);
            this.uiGroupBox7.Controls.Add(this.tbCBD_O);
            this.uiGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox7.Name = "uiGroupBox7";
            this.uiGroupBox7.Text = "查询条件";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(10, 30);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(80, 29);
            this.uiLabel12.Text = "有效标志";
            // 
            // cbxValid_O
            // 
            this.cbxValid_O.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbxValid_O.Location = new System.Drawing.Point(95, 30);
            this.cbxValid_O.Name = "cbxValid_O";
            this.cbxValid_O.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel19
            // 
            this.uiLabel19.Location = new System.Drawing.Point(10, 65);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(80, 29);
            this.uiLabel19.Text = "异地标志";
            // 
            // cbOtherPlaceFlag
            // 
            this.cbOtherPlaceFlag.Location = new System.Drawing.Point(95, 65);
            this.cbOtherPlaceFlag.Name = "cbOtherPlaceFlag";
            this.cbOtherPlaceFlag.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel14
            // 
            this.uiLabel14.Location = new System.Drawing.Point(10, 100);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(80, 29);
            this.uiLabel14.Text = "参保地";
            // 
            // tbCBD_O
            // 
            this.tbCBD_O.Location = new System.Drawing.Point(95, 100);
            this.tbCBD_O.Name = "tbCBD_O";
            this.tbCBD_O.Size = new System.Drawing.Size(165, 29);
            // 
            // uiGroupBox8
            // 
            this.uiGroupBox8.Controls.Add(this.uiButton3);
            this.uiGroupBox8.Controls.Add(this.uiButton2);
            this.uiGroupBox8.Controls.Add(this.btDownloadUnCheckData);
            this.uiGroupBox8.Controls.Add(this.uiButton1);
            this.uiGroupBox8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox8.Name = "uiGroupBox8";
            this.uiGroupBox8.Size = new System.Drawing.Size(280, 125);
            // 
            // uiButton3
            // 
            this.uiButton3.Location = new System.Drawing.Point(10, 30);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(120, 35);
            this.uiButton3.Text = "查询";
            this.uiButton3.Click += new System.EventHandler(this.uiButton3_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.Location = new System.Drawing.Point(140, 30);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(120, 35);
            this.uiButton2.Text = "批量对账";
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // btDownloadUnCheckData
            // 
            this.btDownloadUnCheckData.Location = new System.Drawing.Point(10, 75);
            this.btDownloadUnCheckData.Name = "btDownloadUnCheckData";
            this.btDownloadUnCheckData.Size = new System.Drawing.Size(120, 35);
            this.btDownloadUnCheckData.Text = "下载未对账";
            this.btDownloadUnCheckData.Click += new System.EventHandler(this.btDownloadUnCheckData_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Location = new System.Drawing.Point(140, 75);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(120, 35);
            this.uiButton1.Text = "关闭";
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click_1);
            // 
            // uiGroupBox9
            // 
            this.uiGroupBox9.Controls.Add(this.dpST_O);
            this.uiGroupBox9.Controls.Add(this.dpED_O);
            this.uiGroupBox9.Controls.Add(this.uiSymbolButton1);
            this.uiGroupBox9.Controls.Add(this.uiSymbolButton2);
            this.uiGroupBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox9.Name = "uiGroupBox9";
            this.uiGroupBox9.Size = new System.Drawing.Size(280, 145);
            this.uiGroupBox9.Text = "结算时间";
            // 
            // dpST_O
            // 
            this.dpST_O.Location = new System.Drawing.Point(10, 30);
            this.dpST_O.Name = "dpST_O";
            this.dpST_O.Size = new System.Drawing.Size(250, 29);
            // 
            // dpED_O
            // 
            this.dpED_O.Location = new System.Drawing.Point(10, 65);
            this.dpED_O.Name = "dpED_O";
            this.dpED_O.Size = new System.Drawing.Size(250, 29);
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Location = new System.Drawing.Point(10, 100);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(120, 35);
            this.uiSymbolButton1.Text = "前一天";
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton2
            // 
            this.uiSymbolButton2.Location = new System.Drawing.Point(140, 100);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(120, 35);
            this.uiSymbolButton2.Text = "后一天";
            this.uiSymbolButton2.Click += new System.EventHandler(this.uiSymbolButton2_Click);
            // 
            // cmdOthPlcCheck
            // 
            this.cmdOthPlcCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOthPlcCheck});
            this.cmdOthPlcCheck.Name = "cmdOthPlcCheck";
            // 
            // tsmOthPlcCheck
            // 
            this.tsmOthPlcCheck.Name = "tsmOthPlcCheck";
            this.tsmOthPlcCheck.Text = "异地对账";
            this.tsmOthPlcCheck.Click += new System.EventHandler(this.tsmOthPlcCheck_Click);
            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.uiPanel12);
            this.tabPage19.Controls.Add(this.uiPanel11);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Text = "HIS与医保比对";
            // 
            // uiPanel12
            // 
            this.uiPanel12.Controls.Add(this.uiTabControl3);
            this.uiPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel12.Name = "uiPanel12";
            // 
            // uiTabControl3
            // 
            this.uiTabControl3.Controls.Add(this.tabPage20);
            this.uiTabControl3.Controls.Add(this.tabPage22);
            this.uiTabControl3.Controls.Add(this.tabPage23);
            this.uiTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl3.Name = "uiTabControl3";
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.dgvHisAndInsuCheck);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Text = "比对结果";
            // 
            // dgvHisAndInsuCheck
            // 
            this.dgvHisAndInsuCheck.AllowUserToAddRows = false;
            this.dgvHisAndInsuCheck.ContextMenuStrip = this.cmsCheckHisAndInsu;
            this.dgvHisAndInsuCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisAndInsuCheck.Name = "dgvHisAndInsuCheck";
            // 
            // tabPage22
            // 
            this.tabPage22.Controls.Add(this.dgvHisSetlData);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Text = "HIS结算明细";
            // 
            // dgvHisSetlData
            // 
            this.dgvHisSetlData.AllowUserToAddRows = false;
            this.dgvHisSetlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisSetlData.Name = "dgvHisSetlData";
            // 
            // tabPage23
            // 
            this.tabPage23.Controls.Add(this.dgvInsuSettlData);
            this.tabPage23.Controls.Add(this.dgvInsuSetlData);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Text = "医保结算明细";
            // 
            // dgvInsuSettlData
            // 
            this.dgvInsuSettlData.AllowUserToAddRows = false;
            this.dgvInsuSettlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsuSettlData.Name = "dgvInsuSettlData";
            // 
            // dgvInsuSetlData
            // 
            this.dgvInsuSetlData.AllowUserToAddRows = false;
            this.dgvInsuSetlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsuSetlData.Name = "dgvInsuSetlData";
            this.dgvInsuSetlData.Visible = false;
            // 
            // uiPanel11
            // 
            this.uiPanel11.Controls.Add(this.gbLocal);
            this.uiPanel11.Controls.Add(this.uiGroupBox14);
            this.uiPanel11.Controls.Add(this.uiGroupBox15);
            this.uiPanel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel11.Name = "uiPanel11";
            this.uiPanel11.Size = new System.Drawing.Size(280, 600);
            // 
            // gbLocal
            // 
            this.gbLocal.Controls.Add(this.uiLabel16);
            this.gbLocal.Controls.Add(this.cbInterface_Local);
            this.gbLocal.Controls.Add(this.uiLabel21);
            this.gbLocal.Controls.Add(this.cbAdmType);
            this.gbLocal.Controls.Add(this.uiLabel20);
            this.gbLocal.Controls.Add(this.cbDivision);
            this.gbLocal.Controls.Add(this.uiLabel15);
            this.gbLocal.Controls.Add(this.cbValidFlag);
            this.gbLocal.Controls.Add(this.uiLabel22);
            this.gbLocal.Controls.Add(this.cbBillType);
            this.gbLocal.Controls.Add(this.cbgLocal);
            this.gbLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLocal.Name = "gbLocal";
            this.gbLocal.Text = "查询条件";
            // 
            // uiLabel16
            // 
            this.uiLabel16.Location = new System.Drawing.Point(10, 30);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(80, 29);
            this.uiLabel16.Text = "接口";
            // 
            // cbInterface_Local
            // 
            this.cbInterface_Local.Location = new System.Drawing.Point(95, 30);
            this.cbInterface_Local.Name = "cbInterface_Local";
            this.cbInterface_Local.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel21
            // 
            this.uiLabel21.Location = new System.Drawing.Point(10, 65);
            this.uiLabel21.Name = "uiLabel21";
            this.uiLabel21.Size = new System.Drawing.Size(80, 29);
            this.uiLabel21.Text = "就诊类型";
            // 
            // cbAdmType
            // 
            this.cbAdmType.Items.AddRange(new object[] {
            "门诊",
            "住院",
            "全部"});
            this.cbAdmType.Location = new System.Drawing.Point(95, 65);
            this.cbAdmType.Name = "cbAdmType";
            this.cbAdmType.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel20
            // 
            this.uiLabel20.Location = new System.Drawing.Point(10, 100);
            this.uiLabel20.Name = "uiLabel20";
            this.uiLabel20.Size = new System.Drawing.Size(80, 29);
            this.uiLabel20.Text = "统筹区";
            // 
            // cbDivision
            // 
            this.cbDivision.Items.AddRange(new object[] {
            "市本级",
            "省本级",
            "省内异地",
            "省外异地",
            "全部"});
            this.cbDivision.Location = new System.Drawing.Point(95, 100);
            this.cbDivision.Name = "cbDivision";
            this.cbDivision.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(10, 135);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(80, 29);
            this.uiLabel15.Text = "有效标志";
            // 
            // cbValidFlag
            // 
            this.cbValidFlag.Items.AddRange(new object[] {
            "有效",
            "无效",
            "全部"});
            this.cbValidFlag.Location = new System.Drawing.Point(95, 135);
            this.cbValidFlag.Name = "cbValidFlag";
            this.cbValidFlag.Size = new System.Drawing.Size(165, 29);
            // 
            // uiLabel22
            // 
            this.uiLabel22.Location = new System.Drawing.Point(10, 170);
            this.uiLabel22.Name = "uiLabel22";
            this.uiLabel22.Size = new System.Drawing.Size(80, 29);
            this.uiLabel22.Text = "单据类型";
            // 
            // cbBillType
            // 
            this.cbBillType.Items.AddRange(new object[] {
            "结算",
            "退费",
            "全部"});
            this.cbBillType.Location = new System.Drawing.Point(95, 170);
            this.cbBillType.Name = "cbBillType";
            this.cbBillType.Size = new System.Drawing.Size(165, 29);
            // 
            // cbgLocal
            // 
            this.cbgLocal.Items.AddRange(new object[] {
            "接口",
            "就诊类型",
            "统筹区"});
            this.cbgLocal.Location = new System.Drawing.Point(10, 205);
            this.cbgLocal.Name = "cbgLocal";
            this.cbgLocal.Size = new System.Drawing.Size(250, 145);
            this.cbgLocal.Text = "分组条件";
            // 
            // uiGroupBox14
            // 
            this.uiGroupBox14.Controls.Add(this.btQueryHisAndInsuCheckData);
            this.uiGroupBox14.Controls.Add(this.uiButton4);
            this.uiGroupBox14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox14.Name = "uiGroupBox14";
            this.uiGroupBox14.Size = new System.Drawing.Size(280, 80);
            this.uiGroupBox14.Click += new System.EventHandler(this.uiGroupBox14_Click);
            // 
            // btQueryHisAndInsuCheckData
            // 
            this.btQueryHisAndInsuCheckData.Location = new System.Drawing.Point(10, 30);
            this.btQueryHisAndInsuCheckData.Name = "btQueryHisAndInsuCheckData";
            this.btQueryHisAndInsuCheckData.Size = new System.Drawing.Size(120, 35);
            this.btQueryHisAndInsuCheckData.Text = "比对";
            this.btQueryHisAndInsuCheckData.Click += new System.EventHandler(this.btQueryHisAndInsuCheckData_Click);
            // 
            // uiButton4
            // 
            this.uiButton4.Location = new System.Drawing.Point(140, 30);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.Size = new System.Drawing.Size(120, 35);
            this.uiButton4.Text = "关闭";
            this.uiButton4.Click += new System.EventHandler(this.uiButton4_Click);
            // 
            // uiGroupBox15
            // 
            this.uiGroupBox15.Controls.Add(this.dpST_Local);
            this.uiGroupBox15.Controls.Add(this.dpED_Local);
            this.uiGroupBox15.Controls.Add(this.uiSymbolButton5);
            this.uiGroupBox15.Controls.Add(this.uiSymbolButton6);
            this.uiGroupBox15.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox15.Name = "uiGroupBox15";
            this.uiGroupBox15.Size = new System.Drawing.Size(280, 145);
            this.uiGroupBox15.Text = "结算时间";
            // 
            // dpST_Local
            // 
            this.dpST_Local.Location = new System.Drawing.Point(10, 30);
            this.dpST_Local.Name = "dpST_Local";
            this.dpST_Local.Size = new System.Drawing.Size(250, 29);
            // 
            // dpED_Local
            // 
            this.dpED_Local.Location = new System.Drawing.Point(10, 65);
            this.dpED_Local.Name = "dpED_Local";
            this.dpED_Local.Size = new System.Drawing.Size(250, 29);
            // 
            // uiSymbolButton5
            // 
            this.uiSymbolButton5.Location = new System.Drawing.Point(10, 100);
            this.uiSymbolButton5.Name = "uiSymbolButton5";
            this.uiSymbolButton5.Size = new System.Drawing.Size(120, 35);
            this.uiSymbolButton5.Text = "前一天";
            // 
            // uiSymbolButton6
            // 
            this.uiSymbolButton6.Location = new System.Drawing.Point(140, 100);
            this.uiSymbolButton6.Name = "uiSymbolButton6";
            this.uiSymbolButton6.Size = new System.Drawing.Size(120, 35);
            this.uiSymbolButton6.Text = "后一天";
            // 
            // cmsCheckHisAndInsu
            // 
            this.cmsCheckHisAndInsu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLocalInsuSetlData,
            this.tsmLocalHisSetlData});
            this.cmsCheckHisAndInsu.Name = "cmsCheckHisAndInsu";
            // 
            // tsmLocalInsuSetlData
            // 
            this.tsmLocalInsuSetlData.Name = "tsmLocalInsuSetlData";
            this.tsmLocalInsuSetlData.Text = "医保结算明细";
            this.tsmLocalInsuSetlData.Click += new System.EventHandler(this.tsmLocalInsuSetlData_Click);
            // 
            // tsmLocalHisSetlData
            // 
            this.tsmLocalHisSetlData.Name = "tsmLocalHisSetlData";
            this.tsmLocalHisSetlData.Text = "HIS结算明细";
            this.tsmLocalHisSetlData.Click += new System.EventHandler(this.tsmLocalHisSetlData_Click);
            // 
            // Clearing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.uiTabControl1);
            this.Name = "Clearing";
            this.Text = "对账清算";
            this.Load += new System.EventHandler(this.Clearing_Load);
            this.uiTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiTabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.gbConditionSet.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.gbDateTime.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.uiPanel9.ResumeLayout(false);
            this.tcLocalCheckDetail.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage16.ResumeLayout(false);
            this.tabPage17.ResumeLayout(false);
            this.uiPanel8.ResumeLayout(false);
            this.uiGroupBox11.ResumeLayout(false);
            this.uiGroupBox12.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.uiTabControl5.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.uiTabControl4.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage18.ResumeLayout(false);
            this.uiPanel5.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.uiPanel10.ResumeLayout(false);
            this.uiGroupBox13.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.uiPanel7.ResumeLayout(false);
            this.tcOtherPlaceCheck.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.uiTabControl6.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.uiPanel6.ResumeLayout(false);
            this.uiGroupBox7.ResumeLayout(false);
            this.uiGroupBox8.ResumeLayout(false);
            this.uiGroupBox9.ResumeLayout(false);
            this.tabPage19.ResumeLayout(false);
            this.uiPanel12.ResumeLayout(false);
            this.uiTabControl3.ResumeLayout(false);
            this.tabPage20.ResumeLayout(false);
            this.tabPage22.ResumeLayout(false);
            this.tabPage23.ResumeLayout(false);
            this.uiPanel11.ResumeLayout(false);
            this.gbLocal.ResumeLayout(false);
            this.uiGroupBox14.ResumeLayout(false);
            this.uiGroupBox15.ResumeLayout(false);
            this.cmsCheck.ResumeLayout(false);
            this.cmsCheckDetail.ResumeLayout(false);
            this.cmsClearing.ResumeLayout(false);
            this.cmdOthPlcCheck.ResumeLayout(false);
            this.cmsCheckHisAndInsu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterClearingData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnCheckData_O)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisAndInsuCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSetlData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuSettlData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuSetlData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
