namespace DordaVik.Forms
{
    partial class MutualAidChooser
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
            this.lbPsnCashPay = new Sunny.UI.UILabel();
            this.lbMutualAidPay = new Sunny.UI.UILabel();
            this.tbMutualAidPay = new Sunny.UI.UITextBox();
            this.btYes = new Sunny.UI.UIButton();
            this.btNO = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lbPsnCashPay
            // 
            this.lbPsnCashPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPsnCashPay.Location = new System.Drawing.Point(20, 20);
            this.lbPsnCashPay.Name = "lbPsnCashPay";
            this.lbPsnCashPay.Size = new System.Drawing.Size(340, 23);
            this.lbPsnCashPay.TabIndex = 0;
            this.lbPsnCashPay.Text = "个人现金支付金额：";
            this.lbPsnCashPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPsnCashPay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbMutualAidPay
            // 
            this.lbMutualAidPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMutualAidPay.Location = new System.Drawing.Point(20, 60);
            this.lbMutualAidPay.Name = "lbMutualAidPay";
            this.lbMutualAidPay.Size = new System.Drawing.Size(130, 29);
            this.lbMutualAidPay.TabIndex = 1;
            this.lbMutualAidPay.Text = "共济支付金额";
            this.lbMutualAidPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMutualAidPay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbMutualAidPay
            // 
            this.tbMutualAidPay.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbMutualAidPay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbMutualAidPay.Location = new System.Drawing.Point(160, 60);
            this.tbMutualAidPay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbMutualAidPay.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbMutualAidPay.Name = "tbMutualAidPay";
            this.tbMutualAidPay.ShowText = false;
            this.tbMutualAidPay.Size = new System.Drawing.Size(200, 29);
            this.tbMutualAidPay.TabIndex = 2;
            this.tbMutualAidPay.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbMutualAidPay.Watermark = "共济支付金额";
            this.tbMutualAidPay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btYes
            // 
            this.btYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btYes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.Location = new System.Drawing.Point(150, 110);
            this.btYes.MinimumSize = new System.Drawing.Size(1, 1);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(100, 33);
            this.btYes.TabIndex = 3;
            this.btYes.Text = "确定";
            this.btYes.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // btNO
            // 
            this.btNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.Location = new System.Drawing.Point(260, 110);
            this.btNO.MinimumSize = new System.Drawing.Size(1, 1);
            this.btNO.Name = "btNO";
            this.btNO.Size = new System.Drawing.Size(100, 33);
            this.btNO.TabIndex = 4;
            this.btNO.Text = "取消";
            this.btNO.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btNO.Click += new System.EventHandler(this.btNO_Click);
            // 
            // MutualAidChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 160);
            this.Controls.Add(this.btNO);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.tbMutualAidPay);
            this.Controls.Add(this.lbMutualAidPay);
            this.Controls.Add(this.lbPsnCashPay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MutualAidChooser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "共济支付";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel lbPsnCashPay;
        private Sunny.UI.UILabel lbMutualAidPay;
        private Sunny.UI.UITextBox tbMutualAidPay;
        private Sunny.UI.UIButton btYes;
        private Sunny.UI.UIButton btNO;
    }
}
