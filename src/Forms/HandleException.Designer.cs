namespace DordaVik.Forms
{
    partial class HandleException
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tcReverse = new Sunny.UI.UITabControl();
            this.tpLogReverse = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvLog = new Sunny.UI.UIDataGridView();
            this.pgSettlRecod = new Sunny.UI.UIPagination();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.btnQueryLog = new Sunny.UI.UIButton();
            this.btnReverseByLog = new Sunny.UI.UIButton();
            this.gbOther = new Sunny.UI.UIGroupBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.tbCBD_Log = new Sunny.UI.UITextBox();
            this.gbInterface = new Sunny.UI.UIGroupBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.tbPsnNO = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.tbTransNO = new Sunny.UI.UITextBox();
            this.gbDateTime = new Sunny.UI.UIGroupBox();
            this.dpED_Log = new Sunny.UI.UIDatetimePicker();
            this.dpST_Log = new Sunny.UI.UIDatetimePicker();
            this.tpSettlReverse = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvSettlRecord = new Sunny.UI.UIDataGridView();
            this.uiPagination1 = new Sunny.UI.UIPagination();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.btnQuerySettleRec = new Sunny.UI.UIButton();
            this.btnReverseBySettl = new Sunny.UI.UIButton();
            this.btCancleSettl = new Sunny.UI.UIButton();
            this.tbMsgID = new Sunny.UI.UITextBox();
            this.tbPrmBatch = new Sunny.UI.UITextBox();
            this.btSetInsuInvalid = new Sunny.UI.UIButton();
            this.btSetHisInvalid = new Sunny.UI.UIButton();
            this.gbExactLocate = new Sunny.UI.UIGroupBox();
            this.tbHisNO = new Sunny.UI.UITextBox();
            this.tbPatSettlID = new Sunny.UI.UITextBox();
            this.tbName = new Sunny.UI.UITextBox();
            this.rgbValidFlag_1 = new Sunny.UI.UIRadioButtonGroup();
            this.rbgBillType = new Sunny.UI.UIRadioButtonGroup();
            this.rbgAdmType = new Sunny.UI.UIRadioButtonGroup();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.dpED_Settl = new Sunny.UI.UIDatetimePicker();
            this.dpST_Settl = new Sunny.UI.UIDatetimePicker();
            this.tpCancleOutPatReg = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvOutPatReg = new Sunny.UI.UIDataGridView();
            this.uiPagination2 = new Sunny.UI.UIPagination();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.btnQueryOutPatReg = new Sunny.UI.UIButton();
            this.btnCancleOutPatReg = new Sunny.UI.UIButton();
            this.btnCancleOutPatFee = new Sunny.UI.UIButton();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.tbOutPatPsnNO = new Sunny.UI.UITextBox();
            this.tbOutPatRegID = new Sunny.UI.UITextBox();
            this.tbOutPatName = new Sunny.UI.UITextBox();
            this.rbgValidFlag4 = new Sunny.UI.UIRadioButtonGroup();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.dpED_OutPatReg = new Sunny.UI.UIDatetimePicker();
            this.dpST_OutPatReg = new Sunny.UI.UIDatetimePicker();
            this.tpHandReverse = new System.Windows.Forms.TabPage();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.uiSplitContainer3 = new Sunny.UI.UISplitContainer();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.rtbInparam = new Sunny.UI.UIRichTextBox();
            this.uiGroupBox7 = new Sunny.UI.UIGroupBox();
            this.rtbOutparam = new Sunny.UI.UIRichTextBox();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.btLocalReversalEx = new Sunny.UI.UIButton();
            this.btLocalReversal = new Sunny.UI.UIButton();
            this.btOtherReversalEx = new Sunny.UI.UIButton();
            this.btOtherReversal = new Sunny.UI.UIButton();
            this.btCancelSettlementEx = new Sunny.UI.UIButton();
            this.btCancelSettlement = new Sunny.UI.UIButton();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.tbFunNO = new Sunny.UI.UITextBox();
            this.btInvokeCenterTransaction = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.btSignOut = new Sunny.UI.UIButton();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.tbJYLSH = new Sunny.UI.UITextBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.tbJYYZM = new Sunny.UI.UITextBox();
            this.btConfirm = new Sunny.UI.UIButton();
            this.btCancel = new Sunny.UI.UIButton();
            this.tcReverse.SuspendLayout();
            this.tpLogReverse.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.uiPanel1.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.gbInterface.SuspendLayout();
            this.gbDateTime.SuspendLayout();
            this.tpSettlReverse.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlRecord)).BeginInit();
            this.uiPanel2.SuspendLayout();
            this.gbExactLocate.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.tpCancleOutPatReg.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutPatReg)).BeginInit();
            this.uiPanel3.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.tpHandReverse.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer3)).BeginInit();
            this.uiSplitContainer3.Panel1.SuspendLayout();
            this.uiSplitContainer3.Panel2.SuspendLayout();
            this.uiSplitContainer3.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            this.uiGroupBox7.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcReverse
            // 
            this.tcReverse.Controls.Add(this.tpLogReverse);
            this.tcReverse.Controls.Add(this.tpSettlReverse);
            this.tcReverse.Controls.Add(this.tpCancleOutPatReg);
            this.tcReverse.Controls.Add(this.tpHandReverse);
            this.tcReverse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcReverse.Location = new System.Drawing.Point(0, 0);
            this.tcReverse.Name = "tcReverse";
            this.tcReverse.SelectedIndex = 0;
            this.tcReverse.Size = new System.Drawing.Size(1200, 650);
            this.tcReverse.TabIndex = 0;
            // 
            // tpLogReverse
            // 
            this.tpLogReverse.Controls.Add(this.panel1);
            this.tpLogReverse.Location = new System.Drawing.Point(4, 22);
            this.tpLogReverse.Name = "tpLogReverse";
            this.tpLogReverse.Size = new System.Drawing.Size(1192, 624);
            this.tpLogReverse.TabIndex = 0;
            this.tpLogReverse.Text = "交易日志冲正";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvLog);
            this.panel1.Controls.Add(this.pgSettlRecod);
            this.panel1.Controls.Add(this.uiPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1192, 624);
            this.panel1.TabIndex = 0;
            // 
            // dgvLog
            // 
            this.dgvLog.AllowUserToAddRows = false;
            this.dgvLog.AllowUserToDeleteRows = false;
            this.dgvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLog.Location = new System.Drawing.Point(0, 0);
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.Size = new System.Drawing.Size(1192, 471);
            this.dgvLog.TabIndex = 0;
            // 
            // pgSettlRecod
            // 
            this.pgSettlRecod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgSettlRecod.Location = new System.Drawing.Point(0, 471);
            this.pgSettlRecod.Name = "pgSettlRecod";
            this.pgSettlRecod.Size = new System.Drawing.Size(1192, 31);
            this.pgSettlRecod.TabIndex = 1;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.btnQueryLog);
            this.uiPanel1.Controls.Add(this.btnReverseByLog);
            this.uiPanel1.Controls.Add(this.gbOther);
            this.uiPanel1.Controls.Add(this.gbInterface);
            this.uiPanel1.Controls.Add(this.gbDateTime);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel1.Location = new System.Drawing.Point(0, 502);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1192, 122);
            this.uiPanel1.TabIndex = 2;
            this.uiPanel1.Text = null;
            // 
            // btnQueryLog
            // 
            this.btnQueryLog.Location = new System.Drawing.Point(766, 23);
            this.btnQueryLog.Name = "btnQueryLog";
            this.btnQueryLog.Size = new System.Drawing.Size(134, 32);
            this.btnQueryLog.TabIndex = 3;
            this.btnQueryLog.Text = "查询";
            this.btnQueryLog.Click += new System.EventHandler(this.btnQueryLog_Click);
            // 
            // btnReverseByLog
            // 
            this.btnReverseByLog.Location = new System.Drawing.Point(766, 70);
            this.btnReverseByLog.Name = "btnReverseByLog";
            this.btnReverseByLog.Size = new System.Drawing.Size(134, 32);
            this.btnReverseByLog.TabIndex = 4;
            this.btnReverseByLog.Text = "冲正";
            this.btnReverseByLog.Click += new System.EventHandler(this.btnReverseByLog_Click);
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.uiLabel5);
            this.gbOther.Controls.Add(this.tbCBD_Log);
            this.gbOther.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbOther.Location = new System.Drawing.Point(486, 0);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(260, 122);
            this.gbOther.TabIndex = 2;
            this.gbOther.Text = "其他";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 34);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(80, 23);
            this.uiLabel5.TabIndex = 0;
            this.uiLabel5.Text = "参保地";
            // 
            // tbCBD_Log
            // 
            this.tbCBD_Log.Location = new System.Drawing.Point(90, 31);
            this.tbCBD_Log.Name = "tbCBD_Log";
            this.tbCBD_Log.Size = new System.Drawing.Size(160, 29);
            this.tbCBD_Log.TabIndex = 1;
            // 
            // gbInterface
            // 
            this.gbInterface.Controls.Add(this.uiLabel3);
            this.gbInterface.Controls.Add(this.tbPsnNO);
            this.gbInterface.Controls.Add(this.uiLabel2);
            this.gbInterface.Controls.Add(this.tbTransNO);
            this.gbInterface.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbInterface.Location = new System.Drawing.Point(226, 0);
            this.gbInterface.Name = "gbInterface";
            this.gbInterface.Size = new System.Drawing.Size(260, 122);
            this.gbInterface.TabIndex = 1;
            this.gbInterface.Text = "交易信息";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 34);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(80, 23);
            this.uiLabel3.TabIndex = 0;
            this.uiLabel3.Text = "医保编号";
            // 
            // tbPsnNO
            // 
            this.tbPsnNO.Location = new System.Drawing.Point(90, 31);
            this.tbPsnNO.Name = "tbPsnNO";
            this.tbPsnNO.Size = new System.Drawing.Size(160, 29);
            this.tbPsnNO.TabIndex = 1;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 73);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(80, 23);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "交易编号";
            // 
            // tbTransNO
            // 
            this.tbTransNO.Location = new System.Drawing.Point(90, 70);
            this.tbTransNO.Name = "tbTransNO";
            this.tbTransNO.Size = new System.Drawing.Size(160, 29);
            this.tbTransNO.TabIndex = 3;
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.dpED_Log);
            this.gbDateTime.Controls.Add(this.dpST_Log);
            this.gbDateTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbDateTime.Location = new System.Drawing.Point(0, 0);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(226, 122);
            this.gbDateTime.TabIndex = 0;
            this.gbDateTime.Text = "起止时间";
            // 
            // dpED_Log
            // 
            this.dpED_Log.Location = new System.Drawing.Point(13, 70);
            this.dpED_Log.Name = "dpED_Log";
            this.dpED_Log.Size = new System.Drawing.Size(200, 29);
            this.dpED_Log.TabIndex = 1;
            // 
            // dpST_Log
            // 
            this.dpST_Log.Location = new System.Drawing.Point(13, 31);
            this.dpST_Log.Name = "dpST_Log";
            this.dpST_Log.Size = new System.Drawing.Size(200, 29);
            this.dpST_Log.TabIndex = 0;
            // 
            // tpSettlReverse
            // 
            this.tpSettlReverse.Controls.Add(this.panel2);
            this.tpSettlReverse.Location = new System.Drawing.Point(4, 22);
            this.tpSettlReverse.Name = "tpSettlReverse";
            this.tpSettlReverse.Size = new System.Drawing.Size(1192, 624);
            this.tpSettlReverse.TabIndex = 1;
            this.tpSettlReverse.Text = "结算记录冲正";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvSettlRecord);
            this.panel2.Controls.Add(this.uiPagination1);
            this.panel2.Controls.Add(this.uiPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1192, 624);
            this.panel2.TabIndex = 0;
            // 
            // dgvSettlRecord
            // 
            this.dgvSettlRecord.AllowUserToAddRows = false;
            this.dgvSettlRecord.AllowUserToDeleteRows = false;
            this.dgvSettlRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSettlRecord.Location = new System.Drawing.Point(0, 0);
            this.dgvSettlRecord.Name = "dgvSettlRecord";
            this.dgvSettlRecord.Size = new System.Drawing.Size(1192, 471);
            this.dgvSettlRecord.TabIndex = 0;
            // 
            // uiPagination1
            // 
            this.uiPagination1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination1.Location = new System.Drawing.Point(0, 471);
            this.uiPagination1.Name = "uiPagination1";
            this.uiPagination1.Size = new System.Drawing.Size(1192, 31);
            this.uiPagination1.TabIndex = 1;
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.btnQuerySettleRec);
            this.uiPanel2.Controls.Add(this.btnReverseBySettl);
            this.uiPanel2.Controls.Add(this.btCancleSettl);
            this.uiPanel2.Controls.Add(this.tbMsgID);
            this.uiPanel2.Controls.Add(this.tbPrmBatch);
            this.uiPanel2.Controls.Add(this.btSetInsuInvalid);
            this.uiPanel2.Controls.Add(this.btSetHisInvalid);
            this.uiPanel2.Controls.Add(this.gbExactLocate);
            this.uiPanel2.Controls.Add(this.rgbValidFlag_1);
            this.uiPanel2.Controls.Add(this.rbgBillType);
            this.uiPanel2.Controls.Add(this.rbgAdmType);
            this.uiPanel2.Controls.Add(this.uiGroupBox2);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel2.Location = new System.Drawing.Point(0, 502);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1192, 122);
            this.uiPanel2.TabIndex = 2;
            this.uiPanel2.Text = null;
            // 
            // btnQuerySettleRec
            // 
            this.btnQuerySettleRec.Location = new System.Drawing.Point(690, 10);
            this.btnQuerySettleRec.Name = "btnQuerySettleRec";
            this.btnQuerySettleRec.Size = new System.Drawing.Size(130, 32);
            this.btnQuerySettleRec.TabIndex = 5;
            this.btnQuerySettleRec.Text = "查询";
            this.btnQuerySettleRec.Click += new System.EventHandler(this.btnQuerySettleRec_Click);
            // 
            // btnReverseBySettl
            // 
            this.btnReverseBySettl.Location = new System.Drawing.Point(690, 48);
            this.btnReverseBySettl.Name = "btnReverseBySettl";
            this.btnReverseBySettl.Size = new System.Drawing.Size(130, 32);
            this.btnReverseBySettl.TabIndex = 6;
            this.btnReverseBySettl.Text = "冲正";
            this.btnReverseBySettl.Click += new System.EventHandler(this.btnReverseBySettl_Click);
            // 
            // btCancleSettl
            // 
            this.btCancleSettl.Location = new System.Drawing.Point(690, 86);
            this.btCancleSettl.Name = "btCancleSettl";
            this.btCancleSettl.Size = new System.Drawing.Size(130, 32);
            this.btCancleSettl.TabIndex = 7;
            this.btCancleSettl.Text = "退结算";
            this.btCancleSettl.Click += new System.EventHandler(this.btCancleSettl_Click);
            // 
            // tbMsgID
            // 
            this.tbMsgID.Location = new System.Drawing.Point(830, 10);
            this.tbMsgID.Name = "tbMsgID";
            this.tbMsgID.Size = new System.Drawing.Size(130, 29);
            this.tbMsgID.TabIndex = 8;
            this.tbMsgID.Watermark = "原报文ID";
            // 
            // tbPrmBatch
            // 
            this.tbPrmBatch.Location = new System.Drawing.Point(830, 48);
            this.tbPrmBatch.Name = "tbPrmBatch";
            this.tbPrmBatch.Size = new System.Drawing.Size(130, 29);
            this.tbPrmBatch.TabIndex = 9;
            this.tbPrmBatch.Watermark = "批次";
            // 
            // btSetInsuInvalid
            // 
            this.btSetInsuInvalid.Location = new System.Drawing.Point(970, 10);
            this.btSetInsuInvalid.Name = "btSetInsuInvalid";
            this.btSetInsuInvalid.Size = new System.Drawing.Size(150, 32);
            this.btSetInsuInvalid.TabIndex = 10;
            this.btSetInsuInvalid.Text = "退医保平台结算";
            this.btSetInsuInvalid.Click += new System.EventHandler(this.btSetInsuInvalid_Click);
            // 
            // btSetHisInvalid
            // 
            this.btSetHisInvalid.Location = new System.Drawing.Point(970, 48);
            this.btSetHisInvalid.Name = "btSetHisInvalid";
            this.btSetHisInvalid.Size = new System.Drawing.Size(150, 32);
            this.btSetHisInvalid.TabIndex = 11;
            this.btSetHisInvalid.Text = "退HIS结算";
            this.btSetHisInvalid.Click += new System.EventHandler(this.btSetHisInvalid_Click);
            // 
            // gbExactLocate
            // 
            this.gbExactLocate.Controls.Add(this.tbHisNO);
            this.gbExactLocate.Controls.Add(this.tbPatSettlID);
            this.gbExactLocate.Controls.Add(this.tbName);
            this.gbExactLocate.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbExactLocate.Location = new System.Drawing.Point(490, 0);
            this.gbExactLocate.Name = "gbExactLocate";
            this.gbExactLocate.Size = new System.Drawing.Size(184, 122);
            this.gbExactLocate.TabIndex = 4;
            this.gbExactLocate.Text = "精确定位";
            // 
            // tbHisNO
            // 
            this.tbHisNO.Location = new System.Drawing.Point(8, 89);
            this.tbHisNO.Name = "tbHisNO";
            this.tbHisNO.Size = new System.Drawing.Size(164, 26);
            this.tbHisNO.TabIndex = 2;
            this.tbHisNO.Watermark = "HIS就诊号";
            // 
            // tbPatSettlID
            // 
            this.tbPatSettlID.Location = new System.Drawing.Point(8, 57);
            this.tbPatSettlID.Name = "tbPatSettlID";
            this.tbPatSettlID.Size = new System.Drawing.Size(164, 26);
            this.tbPatSettlID.TabIndex = 1;
            this.tbPatSettlID.Watermark = "结算编号";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(8, 25);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(164, 26);
            this.tbName.TabIndex = 0;
            this.tbName.Watermark = "姓名";
            // 
            // rgbValidFlag_1
            // 
            this.rgbValidFlag_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.rgbValidFlag_1.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.rgbValidFlag_1.Location = new System.Drawing.Point(402, 0);
            this.rgbValidFlag_1.Name = "rgbValidFlag_1";
            this.rgbValidFlag_1.Size = new System.Drawing.Size(88, 122);
            this.rgbValidFlag_1.TabIndex = 3;
            this.rgbValidFlag_1.Text = "有效标志";
            // 
            // rbgBillType
            // 
            this.rbgBillType.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbgBillType.Items.AddRange(new object[] {
            "全部",
            "正票",
            "负票"});
            this.rbgBillType.Location = new System.Drawing.Point(314, 0);
            this.rbgBillType.Name = "rbgBillType";
            this.rbgBillType.Size = new System.Drawing.Size(88, 122);
            this.rbgBillType.TabIndex = 2;
            this.rbgBillType.Text = "票据类型";
            // 
            // rbgAdmType
            // 
            this.rbgAdmType.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbgAdmType.Items.AddRange(new object[] {
            "全部",
            "门诊",
            "住院"});
            this.rbgAdmType.Location = new System.Drawing.Point(226, 0);
            this.rbgAdmType.Name = "rbgAdmType";
            this.rbgAdmType.Size = new System.Drawing.Size(88, 122);
            this.rbgAdmType.TabIndex = 1;
            this.rbgAdmType.Text = "就诊类型";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.dpED_Settl);
            this.uiGroupBox2.Controls.Add(this.dpST_Settl);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(226, 122);
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.Text = "起止时间";
            // 
            // dpED_Settl
            // 
            this.dpED_Settl.Location = new System.Drawing.Point(13, 70);
            this.dpED_Settl.Name = "dpED_Settl";
            this.dpED_Settl.Size = new System.Drawing.Size(200, 29);
            this.dpED_Settl.TabIndex = 1;
            // 
            // dpST_Settl
            // 
            this.dpST_Settl.Location = new System.Drawing.Point(13, 31);
            this.dpST_Settl.Name = "dpST_Settl";
            this.dpST_Settl.Size = new System.Drawing.Size(200, 29);
            this.dpST_Settl.TabIndex = 0;
            // 
            // tpCancleOutPatReg
            // 
            this.tpCancleOutPatReg.Controls.Add(this.panel3);
            this.tpCancleOutPatReg.Location = new System.Drawing.Point(4, 22);
            this.tpCancleOutPatReg.Name = "tpCancleOutPatReg";
            this.tpCancleOutPatReg.Size = new System.Drawing.Size(1192, 624);
            this.tpCancleOutPatReg.TabIndex = 2;
            this.tpCancleOutPatReg.Text = "门诊挂号撤销";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvOutPatReg);
            this.panel3.Controls.Add(this.uiPagination2);
            this.panel3.Controls.Add(this.uiPanel3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1192, 624);
            this.panel3.TabIndex = 0;
            // 
            // dgvOutPatReg
            // 
            this.dgvOutPatReg.AllowUserToAddRows = false;
            this.dgvOutPatReg.AllowUserToDeleteRows = false;
            this.dgvOutPatReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutPatReg.Location = new System.Drawing.Point(0, 0);
            this.dgvOutPatReg.Name = "dgvOutPatReg";
            this.dgvOutPatReg.Size = new System.Drawing.Size(1192, 471);
            this.dgvOutPatReg.TabIndex = 0;
            // 
            // uiPagination2
            // 
            this.uiPagination2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination2.Location = new System.Drawing.Point(0, 471);
            this.uiPagination2.Name = "uiPagination2";
            this.uiPagination2.Size = new System.Drawing.Size(1192, 31);
            this.uiPagination2.TabIndex = 1;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.btnQueryOutPatReg);
            this.uiPanel3.Controls.Add(this.btnCancleOutPatReg);
            this.uiPanel3.Controls.Add(this.btnCancleOutPatFee);
            this.uiPanel3.Controls.Add(this.uiGroupBox3);
            this.uiPanel3.Controls.Add(this.rbgValidFlag4);
            this.uiPanel3.Controls.Add(this.uiGroupBox5);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel3.Location = new System.Drawing.Point(0, 502);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1192, 122);
            this.uiPanel3.TabIndex = 2;
            this.uiPanel3.Text = null;
            // 
            // btnQueryOutPatReg
            // 
            this.btnQueryOutPatReg.Location = new System.Drawing.Point(520, 23);
            this.btnQueryOutPatReg.Name = "btnQueryOutPatReg";
            this.btnQueryOutPatReg.Size = new System.Drawing.Size(134, 32);
            this.btnQueryOutPatReg.TabIndex = 3;
            this.btnQueryOutPatReg.Text = "查询";
            this.btnQueryOutPatReg.Click += new System.EventHandler(this.btnQueryOutPatReg_Click);
            // 
            // btnCancleOutPatReg
            // 
            this.btnCancleOutPatReg.Location = new System.Drawing.Point(520, 70);
            this.btnCancleOutPatReg.Name = "btnCancleOutPatReg";
            this.btnCancleOutPatReg.Size = new System.Drawing.Size(134, 32);
            this.btnCancleOutPatReg.TabIndex = 4;
            this.btnCancleOutPatReg.Text = "取消挂号";
            this.btnCancleOutPatReg.Click += new System.EventHandler(this.btnCancleOutPatReg_Click);
            // 
            // btnCancleOutPatFee
            // 
            this.btnCancleOutPatFee.Location = new System.Drawing.Point(670, 70);
            this.btnCancleOutPatFee.Name = "btnCancleOutPatFee";
            this.btnCancleOutPatFee.Size = new System.Drawing.Size(134, 32);
            this.btnCancleOutPatFee.TabIndex = 5;
            this.btnCancleOutPatFee.Text = "取消门诊费用";
            this.btnCancleOutPatFee.Click += new System.EventHandler(this.btnCancleOutPatFee_Click);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.tbOutPatPsnNO);
            this.uiGroupBox3.Controls.Add(this.tbOutPatRegID);
            this.uiGroupBox3.Controls.Add(this.tbOutPatName);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox3.Location = new System.Drawing.Point(314, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(184, 122);
            this.uiGroupBox3.TabIndex = 2;
            this.uiGroupBox3.Text = "精确定位";
            // 
            // tbOutPatPsnNO
            // 
            this.tbOutPatPsnNO.Location = new System.Drawing.Point(8, 89);
            this.tbOutPatPsnNO.Name = "tbOutPatPsnNO";
            this.tbOutPatPsnNO.Size = new System.Drawing.Size(164, 26);
            this.tbOutPatPsnNO.TabIndex = 2;
            this.tbOutPatPsnNO.Watermark = "医保编号";
            // 
            // tbOutPatRegID
            // 
            this.tbOutPatRegID.Location = new System.Drawing.Point(8, 57);
            this.tbOutPatRegID.Name = "tbOutPatRegID";
            this.tbOutPatRegID.Size = new System.Drawing.Size(164, 26);
            this.tbOutPatRegID.TabIndex = 1;
            this.tbOutPatRegID.Watermark = "医保登记号";
            // 
            // tbOutPatName
            // 
            this.tbOutPatName.Location = new System.Drawing.Point(8, 25);
            this.tbOutPatName.Name = "tbOutPatName";
            this.tbOutPatName.Size = new System.Drawing.Size(164, 26);
            this.tbOutPatName.TabIndex = 0;
            this.tbOutPatName.Watermark = "姓名";
            // 
            // rbgValidFlag4
            // 
            this.rbgValidFlag4.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbgValidFlag4.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.rbgValidFlag4.Location = new System.Drawing.Point(226, 0);
            this.rbgValidFlag4.Name = "rbgValidFlag4";
            this.rbgValidFlag4.Size = new System.Drawing.Size(88, 122);
            this.rbgValidFlag4.TabIndex = 1;
            this.rbgValidFlag4.Text = "有效标志";
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.dpED_OutPatReg);
            this.uiGroupBox5.Controls.Add(this.dpST_OutPatReg);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox5.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(226, 122);
            this.uiGroupBox5.TabIndex = 0;
            this.uiGroupBox5.Text = "起止时间";
            // 
            // dpED_OutPatReg
            // 
            this.dpED_OutPatReg.Location = new System.Drawing.Point(13, 70);
            this.dpED_OutPatReg.Name = "dpED_OutPatReg";
            this.dpED_OutPatReg.Size = new System.Drawing.Size(200, 29);
            this.dpED_OutPatReg.TabIndex = 1;
            // 
            // dpST_OutPatReg
            // 
            this.dpST_OutPatReg.Location = new System.Drawing.Point(13, 31);
            this.dpST_OutPatReg.Name = "dpST_OutPatReg";
            this.dpST_OutPatReg.Size = new System.Drawing.Size(200, 29);
            this.dpST_OutPatReg.TabIndex = 0;
            // 
            // tpHandReverse
            // 
            this.tpHandReverse.Controls.Add(this.uiPanel5);
            this.tpHandReverse.Controls.Add(this.uiPanel4);
            this.tpHandReverse.Location = new System.Drawing.Point(4, 22);
            this.tpHandReverse.Name = "tpHandReverse";
            this.tpHandReverse.Size = new System.Drawing.Size(1192, 624);
            this.tpHandReverse.TabIndex = 3;
            this.tpHandReverse.Text = "手工冲正";
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.uiSplitContainer3);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel5.Location = new System.Drawing.Point(0, 130);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Size = new System.Drawing.Size(1192, 494);
            this.uiPanel5.TabIndex = 1;
            this.uiPanel5.Text = null;
            // 
            // uiSplitContainer3
            // 
            this.uiSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer3.Name = "uiSplitContainer3";
            this.uiSplitContainer3.Panel1.Controls.Add(this.uiGroupBox6);
            this.uiSplitContainer3.Panel2.Controls.Add(this.uiGroupBox7);
            this.uiSplitContainer3.Size = new System.Drawing.Size(1192, 494);
            this.uiSplitContainer3.SplitterDistance = 590;
            this.uiSplitContainer3.TabIndex = 0;
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.rtbInparam);
            this.uiGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(590, 494);
            this.uiGroupBox6.TabIndex = 0;
            this.uiGroupBox6.Text = "入参";
            // 
            // rtbInparam
            // 
            this.rtbInparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInparam.Location = new System.Drawing.Point(3, 17);
            this.rtbInparam.Name = "rtbInparam";
            this.rtbInparam.Size = new System.Drawing.Size(584, 474);
            this.rtbInparam.TabIndex = 0;
            this.rtbInparam.Text = "";
            // 
            // uiGroupBox7
            // 
            this.uiGroupBox7.Controls.Add(this.rtbOutparam);
            this.uiGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox7.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox7.Name = "uiGroupBox7";
            this.uiGroupBox7.Size = new System.Drawing.Size(598, 494);
            this.uiGroupBox7.TabIndex = 0;
            this.uiGroupBox7.Text = "出参";
            // 
            // rtbOutparam
            // 
            this.rtbOutparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutparam.Location = new System.Drawing.Point(3, 17);
            this.rtbOutparam.Name = "rtbOutparam";
            this.rtbOutparam.Size = new System.Drawing.Size(592, 474);
            this.rtbOutparam.TabIndex = 0;
            this.rtbOutparam.Text = "";
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.btLocalReversalEx);
            this.uiPanel4.Controls.Add(this.btLocalReversal);
            this.uiPanel4.Controls.Add(this.btOtherReversalEx);
            this.uiPanel4.Controls.Add(this.btOtherReversal);
            this.uiPanel4.Controls.Add(this.btCancelSettlementEx);
            this.uiPanel4.Controls.Add(this.btCancelSettlement);
            this.uiPanel4.Controls.Add(this.uiLabel4);
            this.uiPanel4.Controls.Add(this.tbFunNO);
            this.uiPanel4.Controls.Add(this.btInvokeCenterTransaction);
            this.uiPanel4.Controls.Add(this.uiButton1);
            this.uiPanel4.Controls.Add(this.btSignOut);
            this.uiPanel4.Controls.Add(this.uiLabel1);
            this.uiPanel4.Controls.Add(this.tbJYLSH);
            this.uiPanel4.Controls.Add(this.uiLabel6);
            this.uiPanel4.Controls.Add(this.tbJYYZM);
            this.uiPanel4.Controls.Add(this.btConfirm);
            this.uiPanel4.Controls.Add(this.btCancel);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel4.Location = new System.Drawing.Point(0, 0);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(1192, 130);
            this.uiPanel4.TabIndex = 0;
            this.uiPanel4.Text = null;
            // 
            // btLocalReversalEx
            // 
            this.btLocalReversalEx.Location = new System.Drawing.Point(10, 10);
            this.btLocalReversalEx.Name = "btLocalReversalEx";
            this.btLocalReversalEx.Size = new System.Drawing.Size(130, 32);
            this.btLocalReversalEx.TabIndex = 0;
            this.btLocalReversalEx.Text = "本地冲正模板";
            this.btLocalReversalEx.Click += new System.EventHandler(this.btLocalReversalEx_Click);
            // 
            // btLocalReversal
            // 
            this.btLocalReversal.Location = new System.Drawing.Point(150, 10);
            this.btLocalReversal.Name = "btLocalReversal";
            this.btLocalReversal.Size = new System.Drawing.Size(130, 32);
            this.btLocalReversal.TabIndex = 1;
            this.btLocalReversal.Text = "本地冲正";
            this.btLocalReversal.Click += new System.EventHandler(this.btLocalReversal_Click);
            // 
            // btOtherReversalEx
            // 
            this.btOtherReversalEx.Location = new System.Drawing.Point(290, 10);
            this.btOtherReversalEx.Name = "btOtherReversalEx";
            this.btOtherReversalEx.Size = new System.Drawing.Size(130, 32);
            this.btOtherReversalEx.TabIndex = 2;
            this.btOtherReversalEx.Text = "异地冲正模板";
            this.btOtherReversalEx.Click += new System.EventHandler(this.btOtherReversalEx_Click);
            // 
            // btOtherReversal
            // 
            this.btOtherReversal.Location = new System.Drawing.Point(430, 10);
            this.btOtherReversal.Name = "btOtherReversal";
            this.btOtherReversal.Size = new System.Drawing.Size(130, 32);
            this.btOtherReversal.TabIndex = 3;
            this.btOtherReversal.Text = "异地冲正";
            this.btOtherReversal.Click += new System.EventHandler(this.btOtherReversal_Click);
            // 
            // btCancelSettlementEx
            // 
            this.btCancelSettlementEx.Location = new System.Drawing.Point(570, 10);
            this.btCancelSettlementEx.Name = "btCancelSettlementEx";
            this.btCancelSettlementEx.Size = new System.Drawing.Size(130, 32);
            this.btCancelSettlementEx.TabIndex = 4;
            this.btCancelSettlementEx.Text = "取消结算模板";
            this.btCancelSettlementEx.Click += new System.EventHandler(this.btCancelSettlementEx_Click);
            // 
            // btCancelSettlement
            // 
            this.btCancelSettlement.Location = new System.Drawing.Point(710, 10);
            this.btCancelSettlement.Name = "btCancelSettlement";
            this.btCancelSettlement.Size = new System.Drawing.Size(130, 32);
            this.btCancelSettlement.TabIndex = 5;
            this.btCancelSettlement.Text = "取消结算";
            this.btCancelSettlement.Click += new System.EventHandler(this.btCancelSettlement_Click);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(10, 53);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(80, 23);
            this.uiLabel4.TabIndex = 6;
            this.uiLabel4.Text = "功能号";
            // 
            // tbFunNO
            // 
            this.tbFunNO.Location = new System.Drawing.Point(100, 50);
            this.tbFunNO.Name = "tbFunNO";
            this.tbFunNO.Size = new System.Drawing.Size(180, 29);
            this.tbFunNO.TabIndex = 7;
            // 
            // btInvokeCenterTransaction
            // 
            this.btInvokeCenterTransaction.Location = new System.Drawing.Point(290, 50);
            this.btInvokeCenterTransaction.Name = "btInvokeCenterTransaction";
            this.btInvokeCenterTransaction.Size = new System.Drawing.Size(130, 32);
            this.btInvokeCenterTransaction.TabIndex = 8;
            this.btInvokeCenterTransaction.Text = "调用中心交易";
            this.btInvokeCenterTransaction.Click += new System.EventHandler(this.btInvokeCenterTransaction_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Location = new System.Drawing.Point(430, 50);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(130, 32);
            this.uiButton1.TabIndex = 9;
            this.uiButton1.Text = "调用HIS服务";
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // btSignOut
            // 
            this.btSignOut.Location = new System.Drawing.Point(570, 50);
            this.btSignOut.Name = "btSignOut";
            this.btSignOut.Size = new System.Drawing.Size(130, 32);
            this.btSignOut.TabIndex = 10;
            this.btSignOut.Text = "签退";
            this.btSignOut.Click += new System.EventHandler(this.btSignOut_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(10, 93);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(90, 23);
            this.uiLabel1.TabIndex = 11;
            this.uiLabel1.Text = "交易流水号";
            // 
            // tbJYLSH
            // 
            this.tbJYLSH.Location = new System.Drawing.Point(100, 90);
            this.tbJYLSH.Name = "tbJYLSH";
            this.tbJYLSH.Size = new System.Drawing.Size(250, 29);
            this.tbJYLSH.TabIndex = 12;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(360, 93);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(90, 23);
            this.uiLabel6.TabIndex = 13;
            this.uiLabel6.Text = "交易验证码";
            // 
            // tbJYYZM
            // 
            this.tbJYYZM.Location = new System.Drawing.Point(450, 90);
            this.tbJYYZM.Name = "tbJYYZM";
            this.tbJYYZM.Size = new System.Drawing.Size(250, 29);
            this.tbJYYZM.TabIndex = 14;
            // 
            // btConfirm
            // 
            this.btConfirm.Location = new System.Drawing.Point(710, 90);
            this.btConfirm.Name = "btConfirm";
            this.btConfirm.Size = new System.Drawing.Size(130, 32);
            this.btConfirm.TabIndex = 15;
            this.btConfirm.Text = "交易确认";
            this.btConfirm.Click += new System.EventHandler(this.btConfirm_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(850, 90);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(130, 32);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "交易取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // HandleException
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Controls.Add(this.tcReverse);
            this.Name = "HandleException";
            this.Text = "异常处理";
            this.Load += new System.EventHandler(this.HandleException_Load);
            this.tcReverse.ResumeLayout(false);
            this.tpLogReverse.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
            this.uiPanel1.ResumeLayout(false);
            this.gbOther.ResumeLayout(false);
            this.gbInterface.ResumeLayout(false);
            this.gbDateTime.ResumeLayout(false);
            this.tpSettlReverse.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlRecord)).EndInit();
            this.uiPanel2.ResumeLayout(false);
            this.gbExactLocate.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.tpCancleOutPatReg.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutPatReg)).EndInit();
            this.uiPanel3.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.tpHandReverse.ResumeLayout(false);
            this.uiPanel5.ResumeLayout(false);
            this.uiSplitContainer3.Panel1.ResumeLayout(false);
            this.uiSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer3)).EndInit();
            this.uiSplitContainer3.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            this.uiGroupBox7.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
