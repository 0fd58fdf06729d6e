namespace DordaVik.Forms.BasicDatas
{
    partial class LimitPriceAndSelfpayPropInfo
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
            this.gbLimitPrice = new Sunny.UI.UIGroupBox();
            this.dgvLimitPrice = new Sunny.UI.UIDataGridView();
            this.gbSelfpayProp = new Sunny.UI.UIGroupBox();
            this.dgvSelfpayProp = new Sunny.UI.UIDataGridView();
            this.gbLimitPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimitPrice)).BeginInit();
            this.gbSelfpayProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelfpayProp)).BeginInit();
            this.SuspendLayout();
            // 
            // gbLimitPrice
            // 
            this.gbLimitPrice.Controls.Add(this.dgvLimitPrice);
            this.gbLimitPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLimitPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbLimitPrice.Location = new System.Drawing.Point(0, 0);
            this.gbLimitPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbLimitPrice.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbLimitPrice.Name = "gbLimitPrice";
            this.gbLimitPrice.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbLimitPrice.Size = new System.Drawing.Size(1000, 250);
            this.gbLimitPrice.TabIndex = 0;
            this.gbLimitPrice.Text = "限价信息";
            this.gbLimitPrice.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gbLimitPrice.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvLimitPrice
            // 
            this.dgvLimitPrice.AllowUserToAddRows = false;
            this.dgvLimitPrice.AutoGenerateColumns = false;
            this.dgvLimitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLimitPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvLimitPrice.Location = new System.Drawing.Point(0, 32);
            this.dgvLimitPrice.Name = "dgvLimitPrice";
            this.dgvLimitPrice.ReadOnly = true;
            this.dgvLimitPrice.RowTemplate.Height = 23;
            this.dgvLimitPrice.Size = new System.Drawing.Size(1000, 218);
            this.dgvLimitPrice.TabIndex = 0;
            this.dgvLimitPrice.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbSelfpayProp
            // 
            this.gbSelfpayProp.Controls.Add(this.dgvSelfpayProp);
            this.gbSelfpayProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSelfpayProp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbSelfpayProp.Location = new System.Drawing.Point(0, 250);
            this.gbSelfpayProp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbSelfpayProp.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbSelfpayProp.Name = "gbSelfpayProp";
            this.gbSelfpayProp.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbSelfpayProp.Size = new System.Drawing.Size(1000, 250);
            this.gbSelfpayProp.TabIndex = 1;
            this.gbSelfpayProp.Text = "自付比例信息";
            this.gbSelfpayProp.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gbSelfpayProp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvSelfpayProp
            // 
            this.dgvSelfpayProp.AllowUserToAddRows = false;
            this.dgvSelfpayProp.AutoGenerateColumns = false;
            this.dgvSelfpayProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelfpayProp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvSelfpayProp.Location = new System.Drawing.Point(0, 32);
            this.dgvSelfpayProp.Name = "dgvSelfpayProp";
            this.dgvSelfpayProp.ReadOnly = true;
            this.dgvSelfpayProp.RowTemplate.Height = 23;
            this.dgvSelfpayProp.Size = new System.Drawing.Size(1000, 218);
            this.dgvSelfpayProp.TabIndex = 0;
            this.dgvSelfpayProp.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LimitPriceAndSelfpayPropInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.gbSelfpayProp);
            this.Controls.Add(this.gbLimitPrice);
            this.Name = "LimitPriceAndSelfpayPropInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "限价及自付比例信息";
            this.Load += new System.EventHandler(this.LimitPriceAndSelfpayPropInfo_Load);
            this.gbLimitPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimitPrice)).EndInit();
            this.gbSelfpayProp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelfpayProp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox gbLimitPrice;
        private Sunny.UI.UIDataGridView dgvLimitPrice;
        private Sunny.UI.UIGroupBox gbSelfpayProp;
        private Sunny.UI.UIDataGridView dgvSelfpayProp;
    }
}
