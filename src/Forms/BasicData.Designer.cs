namespace DordaVik.Forms
{
    using System;
    using System.Windows.Forms;

    public partial class BasicData : System.Windows.Forms.Form
    {
        /// <summary> 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();

            this.btAddDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btAddDir.ContextMenuStrip = this.cmsMapping;
            this.btAddDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAddDir.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btAddDir.Location = new System.Drawing.Point(1156, 61);
            this.btAddDir.MinimumSize = new System.Drawing.Size(1, 1);
            this.btAddDir.Name = "btAddDir";
            this.btAddDir.Size = new System.Drawing.Size(152, 32);
            this.btAddDir.TabIndex = 18;
            this.btAddDir.Text = "新增";
            this.btAddDir.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btAddDir.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btAddDir.Click += new System.EventHandler(this.btAddDir_Click);

            this.rbgDirecType.ColumnCount = 5;
            this.rbgDirecType.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbgDirecType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbgDirecType.Items.AddRange(new object[] {
            "药品",
            "诊疗",
            "材料",
            "疾病诊断",
            "手术",
            "门诊慢特病种",
            "DRGs",
            "日间手术",
            "字典表",
            "中药饮片",
            "医疗机构制剂",
            "民族药品",
            "肿瘤形态学",
            "中医疾病目录",
            "中医证候目录",
            "机构信息"});
            this.rbgDirecType.ItemSize = new System.Drawing.Size(110, 25);
            this.rbgDirecType.Location = new System.Drawing.Point(0, 0);
            this.rbgDirecType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbgDirecType.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbgDirecType.Name = "rbgDirecType";
            this.rbgDirecType.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.rbgDirecType.Size = new System.Drawing.Size(615, 166);
            this.rbgDirecType.TabIndex = 1;
            this.rbgDirecType.Text = "请选择下载类型";
            this.rbgDirecType.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbgDirecType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.Location = new System.Drawing.Point(1156, 8);
            this.btnQuery.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(152, 32);
            this.btnQuery.TabIndex = 13;
            this.btnQuery.Text = "查询";
            this.btnQuery.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);

            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.uiPanel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 31);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1437, 548);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据对照";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.panel7.Controls.Add(this.uiSplitContainer1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(148, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1286, 542);
            this.panel7.TabIndex = 3;

            this.uiSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer1.MinimumSize = new System.Drawing.Size(20, 20);
            this.uiSplitContainer1.Name = "uiSplitContainer1";
            this.uiSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.uiSplitContainer1.Panel1.Controls.Add(this.panel3);
            this.uiSplitContainer1.Panel1MinSize = 0;
            this.uiSplitContainer1.Panel2.Controls.Add(this.panel4);
            this.uiSplitContainer1.Size = new System.Drawing.Size(1286, 542);
            this.uiSplitContainer1.SplitterDistance = 276;
            this.uiSplitContainer1.SplitterWidth = 11;
            this.uiSplitContainer1.TabIndex = 3;
            this.uiSplitContainer1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.panel3.Controls.Add(this.dgvHISDirectory);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.pgHISDirect);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1286, 276);
            this.panel3.TabIndex = 2;

            this.dgvHISDirectory.AllowUserToAddRows = false;
            this.dgvHISDirectory.AllowUserToDeleteRows = false;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvHISDirectory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvHISDirectory.BackgroundColor = System.Drawing.Color.White;
            this.dgvHISDirectory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHISDirectory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvHISDirectory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHISDirectory.ContextMenuStrip = this.cmsMapping;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHISDirectory.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvHISDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHISDirectory.EnableHeadersVisualStyles = false;
            this.dgvHISDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvHISDirectory.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvHISDirectory.Location = new System.Drawing.Point(0, 45);
            this.dgvHISDirectory.Name = "dgvHISDirectory";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHISDirectory.RowHeadersDefaultCellStyle = dataGridViewCellStyle33;
            this.dgvHISDirectory.RowHeight = 25;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvHISDirectory.RowsDefaultCellStyle = dataGridViewCellStyle34;
            this.dgvHISDirectory.RowTemplate.Height = 25;
            this.dgvHISDirectory.SelectedIndex = -1;
            this.dgvHISDirectory.Size = new System.Drawing.Size(1286, 196);
            this.dgvHISDirectory.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvHISDirectory.TabIndex = 4;
            this.dgvHISDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.panel5.Controls.Add(this.btnExport);
            this.panel5.Controls.Add(this.tbMappedInfo);
            this.panel5.Controls.Add(this.rbAll);
            this.panel5.Controls.Add(this.rbNoMaped);
            this.panel5.Controls.Add(this.rbMaped);
            this.panel5.Controls.Add(this.btnQueryHISDirectory);
            this.panel5.Controls.Add(this.tbHISDirectoryFilter);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1286, 45);
            this.panel5.TabIndex = 1;

            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Location = new System.Drawing.Point(729, 6);
            this.btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 29);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "导  出";
            this.btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);

            this.tbMappedInfo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbMappedInfo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbMappedInfo.Location = new System.Drawing.Point(334, 7);
            this.tbMappedInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbMappedInfo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbMappedInfo.Name = "tbMappedInfo";
            this.tbMappedInfo.ShowText = false;
            this.tbMappedInfo.Size = new System.Drawing.Size(150, 29);
            this.tbMappedInfo.TabIndex = 9;
            this.tbMappedInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbMappedInfo.Watermark = "已对照医保名称/编码";
            this.tbMappedInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.rbAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbAll.Location = new System.Drawing.Point(501, 7);
            this.rbAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbAll.Name = "rbAll";
            this.rbAll.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbAll.Size = new System.Drawing.Size(63, 23);
            this.rbAll.TabIndex = 8;
            this.rbAll.Text = "全部";
            this.rbAll.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.rbNoMaped.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbNoMaped.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbNoMaped.Location = new System.Drawing.Point(649, 7);
            this.rbNoMaped.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbNoMaped.Name = "rbNoMaped";
            this.rbNoMaped.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbNoMaped.Size = new System.Drawing.Size(63, 23);
            this.rbNoMaped.TabIndex = 7;
            this.rbNoMaped.Text = "未对照";
            this.rbNoMaped.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.rbMaped.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbMaped.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbMaped.Location = new System.Drawing.Point(575, 7);
            this.rbMaped.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbMaped.Name = "rbMaped";
            this.rbMaped.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbMaped.Size = new System.Drawing.Size(63, 23);
            this.rbMaped.TabIndex = 6;
            this.rbMaped.Text = "已对照";
            this.rbMaped.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.rbMaped.CheckedChanged += new System.EventHandler(this.rbMaped_CheckedChanged);

            this.btnQueryHISDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueryHISDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryHISDirectory.Location = new System.Drawing.Point(10, 7);
            this.btnQueryHISDirectory.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnQueryHISDirectory.Name = "btnQueryHISDirectory";
            this.btnQueryHISDirectory.Size = new System.Drawing.Size(150, 28);
            this.btnQueryHISDirectory.TabIndex = 5;
            this.btnQueryHISDirectory.Text = "查询HIS目录";
            this.btnQueryHISDirectory.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryHISDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnQueryHISDirectory.Click += new System.EventHandler(this.btnQueryHISDirectory_Click);

            this.tbHISDirectoryFilter.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHISDirectoryFilter.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHISDirectoryFilter.Location = new System.Drawing.Point(174, 8);
            this.tbHISDirectoryFilter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHISDirectoryFilter.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHISDirectoryFilter.Name = "tbHISDirectoryFilter";
            this.tbHISDirectoryFilter.ShowText = false;
            this.tbHISDirectoryFilter.Size = new System.Drawing.Size(150, 29);
            this.tbHISDirectoryFilter.TabIndex = 4;
            this.tbHISDirectoryFilter.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHISDirectoryFilter.Watermark = "HIS名称/编码";
            this.tbHISDirectoryFilter.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.pgHISDirect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgHISDirect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pgHISDirect.Location = new System.Drawing.Point(0, 241);
            this.pgHISDirect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pgHISDirect.MinimumSize = new System.Drawing.Size(1, 1);
            this.pgHISDirect.Name = "pgHISDirect";
            this.pgHISDirect.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pgHISDirect.ShowJumpButton = false;
            this.pgHISDirect.ShowText = false;
            this.pgHISDirect.Size = new System.Drawing.Size(1286, 35);
            this.pgHISDirect.TabIndex = 6;
            this.pgHISDirect.Text = "uiPagination2";
            this.pgHISDirect.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pgHISDirect.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.panel4.Controls.Add(this.dgvCenterDirectory);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.pgCenterDirect);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1286, 255);
            this.panel4.TabIndex = 3;

            this.dgvCenterDirectory.AllowUserToAddRows = false;
            this.dgvCenterDirectory.AllowUserToDeleteRows = false;
            dataGridViewCellStyle35.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvCenterDirectory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle35;
            this.dgvCenterDirectory.BackgroundColor = System.Drawing.Color.White;
            this.dgvCenterDirectory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle36.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCenterDirectory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle36;
            this.dgvCenterDirectory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCenterDirectory.DefaultCellStyle = dataGridViewCellStyle37;
            this.dgvCenterDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterDirectory.EnableHeadersVisualStyles = false;
            this.dgvCenterDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvCenterDirectory.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvCenterDirectory.Location = new System.Drawing.Point(0, 45);
            this.dgvCenterDirectory.Name = "dgvCenterDirectory";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCenterDirectory.RowHeadersDefaultCellStyle = dataGridViewCellStyle38;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvCenterDirectory.RowsDefaultCellStyle = dataGridViewCellStyle39;
            this.dgvCenterDirectory.RowTemplate.Height = 23;
            this.dgvCenterDirectory.SelectedIndex = -1;
            this.dgvCenterDirectory.Size = new System.Drawing.Size(1286, 175);
            this.dgvCenterDirectory.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvCenterDirectory.TabIndex = 4;
            this.dgvCenterDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.panel6.Controls.Add(this.tbApprovalNO);
            this.panel6.Controls.Add(this.tbInsuCode);
            this.panel6.Controls.Add(this.btnQueryCenterDirectory);
            this.panel6.Controls.Add(this.tbCenterDirectoryFilter);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1286, 45);
            this.panel6.TabIndex = 2;

            this.tbApprovalNO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbApprovalNO.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbApprovalNO.Location = new System.Drawing.Point(727, 5);
            this.tbApprovalNO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbApprovalNO.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbApprovalNO.Name = "tbApprovalNO";
            this.tbApprovalNO.ShowText = false;
            this.tbApprovalNO.Size = new System.Drawing.Size(150, 30);
            this.tbApprovalNO.TabIndex = 8;
            this.tbApprovalNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbApprovalNO.Watermark = "批准文号";
            this.tbApprovalNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.tbInsuCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbInsuCode.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbInsuCode.Location = new System.Drawing.Point(482, 5);
            this.tbInsuCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbInsuCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbInsuCode.Name = "tbInsuCode";
            this.tbInsuCode.ShowText = false;
            this.tbInsuCode.Size = new System.Drawing.Size(230, 30);
            this.tbInsuCode.TabIndex = 7;
            this.tbInsuCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbInsuCode.Watermark = "输入准确编码";
            this.tbInsuCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.btnQueryCenterDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueryCenterDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryCenterDirectory.Location = new System.Drawing.Point(11, 5);
            this.btnQueryCenterDirectory.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnQueryCenterDirectory.Name = "btnQueryCenterDirectory";
            this.btnQueryCenterDirectory.Size = new System.Drawing.Size(149, 31);
            this.btnQueryCenterDirectory.TabIndex = 6;
            this.btnQueryCenterDirectory.Text = "查询中心目录";
            this.btnQueryCenterDirectory.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryCenterDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnQueryCenterDirectory.Click += new System.EventHandler(this.btnQueryCenterDirectory_Click);

            this.tbCenterDirectoryFilter.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbCenterDirectoryFilter.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCenterDirectoryFilter.Location = new System.Drawing.Point(176, 5);
            this.tbCenterDirectoryFilter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCenterDirectoryFilter.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbCenterDirectoryFilter.Name = "tbCenterDirectoryFilter";
            this.tbCenterDirectoryFilter.ShowText = false;
            this.tbCenterDirectoryFilter.Size = new System.Drawing.Size(298, 30);
            this.tbCenterDirectoryFilter.TabIndex = 5;
            this.tbCenterDirectoryFilter.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbCenterDirectoryFilter.Watermark = "名称/缩写";
            this.tbCenterDirectoryFilter.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.pgCenterDirect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgCenterDirect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pgCenterDirect.Location = new System.Drawing.Point(0, 220);
            this.pgCenterDirect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pgCenterDirect.MinimumSize = new System.Drawing.Size(1, 1);
            this.pgCenterDirect.Name = "pgCenterDirect";
            this.pgCenterDirect.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pgCenterDirect.ShowJumpButton = false;
            this.pgCenterDirect.ShowText = false;
            this.pgCenterDirect.Size = new System.Drawing.Size(1286, 35);
            this.pgCenterDirect.TabIndex = 0;
            this.pgCenterDirect.Text = "uiPagination3";
            this.pgCenterDirect.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pgCenterDirect.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.uiPanel3.Controls.Add(this.rbgInsuDirecType_C);
            this.uiPanel3.Controls.Add(this.rbgDirecType_C);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(3, 3);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(145, 542);
            this.uiPanel3.TabIndex = 5;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.rbgInsuDirecType_C.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbgInsuDirecType_C.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbgInsuDirecType_C.Items.AddRange(new object[] {
            "药品",
            "诊疗",
            "材料"});
            this.rbgInsuDirecType_C.Location = new System.Drawing.Point(0, 279);
            this.rbgInsuDirecType_C.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbgInsuDirecType_C.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbgInsuDirecType_C.Name = "rbgInsuDirecType_C";
            this.rbgInsuDirecType_C.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.rbgInsuDirecType_C.Size = new System.Drawing.Size(145, 279);
            this.rbgInsuDirecType_C.TabIndex = 7;
            this.rbgInsuDirecType_C.Text = "医保目录类型";
            this.rbgInsuDirecType_C.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbgInsuDirecType_C.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.rbgDirecType_C.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbgDirecType_C.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbgDirecType_C.Items.AddRange(new object[] {
            "药品",
            "诊疗",
            "材料"});
            this.rbgDirecType_C.Location = new System.Drawing.Point(0, 0);
            this.rbgDirecType_C.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbgDirecType_C.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbgDirecType_C.Name = "rbgDirecType_C";
            this.rbgDirecType_C.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.rbgDirecType_C.Size = new System.Drawing.Size(145, 279);
            this.rbgDirecType_C.TabIndex = 6;
            this.rbgDirecType_C.Text = "HIS目录类型";
            this.rbgDirecType_C.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbgDirecType_C.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.tabPage3.Controls.Add(this.panel8);
            this.tabPage3.Location = new System.Drawing.Point(4, 31);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1437, 548);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "中心目录查询";
            this.tabPage3.UseVisualStyleBackColor = true;

            this.panel8.Controls.Add(this.dgvInsuDir);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1437, 548);
            this.panel8.TabIndex = 1;

            this.dgvInsuDir.Controls.Add(this.tbLimitPrice);
            this.dgvInsuDir.Controls.Add(this.tbSelfRiot);
            this.dgvInsuDir.Controls.Add(this.tbInsuDir);
            this.dgvInsuDir.Controls.Add(this.tbHisMatchInsu);
            this.dgvInsuDir.Controls.Add(this.tbHisMatchInfo);
            this.dgvInsuDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsuDir.Font = new System.Drawing.Font("华文宋体", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvInsuDir.Location = new System.Drawing.Point(0, 0);
            this.dgvInsuDir.Name = "dgvInsuDir";
            this.dgvInsuDir.SelectedIndex = 0;
            this.dgvInsuDir.Size = new System.Drawing.Size(1437, 548);
            this.dgvInsuDir.TabIndex = 3;

            this.tbLimitPrice.Controls.Add(this.panel11);
            this.tbLimitPrice.Controls.Add(this.panel12);
            this.tbLimitPrice.Font = new System.Drawing.Font("华文隶书", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLimitPrice.Location = new System.Drawing.Point(4, 26);
            this.tbLimitPrice.Name = "tbLimitPrice";
            this.tbLimitPrice.Padding = new System.Windows.Forms.Padding(3);
            this.tbLimitPrice.Size = new System.Drawing.Size(1429, 518);
            this.tbLimitPrice.TabIndex = 0;
            this.tbLimitPrice.Text = "限价信息";
            this.tbLimitPrice.UseVisualStyleBackColor = true;

            this.panel11.Controls.Add(this.dgvLimitPrice);
            this.panel11.Controls.Add(this.uiPagination1);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1423, 357);
            this.panel11.TabIndex = 3;

            this.dgvLimitPrice.AllowUserToAddRows = false;
            this.dgvLimitPrice.AllowUserToDeleteRows = false;
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvLimitPrice.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle40;
            this.dgvLimitPrice.BackgroundColor = System.Drawing.Color.White;
            this.dgvLimitPrice.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLimitPrice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dgvLimitPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLimitPrice.ContextMenuStrip = this.cmsMapping;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLimitPrice.DefaultCellStyle = dataGridViewCellStyle42;
            this.dgvLimitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLimitPrice.EnableHeadersVisualStyles = false;
            this.dgvLimitPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvLimitPrice.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvLimitPrice.Location = new System.Drawing.Point(0, 0);
            this.dgvLimitPrice.Name = "dgvLimitPrice";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLimitPrice.RowHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dgvLimitPrice.RowHeight = 25;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvLimitPrice.RowsDefaultCellStyle = dataGridViewCellStyle44;
            this.dgvLimitPrice.RowTemplate.Height = 25;
            this.dgvLimitPrice.SelectedIndex = -1;
            this.dgvLimitPrice.Size = new System.Drawing.Size(1423, 322);
            this.dgvLimitPrice.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvLimitPrice.TabIndex = 7;
            this.dgvLimitPrice.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.uiPagination1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination1.Location = new System.Drawing.Point(0, 322);
            this.uiPagination1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination1.Name = "uiPagination1";
            this.uiPagination1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination1.ShowJumpButton = false;
            this.uiPagination1.ShowText = false;
            this.uiPagination1.Size = new System.Drawing.Size(1423, 35);
            this.uiPagination1.TabIndex = 8;
            this.uiPagination1.Text = "uiPagination2";
            this.uiPagination1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.panel12.Controls.Add(this.btLimitPriceQuery_4);
            this.panel12.Controls.Add(this.uiGroupBox3);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(3, 360);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1423, 155);
            this.panel12.TabIndex = 2;

            this.btLimitPriceQuery_4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btLimitPriceQuery_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLimitPriceQuery_4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btLimitPriceQuery_4.Location = new System.Drawing.Point(1179, 16);
            this.btLimitPriceQuery_4.MinimumSize = new System.Drawing.Size(1, 1);
            this.btLimitPriceQuery_4.Name = "btLimitPriceQuery_4";
            this.btLimitPriceQuery_4.Size = new System.Drawing.Size(148, 32);
            this.btLimitPriceQuery_4.TabIndex = 17;
            this.btLimitPriceQuery_4.Text = "查询";
            this.btLimitPriceQuery_4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btLimitPriceQuery_4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.uiGroupBox3.Controls.Add(this.tbCurrentCount_Limit);
            this.uiGroupBox3.Controls.Add(this.tbCurrentPage_Limit);
            this.uiGroupBox3.Controls.Add(this.tbUpdateDate_Limit);
            this.uiGroupBox3.Controls.Add(this.tbAdmPlc_Limit);
            this.uiGroupBox3.Controls.Add(this.tbTableName_Limit);
            this.uiGroupBox3.Controls.Add(this.tbOnlyRecordNO_Limit);
            this.uiGroupBox3.Controls.Add(this.tbValidFlag_Limit);
            this.uiGroupBox3.Controls.Add(this.tbEndDate_Limit);
            this.uiGroupBox3.Controls.Add(this.tbBeginDate_Limit);
            this.uiGroupBox3.Controls.Add(this.tbInsuPlc_Limit);
            this.uiGroupBox3.Controls.Add(this.tbDirWay_Limit);
            this.uiGroupBox3.Controls.Add(this.tbDirLimitType_Limit);
            this.uiGroupBox3.Controls.Add(this.tbInsuDir_Limit);
            this.uiGroupBox3.Controls.Add(this.tbQueryDate_Limit);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox3.Size = new System.Drawing.Size(778, 155);
            this.uiGroupBox3.TabIndex = 16;
            this.uiGroupBox3.Text = "查询";
            this.uiGroupBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiGroupBox3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.tbCurrentCount_Limit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbCurrentCount_Limit.DoubleValue = 10D;
            this.tbCurrentCount_Limit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCurrentCount_Limit.IntValue = 10;
            this.tbCurrentCount_Limit.Location = new System.Drawing.Point(580, 58);
            this.tbCurrentCount_Limit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCurrentCount_Limit.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbCurrentCount_Limit.Name = "tbCurrentCount_Limit";
            this.tbCurrentCount_Limit.ShowText = false;
            this.tbCurrentCount_Limit.Size = new System.Drawing.Size(168, 24);
            this.tbCurrentCount_Limit.TabIndex = 14;
            this.tbCurrentCount_Limit.Text = "10";
            this.tbCurrentCount_Limit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbCurrentCount_Limit.Watermark = "本页数据量";
            this.tbCurrentCount_Limit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.tbCurrentPage_Limit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbCurrentPage_Limit.DoubleValue = 1D;
            this.tbCurrentPage_Limit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCurrentPage_Limit.IntValue = 1;
            this.tbCurrentPage_Limit.Location = new System.Drawing.Point(580, 24);
            this.tbCurrentPage_Limit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCurrentPage_Limit.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbCurrentPage_Limit.Name = "tbCurrentPage_Limit";
            this.tbCurrentPage_Limit.ShowText = false;
            this.tbCurrentPage_Limit.Size = new System.Drawing.Size(168, 24);
            this.tbCurrentPage_Limit.TabIndex = 13;
            this.tbCurrentPage_Limit.Text = "1";
            this.tbCurrentPage_Limit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbCurrentPage_Limit.Watermark = "当前页数";
            this.tbCurrentPage_Limit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);

            this.tbUpdateDate_Limit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbUpdateDate_Limit.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbUpdateDate_Limit.Location = new System.Drawing.Point(395, 126);
            this.tbUpdateDate_Limit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbUpdateDate_Limit.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbUpdateDate_Limit.Name = "tbUpdateDate_Limit";
            this.tbUpdateDate_Limit.ShowText = false;
            this.tbUpdateDate_Limit.Size = new System.Drawing.Size(168, 24);
            this.tbUpdateDate_Limit.TabIndex = 12;
            this.tbUpdateDate_Limit.Text = "2022-01-01";
            this.tbUpdateDate_Limit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbUpdateDate_Limit.Watermark = "更新时间";
            this.tbUpdateDate_Limit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
        }
    }
}
