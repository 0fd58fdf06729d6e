namespace DordaVik.Forms
{
    partial class BasicData
    {
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMoreInfo.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvMoreInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMoreInfo.EnableHeadersVisualStyles = false;
            this.dgvMoreInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvMoreInfo.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvMoreInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvMoreInfo.Name = "dgvMoreInfo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMoreInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvMoreInfo.RowHeight = 25;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvMoreInfo.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvMoreInfo.RowTemplate.Height = 25;
            this.dgvMoreInfo.SelectedIndex = -1;
            this.dgvMoreInfo.Size = new System.Drawing.Size(1429, 518);
            this.dgvMoreInfo.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvMoreInfo.TabIndex = 6;
            this.dgvMoreInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatchInfo
            // 
            this.tbHisMatchInfo.Controls.Add(this.panel18);
            this.tbHisMatchInfo.Controls.Add(this.panel17);
            this.tbHisMatchInfo.Location = new System.Drawing.Point(4, 26);
            this.tbHisMatchInfo.Name = "tbHisMatchInfo";
            this.tbHisMatchInfo.Size = new System.Drawing.Size(1429, 518);
            this.tbHisMatchInfo.TabIndex = 4;
            this.tbHisMatchInfo.Text = "医药机构目录匹配信息";
            this.tbHisMatchInfo.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.dgvHisMatchInfo);
            this.panel18.Controls.Add(this.uiPagination5);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(1429, 361);
            this.panel18.TabIndex = 9;
            // 
            // dgvHisMatchInfo
            // 
            this.dgvHisMatchInfo.AllowUserToAddRows = false;
            this.dgvHisMatchInfo.AllowUserToDeleteRows = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvHisMatchInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvHisMatchInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvHisMatchInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHisMatchInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvHisMatchInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHisMatchInfo.ContextMenuStrip = this.cmsMapping;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHisMatchInfo.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvHisMatchInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisMatchInfo.EnableHeadersVisualStyles = false;
            this.dgvHisMatchInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvHisMatchInfo.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvHisMatchInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvHisMatchInfo.Name = "dgvHisMatchInfo";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHisMatchInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvHisMatchInfo.RowHeight = 25;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvHisMatchInfo.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvHisMatchInfo.RowTemplate.Height = 25;
            this.dgvHisMatchInfo.SelectedIndex = -1;
            this.dgvHisMatchInfo.Size = new System.Drawing.Size(1429, 326);
            this.dgvHisMatchInfo.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvHisMatchInfo.TabIndex = 7;
            this.dgvHisMatchInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPagination5
            // 
            this.uiPagination5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination5.Location = new System.Drawing.Point(0, 326);
            this.uiPagination5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination5.Name = "uiPagination5";
            this.uiPagination5.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination5.ShowText = false;
            this.uiPagination5.ShowJumpButton = false;
            this.uiPagination5.Size = new System.Drawing.Size(1429, 35);
            this.uiPagination5.TabIndex = 8;
            this.uiPagination5.Text = "uiPagination2";
            this.uiPagination5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btQuery_HisMatch);
            this.panel17.Controls.Add(this.uiGroupBox8);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel17.Location = new System.Drawing.Point(0, 361);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(1429, 157);
            this.panel17.TabIndex = 8;
            // 
            // btQuery_HisMatch
            // 
            this.btQuery_HisMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btQuery_HisMatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuery_HisMatch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btQuery_HisMatch.Location = new System.Drawing.Point(1150, 24);
            this.btQuery_HisMatch.MinimumSize = new System.Drawing.Size(1, 1);
            this.btQuery_HisMatch.Name = "btQuery_HisMatch";
            this.btQuery_HisMatch.Size = new System.Drawing.Size(148, 32);
            this.btQuery_HisMatch.TabIndex = 18;
            this.btQuery_HisMatch.Text = "查询";
            this.btQuery_HisMatch.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btQuery_HisMatch.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox8
            // 
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_CurrentCount);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_CurrentPage);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_UpdateDate);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_InsuCode);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_ValidFlag);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_DirType);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_BeginDate);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_InsuPlc);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_HisName);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_HisCode);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_HospNO);
            this.uiGroupBox8.Controls.Add(this.tbHisMatch_QueryDate);
            this.uiGroupBox8.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox8.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox8.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox8.Name = "uiGroupBox8";
            this.uiGroupBox8.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox8.Size = new System.Drawing.Size(778, 157);
            this.uiGroupBox8.TabIndex = 17;
            this.uiGroupBox8.Text = "查询";
            this.uiGroupBox8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiGroupBox8.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_CurrentCount
            // 
            this.tbHisMatch_CurrentCount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_CurrentCount.DoubleValue = 10D;
            this.tbHisMatch_CurrentCount.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_CurrentCount.IntValue = 10;
            this.tbHisMatch_CurrentCount.Location = new System.Drawing.Point(395, 126);
            this.tbHisMatch_CurrentCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_CurrentCount.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_CurrentCount.Name = "tbHisMatch_CurrentCount";
            this.tbHisMatch_CurrentCount.ShowText = false;
            this.tbHisMatch_CurrentCount.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_CurrentCount.TabIndex = 14;
            this.tbHisMatch_CurrentCount.Text = "10";
            this.tbHisMatch_CurrentCount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_CurrentCount.Watermark = "本页数据量";
            this.tbHisMatch_CurrentCount.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_CurrentPage
            // 
            this.tbHisMatch_CurrentPage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_CurrentPage.DoubleValue = 1D;
            this.tbHisMatch_CurrentPage.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_CurrentPage.IntValue = 1;
            this.tbHisMatch_CurrentPage.Location = new System.Drawing.Point(395, 92);
            this.tbHisMatch_CurrentPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_CurrentPage.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_CurrentPage.Name = "tbHisMatch_CurrentPage";
            this.tbHisMatch_CurrentPage.ShowText = false;
            this.tbHisMatch_CurrentPage.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_CurrentPage.TabIndex = 13;
            this.tbHisMatch_CurrentPage.Text = "1";
            this.tbHisMatch_CurrentPage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_CurrentPage.Watermark = "当前页数";
            this.tbHisMatch_CurrentPage.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_UpdateDate
            // 
            this.tbHisMatch_UpdateDate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_UpdateDate.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_UpdateDate.Location = new System.Drawing.Point(395, 58);
            this.tbHisMatch_UpdateDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_UpdateDate.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_UpdateDate.Name = "tbHisMatch_UpdateDate";
            this.tbHisMatch_UpdateDate.ShowText = false;
            this.tbHisMatch_UpdateDate.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_UpdateDate.TabIndex = 12;
            this.tbHisMatch_UpdateDate.Text = "2021-01-01";
            this.tbHisMatch_UpdateDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_UpdateDate.Watermark = "更新时间";
            this.tbHisMatch_UpdateDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_InsuCode
            // 
            this.tbHisMatch_InsuCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_InsuCode.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_InsuCode.Location = new System.Drawing.Point(395, 24);
            this.tbHisMatch_InsuCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_InsuCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_InsuCode.Name = "tbHisMatch_InsuCode";
            this.tbHisMatch_InsuCode.ShowText = false;
            this.tbHisMatch_InsuCode.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_InsuCode.TabIndex = 9;
            this.tbHisMatch_InsuCode.Text = "XA11JAZ023B001020102557";
            this.tbHisMatch_InsuCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_InsuCode.Watermark = "医疗目录编码";
            this.tbHisMatch_InsuCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_ValidFlag
            // 
            this.tbHisMatch_ValidFlag.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_ValidFlag.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_ValidFlag.Location = new System.Drawing.Point(201, 126);
            this.tbHisMatch_ValidFlag.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_ValidFlag.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_ValidFlag.Name = "tbHisMatch_ValidFlag";
            this.tbHisMatch_ValidFlag.ShowText = false;
            this.tbHisMatch_ValidFlag.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_ValidFlag.TabIndex = 8;
            this.tbHisMatch_ValidFlag.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_ValidFlag.Watermark = "有效标志";
            this.tbHisMatch_ValidFlag.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_DirType
            // 
            this.tbHisMatch_DirType.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_DirType.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_DirType.Location = new System.Drawing.Point(201, 92);
            this.tbHisMatch_DirType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_DirType.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_DirType.Name = "tbHisMatch_DirType";
            this.tbHisMatch_DirType.ShowText = false;
            this.tbHisMatch_DirType.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_DirType.TabIndex = 7;
            this.tbHisMatch_DirType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_DirType.Watermark = "目录类别";
            this.tbHisMatch_DirType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_BeginDate
            // 
            this.tbHisMatch_BeginDate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_BeginDate.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_BeginDate.Location = new System.Drawing.Point(201, 58);
            this.tbHisMatch_BeginDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_BeginDate.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_BeginDate.Name = "tbHisMatch_BeginDate";
            this.tbHisMatch_BeginDate.ShowText = false;
            this.tbHisMatch_BeginDate.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_BeginDate.TabIndex = 6;
            this.tbHisMatch_BeginDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_BeginDate.Watermark = "开始日期";
            this.tbHisMatch_BeginDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_InsuPlc
            // 
            this.tbHisMatch_InsuPlc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_InsuPlc.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_InsuPlc.Location = new System.Drawing.Point(201, 24);
            this.tbHisMatch_InsuPlc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_InsuPlc.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_InsuPlc.Name = "tbHisMatch_InsuPlc";
            this.tbHisMatch_InsuPlc.ShowText = false;
            this.tbHisMatch_InsuPlc.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_InsuPlc.TabIndex = 5;
            this.tbHisMatch_InsuPlc.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_InsuPlc.Watermark = "参保机构医保区划";
            this.tbHisMatch_InsuPlc.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_HisName
            // 
            this.tbHisMatch_HisName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_HisName.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_HisName.Location = new System.Drawing.Point(4, 126);
            this.tbHisMatch_HisName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_HisName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_HisName.Name = "tbHisMatch_HisName";
            this.tbHisMatch_HisName.ShowText = false;
            this.tbHisMatch_HisName.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_HisName.TabIndex = 4;
            this.tbHisMatch_HisName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_HisName.Watermark = "定点医药机构目录名称";
            this.tbHisMatch_HisName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_HisCode
            // 
            this.tbHisMatch_HisCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_HisCode.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_HisCode.Location = new System.Drawing.Point(4, 92);
            this.tbHisMatch_HisCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_HisCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_HisCode.Name = "tbHisMatch_HisCode";
            this.tbHisMatch_HisCode.ShowText = false;
            this.tbHisMatch_HisCode.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_HisCode.TabIndex = 3;
            this.tbHisMatch_HisCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_HisCode.Watermark = "定点医药机构目录编号";
            this.tbHisMatch_HisCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_HospNO
            // 
            this.tbHisMatch_HospNO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_HospNO.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_HospNO.Location = new System.Drawing.Point(4, 58);
            this.tbHisMatch_HospNO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_HospNO.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_HospNO.Name = "tbHisMatch_HospNO";
            this.tbHisMatch_HospNO.ShowText = false;
            this.tbHisMatch_HospNO.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_HospNO.TabIndex = 2;
            this.tbHisMatch_HospNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_HospNO.Watermark = "定点医药机构编号";
            this.tbHisMatch_HospNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisMatch_QueryDate
            // 
            this.tbHisMatch_QueryDate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisMatch_QueryDate.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisMatch_QueryDate.Location = new System.Drawing.Point(4, 24);
            this.tbHisMatch_QueryDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisMatch_QueryDate.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisMatch_QueryDate.Name = "tbHisMatch_QueryDate";
            this.tbHisMatch_QueryDate.ShowText = false;
            this.tbHisMatch_QueryDate.Size = new System.Drawing.Size(168, 24);
            this.tbHisMatch_QueryDate.TabIndex = 1;
            this.tbHisMatch_QueryDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisMatch_QueryDate.Watermark = "查询时间点";
            this.tbHisMatch_QueryDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cmsUpdateAuxInfo
            // 
            this.cmsUpdateAuxInfo.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.cmsUpdateAuxInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmsUpdateAuxInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsUpdateAuxInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSingleUpdateAuxInfo,
            this.tsmiUpdateAllAuxInfo});
            this.cmsUpdateAuxInfo.Name = "cmsUpdateAuxInfo";
            this.cmsUpdateAuxInfo.Size = new System.Drawing.Size(241, 78);
            this.cmsUpdateAuxInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tsmiSingleUpdateAuxInfo
            // 
            this.tsmiSingleUpdateAuxInfo.Name = "tsmiSingleUpdateAuxInfo";
            this.tsmiSingleUpdateAuxInfo.Size = new System.Drawing.Size(240, 26);
            this.tsmiSingleUpdateAuxInfo.Text = "单新单条目录附属信息";
            // 
            // tsmiUpdateAllAuxInfo
            // 
            this.tsmiUpdateAllAuxInfo.Name = "tsmiUpdateAllAuxInfo";
            this.tsmiUpdateAllAuxInfo.Size = new System.Drawing.Size(240, 26);
            this.tsmiUpdateAllAuxInfo.Text = "更新所有目录附属信息";
            // 
            // BasicData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1445, 583);
            this.Controls.Add(this.tcBasicData);
            this.Name = "BasicData";
            this.Text = "医保基础数据平台";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tcBasicData.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownload_4)).EndInit();
            this.cmsUpdateInsuDir.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.cmsMapping.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.uiSplitContainer1.Panel1.ResumeLayout(false);
            this.uiSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).EndInit();
            this.uiSplitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDirectory)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterDirectory)).EndInit();
            this.panel6.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.dgvInsuDir.ResumeLayout(false);
            this.tbLimitPrice.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimitPrice)).EndInit();
            this.panel12.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.tbSelfRiot.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelfRiot)).EndInit();
            this.panel9.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.tbInsuDir.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueryInsuDir)).EndInit();
            this.panel14.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuDirInfo)).EndInit();
            this.tbHisMatchInsu.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisMatchInsu)).EndInit();
            this.panel16.ResumeLayout(false);
            this.uiGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoreInfo)).EndInit();
            this.tbHisMatchInfo.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisMatchInfo)).EndInit();
            this.panel17.ResumeLayout(false);
            this.uiGroupBox8.ResumeLayout(false);
            this.cmsUpdateAuxInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
