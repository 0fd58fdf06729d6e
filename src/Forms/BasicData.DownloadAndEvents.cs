/*
 * Cancels a HIS-to-insurance mapping, runs insurance directory downloads and handles the form's
 * query, paging, add/edit and export events. Downloads start in btDownload_4_Click, which clears
 * isStopLoopDownload and picks single, automatic or loop mode. The two looping modes call
 * SingleDownload again and again, passing the version to it through tbVer_4.Text, and stop at the
 * first non-zero result. The HIS directory queries go through queryHISDirectory with a page size
 * that depends on the mapped/unmapped radio buttons, and the other grids go through
 * queryHISInsuDirectory.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Business.HIS;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {

        /// <summary>
        /// 取消对照
        /// </summary>
        private void CancleMapping()
        {
            // Uses the current grid row and the DataRow bound to it, so grid sorting does not
            // change which record is used.
            int rno = dgvHISDirectory.CurrentRow.Index;
            DataTable dt = (DataTable)dgvHISDirectory.DataSource;
            // The bound DataRow supplies MapID and later receives the reset value. The grid row
            // index rno is used for the visible cells.
            DataRow boundRow = ((DataRowView)dgvHISDirectory.CurrentRow.DataBoundItem).Row;
            JArray jaParams = new JArray();
            dynamic jo = new JObject();
            // MapID identifies the mapping record to cancel, and HISCode is taken from the
            // itemCode cell of the same grid row.
            jo.ID = boundRow["MapID"];

            jo.HospitalDr = Global.inf.hospitalDr;
            jo.updateUserID = Global.user.ID;
            jo.InterfaceDr = Global.inf.interfaceDr;
            jo.HISCode = dgvHISDirectory.Rows[rno].Cells["itemCode"].Value;
            jo.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            jaParams.Add(jo);

            // The request is an object whose "params" array holds the single mapping object and
            // whose "code" selects the service operation.
            JObject joIn = new JObject();
            joIn.Add(new JProperty("params", jaParams));

            joIn.Add("code", "09010041");
            InvokeHelper invokeHelper = new InvokeHelper();
            JObject jRet = invokeHelper.invokeInsuService(joIn.ToString(), "取消对照");

            // An errorCode of 0 means success. Only then are the insurance cells cleared and the
            // row flagged as unmapped. Any other value changes only the flag cell.
            if ((int)jRet["errorCode"] == 0)
            {
                dgvHISDirectory.Rows[rno].Cells["insuCode"].Value = "";
                dgvHISDirectory.Rows[rno].Cells["insuName"].Value = "";
                dgvHISDirectory.Rows[rno].Cells["flag"].Value = "未对照";
                // Setting MapID to 0 in the DataTable keeps the data source in step with the
                // cleared grid cells.
                boundRow["MapID"] = 0;
            }
            else
            {
                dgvHISDirectory.Rows[rno].Cells["flag"].Value = "取消失败";
            }

        }

        /// <summary>
        /// 单次下载
        /// </summary>
        /// <returns></returns>
        public int SingleDownload(out string errorMessage, out string currentMaxVerNO)
        {
            // Both outputs are set before the try, so every return path, including the early stop
            // and the catch, leaves them assigned.
            errorMessage = "";
            currentMaxVerNO = "";
            DownLoad downLoad = new DownLoad();

            try
            {
                // In the looping modes this check runs once per pass, so setting the flag makes
                // the next pass return -1 and ends the loop.
                if (isStopLoopDownload)
                {
                    errorMessage = "操作员主动停止下载";
                    return -1;
                }
                // The version, the item type and the progress bar are read from the form on every
                // call. The looping callers change only tbVer_4 between passes. Item types 3 to 5
                // (doctors, nurses, institutions) show their list in dgvDownload_4 instead.
                int itemType = rbgDownItemType_4.SelectedIndex;
                // For example, index 4 sends the result to dgvDownload_4, while index 2 or 6 sends
                // it to pbDownload_4.
                Control target = itemType >= 3 && itemType <= 5 ? (Control)dgvDownload_4 : pbDownload_4;
                return downLoad.DownloadMIDiretoryBySpecifyVerNO(this.tbVer_4.Text, itemType, target, out errorMessage, out currentMaxVerNO);
            }
            catch (Exception e)
            {
                // An exception becomes -1 with a prefixed message. The looping callers treat it
                // like any other non-zero result and stop.
                errorMessage = "SingleDownload提示:" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 自动下载
        /// </summary>
        /// <returns></returns>
        public int AutoDownload(int directoryType, out string errorMessage)
        {
            // Starting result at 0 makes the loop run at least once. It keeps running while
            // SingleDownload returns 0 and ends on any other value, including -1 from a stop or an
            // exception.
            int result = 0;
            errorMessage = "";
            string currentMaxVerNO;

            try
            {
                while (result == 0)
                {
                    //获取目录下载最大版本号
                    JObject jGetMaxVersionNO = mIS.getDirectoryMaxVersionNO(directoryType);
                    // Each pass asks the service for the highest version of directoryType and
                    // writes it to tbVer_4, because SingleDownload reads the version only from
                    // that text box. If "result" or "MaxVersionNO" is missing, the null token
                    // throws, and the catch below returns -1.
                    var MaxVersionNO = jGetMaxVersionNO["result"]["MaxVersionNO"].ToString();
                    this.tbVer_4.Text = MaxVersionNO;

                    // The version SingleDownload reports is ignored here, because the next pass
                    // fetches the maximum version again.
                    result = SingleDownload(out errorMessage, out currentMaxVerNO);
                }
                return result;
            }
            catch (System.Exception ex)
            {
                errorMessage = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 循环下载直到指定的版本号
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public int loopDownloadBySpecVerNO(out string errorMessage)
        {
            // Same loop contract as AutoDownload: repeat while the result is 0 and return the
            // first non-zero result.
            int result = 0;
            errorMessage = "";

            try
            {
                while (result == 0)
                {
                    // The version reported by this pass is written back to tbVer_4, so it becomes
                    // the version the next pass requests.
                    result = SingleDownload(out errorMessage, out string currentMaxVerNO);
                    this.tbVer_4.Text = currentMaxVerNO;
                }
                return result;
            }
            catch (System.Exception ex)
            {
                errorMessage = ex.Message;
                return -1;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
	        //当窗体加载成功后，使窗体自动全屏显示
            WindowState = FormWindowState.Maximized;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {


        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, 1, 20, dgvDirectoy, Global.inf.interfaceDr);
        }

        private void btnQueryHISDirectory_Click(object sender, EventArgs e)
        {
            // The selection handler is detached while rows are loaded, so the data binding does
            // not trigger it. If the query fails, the method returns before reattaching it.
            dgvHISDirectory.SelectionChanged -= dgvHISDirectory_SelectionChanged;

            string errMsg;
            // The unmapped view loads up to 5000 rows per page, and the mapped and all views load
            // 50.
            int dataCount = 50;
            if (this.rbNoMaped.Checked) dataCount = 5000;

            if (queryHISDirectory(1, dataCount, out errMsg) != 0)
            {
                MessageBox.Show(errMsg);
                return;
            }

            dgvHISDirectory.SelectionChanged += dgvHISDirectory_SelectionChanged;
        }

        private void btnQueryCenterDirectory_Click(object sender, EventArgs e)
        {
            queryHISInsuDirectory(rbgInsuDirecType_C.SelectedIndex, 1, 50, dgvCenterDirectory, Global.inf.interfaceDr);
        }

        /// <summary>
        /// Unlike the HIS pager, this pager passes its own pageIndex and count through unchanged.
        /// </summary>
        private void pgDownload_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, pageIndex, count, dgvDirectoy, Global.inf.interfaceDr);
        }

        private void pgHISDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            string errMsg;
            // The page size matches the first query: 5000 in the unmapped view, 50 in the
            // mapped and all views, whatever count the pager passes.
            if (queryHISDirectory(pageIndex, this.rbNoMaped.Checked ? 5000 : 50, out errMsg) != 0)
            {
                MessageBox.Show(errMsg);
            }
        }

        private void pgCenterDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            queryHISInsuDirectory(rbgInsuDirecType_C.SelectedIndex, pageIndex, count, dgvCenterDirectory, Global.inf.interfaceDr);
        }

        private void rbgDirecType_ValueChanged(object sender, int index, string text)
        {
            // Changing the directory type reruns the query from page 1 with size 20, through the
            // button handler with a null sender.
            btnQuery_Click(null, new System.EventArgs());
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            CancleMapping();
        }

        private void tsmiMapping_Click(object sender, EventArgs e)
        {
            Mapping();
        }

        private void dgvHISDirectory_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The rectangle is the row's header cell, narrowed by 4 pixels so the right-aligned number
        /// is not drawn against the edge.
        /// </summary>
        private void dgvDirectoy_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(e.RowBounds.Location.X,
                                                                            e.RowBounds.Location.Y,
                                                                            dgvDirectoy.RowHeadersWidth - 4,
                                                                            e.RowBounds.Height);
            // Row numbers are 1-based: RowIndex 0 is drawn as "1".
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                                                dgvDirectoy.RowHeadersDefaultCellStyle.Font,
                                                rectangle,
                                                dgvDirectoy.RowHeadersDefaultCellStyle.ForeColor,
                                                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        private void rbAll_ValueChanged(object sender, bool value)
        {
            // The handler queries only when rbAll has become checked. It reuses the button
            // handler, so the SelectionChanged detach and reattach also happen here.
            if (rbAll.Checked) { btnQueryHISDirectory_Click(null, new System.EventArgs()); }
        }

        private void rbMaped_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMaped.Checked)
            {
                string errMsg;
                // The mapped view queries page 1 with size 50 directly, without detaching the
                // SelectionChanged handler as the button handler does.
                if (queryHISDirectory(1, 50, out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                }
            }
        }

        private void btAddDir_Click(object sender, EventArgs e)
        {
            // Index 8 is handled by the dictionary dialog and UpdateDictionaryBySelf. Every other
            // index goes through AddSingleDirectory, sending its joPamam to
            // mIS.UpdateDirectoryBySelf.
            if (rbgDirecType.SelectedIndex == 8)
            {
                string errorMessage = "";
                AddSingleDictionary addSingleDictionary = new AddSingleDictionary();
                if (addSingleDictionary.ShowDialog() == DialogResult.OK)
                {
                    if (this.UpdateDictionaryBySelf(addSingleDictionary, out errorMessage) != 0)
                    {
                        MessageBox.Show(errorMessage);
                        return;
                    }
                    MessageBox.Show("新增成功！");
                }
            }
            else
            {
                AddSingleDirectory addSingleDirectory = new AddSingleDirectory(rbgDirecType.SelectedIndex);
                if (addSingleDirectory.ShowDialog() == DialogResult.OK)
                {
                    var resInsu = mIS.UpdateDirectoryBySelf(addSingleDirectory.joPamam);
                    string errMsg = "";
                    // parseIrisRtnValue returns non-zero on failure and puts the reason in errMsg.
                    if (JsonHelper.parseIrisRtnValue(resInsu, out errMsg) != 0)
                    {
                        MessageBox.Show("新增失败：" + errMsg);
                    }
                    else
                    {
                        MessageBox.Show("新增成功");
                    }
                }
            }
        }

        private void btEditDir_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvDirectoy.DataSource;
            // A null data source or an empty table stops here, before CurrentRow is dereferenced.
            if (dt == null || dt.Rows.Count < 1)
            {
                MessageBox.Show("表中无数据，请检查！");
                return;
            }

            // Passes the DataRow bound to the grid's current row to the edit dialog.
            DataRow currentRow = ((DataRowView)dgvDirectoy.CurrentRow.DataBoundItem).Row;
            // Same split as adding: index 8 edits a dictionary entry and any other index edits a
            // directory item, each dialog being given the current row.
            if (rbgDirecType.SelectedIndex == 8)
            {
                string errorMessage = "";

                AddSingleDictionary addSingleDictionary = new AddSingleDictionary(currentRow);
                if (addSingleDictionary.ShowDialog() == DialogResult.OK)
                {
                    if (this.UpdateDictionaryBySelf(addSingleDictionary, out errorMessage) != 0)
                    {
                        MessageBox.Show(errorMessage);
                        return;
                    }
                    MessageBox.Show("修改成功！");
                }
            }
            else
            {
                AddSingleDirectory addSingleDirectory = new AddSingleDirectory(rbgDirecType.SelectedIndex, currentRow);
                if (addSingleDirectory.ShowDialog() == DialogResult.OK)
                {
                    var resInsu = mIS.UpdateDirectoryBySelf(addSingleDirectory.joPamam);
                    string errMsg = "";
                    if (JsonHelper.parseIrisRtnValue(resInsu, out errMsg) != 0)
                    {
                        MessageBox.Show("修改失败：" + errMsg);
                    }
                    else
                    {
                        MessageBox.Show("修改成功");
                    }
                }
            }
        }

        private void rbgDownType_3_ValueChanged(object sender, int index, string text)
        {
            DataGridView dgvDiretoryAccesslog = new DataGridView();
            GridViewSetter gridViewSetter = new GridViewSetter();
        }

        private void btDownload_4_Click(object sender, EventArgs e)
        {
            // The stop flag is cleared at the start of every download, so an earlier stop does not
            // block this run.
            isStopLoopDownload = false;
            string errorMessage = "";
            // rbSingleDown runs one pass and rbAutoDown follows the service's maximum version. Any
            // other selection loops from the version in tbVer_4.
            if (this.rbSingleDown.Checked)
            {
                string currentMaxVerNO;
                if (this.SingleDownload(out errorMessage, out currentMaxVerNO) != 0)
                {
                    MessageBox.Show("下载失败：" + errorMessage);
                }
            }
            else if (this.rbAutoDown.Checked)
            {
                // The item-type index doubles as the directory type for the maximum-version
                // lookup, and SingleDownload reads the same index.
                if (this.AutoDownload(rbgDownItemType_4.SelectedIndex, out errorMessage) != 0)
                {
                    MessageBox.Show("下载失败：" + errorMessage);
                }
            }
            else
            {
                if (this.loopDownloadBySpecVerNO(out errorMessage) != 0)
                {
                    MessageBox.Show("下载失败：" + errorMessage);
                }
            }
        }

        private void dgvDownload_4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvDirectoy_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The HIS pager's page-change handler is detached before the export starts and is not
            // reattached in this method.
            this.pgHISDirect.PageChanged -= new UIPagination.OnPageChangeEventHandler(this.pgHISDirect_PageChanged);

            // DataLoader runs QueryExportData for this form. The callback shows errMsg whether the
            // result is 0 or not.
            Common.DataLoader dataExport = new Common.DataLoader(new Common.DataLoader.MyFunc<string>(this.QueryExportData), this);
            dataExport.StartQueryExportData((int result, string errMsg) =>
            {
                if (result == 0)
                {
                    MessageBox.Show(errMsg);
                }
                else
                {
                    MessageBox.Show(errMsg);
                }
            }
            );
        }
    }
}
