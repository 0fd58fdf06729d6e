namespace DordaVik.Forms
{
    partial class SettlementInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlBottom = new Sunny.UI.UIPanel();
            this.btNO = new Sunny.UI.UIButton();
            this.btYes = new Sunny.UI.UIButton();
            this.dgvSettlInfo = new Sunny.UI.UIDataGridView();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btNO);
            this.pnlBottom.Controls.Add(this.btYes);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBottom.Location = new System.Drawing.Point(0, 500);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(600, 50);
            this.pnlBottom.TabIndex = 1;
            this.pnlBottom.Text = null;
            this.pnlBottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlBottom.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btNO
            // 
            this.btNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.Location = new System.Drawing.Point(488, 8);
            this.btNO.MinimumSize = new System.Drawing.Size(1, 1);
            this.btNO.Name = "btNO";
            this.btNO.Size = new System.Drawing.Size(100, 33);
            this.btNO.TabIndex = 1;
            this.btNO.Text = "取消";
            this.btNO.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btNO.Click += new System.EventHandler(this.btNO_Click);
            // 
            // btYes
            // 
            this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btYes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.Location = new System.Drawing.Point(378, 8);
            this.btYes.MinimumSize = new System.Drawing.Size(1, 1);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(100, 33);
            this.btYes.TabIndex = 0;
            this.btYes.Text = "确定";
            this.btYes.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // dgvSettlInfo
            // 
            this.dgvSettlInfo.AllowUserToAddRows = false;
            this.dgvSettlInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.code,
            this.itemName,
            this.itemValue});
            this.dgvSettlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSettlInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvSettlInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvSettlInfo.Name = "dgvSettlInfo";
            this.dgvSettlInfo.ReadOnly = true;
            this.dgvSettlInfo.RowHeadersVisible = false;
            this.dgvSettlInfo.RowTemplate.Height = 23;
            this.dgvSettlInfo.Size = new System.Drawing.Size(600, 500);
            this.dgvSettlInfo.TabIndex = 0;
            this.dgvSettlInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // code
            // 
            this.code.HeaderText = "代码";
            this.code.Name = "code";
            this.code.Width = 160;
            // 
            // itemName
            // 
            this.itemName.HeaderText = "名称";
            this.itemName.Name = "itemName";
            this.itemName.Width = 220;
            // 
            // itemValue
            // 
            this.itemValue.HeaderText = "值";
            this.itemValue.Name = "itemValue";
            this.itemValue.Width = 200;
            // 
            // SettlementInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 550);
            this.Controls.Add(this.dgvSettlInfo);
            this.Controls.Add(this.pnlBottom);
            this.Name = "SettlementInfo";
            this.Text = "结算信息";
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel pnlBottom;
        private Sunny.UI.UIButton btNO;
        private Sunny.UI.UIButton btYes;
        private Sunny.UI.UIDataGridView dgvSettlInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemValue;
    }
}
