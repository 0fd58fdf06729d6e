namespace DordaVik.Forms
{
    partial class PreAndInProcessAnalysisForm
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
            this.gbVolaItem = new Sunny.UI.UIGroupBox();
            this.dgvVolaItem = new Sunny.UI.UIDataGridView();
            this.gbVolaDetail = new Sunny.UI.UIGroupBox();
            this.dgvVolaDetail = new Sunny.UI.UIDataGridView();
            this.tbVolaCont = new Sunny.UI.UIRichTextBox();
            this.pnlBottom.SuspendLayout();
            this.gbVolaItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVolaItem)).BeginInit();
            this.gbVolaDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVolaDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btNO);
            this.pnlBottom.Controls.Add(this.btYes);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBottom.Location = new System.Drawing.Point(0, 510);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1000, 50);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.Text = null;
            this.pnlBottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlBottom.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btNO
            // 
            this.btNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.Location = new System.Drawing.Point(888, 8);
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
            this.btYes.Location = new System.Drawing.Point(778, 8);
            this.btYes.MinimumSize = new System.Drawing.Size(1, 1);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(100, 33);
            this.btYes.TabIndex = 0;
            this.btYes.Text = "继续";
            this.btYes.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // gbVolaItem
            // 
            this.gbVolaItem.Controls.Add(this.dgvVolaItem);
            this.gbVolaItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbVolaItem.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbVolaItem.Location = new System.Drawing.Point(0, 0);
            this.gbVolaItem.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbVolaItem.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbVolaItem.Name = "gbVolaItem";
            this.gbVolaItem.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbVolaItem.Size = new System.Drawing.Size(360, 510);
            this.gbVolaItem.TabIndex = 0;
            this.gbVolaItem.Text = "违规规则";
            this.gbVolaItem.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gbVolaItem.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvVolaItem
            // 
            this.dgvVolaItem.AllowUserToAddRows = false;
            this.dgvVolaItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVolaItem.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvVolaItem.Location = new System.Drawing.Point(0, 32);
            this.dgvVolaItem.Name = "dgvVolaItem";
            this.dgvVolaItem.ReadOnly = true;
            this.dgvVolaItem.RowTemplate.Height = 23;
            this.dgvVolaItem.Size = new System.Drawing.Size(360, 478);
            this.dgvVolaItem.TabIndex = 0;
            this.dgvVolaItem.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgvVolaItem.SelectionChanged += new System.EventHandler(this.dgvVolaItem_SelectionChanged);
            // 
            // gbVolaDetail
            // 
            this.gbVolaDetail.Controls.Add(this.dgvVolaDetail);
            this.gbVolaDetail.Controls.Add(this.tbVolaCont);
            this.gbVolaDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVolaDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbVolaDetail.Location = new System.Drawing.Point(360, 0);
            this.gbVolaDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbVolaDetail.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbVolaDetail.Name = "gbVolaDetail";
            this.gbVolaDetail.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbVolaDetail.Size = new System.Drawing.Size(640, 510);
            this.gbVolaDetail.TabIndex = 1;
            this.gbVolaDetail.Text = "违规内容及明细";
            this.gbVolaDetail.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.gbVolaDetail.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvVolaDetail
            // 
            this.dgvVolaDetail.AllowUserToAddRows = false;
            this.dgvVolaDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVolaDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvVolaDetail.Location = new System.Drawing.Point(0, 152);
            this.dgvVolaDetail.Name = "dgvVolaDetail";
            this.dgvVolaDetail.ReadOnly = true;
            this.dgvVolaDetail.RowTemplate.Height = 23;
            this.dgvVolaDetail.Size = new System.Drawing.Size(640, 358);
            this.dgvVolaDetail.TabIndex = 1;
            this.dgvVolaDetail.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbVolaCont
            // 
            this.tbVolaCont.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbVolaCont.FillColor = System.Drawing.Color.White;
            this.tbVolaCont.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbVolaCont.Location = new System.Drawing.Point(0, 32);
            this.tbVolaCont.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbVolaCont.MinimumSize = new System.Drawing.Size(1, 1);
            this.tbVolaCont.Name = "tbVolaCont";
            this.tbVolaCont.Padding = new System.Windows.Forms.Padding(2);
            this.tbVolaCont.ShowText = false;
            this.tbVolaCont.Size = new System.Drawing.Size(640, 120);
            this.tbVolaCont.TabIndex = 0;
            this.tbVolaCont.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tbVolaCont.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // PreAndInProcessAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.gbVolaDetail);
            this.Controls.Add(this.gbVolaItem);
            this.Controls.Add(this.pnlBottom);
            this.Name = "PreAndInProcessAnalysisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事前事中审核结果";
            this.pnlBottom.ResumeLayout(false);
            this.gbVolaItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVolaItem)).EndInit();
            this.gbVolaDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVolaDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel pnlBottom;
        private Sunny.UI.UIButton btNO;
        private Sunny.UI.UIButton btYes;
        private Sunny.UI.UIGroupBox gbVolaItem;
        private Sunny.UI.UIDataGridView dgvVolaItem;
        private Sunny.UI.UIGroupBox gbVolaDetail;
        private Sunny.UI.UIDataGridView dgvVolaDetail;
        private Sunny.UI.UIRichTextBox tbVolaCont;
    }
}
