namespace DordaVik.Forms
{
    partial class AddSingleDictionary
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlClient = new System.Windows.Forms.Panel();
            this.lbInsuCode = new System.Windows.Forms.Label();
            this.tbInsuCode = new System.Windows.Forms.TextBox();
            this.lbCode = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lbDescripts = new System.Windows.Forms.Label();
            this.tbDescripts = new System.Windows.Forms.TextBox();
            this.lbPinyinSearchCode = new System.Windows.Forms.Label();
            this.tbPinyinSearchCode = new System.Windows.Forms.TextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.pnlClient.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.tbInsuCode);
            this.pnlClient.Controls.Add(this.lbInsuCode);
            this.pnlClient.Controls.Add(this.tbCode);
            this.pnlClient.Controls.Add(this.lbCode);
            this.pnlClient.Controls.Add(this.tbDescripts);
            this.pnlClient.Controls.Add(this.lbDescripts);
            this.pnlClient.Controls.Add(this.tbPinyinSearchCode);
            this.pnlClient.Controls.Add(this.lbPinyinSearchCode);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(440, 180);
            this.pnlClient.TabIndex = 0;
            // 
            // lbInsuCode
            // 
            this.lbInsuCode.Location = new System.Drawing.Point(20, 23);
            this.lbInsuCode.Name = "lbInsuCode";
            this.lbInsuCode.Size = new System.Drawing.Size(80, 20);
            this.lbInsuCode.TabIndex = 0;
            this.lbInsuCode.Text = "字典类别";
            // 
            // tbInsuCode
            // 
            this.tbInsuCode.Location = new System.Drawing.Point(110, 20);
            this.tbInsuCode.Name = "tbInsuCode";
            this.tbInsuCode.Size = new System.Drawing.Size(300, 25);
            this.tbInsuCode.TabIndex = 1;
            // 
            // lbCode
            // 
            this.lbCode.Location = new System.Drawing.Point(20, 63);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(80, 20);
            this.lbCode.TabIndex = 2;
            this.lbCode.Text = "编码";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(110, 60);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(300, 25);
            this.tbCode.TabIndex = 3;
            // 
            // lbDescripts
            // 
            this.lbDescripts.Location = new System.Drawing.Point(20, 103);
            this.lbDescripts.Name = "lbDescripts";
            this.lbDescripts.Size = new System.Drawing.Size(80, 20);
            this.lbDescripts.TabIndex = 4;
            this.lbDescripts.Text = "名称";
            // 
            // tbDescripts
            // 
            this.tbDescripts.Location = new System.Drawing.Point(110, 100);
            this.tbDescripts.Name = "tbDescripts";
            this.tbDescripts.Size = new System.Drawing.Size(300, 25);
            this.tbDescripts.TabIndex = 5;
            // 
            // lbPinyinSearchCode
            // 
            this.lbPinyinSearchCode.Location = new System.Drawing.Point(20, 143);
            this.lbPinyinSearchCode.Name = "lbPinyinSearchCode";
            this.lbPinyinSearchCode.Size = new System.Drawing.Size(80, 20);
            this.lbPinyinSearchCode.TabIndex = 6;
            this.lbPinyinSearchCode.Text = "查找码";
            // 
            // tbPinyinSearchCode
            // 
            this.tbPinyinSearchCode.Location = new System.Drawing.Point(110, 140);
            this.tbPinyinSearchCode.Name = "tbPinyinSearchCode";
            this.tbPinyinSearchCode.Size = new System.Drawing.Size(300, 25);
            this.tbPinyinSearchCode.TabIndex = 7;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnNo);
            this.pnlBottom.Controls.Add(this.btnYes);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 180);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(440, 50);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnNo
            // 
            this.btnNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNo.Location = new System.Drawing.Point(300, 10);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(110, 29);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "放弃";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYes.Location = new System.Drawing.Point(180, 10);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(110, 29);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "确定";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // AddSingleDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 230);
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSingleDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "字典维护";
            this.pnlClient.ResumeLayout(false);
            this.pnlClient.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlClient;
        private System.Windows.Forms.Label lbInsuCode;
        private System.Windows.Forms.TextBox tbInsuCode;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lbDescripts;
        private System.Windows.Forms.TextBox tbDescripts;
        private System.Windows.Forms.Label lbPinyinSearchCode;
        private System.Windows.Forms.TextBox tbPinyinSearchCode;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;
    }
}
