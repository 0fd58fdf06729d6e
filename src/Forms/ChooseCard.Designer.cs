namespace DordaVik.Forms
{
    partial class ChooseCard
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
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.cbCardType = new Sunny.UI.UIComboBox();
            this.rbGuiYang = new System.Windows.Forms.RadioButton();
            this.rbGuiZhou = new System.Windows.Forms.RadioButton();
            this.rbGongShang = new System.Windows.Forms.RadioButton();
            this.btYes = new Sunny.UI.UIButton();
            this.btNO = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new System.Drawing.Point(12, 20);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(114, 23);
            this.uiLabel5.TabIndex = 0;
            this.uiLabel5.Text = "支付操作类别";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiLabel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbCardType
            // 
            this.cbCardType.DataSource = null;
            this.cbCardType.FillColor = System.Drawing.Color.White;
            this.cbCardType.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCardType.Items.AddRange(new object[] {
            "01.药店结算",
            "02.门诊结算",
            "03.住院结算",
            "04.身份识别",
            "05.结算回退"});
            this.cbCardType.Location = new System.Drawing.Point(133, 20);
            this.cbCardType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbCardType.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbCardType.Name = "cbCardType";
            this.cbCardType.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbCardType.Size = new System.Drawing.Size(220, 23);
            this.cbCardType.TabIndex = 1;
            this.cbCardType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbCardType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbGuiYang
            // 
            this.rbGuiYang.AutoSize = true;
            this.rbGuiYang.Location = new System.Drawing.Point(133, 60);
            this.rbGuiYang.Name = "rbGuiYang";
            this.rbGuiYang.Size = new System.Drawing.Size(66, 23);
            this.rbGuiYang.TabIndex = 2;
            this.rbGuiYang.TabStop = true;
            this.rbGuiYang.Text = "市本级";
            this.rbGuiYang.UseVisualStyleBackColor = true;
            // 
            // rbGuiZhou
            // 
            this.rbGuiZhou.AutoSize = true;
            this.rbGuiZhou.Location = new System.Drawing.Point(210, 60);
            this.rbGuiZhou.Name = "rbGuiZhou";
            this.rbGuiZhou.Size = new System.Drawing.Size(66, 23);
            this.rbGuiZhou.TabIndex = 3;
            this.rbGuiZhou.TabStop = true;
            this.rbGuiZhou.Text = "省本级";
            this.rbGuiZhou.UseVisualStyleBackColor = true;
            // 
            // rbGongShang
            // 
            this.rbGongShang.AutoSize = true;
            this.rbGongShang.Location = new System.Drawing.Point(287, 60);
            this.rbGongShang.Name = "rbGongShang";
            this.rbGongShang.Size = new System.Drawing.Size(53, 23);
            this.rbGongShang.TabIndex = 4;
            this.rbGongShang.TabStop = true;
            this.rbGongShang.Text = "工伤";
            this.rbGongShang.UseVisualStyleBackColor = true;
            // 
            // btYes
            // 
            this.btYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btYes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.Location = new System.Drawing.Point(133, 105);
            this.btYes.MinimumSize = new System.Drawing.Size(1, 1);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(100, 33);
            this.btYes.TabIndex = 5;
            this.btYes.Text = "读卡";
            this.btYes.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btYes.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // btNO
            // 
            this.btNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.Location = new System.Drawing.Point(253, 105);
            this.btNO.MinimumSize = new System.Drawing.Size(1, 1);
            this.btNO.Name = "btNO";
            this.btNO.Size = new System.Drawing.Size(100, 33);
            this.btNO.TabIndex = 6;
            this.btNO.Text = "取消";
            this.btNO.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btNO.Click += new System.EventHandler(this.btNO_Click);
            // 
            // ChooseCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 155);
            this.Controls.Add(this.btNO);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.rbGongShang);
            this.Controls.Add(this.rbGuiZhou);
            this.Controls.Add(this.rbGuiYang);
            this.Controls.Add(this.cbCardType);
            this.Controls.Add(this.uiLabel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseCard";
            this.Text = "读卡";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UIComboBox cbCardType;
        private System.Windows.Forms.RadioButton rbGuiYang;
        private System.Windows.Forms.RadioButton rbGuiZhou;
        private System.Windows.Forms.RadioButton rbGongShang;
        private Sunny.UI.UIButton btYes;
        private Sunny.UI.UIButton btNO;
    }
}
