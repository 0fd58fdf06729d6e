/*
 * Shows a marquee ProgressBar on a separate Form, which is shown modally and closed by Stop. The
 * bar is centred in its parent's client area when created, on each resize of that form, and again
 * on Start. Start blocks until the form closes. Stop must therefore run while the modal loop is
 * active, for example from a handler or timer on that form.
 */
using System;
using System.Windows.Forms;

namespace DordaVik.Common
{
    public class OverlayProgressBarManager
    {
        private ProgressBar progressBar;
        private Form form;

        /// <summary>
        /// This form hosts the bar and is sized 2000 by 200, 20 pixels from the left.
        /// </summary>
        private Form frm = new Form();

        public OverlayProgressBarManager(Form form)
        {
            this.form = form;

            // 创建并配置进度条
            progressBar = new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                MarqueeAnimationSpeed = 30,
                Visible = false,
                Anchor = AnchorStyles.None // 不设置默认锚点
            };
            frm.Width = 2000;
            frm.Left = 20;
            frm.Height = 200;
            // 将进度条添加到窗体中
            frm.Controls.Add(progressBar);

            // 订阅窗体大小变化事件
            frm.Resize += OnFormResize;

            // 初始化时居中
            CenterProgressBar();
        }

        private void OnFormResize(object sender, EventArgs e)
        {
            // 当窗体大小改变时，重新居中进度条
            CenterProgressBar();
        }

        private void CenterProgressBar()
        {
            // Centring is skipped when the bar has no parent or its parent has been disposed.
            if (progressBar.Parent != null && !progressBar.Parent.IsDisposed)
            {
                // Example: a client width of 500 and a bar width of 100 give Left = (500 - 100) /
                // 2 = 200.
                progressBar.Left = (progressBar.Parent.ClientSize.Width - progressBar.Width) / 2;
                progressBar.Top = (progressBar.Parent.ClientSize.Height - progressBar.Height) / 2;
            }
        }

        public void Start()
        {
            progressBar.Visible = true;
            progressBar.MarqueeAnimationSpeed = 30;
            CenterProgressBar(); // 确保进度条居中

            // ShowDialog returns only after the form is closed.
            frm.ShowDialog();
        }

        public void Stop()
        {
            frm.Close();
        }
    }
}
