namespace DordaVik.Forms.SettlementWithNopwdApplys
{
    partial class ApplyReason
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
            this.lbReason = new Sunny.UI.UILabel();
            this.tbReason = new Sunny.UI.UITextBox();
            this.btYes = new Sunny.UI.UIButton();
            this.btNO = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lbReason
            // 
            this.lbReason.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReason.Location = new System.Drawing.Point(20, 20);
            this.lbReason.Name = "lbReason";
            this.lbReason.Size = new System.Drawing.Size(100, 29);
            this.lbReason.TabIndex = 0;
            this.lbReason.Text = "无密码原因";
            this.lbReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbReason.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbReason
            // 
            this.tbReason.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbReason.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbReason.Location = new System.Drawing.Point(125, 20);
            this.tbReason.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbReason.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbReason.Name = "tbReason";
            this.tbReason.ShowText = false;
            this.tbReason.Size = new System.Drawing.Size(335, 29);
            this.tbReason.TabIndex = 1;
            this.tbReason.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbReason.Watermark = "请输入无密码结算原因";
            this.tbReason.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btYes
            // 
            this.btYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btYes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.Location = new System.Drawing.Point(250, 70);
            this.btYes.MinimumSize = new System.Drawing.Size(1, 1);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(100, 33);
            this.btYes.TabIndex = 2;
            this.btYes.Text = "确定";
            this.btYes.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // btNO
            // 
            this.btNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.Location = new System.Drawing.Point(360, 70);
            this.btNO.MinimumSize = new System.Drawing.Size(1, 1);
            this.btNO.Name = "btNO";
            this.btNO.Size = new System.Drawing.Size(100, 33);
            this.btNO.TabIndex = 3;
            this.btNO.Text = "取消";
            this.btNO.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btNO.Click += new System.EventHandler(this.btNO_Click);
            // 
            // ApplyReason
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 120);
            this.Controls.Add(this.btNO);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.tbReason);
            this.Controls.Add(this.lbReason);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplyReason";
            this.Text = "无密码结算原因";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel lbReason;
        private Sunny.UI.UITextBox tbReason;
        private Sunny.UI.UIButton btYes;
        private Sunny.UI.UIButton btNO;
    }
}
