/*
 * Defines a small fixed, always-on-top form with a marquee progress bar and a status label, used
 * as a busy indicator. ProgressValue and StatusText are write-only. When set from another thread,
 * they marshal to the UI thread through Invoke, so background work can update them. ShowAsync
 * shows the form without a modal loop.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;


namespace DordaVik.Common
{
    public class ProgressDialog : Form
    {
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelStatus;

        public ProgressDialog()
        {
            Application.EnableVisualStyles();
            this.Text = "正在查询...";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true; // 确保模态窗口出现在最前端
            
            // 初始化 UI 组件
            CenterToScreen();
            progressBar1 = new ProgressBar
            {
                Location = new System.Drawing.Point(12, 12),
                Size = new System.Drawing.Size(260, 23)
            };
            // In Marquee style the bar animates continuously and does not draw its Value.
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 50;
            Controls.Add(progressBar1);

            labelStatus = new System.Windows.Forms.Label
            {
                Location = new System.Drawing.Point(12, 41),
                Size = new System.Drawing.Size(260, 23)
            };
            Controls.Add(labelStatus);

            // 设置窗体属性
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Both controls start at x = 12 and are 260 wide, leaving 12 pixels at the right of
            // the 284-wide client area. The label ends at y = 64 of the 75-high client area.
            ClientSize = new System.Drawing.Size(284, 75);
        }

        public int ProgressValue
        {
            set
            {
                // Invoke blocks the caller until the UI thread applies the value, and it needs the
                // form's handle to exist.
                if (InvokeRequired) Invoke(new Action(() => progressBar1.Value = value));
                else progressBar1.Value = value;
            }
        }

        public string StatusText
        {
            set
            {
                if (InvokeRequired) Invoke(new Action(() => labelStatus.Text = value));
                else labelStatus.Text = value;
            }
        }

        /// <summary>
        /// Show runs synchronously before the first await, so the form is visible when the call
        /// returns. Because the method is async void, callers cannot await it or catch its
        /// exceptions.
        /// </summary>
        public async void ShowAsync()
        {
            Show();
            await Task.Yield();
        }
    }
}
