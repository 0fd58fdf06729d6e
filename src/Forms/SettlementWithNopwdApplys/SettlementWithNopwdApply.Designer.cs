namespace DordaVik.Forms.SettlementWithNopwdApplys
{
    partial class SettlementWithNopwdApply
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
            this.cbSettlementWithNopwd = new Sunny.UI.UICheckBox();
            this.lbNote = new Sunny.UI.UILabel();
            this.btYes = new Sunny.UI.UIButton();
            this.btNO = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // cbSettlementWithNopwd
            // 
            this.cbSettlementWithNopwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSettlementWithNopwd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSettlementWithNopwd.Location = new System.Drawing.Point(20, 20);
            this.cbSettlementWithNopwd.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbSettlementWithNopwd.Name = "cbSettlementWithNopwd";
            this.cbSettlementWithNopwd.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbSettlementWithNopwd.Size = new System.Drawing.Size(200, 29);
            this.cbSettlementWithNopwd.TabIndex = 0;
            this.cbSettlementWithNopwd.Text = "启用无密码结算";
            this.cbSettlementWithNopwd.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbNote
            // 
            this.lbNote.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNote.Location = new System.Drawing.Point(20, 60);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(560, 23);
            this.lbNote.TabIndex = 1;
            this.lbNote.Text = "无密码结算和共济结算只能选择一个，结算时须输入无密码原因。";
            this.lbNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNote.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btYes
            // 
            this.btYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btYes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.Location = new System.Drawing.Point(20, 100);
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
            this.btNO.Location = new System.Drawing.Point(130, 100);
            this.btNO.MinimumSize = new System.Drawing.Size(1, 1);
            this.btNO.Name = "btNO";
            this.btNO.Size = new System.Drawing.Size(100, 33);
            this.btNO.TabIndex = 3;
            this.btNO.Text = "取消";
            this.btNO.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btNO.Click += new System.EventHandler(this.btNO_Click);
            // 
            // SettlementWithNopwdApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 160);
            this.Controls.Add(this.btNO);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.cbSettlementWithNopwd);
            this.Name = "SettlementWithNopwdApply";
            this.Text = "无密码结算申请";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UICheckBox cbSettlementWithNopwd;
        private Sunny.UI.UILabel lbNote;
        private Sunny.UI.UIButton btYes;
        private Sunny.UI.UIButton btNO;
    }
}
