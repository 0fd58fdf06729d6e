/*
 * Builds the form's tabbed grids, pagers, buttons and context menus and wires their click
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Sunny.UI;
using Sunny.UI.Win32;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Layouts suspended here stay suspended when the Part2 to Part5 calls run at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tcBasicData = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel19 = new System.Windows.Forms.Panel();
            this.dgvDownload_4 = new Sunny.UI.UIDataGridView();
            this.cmsUpdateInsuDir = new Sunny.UI.UIContextMenuStrip();
            this.tsmShowAuxInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uiPagination6 = new Sunny.UI.UIPagination();
            this.panel20 = new System.Windows.Forms.Panel();
            this.btStopLoopDownload = new Sunny.UI.UIButton();
            this.tbPrmBatch = new Sunny.UI.UITextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.rbLoopDownBySpeVerNO = new Sunny.UI.UIRadioButton();
            this.rbAutoDown = new Sunny.UI.UIRadioButton();
            this.rbSingleDown = new Sunny.UI.UIRadioButton();
            this.tbVer_4 = new Sunny.UI.UITextBox();
            this.rbgDownItemType_4 = new Sunny.UI.UIRadioButtonGroup();
            this.pbDownload_4 = new Sunny.UI.UIProcessBar();
            this.btDownload_4 = new Sunny.UI.UIButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvDirectoy = new Sunny.UI.UIDataGridView();
            this.pgDownload = new Sunny.UI.UIPagination();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.tbDirectoryVerNO = new Sunny.UI.UITextBox();
            this.tbDircetoryName = new Sunny.UI.UITextBox();
            this.tbDirectoryCode = new Sunny.UI.UITextBox();
            this.btEditDir = new Sunny.UI.UIButton();
            this.cmsMapping = new Sunny.UI.UIContextMenuStrip();
            this.tsmiMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancleMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmUploadMapedDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCanleUploadedMapedDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCAbolishUploadedMapedDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tspQueryCenterDirMap = new System.Windows.Forms.ToolStripMenuItem();
            this.btAddDir = new Sunny.UI.UIButton();
            this.rbgDirecType = new Sunny.UI.UIRadioButtonGroup();
            this.btnQuery = new Sunny.UI.UIButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.uiSplitContainer1 = new Sunny.UI.UISplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvHISDirectory = new Sunny.UI.UIDataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnExport = new Sunny.UI.UIButton();
            this.tbMappedInfo = new Sunny.UI.UITextBox();
            this.rbAll = new Sunny.UI.UIRadioButton();
            this.rbNoMaped = new Sunny.UI.UIRadioButton();
            this.rbMaped = new Sunny.UI.UIRadioButton();
            this.btnQueryHISDirectory = new Sunny.UI.UIButton();
            this.tbHISDirectoryFilter = new Sunny.UI.UITextBox();
            this.pgHISDirect = new Sunny.UI.UIPagination();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvCenterDirectory = new Sunny.UI.UIDataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tbApprovalNO = new Sunny.UI.UITextBox();
            this.tbInsuCode = new Sunny.UI.UITextBox();
            this.btnQueryCenterDirectory = new Sunny.UI.UIButton();
            this.tbCenterDirectoryFilter = new Sunny.UI.UITextBox();
            this.pgCenterDirect = new Sunny.UI.UIPagination();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.rbgInsuDirecType_C = new Sunny.UI.UIRadioButtonGroup();
            this.rbgDirecType_C = new Sunny.UI.UIRadioButtonGroup();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dgvInsuDir = new System.Windows.Forms.TabControl();
            this.tbLimitPrice = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.dgvLimitPrice = new Sunny.UI.UIDataGridView();
            this.uiPagination1 = new Sunny.UI.UIPagination();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btLimitPriceQuery_4 = new Sunny.UI.UIButton();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.tbCurrentCount_Limit = new Sunny.UI.UITextBox();
            this.tbCurrentPage_Limit = new Sunny.UI.UITextBox();
            this.tbUpdateDate_Limit = new Sunny.UI.UITextBox();
            this.tbAdmPlc_Limit = new Sunny.UI.UITextBox();
            this.tbTableName_Limit = new Sunny.UI.UITextBox();
            this.tbOnlyRecordNO_Limit = new Sunny.UI.UITextBox();
            this.tbValidFlag_Limit = new Sunny.UI.UITextBox();
            this.tbEndDate_Limit = new Sunny.UI.UITextBox();
            this.tbBeginDate_Limit = new Sunny.UI.UITextBox();
            this.tbInsuPlc_Limit = new Sunny.UI.UITextBox();
            this.tbDirWay_Limit = new Sunny.UI.UITextBox();
            this.tbDirLimitType_Limit = new Sunny.UI.UITextBox();
            this.tbInsuDir_Limit = new Sunny.UI.UITextBox();
            this.tbQueryDate_Limit = new Sunny.UI.UITextBox();
            this.tbSelfRiot = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dgvSelfRiot = new Sunny.UI.UIDataGridView();
            this.uiPagination2 = new Sunny.UI.UIPagination();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btSelfRitoQuery_3 = new Sunny.UI.UIButton();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.tbSelf_CurrentCount = new Sunny.UI.UITextBox();
            this.tbSelf_CurrentPage = new Sunny.UI.UITextBox();
            this.tbSelf_UpdateTime = new Sunny.UI.UITextBox();
            this.tbSelf_AdmPlc = new Sunny.UI.UITextBox();
            this.tbSelf_TableName = new Sunny.UI.UITextBox();
            this.tbSelf_OnlyRecordNO = new Sunny.UI.UITextBox();
            this.tbSelf_ValidFlag = new Sunny.UI.UITextBox();
            this.tbSelf_EndDate = new Sunny.UI.UITextBox();
            this.tbSelf_BeginDate = new Sunny.UI.UITextBox();
            this.tbSelf_InsuPlc = new Sunny.UI.UITextBox();
            this.tbSelf_RiotType = new Sunny.UI.UITextBox();
            this.tbSelf_PsnType = new Sunny.UI.UITextBox();
            this.tbSelf_InsuDir = new Sunny.UI.UITextBox();
            this.tbSelf_QueryDate = new Sunny.UI.UITextBox();
            this.tbInsuDir = new System.Windows.Forms.TabPage();
            this.panel13 = new System.Windows.Forms.Panel();
            this.dgvQueryInsuDir = new Sunny.UI.UIDataGridView();
            this.uiPagination3 = new Sunny.UI.UIPagination();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btInsuDirQuery_3 = new Sunny.UI.UIButton();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.tbInsuDir_UpdateDate = new Sunny.UI.UITextBox();
            this.tbInsuDir_ValidFlag = new Sunny.UI.UITextBox();
            this.tbInsuDir_LmtCpndType = new Sunny.UI.UITextBox();
            this.tbInsuDir_DirUseType = new Sunny.UI.UITextBox();
            this.tbInsuDir_MateUseFlag = new Sunny.UI.UITextBox();
            this.tbInsuDir_CurrentCount = new Sunny.UI.UITextBox();
            this.tbInsuDir_CurrentPage = new Sunny.UI.UITextBox();
            this.tbInsuDir_MedUseFlag = new Sunny.UI.UITextBox();
            this.tbInsuDir_DirType = new Sunny.UI.UITextBox();
            this.tbInsuDir_LimitFlag = new Sunny.UI.UITextBox();
            this.tbInsuDir_PinYin = new Sunny.UI.UITextBox();
            this.tbInsuDir_WuBi = new Sunny.UI.UITextBox();
            this.tbInsuDir_ItemLevel = new Sunny.UI.UITextBox();
            this.tbInsuDir_BeginDate = new Sunny.UI.UITextBox();
            this.tbInsuDir_InsuPlc = new Sunny.UI.UITextBox();
            this.tbInsuDir_ItemType = new Sunny.UI.UITextBox();
            this.tbInsuDir_InsuDirName = new Sunny.UI.UITextBox();
            this.tbInsuDir_InsuDir = new Sunny.UI.UITextBox();
            this.tbInsuDir_QueryDate = new Sunny.UI.UITextBox();
            this.dgvInsuDirInfo = new Sunny.UI.UIDataGridView();
            this.tbHisMatchInsu = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.dgvHisMatchInsu = new Sunny.UI.UIDataGridView();
            this.uiPagination4 = new Sunny.UI.UIPagination();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btQuery_InsuMatchHIS = new Sunny.UI.UIButton();
            this.uiGroupBox7 = new Sunny.UI.UIGroupBox();
            this.tbInsuMatch_CurrentCount = new Sunny.UI.UITextBox();
            this.tbInsuMatch_CurrentPage = new Sunny.UI.UITextBox();
            this.tbInsuMatch_UpdateDate = new Sunny.UI.UITextBox();
            this.tbInsuMatch_ValidFlag = new Sunny.UI.UITextBox();
            this.tbInsuMatch_BeginDate = new Sunny.UI.UITextBox();
            this.tbInsuMatch_InsuPlc = new Sunny.UI.UITextBox();
            this.tbInsuMatch_DirType = new Sunny.UI.UITextBox();
            this.tbInsuMatch_InsuCode = new Sunny.UI.UITextBox();
            this.tbInsuMatch_HisCode = new Sunny.UI.UITextBox();
            this.tbInsuMatch_QueryDate = new Sunny.UI.UITextBox();
            this.dgvMoreInfo = new Sunny.UI.UIDataGridView();
            this.tbHisMatchInfo = new System.Windows.Forms.TabPage();
            this.panel18 = new System.Windows.Forms.Panel();
            this.dgvHisMatchInfo = new Sunny.UI.UIDataGridView();
            this.uiPagination5 = new Sunny.UI.UIPagination();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btQuery_HisMatch = new Sunny.UI.UIButton();
            this.uiGroupBox8 = new Sunny.UI.UIGroupBox();
            this.tbHisMatch_CurrentCount = new Sunny.UI.UITextBox();
            this.tbHisMatch_CurrentPage = new Sunny.UI.UITextBox();
            this.tbHisMatch_UpdateDate = new Sunny.UI.UITextBox();
            this.tbHisMatch_InsuCode = new Sunny.UI.UITextBox();
            this.tbHisMatch_ValidFlag = new Sunny.UI.UITextBox();
            this.tbHisMatch_DirType = new Sunny.UI.UITextBox();
            this.tbHisMatch_BeginDate = new Sunny.UI.UITextBox();
            this.tbHisMatch_InsuPlc = new Sunny.UI.UITextBox();
            this.tbHisMatch_HisName = new Sunny.UI.UITextBox();
            this.tbHisMatch_HisCode = new Sunny.UI.UITextBox();
            this.tbHisMatch_HospNO = new Sunny.UI.UITextBox();
            this.tbHisMatch_QueryDate = new Sunny.UI.UITextBox();
            this.cmsUpdateAuxInfo = new Sunny.UI.UIContextMenuStrip();
            this.tsmiSingleUpdateAuxInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpdateAllAuxInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tcBasicData.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownload_4)).BeginInit();
            this.cmsUpdateInsuDir.SuspendLayout();
            this.panel20.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).BeginInit();
            this.panel2.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.cmsMapping.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).BeginInit();
            this.uiSplitContainer1.Panel1.SuspendLayout();
            this.uiSplitContainer1.Panel2.SuspendLayout();
            this.uiSplitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDirectory)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterDirectory)).BeginInit();
            this.panel6.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.dgvInsuDir.SuspendLayout();
            this.tbLimitPrice.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimitPrice)).BeginInit();
            this.panel12.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.tbSelfRiot.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelfRiot)).BeginInit();
            this.panel9.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.tbInsuDir.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueryInsuDir)).BeginInit();
            this.panel14.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuDirInfo)).BeginInit();
            this.tbHisMatchInsu.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisMatchInsu)).BeginInit();
            this.panel16.SuspendLayout();
            this.uiGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoreInfo)).BeginInit();
            this.tbHisMatchInfo.SuspendLayout();
            this.panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisMatchInfo)).BeginInit();
            this.panel17.SuspendLayout();
            this.uiGroupBox8.SuspendLayout();
            this.cmsUpdateAuxInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcBasicData
            // 
            this.tcBasicData.Controls.Add(this.tabPage4);
            this.tcBasicData.Controls.Add(this.tabPage1);
            this.tcBasicData.Controls.Add(this.tabPage2);
            this.tcBasicData.Controls.Add(this.tabPage3);
            this.tcBasicData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBasicData.Font = new System.Drawing.Font("华文隶书", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tcBasicData.Location = new System.Drawing.Point(0, 0);
            this.tcBasicData.Name = "tcBasicData";
            this.tcBasicData.SelectedIndex = 0;
            this.tcBasicData.Size = new System.Drawing.Size(1445, 583);
            this.tcBasicData.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel19);
            this.tabPage4.Location = new System.Drawing.Point(4, 31);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1437, 548);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "数据下载";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.dgvDownload_4);
            this.panel19.Controls.Add(this.uiPagination6);
            this.panel19.Controls.Add(this.panel20);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(1437, 548);
            this.panel19.TabIndex = 1;
            // 
            // dgvDownload_4
            // 
            this.dgvDownload_4.AllowUserToAddRows = false;
            this.dgvDownload_4.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvDownload_4.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDownload_4.BackgroundColor = System.Drawing.Color.White;
            this.dgvDownload_4.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDownload_4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDownload_4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDownload_4.ContextMenuStrip = this.cmsUpdateInsuDir;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDownload_4.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDownload_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDownload_4.EnableHeadersVisualStyles = false;
            this.dgvDownload_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDownload_4.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvDownload_4.Location = new System.Drawing.Point(0, 0);
            this.dgvDownload_4.Name = "dgvDownload_4";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDownload_4.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDownload_4.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDownload_4.RowTemplate.Height = 23;
            this.dgvDownload_4.SelectedIndex = -1;
            this.dgvDownload_4.Size = new System.Drawing.Size(1437, 314);
            this.dgvDownload_4.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvDownload_4.TabIndex = 3;
            this.dgvDownload_4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgvDownload_4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDownload_4_CellContentClick);
            // 
            // cmsUpdateInsuDir
            // 
            this.cmsUpdateInsuDir.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.cmsUpdateInsuDir.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmsUpdateInsuDir.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsUpdateInsuDir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmShowAuxInfo,
            this.toolStripSeparator2});
            this.cmsUpdateInsuDir.Name = "uiContextMenuStrip1";
            this.cmsUpdateInsuDir.Size = new System.Drawing.Size(257, 36);
            this.cmsUpdateInsuDir.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tsmShowAuxInfo
            // 
            this.tsmShowAuxInfo.Name = "tsmShowAuxInfo";
            this.tsmShowAuxInfo.Size = new System.Drawing.Size(256, 26);
            this.tsmShowAuxInfo.Text = "限价及自付比例信息查询";
            this.tsmShowAuxInfo.Click += new System.EventHandler(this.tsmShowAuxInfo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(253, 6);
            // 
            // uiPagination6
            // 
            this.uiPagination6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination6.Location = new System.Drawing.Point(0, 314);
            this.uiPagination6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination6.Name = "uiPagination6";
            this.uiPagination6.PagerCount = 13;
            this.uiPagination6.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination6.ShowJumpButton = false;
            this.uiPagination6.ShowText = false;
            this.uiPagination6.Size = new System.Drawing.Size(1437, 31);
            this.uiPagination6.TabIndex = 2;
            this.uiPagination6.Text = "uiPagination1";
            this.uiPagination6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel20
            // 
            this.panel20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel20.Controls.Add(this.btStopLoopDownload);
            this.panel20.Controls.Add(this.tbPrmBatch);
            this.panel20.Controls.Add(this.uiPanel1);
            this.panel20.Controls.Add(this.btDownload_4);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel20.Font = new System.Drawing.Font("华文隶书", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel20.Location = new System.Drawing.Point(0, 345);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(1437, 203);
            this.panel20.TabIndex = 1;
            // 
            // btStopLoopDownload
            // 
            this.btStopLoopDownload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btStopLoopDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btStopLoopDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btStopLoopDownload.Location = new System.Drawing.Point(1219, 121);
            this.btStopLoopDownload.MinimumSize = new System.Drawing.Size(1, 1);
            this.btStopLoopDownload.Name = "btStopLoopDownload";
            this.btStopLoopDownload.Size = new System.Drawing.Size(152, 32);
            this.btStopLoopDownload.TabIndex = 24;
            this.btStopLoopDownload.Text = "停止目录下载";
            this.btStopLoopDownload.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btStopLoopDownload.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btStopLoopDownload.Click += new System.EventHandler(this.btStopLoopDownload_Click);
            // 
            // tbPrmBatch
            // 
            this.tbPrmBatch.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbPrmBatch.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPrmBatch.Location = new System.Drawing.Point(677, 73);
            this.tbPrmBatch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPrmBatch.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbPrmBatch.Name = "tbPrmBatch";
            this.tbPrmBatch.ShowText = false;
            this.tbPrmBatch.Size = new System.Drawing.Size(173, 24);
            this.tbPrmBatch.TabIndex = 23;
            this.tbPrmBatch.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbPrmBatch.Watermark = "同城标识，工伤填GS01";
            this.tbPrmBatch.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.uiPanel2);
            this.uiPanel1.Controls.Add(this.pbDownload_4);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(669, 203);
            this.uiPanel1.TabIndex = 22;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.uiGroupBox1);
            this.uiPanel2.Controls.Add(this.rbgDownItemType_4);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(0, 38);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(669, 165);
            this.uiPanel2.TabIndex = 25;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.rbLoopDownBySpeVerNO);
            this.uiGroupBox1.Controls.Add(this.rbAutoDown);
            this.uiGroupBox1.Controls.Add(this.rbSingleDown);
            this.uiGroupBox1.Controls.Add(this.tbVer_4);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(405, 0);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(260, 165);
            this.uiGroupBox1.TabIndex = 22;
            this.uiGroupBox1.Text = "目录下载";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiGroupBox1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbLoopDownBySpeVerNO
            // 
            this.rbLoopDownBySpeVerNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbLoopDownBySpeVerNO.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbLoopDownBySpeVerNO.Location = new System.Drawing.Point(3, 121);
            this.rbLoopDownBySpeVerNO.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbLoopDownBySpeVerNO.Name = "rbLoopDownBySpeVerNO";
            this.rbLoopDownBySpeVerNO.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbLoopDownBySpeVerNO.Size = new System.Drawing.Size(175, 20);
            this.rbLoopDownBySpeVerNO.TabIndex = 3;
            this.rbLoopDownBySpeVerNO.Text = "按指定版本号开始循环下载";
            this.rbLoopDownBySpeVerNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbAutoDown
            // 
            this.rbAutoDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbAutoDown.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbAutoDown.Location = new System.Drawing.Point(6, 95);
            this.rbAutoDown.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbAutoDown.Name = "rbAutoDown";
            this.rbAutoDown.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbAutoDown.Size = new System.Drawing.Size(175, 20);
            this.rbAutoDown.TabIndex = 2;
            this.rbAutoDown.Text = "自动检索最大流水号";
            this.rbAutoDown.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbSingleDown
            // 
            this.rbSingleDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbSingleDown.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbSingleDown.Location = new System.Drawing.Point(6, 70);
            this.rbSingleDown.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbSingleDown.Name = "rbSingleDown";
            this.rbSingleDown.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbSingleDown.Size = new System.Drawing.Size(175, 19);
            this.rbSingleDown.TabIndex = 1;
            this.rbSingleDown.Text = "手工输入当前流水号";
            this.rbSingleDown.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbVer_4
            // 
            this.tbVer_4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbVer_4.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbVer_4.Location = new System.Drawing.Point(8, 35);
            this.tbVer_4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbVer_4.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbVer_4.Name = "tbVer_4";
            this.tbVer_4.ShowText = false;
            this.tbVer_4.Size = new System.Drawing.Size(173, 24);
            this.tbVer_4.TabIndex = 0;
            this.tbVer_4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbVer_4.Watermark = "医保目录下载时请输入版本号";
            this.tbVer_4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbgDownItemType_4
            // 
            this.rbgDownItemType_4.ColumnCount = 2;
            this.rbgDownItemType_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbgDownItemType_4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbgDownItemType_4.Items.AddRange(new object[] {
            "医保项目",
            "ICD10",
            "字典表",
            "国家医保医生编码",
            "国家医保护士编码",
            "国家医保医院机构信息",
            "医保项目自付比例信息",
            "医保项目限价信息"});
            this.rbgDownItemType_4.ItemSize = new System.Drawing.Size(200, 35);
            this.rbgDownItemType_4.Location = new System.Drawing.Point(0, 0);
            this.rbgDownItemType_4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbgDownItemType_4.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbgDownItemType_4.Name = "rbgDownItemType_4";
            this.rbgDownItemType_4.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.rbgDownItemType_4.Size = new System.Drawing.Size(405, 165);
            this.rbgDownItemType_4.TabIndex = 21;
            this.rbgDownItemType_4.Text = "项目类型";
            this.rbgDownItemType_4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbgDownItemType_4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pbDownload_4
            // 
            this.pbDownload_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbDownload_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pbDownload_4.Location = new System.Drawing.Point(0, 0);
            this.pbDownload_4.MinimumSize = new System.Drawing.Size(70, 3);
            this.pbDownload_4.Name = "pbDownload_4";
            this.pbDownload_4.Size = new System.Drawing.Size(669, 38);
            this.pbDownload_4.TabIndex = 24;
            this.pbDownload_4.Text = "uiProcessBar1";
            this.pbDownload_4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btDownload_4
            // 
            this.btDownload_4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btDownload_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDownload_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btDownload_4.Location = new System.Drawing.Point(1219, 73);
            this.btDownload_4.MinimumSize = new System.Drawing.Size(1, 1);
            this.btDownload_4.Name = "btDownload_4";
            this.btDownload_4.Size = new System.Drawing.Size(152, 32);
            this.btDownload_4.TabIndex = 13;
            this.btDownload_4.Text = "基础目录下载";
            this.btDownload_4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btDownload_4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btDownload_4.Click += new System.EventHandler(this.btDownload_4_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 31);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1437, 548);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "数据查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvDirectoy);
            this.panel1.Controls.Add(this.pgDownload);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1431, 542);
            this.panel1.TabIndex = 0;
            // 
            // dgvDirectoy
            // 
            this.dgvDirectoy.AllowUserToAddRows = false;
            this.dgvDirectoy.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvDirectoy.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDirectoy.BackgroundColor = System.Drawing.Color.White;
            this.dgvDirectoy.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDirectoy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvDirectoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDirectoy.ContextMenuStrip = this.cmsUpdateInsuDir;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDirectoy.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvDirectoy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDirectoy.EnableHeadersVisualStyles = false;
            this.dgvDirectoy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDirectoy.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvDirectoy.Location = new System.Drawing.Point(0, 0);
            this.dgvDirectoy.Name = "dgvDirectoy";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDirectoy.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDirectoy.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvDirectoy.RowTemplate.Height = 23;
            this.dgvDirectoy.SelectedIndex = -1;
            this.dgvDirectoy.Size = new System.Drawing.Size(1431, 345);
            this.dgvDirectoy.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvDirectoy.TabIndex = 3;
            this.dgvDirectoy.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgvDirectoy.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectoy_CellContentClick);
            this.dgvDirectoy.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDirectoy_RowPostPaint);
            // 
            // pgDownload
            // 
            this.pgDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pgDownload.Location = new System.Drawing.Point(0, 345);
            this.pgDownload.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pgDownload.MinimumSize = new System.Drawing.Size(1, 1);
            this.pgDownload.Name = "pgDownload";
            this.pgDownload.PagerCount = 13;
            this.pgDownload.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pgDownload.ShowJumpButton = false;
            this.pgDownload.ShowText = false;
            this.pgDownload.Size = new System.Drawing.Size(1431, 31);
            this.pgDownload.TabIndex = 2;
            this.pgDownload.Text = "uiPagination1";
            this.pgDownload.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pgDownload.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.uiGroupBox2);
            this.panel2.Controls.Add(this.btEditDir);
            this.panel2.Controls.Add(this.btAddDir);
            this.panel2.Controls.Add(this.rbgDirecType);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Font = new System.Drawing.Font("华文隶书", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(0, 376);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1431, 166);
            this.panel2.TabIndex = 1;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.tbDirectoryVerNO);
            this.uiGroupBox2.Controls.Add(this.tbDircetoryName);
            this.uiGroupBox2.Controls.Add(this.tbDirectoryCode);
            this.uiGroupBox2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox2.Location = new System.Drawing.Point(623, 5);
            this.uiGroupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox2.Size = new System.Drawing.Size(184, 156);
            this.uiGroupBox2.TabIndex = 20;
            this.uiGroupBox2.Text = "查询";
            this.uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiGroupBox2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDirectoryVerNO
            // 
            this.tbDirectoryVerNO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDirectoryVerNO.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDirectoryVerNO.Location = new System.Drawing.Point(4, 106);
            this.tbDirectoryVerNO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDirectoryVerNO.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDirectoryVerNO.Name = "tbDirectoryVerNO";
            this.tbDirectoryVerNO.ShowText = false;
            this.tbDirectoryVerNO.Size = new System.Drawing.Size(168, 24);
            this.tbDirectoryVerNO.TabIndex = 3;
            this.tbDirectoryVerNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDirectoryVerNO.Watermark = "版本号";
            this.tbDirectoryVerNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDircetoryName
            // 
            this.tbDircetoryName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDircetoryName.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDircetoryName.Location = new System.Drawing.Point(4, 72);
            this.tbDircetoryName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDircetoryName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDircetoryName.Name = "tbDircetoryName";
            this.tbDircetoryName.ShowText = false;
            this.tbDircetoryName.Size = new System.Drawing.Size(168, 24);
            this.tbDircetoryName.TabIndex = 2;
            this.tbDircetoryName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDircetoryName.Watermark = "名称";
            this.tbDircetoryName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDirectoryCode
            // 
            this.tbDirectoryCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDirectoryCode.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDirectoryCode.Location = new System.Drawing.Point(4, 33);
            this.tbDirectoryCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDirectoryCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDirectoryCode.Name = "tbDirectoryCode";
            this.tbDirectoryCode.ShowText = false;
            this.tbDirectoryCode.Size = new System.Drawing.Size(168, 24);
            this.tbDirectoryCode.TabIndex = 1;
            this.tbDirectoryCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDirectoryCode.Watermark = "编码";
            this.tbDirectoryCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btEditDir
            // 
            this.btEditDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btEditDir.ContextMenuStrip = this.cmsMapping;
            this.btEditDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditDir.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btEditDir.Location = new System.Drawing.Point(1156, 115);
            this.btEditDir.MinimumSize = new System.Drawing.Size(1, 1);
            this.btEditDir.Name = "btEditDir";
            this.btEditDir.Size = new System.Drawing.Size(152, 32);
            this.btEditDir.TabIndex = 19;
            this.btEditDir.Text = "修改";
            this.btEditDir.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btEditDir.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btEditDir.Click += new System.EventHandler(this.btEditDir_Click);
            // 
            // cmsMapping
            // 
            this.cmsMapping.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.cmsMapping.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmsMapping.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsMapping.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMapping,
            this.tsmiCancleMapping,
            this.toolStripSeparator1,
            this.tsmUploadMapedDir,
            this.tsmCanleUploadedMapedDir,
            this.tsmCAbolishUploadedMapedDir,
            this.tspQueryCenterDirMap});
            this.cmsMapping.Name = "uiContextMenuStrip1";
            this.cmsMapping.Size = new System.Drawing.Size(209, 166);
            this.cmsMapping.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tsmiMapping
            // 
            this.tsmiMapping.Name = "tsmiMapping";
            this.tsmiMapping.Size = new System.Drawing.Size(208, 26);
            this.tsmiMapping.Text = "对照";
            this.tsmiMapping.Click += new System.EventHandler(this.tsmiMapping_Click);
            // 
            // tsmiCancleMapping
            // 
            this.tsmiCancleMapping.Name = "tsmiCancleMapping";
            this.tsmiCancleMapping.Size = new System.Drawing.Size(208, 26);
            this.tsmiCancleMapping.Text = "取消对照";
            this.tsmiCancleMapping.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // tsmUploadMapedDir
            // 
            this.tsmUploadMapedDir.Name = "tsmUploadMapedDir";
            this.tsmUploadMapedDir.Size = new System.Drawing.Size(208, 26);
            this.tsmUploadMapedDir.Text = "对照目录上传";
            // 
            // tsmCanleUploadedMapedDir
            // 
            this.tsmCanleUploadedMapedDir.Name = "tsmCanleUploadedMapedDir";
            this.tsmCanleUploadedMapedDir.Size = new System.Drawing.Size(208, 26);
            this.tsmCanleUploadedMapedDir.Text = "对照目录上传撤销";
            // 
            // tsmCAbolishUploadedMapedDir
            // 
            this.tsmCAbolishUploadedMapedDir.Name = "tsmCAbolishUploadedMapedDir";
            this.tsmCAbolishUploadedMapedDir.Size = new System.Drawing.Size(208, 26);
            this.tsmCAbolishUploadedMapedDir.Text = "目录对照作废";
            // 
            // tspQueryCenterDirMap
            // 
            this.tspQueryCenterDirMap.Name = "tspQueryCenterDirMap";
            this.tspQueryCenterDirMap.Size = new System.Drawing.Size(208, 26);
            this.tspQueryCenterDirMap.Text = "目录对照查询";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
