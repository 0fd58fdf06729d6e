namespace DordaVik.Forms
{
    partial class MaternityInsuranceRegist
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
            this.btExit = new Sunny.UI.UIButton();
            this.gbHisData = new Sunny.UI.UIGroupBox();
            this.dgvHisData = new Sunny.UI.UIDataGridView();
            this.gbCenterData = new Sunny.UI.UIGroupBox();
            this.dgvCenterData = new Sunny.UI.UIDataGridView();
            this.pnlBottom.SuspendLayout();
            this.gbHisData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisData)).BeginInit();
            this.gbCenterData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btExit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBottom.Location = new System.Drawing.Point(0, 533);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1200, 50);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Text = null;
            this.pnlBottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlBottom.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btExit
            // 
            this.btExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btExit.Location = new System.Drawing.Point(1088, 8);
            this.btExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(100, 33);
            this.btExit.TabIndex = 0;
            this.btExit.Text = "关闭";
            this.btExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btExit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // gbHisData
            // 
            this.gbHisData.Controls.Add(this.dgvHisData);
            this.gbHisData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbHisData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbHisData.Location = new System.Drawing.Point(0, 0);
            this.gbHisData.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbHisData.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbHisData.Name = "gbHisData";
            this.gbHisData.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbHisData.Size = new System.Drawing.Size(1200, 260);
            this.gbHisData.TabIndex = 0;
            this.gbHisData.Text = "HIS登记记录";
            this.gbHisData.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gbHisData.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvHisData
            // 
            this.dgvHisData.AllowUserToAddRows = false;
            this.dgvHisData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvHisData.Location = new System.Drawing.Point(0, 32);
            this.dgvHisData.Name = "dgvHisData";
            this.dgvHisData.ReadOnly = true;
            this.dgvHisData.RowTemplate.Height = 23;
            this.dgvHisData.Size = new System.Drawing.Size(1200, 228);
            this.dgvHisData.TabIndex = 0;
            this.dgvHisData.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbCenterData
            // 
            this.gbCenterData.Controls.Add(this.dgvCenterData);
            this.gbCenterData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCenterData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbCenterData.Location = new System.Drawing.Point(0, 260);
            this.gbCenterData.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbCenterData.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbCenterData.Name = "gbCenterData";
            this.gbCenterData.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbCenterData.Size = new System.Drawing.Size(1200, 273);
            this.gbCenterData.TabIndex = 1;
            this.gbCenterData.Text = "中心登记记录";
            this.gbCenterData.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gbCenterData.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvCenterData
            // 
            this.dgvCenterData.AllowUserToAddRows = false;
            this.dgvCenterData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterData.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvCenterData.Location = new System.Drawing.Point(0, 32);
            this.dgvCenterData.Name = "dgvCenterData";
            this.dgvCenterData.ReadOnly = true;
            this.dgvCenterData.RowTemplate.Height = 23;
            this.dgvCenterData.Size = new System.Drawing.Size(1200, 241);
            this.dgvCenterData.TabIndex = 0;
            this.dgvCenterData.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // MaternityInsuranceRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 583);
            this.Controls.Add(this.gbCenterData);
            this.Controls.Add(this.gbHisData);
            this.Controls.Add(this.pnlBottom);
            this.Name = "MaternityInsuranceRegist";
            this.Text = "生育保险登记";
            this.pnlBottom.ResumeLayout(false);
            this.gbHisData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisData)).EndInit();
            this.gbCenterData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel pnlBottom;
        private Sunny.UI.UIButton btExit;
        private Sunny.UI.UIGroupBox gbHisData;
        private Sunny.UI.UIDataGridView dgvHisData;
        private Sunny.UI.UIGroupBox gbCenterData;
        private Sunny.UI.UIDataGridView dgvCenterData;
    }
}
