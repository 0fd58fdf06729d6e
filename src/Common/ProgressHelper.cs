/*
 * Runs a work delegate on a BackgroundWorker and drives a given ProgressBar. The bar shows a
 * marquee when no specific progress is asked for, and continuous percentages otherwise. The work
 * method reports progress through UpdateProgress. That call forwards through a delegate which
 * exists only while DoWork runs in specific-progress mode. ReportProgress then raises
 * ProgressChanged on the UI thread, where the bar's value is set. Cancel only sets the
 * cancellation request. After it, percentages are dropped, but nothing here stops the work method.
 * On completion the bar is reset to zero and continuous style.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DordaVik.Common
{
    public class ProgressHelper
    {
        /// <summary>
        /// One worker per helper, so each instance runs one job at a time.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker;
        private readonly ProgressBar _progressBar;

        // 用于保存当前正在执行的委托
        private Action<int> _updateProgressAction;

        public ProgressHelper(ProgressBar progressBar)
        {
            _progressBar = progressBar;
            _backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// 开始进度条操作
        /// </summary>
        /// <param name="workMethod">要执行的工作方法</param>
        /// <param name="showSpecificProgress">是否显示具体进度</param>
        public void Start(Action workMethod, bool showSpecificProgress = false)
        {
            // A call during an active run is ignored along with its work method.
            if (_backgroundWorker.IsBusy) return;

            _progressBar.Style = showSpecificProgress ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
            _progressBar.Value = 0;

            // DoWork reads this anonymous object through dynamic, so these member names must match
            // the ones read there.
            _backgroundWorker.RunWorkerAsync(new { WorkMethod = workMethod, ShowSpecificProgress = showSpecificProgress });
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="percentage">进度百分比 (0-100)</param>
        public void UpdateProgress(int percentage)
        {
            // Percentages are also dropped when the run was started without specific progress,
            // because the delegate is then null.
            if (_backgroundWorker.CancellationPending) return;

            // 触发进度更新
            _updateProgressAction?.Invoke(percentage);
        }

        /// <summary>
        /// 取消进度条操作
        /// </summary>
        public void Cancel()
        {
            if (!_backgroundWorker.CancellationPending)
            {
                _backgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            dynamic args = e.Argument;
            var workMethod = args.WorkMethod;
            var showSpecificProgress = args.ShowSpecificProgress;

            try
            {
                // Only this branch sets the forwarding delegate.
                if (showSpecificProgress)
                {
                    // 保存委托，方便工作方法更新进度
                    _updateProgressAction = progress => _backgroundWorker.ReportProgress(progress);

                    // 执行工作方法
                    workMethod();
                }
                else
                {
                    // 直接执行无具体进度的工作方法
                    workMethod();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An error occurred: {ex.Message}");
                // Setting Cancel makes the completed event report Cancelled, so RunWorkerCompleted
                // takes its reset branch.
                e.Cancel = true;
            }
            finally
            {
                // This runs after both success and failure, so UpdateProgress outside a run does
                // nothing.
                _updateProgressAction = null; // 清理委托引用
            }
        }

        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws if the percentage lies outside Minimum to Maximum (0 to 100
            // by default), for example 150.
            _progressBar.Value = e.ProgressPercentage;
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled covers both Cancel and the catch in DoWork. Error is set only by an
            // exception thrown outside that try, such as while reading the arguments.
            if (e.Cancelled || e.Error == null)
            {
                _progressBar.Value = 0;
                _progressBar.Style = ProgressBarStyle.Continuous;
            }
        }
    }
}
