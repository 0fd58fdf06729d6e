/*
 * Runs a caller-supplied query on a BackgroundWorker thread while a ProgressDialog is shown, then
 * passes the query's int result and error text to a completion callback on the UI thread.
 * StartQueryExportData shows the dialog and starts the worker. DoWork packs the two values into a
 * tuple. RunWorkerCompleted closes the dialog, shows errors in a message box or invokes the
 * callback, and then disposes the worker and the dialog, so an instance is spent after its first
 * completed run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static DordaVik.Common.DataLoader;

namespace DordaVik.Common
{
    public class DataLoader : IDisposable
    {
        // 参数化的查询方法签名定义
        public delegate int MyFunc<T1>(out T1 err);
        private MyFunc<string> _queryExportDataAction;
        private Form mainForm;
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set on each start and read once the run completes.
        /// </summary>
        private Action<int, string> _onCompleted;
        ProgressDialog progressDialog = new ProgressDialog();

        /// <summary>
        /// frm may be null, in which case the dialog is shown without an owner; a null query throws
        /// ArgumentNullException.
        /// </summary>
        public DataLoader(MyFunc<string> queryExportDataAction, Form frm)
        {
            mainForm = frm;
            _queryExportDataAction = queryExportDataAction ?? throw new ArgumentNullException("queryExportDataAction");
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
        }

        public void StartQueryExportData(Action<int, string> onCompleted)
        {
            if (mainForm == null)
            {
                progressDialog.Show();
            }
            else
            {
                progressDialog.Show(mainForm);
            }
            
            // The dialog is shown before this check, so a call during a run shows the dialog again
            // but keeps the first run and its callback.
            if (_backgroundWorker.IsBusy) return; // 防止重复启动
            _onCompleted = onCompleted;
            _backgroundWorker.RunWorkerAsync(); // 启动异步操作
        }

        /// <summary>
        /// Runs on a pool thread, so the query must not touch controls directly; an exception it
        /// throws arrives as e.Error in the completed handler.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // 调用传入的参数化回调方法
            string err = "";
            int res = _queryExportDataAction(out err);
            // Example: a query returning 3 with err "x" yields the tuple (3, "x"), and the
            // callback later receives onCompleted(3, "x").
            e.Result = Tuple.Create(res, err); // 返回结果
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //强制显示的进度条
            progressDialog.Close();
            if (e.Error != null)
            {
                MessageBox.Show("An error occurred: " + e.Error.Message);
            }
            else if (e.Cancelled)
            {
                MessageBox.Show("Operation was cancelled.");
            }
            else
            {
                // 成功完成，处理结果
                var result = (Tuple<int, string>)e.Result;
                int resultCode = result.Item1; // 接收参数化结果
                string err = result.Item2;
                _onCompleted?.Invoke(resultCode, err); // 调用完成后的回调方法
            }
            // Runs after every outcome, including errors.
            Dispose(); // 完成后释放资源
        }

        public void Dispose()
        {
            _backgroundWorker.Dispose();
            progressDialog.Dispose();
        }
    }
}
