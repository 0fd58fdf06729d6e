namespace DordaVik.Forms
{
    partial class PrintDesign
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
            this.designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();
            this.SuspendLayout();
            // 
            // designerControl1
            // 
            this.designerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designerControl1.Location = new System.Drawing.Point(0, 0);
            this.designerControl1.Name = "designerControl1";
            this.designerControl1.Size = new System.Drawing.Size(1000, 700);
            this.designerControl1.TabIndex = 0;
            // 
            // PrintDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.designerControl1);
            this.Name = "PrintDesign";
            this.Text = "结算单设计";
            this.ResumeLayout(false);

        }

        #endregion

        public FastReport.Design.StandardDesigner.DesignerControl designerControl1;
    }
}
