using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace DordaVik.Forms
{
    partial class BasicData
    {
        /// <summary>
        /// Some default texts set here are read as query input. tbSelf_QueryDate and
        /// tbSelf_UpdateTime become the updt_time bounds in DownloadSelfWideData.
        /// </summary>
        private void InitializeComponentPart3()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            // 
            // tbAdmPlc_Limit
            // 
            tbAdmPlc_Limit.Cursor = Cursors.IBeam;
            tbAdmPlc_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbAdmPlc_Limit.Location = new Point(395, 92);
            tbAdmPlc_Limit.Margin = new Padding(4, 5, 4, 5);
            tbAdmPlc_Limit.MinimumSize = new Size(1, 16);
            tbAdmPlc_Limit.Name = "tbAdmPlc_Limit";
            tbAdmPlc_Limit.ShowText = false;
            tbAdmPlc_Limit.Size = new Size(168, 24);
            tbAdmPlc_Limit.TabIndex = 11;
            tbAdmPlc_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbAdmPlc_Limit.Watermark = "统筹区";
            tbAdmPlc_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbTableName_Limit
            // 
            tbTableName_Limit.Cursor = Cursors.IBeam;
            tbTableName_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbTableName_Limit.Location = new Point(395, 58);
            tbTableName_Limit.Margin = new Padding(4, 5, 4, 5);
            tbTableName_Limit.MinimumSize = new Size(1, 16);
            tbTableName_Limit.Name = "tbTableName_Limit";
            tbTableName_Limit.ShowText = false;
            tbTableName_Limit.Size = new Size(168, 24);
            tbTableName_Limit.TabIndex = 10;
            tbTableName_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbTableName_Limit.Watermark = "表名";
            tbTableName_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbOnlyRecordNO_Limit
            // 
            tbOnlyRecordNO_Limit.Cursor = Cursors.IBeam;
            tbOnlyRecordNO_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbOnlyRecordNO_Limit.Location = new Point(395, 24);
            tbOnlyRecordNO_Limit.Margin = new Padding(4, 5, 4, 5);
            tbOnlyRecordNO_Limit.MinimumSize = new Size(1, 16);
            tbOnlyRecordNO_Limit.Name = "tbOnlyRecordNO_Limit";
            tbOnlyRecordNO_Limit.ShowText = false;
            tbOnlyRecordNO_Limit.Size = new Size(168, 24);
            tbOnlyRecordNO_Limit.TabIndex = 9;
            tbOnlyRecordNO_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbOnlyRecordNO_Limit.Watermark = "唯一记录号";
            tbOnlyRecordNO_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbValidFlag_Limit
            // 
            tbValidFlag_Limit.Cursor = Cursors.IBeam;
            tbValidFlag_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbValidFlag_Limit.Location = new Point(201, 126);
            tbValidFlag_Limit.Margin = new Padding(4, 5, 4, 5);
            tbValidFlag_Limit.MinimumSize = new Size(1, 16);
            tbValidFlag_Limit.Name = "tbValidFlag_Limit";
            tbValidFlag_Limit.ShowText = false;
            tbValidFlag_Limit.Size = new Size(168, 24);
            tbValidFlag_Limit.TabIndex = 8;
            tbValidFlag_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbValidFlag_Limit.Watermark = "有效标志";
            tbValidFlag_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbEndDate_Limit
            // 
            tbEndDate_Limit.Cursor = Cursors.IBeam;
            tbEndDate_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbEndDate_Limit.Location = new Point(201, 92);
            tbEndDate_Limit.Margin = new Padding(4, 5, 4, 5);
            tbEndDate_Limit.MinimumSize = new Size(1, 16);
            tbEndDate_Limit.Name = "tbEndDate_Limit";
            tbEndDate_Limit.ShowText = false;
            tbEndDate_Limit.Size = new Size(168, 24);
            tbEndDate_Limit.TabIndex = 7;
            tbEndDate_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbEndDate_Limit.Watermark = "结束日期";
            tbEndDate_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbBeginDate_Limit
            // 
            tbBeginDate_Limit.Cursor = Cursors.IBeam;
            tbBeginDate_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbBeginDate_Limit.Location = new Point(201, 58);
            tbBeginDate_Limit.Margin = new Padding(4, 5, 4, 5);
            tbBeginDate_Limit.MinimumSize = new Size(1, 16);
            tbBeginDate_Limit.Name = "tbBeginDate_Limit";
            tbBeginDate_Limit.ShowText = false;
            tbBeginDate_Limit.Size = new Size(168, 24);
            tbBeginDate_Limit.TabIndex = 6;
            tbBeginDate_Limit.Text = "2022-01-01";
            tbBeginDate_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbBeginDate_Limit.Watermark = "开始日期";
            tbBeginDate_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbInsuPlc_Limit
            // 
            tbInsuPlc_Limit.Cursor = Cursors.IBeam;
            tbInsuPlc_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbInsuPlc_Limit.Location = new Point(201, 24);
            tbInsuPlc_Limit.Margin = new Padding(4, 5, 4, 5);
            tbInsuPlc_Limit.MinimumSize = new Size(1, 16);
            tbInsuPlc_Limit.Name = "tbInsuPlc_Limit";
            tbInsuPlc_Limit.ShowText = false;
            tbInsuPlc_Limit.Size = new Size(168, 24);
            tbInsuPlc_Limit.TabIndex = 5;
            tbInsuPlc_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbInsuPlc_Limit.Watermark = "参保机构医保区划";
            tbInsuPlc_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbDirWay_Limit
            // 
            tbDirWay_Limit.Cursor = Cursors.IBeam;
            tbDirWay_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbDirWay_Limit.Location = new Point(4, 126);
            tbDirWay_Limit.Margin = new Padding(4, 5, 4, 5);
            tbDirWay_Limit.MinimumSize = new Size(1, 16);
            tbDirWay_Limit.Name = "tbDirWay_Limit";
            tbDirWay_Limit.ShowText = false;
            tbDirWay_Limit.Size = new Size(168, 24);
            tbDirWay_Limit.TabIndex = 4;
            tbDirWay_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbDirWay_Limit.Watermark = "医保目录超限处理方式";
            tbDirWay_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbDirLimitType_Limit
            // 
            tbDirLimitType_Limit.Cursor = Cursors.IBeam;
            tbDirLimitType_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbDirLimitType_Limit.Location = new Point(4, 92);
            tbDirLimitType_Limit.Margin = new Padding(4, 5, 4, 5);
            tbDirLimitType_Limit.MinimumSize = new Size(1, 16);
            tbDirLimitType_Limit.Name = "tbDirLimitType_Limit";
            tbDirLimitType_Limit.ShowText = false;
            tbDirLimitType_Limit.Size = new Size(168, 24);
            tbDirLimitType_Limit.TabIndex = 3;
            tbDirLimitType_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbDirLimitType_Limit.Watermark = "医保目录限价类型";
            tbDirLimitType_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbInsuDir_Limit
            // 
            tbInsuDir_Limit.Cursor = Cursors.IBeam;
            tbInsuDir_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbInsuDir_Limit.Location = new Point(4, 58);
            tbInsuDir_Limit.Margin = new Padding(4, 5, 4, 5);
            tbInsuDir_Limit.MinimumSize = new Size(1, 16);
            tbInsuDir_Limit.Name = "tbInsuDir_Limit";
            tbInsuDir_Limit.ShowText = false;
            tbInsuDir_Limit.Size = new Size(168, 24);
            tbInsuDir_Limit.TabIndex = 2;
            tbInsuDir_Limit.Text = "XA11JAZ023B001020102557";
            tbInsuDir_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbInsuDir_Limit.Watermark = "医保目录编码";
            tbInsuDir_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbQueryDate_Limit
            // 
            tbQueryDate_Limit.Cursor = Cursors.IBeam;
            tbQueryDate_Limit.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbQueryDate_Limit.Location = new Point(4, 24);
            tbQueryDate_Limit.Margin = new Padding(4, 5, 4, 5);
            tbQueryDate_Limit.MinimumSize = new Size(1, 16);
            tbQueryDate_Limit.Name = "tbQueryDate_Limit";
            tbQueryDate_Limit.ShowText = false;
            tbQueryDate_Limit.Size = new Size(168, 24);
            tbQueryDate_Limit.TabIndex = 1;
            tbQueryDate_Limit.Text = "2022-01-01";
            tbQueryDate_Limit.TextAlignment = ContentAlignment.MiddleLeft;
            tbQueryDate_Limit.Watermark = "查询时间点";
            tbQueryDate_Limit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelfRiot
            // 
            tbSelfRiot.Controls.Add(panel10);
            tbSelfRiot.Controls.Add(panel9);
            tbSelfRiot.Location = new Point(4, 26);
            tbSelfRiot.Name = "tbSelfRiot";
            tbSelfRiot.Padding = new Padding(3);
            tbSelfRiot.Size = new Size(1429, 518);
            tbSelfRiot.TabIndex = 1;
            tbSelfRiot.Text = "自付比例信息";
            tbSelfRiot.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            panel10.Controls.Add(dgvSelfRiot);
            panel10.Controls.Add(uiPagination2);
            panel10.Dock = DockStyle.Fill;
            panel10.Location = new Point(3, 3);
            panel10.Name = "panel10";
            panel10.Size = new Size(1423, 347);
            panel10.TabIndex = 1;
            // 
            // dgvSelfRiot
            // 
            dgvSelfRiot.AllowUserToAddRows = false;
            dgvSelfRiot.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(235, 243, 255);
            dgvSelfRiot.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvSelfRiot.BackgroundColor = Color.White;
            dgvSelfRiot.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvSelfRiot.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvSelfRiot.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSelfRiot.ContextMenuStrip = cmsMapping;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvSelfRiot.DefaultCellStyle = dataGridViewCellStyle3;
            dgvSelfRiot.Dock = DockStyle.Fill;
            dgvSelfRiot.EnableHeadersVisualStyles = false;
            dgvSelfRiot.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvSelfRiot.GridColor = Color.FromArgb(80, 160, 255);
            dgvSelfRiot.Location = new Point(0, 0);
            dgvSelfRiot.Name = "dgvSelfRiot";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvSelfRiot.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvSelfRiot.RowHeight = 25;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvSelfRiot.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvSelfRiot.RowTemplate.Height = 25;
            dgvSelfRiot.SelectedIndex = -1;
            dgvSelfRiot.Size = new Size(1423, 312);
            dgvSelfRiot.StripeOddColor = Color.FromArgb(235, 243, 255);
            dgvSelfRiot.TabIndex = 7;
            dgvSelfRiot.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // uiPagination2
            // 
            uiPagination2.Dock = DockStyle.Bottom;
            uiPagination2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPagination2.Location = new Point(0, 312);
            uiPagination2.Margin = new Padding(4, 5, 4, 5);
            uiPagination2.MinimumSize = new Size(1, 1);
            uiPagination2.Name = "uiPagination2";
            uiPagination2.RectSides = ToolStripStatusLabelBorderSides.None;
            uiPagination2.ShowJumpButton = false;
            uiPagination2.ShowText = false;
            uiPagination2.Size = new Size(1423, 35);
            uiPagination2.TabIndex = 8;
            uiPagination2.Text = "uiPagination2";
            uiPagination2.TextAlignment = ContentAlignment.MiddleCenter;
            uiPagination2.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // panel9
            // 
            panel9.Controls.Add(btSelfRitoQuery_3);
            panel9.Controls.Add(uiGroupBox4);
            panel9.Dock = DockStyle.Bottom;
            panel9.Location = new Point(3, 350);
            panel9.Name = "panel9";
            panel9.Size = new Size(1423, 165);
            panel9.TabIndex = 0;
            // 
            // btSelfRitoQuery_3
            // 
            btSelfRitoQuery_3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btSelfRitoQuery_3.Cursor = Cursors.Hand;
            btSelfRitoQuery_3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btSelfRitoQuery_3.Location = new Point(1147, 16);
            btSelfRitoQuery_3.MinimumSize = new Size(1, 1);
            btSelfRitoQuery_3.Name = "btSelfRitoQuery_3";
            btSelfRitoQuery_3.Size = new Size(148, 32);
            btSelfRitoQuery_3.TabIndex = 18;
            btSelfRitoQuery_3.Text = "查询";
            btSelfRitoQuery_3.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btSelfRitoQuery_3.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox4
            // 
            uiGroupBox4.Controls.Add(tbSelf_CurrentCount);
            uiGroupBox4.Controls.Add(tbSelf_CurrentPage);
            uiGroupBox4.Controls.Add(tbSelf_UpdateTime);
            uiGroupBox4.Controls.Add(tbSelf_AdmPlc);
            uiGroupBox4.Controls.Add(tbSelf_TableName);
            uiGroupBox4.Controls.Add(tbSelf_OnlyRecordNO);
            uiGroupBox4.Controls.Add(tbSelf_ValidFlag);
            uiGroupBox4.Controls.Add(tbSelf_EndDate);
            uiGroupBox4.Controls.Add(tbSelf_BeginDate);
            uiGroupBox4.Controls.Add(tbSelf_InsuPlc);
            uiGroupBox4.Controls.Add(tbSelf_RiotType);
            uiGroupBox4.Controls.Add(tbSelf_PsnType);
            uiGroupBox4.Controls.Add(tbSelf_InsuDir);
            uiGroupBox4.Controls.Add(tbSelf_QueryDate);
            uiGroupBox4.Dock = DockStyle.Left;
            uiGroupBox4.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox4.Location = new Point(0, 0);
            uiGroupBox4.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox4.MinimumSize = new Size(1, 1);
            uiGroupBox4.Name = "uiGroupBox4";
            uiGroupBox4.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox4.Size = new Size(778, 165);
            uiGroupBox4.TabIndex = 17;
            uiGroupBox4.Text = "查询";
            uiGroupBox4.TextAlignment = ContentAlignment.MiddleCenter;
            uiGroupBox4.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_CurrentCount
            // 
            tbSelf_CurrentCount.Cursor = Cursors.IBeam;
            tbSelf_CurrentCount.DoubleValue = 10D;
            tbSelf_CurrentCount.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_CurrentCount.IntValue = 10;
            tbSelf_CurrentCount.Location = new Point(580, 58);
            tbSelf_CurrentCount.Margin = new Padding(4, 5, 4, 5);
            tbSelf_CurrentCount.MinimumSize = new Size(1, 16);
            tbSelf_CurrentCount.Name = "tbSelf_CurrentCount";
            tbSelf_CurrentCount.ShowText = false;
            tbSelf_CurrentCount.Size = new Size(168, 24);
            tbSelf_CurrentCount.TabIndex = 14;
            tbSelf_CurrentCount.Text = "10";
            tbSelf_CurrentCount.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_CurrentCount.Watermark = "本页数据量";
            tbSelf_CurrentCount.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_CurrentPage
            // 
            tbSelf_CurrentPage.Cursor = Cursors.IBeam;
            tbSelf_CurrentPage.DoubleValue = 1D;
            tbSelf_CurrentPage.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_CurrentPage.IntValue = 1;
            tbSelf_CurrentPage.Location = new Point(580, 24);
            tbSelf_CurrentPage.Margin = new Padding(4, 5, 4, 5);
            tbSelf_CurrentPage.MinimumSize = new Size(1, 16);
            tbSelf_CurrentPage.Name = "tbSelf_CurrentPage";
            tbSelf_CurrentPage.ShowText = false;
            tbSelf_CurrentPage.Size = new Size(168, 24);
            tbSelf_CurrentPage.TabIndex = 13;
            tbSelf_CurrentPage.Text = "1";
            tbSelf_CurrentPage.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_CurrentPage.Watermark = "当前页数";
            tbSelf_CurrentPage.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_UpdateTime
            // 
            tbSelf_UpdateTime.Cursor = Cursors.IBeam;
            tbSelf_UpdateTime.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_UpdateTime.Location = new Point(395, 126);
            tbSelf_UpdateTime.Margin = new Padding(4, 5, 4, 5);
            tbSelf_UpdateTime.MinimumSize = new Size(1, 16);
            tbSelf_UpdateTime.Name = "tbSelf_UpdateTime";
            tbSelf_UpdateTime.ShowText = false;
            tbSelf_UpdateTime.Size = new Size(168, 24);
            tbSelf_UpdateTime.TabIndex = 12;
            tbSelf_UpdateTime.Text = "2021-01-01";
            tbSelf_UpdateTime.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_UpdateTime.Watermark = "更新时间";
            tbSelf_UpdateTime.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_AdmPlc
            // 
            tbSelf_AdmPlc.Cursor = Cursors.IBeam;
            tbSelf_AdmPlc.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_AdmPlc.Location = new Point(395, 92);
            tbSelf_AdmPlc.Margin = new Padding(4, 5, 4, 5);
            tbSelf_AdmPlc.MinimumSize = new Size(1, 16);
            tbSelf_AdmPlc.Name = "tbSelf_AdmPlc";
            tbSelf_AdmPlc.ShowText = false;
            tbSelf_AdmPlc.Size = new Size(168, 24);
            tbSelf_AdmPlc.TabIndex = 11;
            tbSelf_AdmPlc.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_AdmPlc.Watermark = "统筹区";
            tbSelf_AdmPlc.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_TableName
            // 
            tbSelf_TableName.Cursor = Cursors.IBeam;
            tbSelf_TableName.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_TableName.Location = new Point(395, 58);
            tbSelf_TableName.Margin = new Padding(4, 5, 4, 5);
            tbSelf_TableName.MinimumSize = new Size(1, 16);
            tbSelf_TableName.Name = "tbSelf_TableName";
            tbSelf_TableName.ShowText = false;
            tbSelf_TableName.Size = new Size(168, 24);
            tbSelf_TableName.TabIndex = 10;
            tbSelf_TableName.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_TableName.Watermark = "表名";
            tbSelf_TableName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_OnlyRecordNO
            // 
            tbSelf_OnlyRecordNO.Cursor = Cursors.IBeam;
            tbSelf_OnlyRecordNO.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_OnlyRecordNO.Location = new Point(395, 24);
            tbSelf_OnlyRecordNO.Margin = new Padding(4, 5, 4, 5);
            tbSelf_OnlyRecordNO.MinimumSize = new Size(1, 16);
            tbSelf_OnlyRecordNO.Name = "tbSelf_OnlyRecordNO";
            tbSelf_OnlyRecordNO.ShowText = false;
            tbSelf_OnlyRecordNO.Size = new Size(168, 24);
            tbSelf_OnlyRecordNO.TabIndex = 9;
            tbSelf_OnlyRecordNO.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_OnlyRecordNO.Watermark = "唯一记录号";
            tbSelf_OnlyRecordNO.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_ValidFlag
            // 
            tbSelf_ValidFlag.Cursor = Cursors.IBeam;
            tbSelf_ValidFlag.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_ValidFlag.Location = new Point(201, 126);
            tbSelf_ValidFlag.Margin = new Padding(4, 5, 4, 5);
            tbSelf_ValidFlag.MinimumSize = new Size(1, 16);
            tbSelf_ValidFlag.Name = "tbSelf_ValidFlag";
            tbSelf_ValidFlag.ShowText = false;
            tbSelf_ValidFlag.Size = new Size(168, 24);
            tbSelf_ValidFlag.TabIndex = 8;
            tbSelf_ValidFlag.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_ValidFlag.Watermark = "有效标志";
            tbSelf_ValidFlag.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_EndDate
            // 
            tbSelf_EndDate.Cursor = Cursors.IBeam;
            tbSelf_EndDate.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_EndDate.Location = new Point(201, 92);
            tbSelf_EndDate.Margin = new Padding(4, 5, 4, 5);
            tbSelf_EndDate.MinimumSize = new Size(1, 16);
            tbSelf_EndDate.Name = "tbSelf_EndDate";
            tbSelf_EndDate.ShowText = false;
            tbSelf_EndDate.Size = new Size(168, 24);
            tbSelf_EndDate.TabIndex = 7;
            tbSelf_EndDate.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_EndDate.Watermark = "结束日期";
            tbSelf_EndDate.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_BeginDate
            // 
            tbSelf_BeginDate.Cursor = Cursors.IBeam;
            tbSelf_BeginDate.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_BeginDate.Location = new Point(201, 58);
            tbSelf_BeginDate.Margin = new Padding(4, 5, 4, 5);
            tbSelf_BeginDate.MinimumSize = new Size(1, 16);
            tbSelf_BeginDate.Name = "tbSelf_BeginDate";
            tbSelf_BeginDate.ShowText = false;
            tbSelf_BeginDate.Size = new Size(168, 24);
            tbSelf_BeginDate.TabIndex = 6;
            tbSelf_BeginDate.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_BeginDate.Watermark = "开始日期";
            tbSelf_BeginDate.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_InsuPlc
            // 
            tbSelf_InsuPlc.Cursor = Cursors.IBeam;
            tbSelf_InsuPlc.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_InsuPlc.Location = new Point(201, 24);
            tbSelf_InsuPlc.Margin = new Padding(4, 5, 4, 5);
            tbSelf_InsuPlc.MinimumSize = new Size(1, 16);
            tbSelf_InsuPlc.Name = "tbSelf_InsuPlc";
            tbSelf_InsuPlc.ShowText = false;
            tbSelf_InsuPlc.Size = new Size(168, 24);
            tbSelf_InsuPlc.TabIndex = 5;
            tbSelf_InsuPlc.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_InsuPlc.Watermark = "参保机构医保区划";
            tbSelf_InsuPlc.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_RiotType
            // 
            tbSelf_RiotType.Cursor = Cursors.IBeam;
            tbSelf_RiotType.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_RiotType.Location = new Point(4, 126);
            tbSelf_RiotType.Margin = new Padding(4, 5, 4, 5);
            tbSelf_RiotType.MinimumSize = new Size(1, 16);
            tbSelf_RiotType.Name = "tbSelf_RiotType";
            tbSelf_RiotType.ShowText = false;
            tbSelf_RiotType.Size = new Size(168, 24);
            tbSelf_RiotType.TabIndex = 4;
            tbSelf_RiotType.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_RiotType.Watermark = "目录自付比例类别";
            tbSelf_RiotType.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_PsnType
            // 
            tbSelf_PsnType.Cursor = Cursors.IBeam;
            tbSelf_PsnType.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_PsnType.Location = new Point(4, 92);
            tbSelf_PsnType.Margin = new Padding(4, 5, 4, 5);
            tbSelf_PsnType.MinimumSize = new Size(1, 16);
            tbSelf_PsnType.Name = "tbSelf_PsnType";
            tbSelf_PsnType.ShowText = false;
            tbSelf_PsnType.Size = new Size(168, 24);
            tbSelf_PsnType.TabIndex = 3;
            tbSelf_PsnType.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_PsnType.Watermark = "医保目录自付比例人员类别";
            tbSelf_PsnType.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_InsuDir
            // 
            tbSelf_InsuDir.Cursor = Cursors.IBeam;
            tbSelf_InsuDir.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_InsuDir.Location = new Point(4, 58);
            tbSelf_InsuDir.Margin = new Padding(4, 5, 4, 5);
            tbSelf_InsuDir.MinimumSize = new Size(1, 16);
            tbSelf_InsuDir.Name = "tbSelf_InsuDir";
            tbSelf_InsuDir.ShowText = false;
            tbSelf_InsuDir.Size = new Size(168, 24);
            tbSelf_InsuDir.TabIndex = 2;
            tbSelf_InsuDir.Text = "XA11JAZ023B001020102557";
            tbSelf_InsuDir.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_InsuDir.Watermark = "医保目录编码";
            tbSelf_InsuDir.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbSelf_QueryDate
            // 
            tbSelf_QueryDate.Cursor = Cursors.IBeam;
            tbSelf_QueryDate.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbSelf_QueryDate.Location = new Point(4, 24);
            tbSelf_QueryDate.Margin = new Padding(4, 5, 4, 5);
            tbSelf_QueryDate.MinimumSize = new Size(1, 16);
            tbSelf_QueryDate.Name = "tbSelf_QueryDate";
            tbSelf_QueryDate.ShowText = false;
            tbSelf_QueryDate.Size = new Size(168, 24);
            tbSelf_QueryDate.TabIndex = 1;
            tbSelf_QueryDate.TextAlignment = ContentAlignment.MiddleLeft;
            tbSelf_QueryDate.Watermark = "查询时间点";
            tbSelf_QueryDate.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbInsuDir
            // 
            tbInsuDir.Controls.Add(panel13);
            tbInsuDir.Controls.Add(panel14);
            tbInsuDir.Controls.Add(dgvInsuDirInfo);
            tbInsuDir.Location = new Point(4, 26);
            tbInsuDir.Name = "tbInsuDir";
            tbInsuDir.Size = new Size(1429, 518);
            tbInsuDir.TabIndex = 2;
            tbInsuDir.Text = "医保目录信息";
            tbInsuDir.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            panel13.Controls.Add(dgvQueryInsuDir);
            panel13.Controls.Add(uiPagination3);
            panel13.Dock = DockStyle.Fill;
            panel13.Location = new Point(0, 0);
            panel13.Name = "panel13";
            panel13.Size = new Size(1429, 357);
            panel13.TabIndex = 7;
            // 
            // dgvQueryInsuDir
            // 
            dgvQueryInsuDir.AllowUserToAddRows = false;
            dgvQueryInsuDir.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(235, 243, 255);
            dgvQueryInsuDir.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dgvQueryInsuDir.BackgroundColor = Color.White;
            dgvQueryInsuDir.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgvQueryInsuDir.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvQueryInsuDir.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvQueryInsuDir.ContextMenuStrip = cmsMapping;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            dgvQueryInsuDir.DefaultCellStyle = dataGridViewCellStyle8;
            dgvQueryInsuDir.Dock = DockStyle.Fill;
            dgvQueryInsuDir.EnableHeadersVisualStyles = false;
            dgvQueryInsuDir.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvQueryInsuDir.GridColor = Color.FromArgb(80, 160, 255);
            dgvQueryInsuDir.Location = new Point(0, 0);
            dgvQueryInsuDir.Name = "dgvQueryInsuDir";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle9.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle9.SelectionForeColor = Color.White;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvQueryInsuDir.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvQueryInsuDir.RowHeight = 25;
            dataGridViewCellStyle10.BackColor = Color.White;
            dataGridViewCellStyle10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvQueryInsuDir.RowsDefaultCellStyle = dataGridViewCellStyle10;
            dgvQueryInsuDir.RowTemplate.Height = 25;
            dgvQueryInsuDir.SelectedIndex = -1;
            dgvQueryInsuDir.Size = new Size(1429, 322);
            dgvQueryInsuDir.StripeOddColor = Color.FromArgb(235, 243, 255);
            dgvQueryInsuDir.TabIndex = 7;
            dgvQueryInsuDir.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // uiPagination3
            // 
            uiPagination3.Dock = DockStyle.Bottom;
            uiPagination3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPagination3.Location = new Point(0, 322);
            uiPagination3.Margin = new Padding(4, 5, 4, 5);
            uiPagination3.MinimumSize = new Size(1, 1);
            uiPagination3.Name = "uiPagination3";
            uiPagination3.RectSides = ToolStripStatusLabelBorderSides.None;
            uiPagination3.ShowJumpButton = false;
            uiPagination3.ShowText = false;
            uiPagination3.Size = new Size(1429, 35);
            uiPagination3.TabIndex = 8;
            uiPagination3.Text = "uiPagination2";
            uiPagination3.TextAlignment = ContentAlignment.MiddleCenter;
            uiPagination3.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // panel14
            // 
            panel14.Controls.Add(btInsuDirQuery_3);
            panel14.Controls.Add(uiGroupBox6);
            panel14.Dock = DockStyle.Bottom;
            panel14.Location = new Point(0, 357);
            panel14.Name = "panel14";
            panel14.Size = new Size(1429, 161);
            panel14.TabIndex = 6;
            // 
            // btInsuDirQuery_3
            // 
            btInsuDirQuery_3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btInsuDirQuery_3.Cursor = Cursors.Hand;
            btInsuDirQuery_3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btInsuDirQuery_3.Location = new Point(1122, 24);
            btInsuDirQuery_3.MinimumSize = new Size(1, 1);
            btInsuDirQuery_3.Name = "btInsuDirQuery_3";
            btInsuDirQuery_3.Size = new Size(148, 32);
            btInsuDirQuery_3.TabIndex = 18;
            btInsuDirQuery_3.Text = "查询";
            btInsuDirQuery_3.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btInsuDirQuery_3.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox6
            // 
            uiGroupBox6.Controls.Add(tbInsuDir_UpdateDate);
            uiGroupBox6.Controls.Add(tbInsuDir_ValidFlag);
            uiGroupBox6.Controls.Add(tbInsuDir_LmtCpndType);
            uiGroupBox6.Controls.Add(tbInsuDir_DirUseType);
            uiGroupBox6.Controls.Add(tbInsuDir_MateUseFlag);
            uiGroupBox6.Controls.Add(tbInsuDir_CurrentCount);
            uiGroupBox6.Controls.Add(tbInsuDir_CurrentPage);
            uiGroupBox6.Controls.Add(tbInsuDir_MedUseFlag);
            uiGroupBox6.Controls.Add(tbInsuDir_DirType);
            uiGroupBox6.Controls.Add(tbInsuDir_LimitFlag);
            uiGroupBox6.Controls.Add(tbInsuDir_PinYin);
            uiGroupBox6.Controls.Add(tbInsuDir_WuBi);
            uiGroupBox6.Controls.Add(tbInsuDir_ItemLevel);
            uiGroupBox6.Controls.Add(tbInsuDir_BeginDate);
            uiGroupBox6.Controls.Add(tbInsuDir_InsuPlc);
            uiGroupBox6.Controls.Add(tbInsuDir_ItemType);
            uiGroupBox6.Controls.Add(tbInsuDir_InsuDirName);
            uiGroupBox6.Controls.Add(tbInsuDir_InsuDir);
            uiGroupBox6.Controls.Add(tbInsuDir_QueryDate);
            uiGroupBox6.Dock = DockStyle.Left;
            uiGroupBox6.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiGroupBox6.Location = new Point(0, 0);
            uiGroupBox6.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox6.MinimumSize = new Size(1, 1);
            uiGroupBox6.Name = "uiGroupBox6";
            uiGroupBox6.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox6.Size = new Size(961, 161);
            uiGroupBox6.TabIndex = 17;
            uiGroupBox6.Text = "查询";
            uiGroupBox6.TextAlignment = ContentAlignment.MiddleCenter;
            uiGroupBox6.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tbInsuDir_UpdateDate
            // 
            tbInsuDir_UpdateDate.Cursor = Cursors.IBeam;
            tbInsuDir_UpdateDate.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tbInsuDir_UpdateDate.Location = new Point(771, 24);
        }

        /// <summary>
        /// Lays out, in the plainest form, the controls that no other part configures: the rest of
        /// the insurance-directory query boxes in uiGroupBox6, dgvInsuDirInfo, and the tab
        /// tbHisMatchInsu with its grid, pager, query button and query boxes. No handler is wired
        /// here, because the code names none for these controls.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // Query boxes share the font and size of their siblings on the other tabs.
            void SetQueryBox(UITextBox tb, string name, int x, int y, int tabIndex, string watermark, string text = "")
            {
                tb.Font = new Font("微软雅黑", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
                tb.Location = new Point(x, y);
                tb.Name = name;
                tb.Size = new Size(168, 24);
                tb.TabIndex = tabIndex;
                tb.Text = text;
                tb.Watermark = watermark;
            }
            // 
            // uiGroupBox6 query boxes
            // 
            SetQueryBox(tbInsuDir_QueryDate, "tbInsuDir_QueryDate", 4, 24, 0, "查询时间点");
            SetQueryBox(tbInsuDir_InsuDir, "tbInsuDir_InsuDir", 4, 58, 1, "医保目录编码");
            SetQueryBox(tbInsuDir_InsuDirName, "tbInsuDir_InsuDirName", 4, 92, 2, "医保目录名称");
            SetQueryBox(tbInsuDir_ItemType, "tbInsuDir_ItemType", 4, 126, 3, "收费项目类别");
            SetQueryBox(tbInsuDir_InsuPlc, "tbInsuDir_InsuPlc", 201, 24, 4, "参保机构医保区划");
            SetQueryBox(tbInsuDir_BeginDate, "tbInsuDir_BeginDate", 201, 58, 5, "开始日期");
            SetQueryBox(tbInsuDir_ItemLevel, "tbInsuDir_ItemLevel", 201, 92, 6, "收费项目等级");
            SetQueryBox(tbInsuDir_DirType, "tbInsuDir_DirType", 201, 126, 7, "目录类别");
            SetQueryBox(tbInsuDir_PinYin, "tbInsuDir_PinYin", 395, 24, 8, "拼音助记码");
            SetQueryBox(tbInsuDir_WuBi, "tbInsuDir_WuBi", 395, 58, 9, "五笔助记码");
            SetQueryBox(tbInsuDir_LimitFlag, "tbInsuDir_LimitFlag", 395, 92, 10, "限制使用标志");
            SetQueryBox(tbInsuDir_MedUseFlag, "tbInsuDir_MedUseFlag", 395, 126, 11, "医疗使用标志");
            SetQueryBox(tbInsuDir_MateUseFlag, "tbInsuDir_MateUseFlag", 580, 24, 12, "生育使用标志");
            SetQueryBox(tbInsuDir_DirUseType, "tbInsuDir_DirUseType", 580, 58, 13, "目录使用类别");
            SetQueryBox(tbInsuDir_LmtCpndType, "tbInsuDir_LmtCpndType", 580, 92, 14, "限复方使用类型");
            SetQueryBox(tbInsuDir_ValidFlag, "tbInsuDir_ValidFlag", 580, 126, 15, "有效标志");
            SetQueryBox(tbInsuDir_UpdateDate, "tbInsuDir_UpdateDate", 771, 24, 16, "更新时间", "2021-01-01");
            SetQueryBox(tbInsuDir_CurrentPage, "tbInsuDir_CurrentPage", 771, 58, 17, "当前页数", "1");
            SetQueryBox(tbInsuDir_CurrentCount, "tbInsuDir_CurrentCount", 771, 92, 18, "本页数据量", "10");
            // 
            // dgvInsuDirInfo
            // 
            dgvInsuDirInfo.AllowUserToAddRows = false;
            dgvInsuDirInfo.Dock = DockStyle.Fill;
            dgvInsuDirInfo.Location = new Point(0, 0);
            dgvInsuDirInfo.Name = "dgvInsuDirInfo";
            dgvInsuDirInfo.Size = new Size(1429, 518);
            dgvInsuDirInfo.TabIndex = 8;
            // 
            // tbHisMatchInsu
            // 
            tbHisMatchInsu.Controls.Add(panel15);
            tbHisMatchInsu.Controls.Add(panel16);
            tbHisMatchInsu.Controls.Add(dgvMoreInfo);
            tbHisMatchInsu.Location = new Point(4, 26);
            tbHisMatchInsu.Name = "tbHisMatchInsu";
            tbHisMatchInsu.Size = new Size(1429, 518);
            tbHisMatchInsu.TabIndex = 3;
            tbHisMatchInsu.Text = "医疗目录与医保目录匹配信息";
            tbHisMatchInsu.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            panel15.Controls.Add(dgvHisMatchInsu);
            panel15.Controls.Add(uiPagination4);
            panel15.Dock = DockStyle.Fill;
            panel15.Location = new Point(0, 0);
            panel15.Name = "panel15";
            panel15.Size = new Size(1429, 361);
            panel15.TabIndex = 9;
            // 
            // dgvHisMatchInsu
            // 
            dgvHisMatchInsu.AllowUserToAddRows = false;
            dgvHisMatchInsu.Dock = DockStyle.Fill;
            dgvHisMatchInsu.Location = new Point(0, 0);
            dgvHisMatchInsu.Name = "dgvHisMatchInsu";
            dgvHisMatchInsu.Size = new Size(1429, 326);
            dgvHisMatchInsu.TabIndex = 7;
            // 
            // uiPagination4
            // 
            uiPagination4.Dock = DockStyle.Bottom;
            uiPagination4.Location = new Point(0, 326);
            uiPagination4.Name = "uiPagination4";
            uiPagination4.Size = new Size(1429, 35);
            uiPagination4.TabIndex = 8;
            // 
            // panel16
            // 
            panel16.Controls.Add(btQuery_InsuMatchHIS);
            panel16.Controls.Add(uiGroupBox7);
            panel16.Dock = DockStyle.Bottom;
            panel16.Location = new Point(0, 361);
            panel16.Name = "panel16";
            panel16.Size = new Size(1429, 157);
            panel16.TabIndex = 8;
            // 
            // btQuery_InsuMatchHIS
            // 
            btQuery_InsuMatchHIS.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btQuery_InsuMatchHIS.Location = new Point(1150, 24);
            btQuery_InsuMatchHIS.Name = "btQuery_InsuMatchHIS";
            btQuery_InsuMatchHIS.Size = new Size(148, 32);
            btQuery_InsuMatchHIS.TabIndex = 18;
            btQuery_InsuMatchHIS.Text = "查询";
            // 
            // uiGroupBox7
            // 
            uiGroupBox7.Controls.Add(tbInsuMatch_CurrentCount);
            uiGroupBox7.Controls.Add(tbInsuMatch_CurrentPage);
            uiGroupBox7.Controls.Add(tbInsuMatch_UpdateDate);
            uiGroupBox7.Controls.Add(tbInsuMatch_ValidFlag);
            uiGroupBox7.Controls.Add(tbInsuMatch_BeginDate);
            uiGroupBox7.Controls.Add(tbInsuMatch_InsuPlc);
            uiGroupBox7.Controls.Add(tbInsuMatch_DirType);
            uiGroupBox7.Controls.Add(tbInsuMatch_InsuCode);
            uiGroupBox7.Controls.Add(tbInsuMatch_HisCode);
            uiGroupBox7.Controls.Add(tbInsuMatch_QueryDate);
            uiGroupBox7.Dock = DockStyle.Left;
            uiGroupBox7.Location = new Point(0, 0);
            uiGroupBox7.Name = "uiGroupBox7";
            uiGroupBox7.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox7.Size = new Size(778, 157);
            uiGroupBox7.TabIndex = 17;
            uiGroupBox7.Text = "查询";
            // 
            // uiGroupBox7 query boxes
            // 
            SetQueryBox(tbInsuMatch_QueryDate, "tbInsuMatch_QueryDate", 4, 24, 0, "查询时间点");
            SetQueryBox(tbInsuMatch_HisCode, "tbInsuMatch_HisCode", 4, 58, 1, "医疗目录编码");
            SetQueryBox(tbInsuMatch_InsuCode, "tbInsuMatch_InsuCode", 4, 92, 2, "医保目录编码");
            SetQueryBox(tbInsuMatch_DirType, "tbInsuMatch_DirType", 4, 126, 3, "目录类别");
            SetQueryBox(tbInsuMatch_InsuPlc, "tbInsuMatch_InsuPlc", 201, 24, 4, "参保机构医保区划");
            SetQueryBox(tbInsuMatch_BeginDate, "tbInsuMatch_BeginDate", 201, 58, 5, "开始日期");
            SetQueryBox(tbInsuMatch_ValidFlag, "tbInsuMatch_ValidFlag", 201, 92, 6, "有效标志");
            SetQueryBox(tbInsuMatch_UpdateDate, "tbInsuMatch_UpdateDate", 201, 126, 7, "更新时间", "2021-01-01");
            SetQueryBox(tbInsuMatch_CurrentPage, "tbInsuMatch_CurrentPage", 395, 24, 8, "当前页数", "1");
            SetQueryBox(tbInsuMatch_CurrentCount, "tbInsuMatch_CurrentCount", 395, 58, 9, "本页数据量", "10");
        }
    }
}
