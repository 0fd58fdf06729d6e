/*
 * Exports the currently queried insurance directory table to an Excel file. It keeps the directory
 * filter boxes in step with the row selected in the HIS grid. It also sets the flag that stops
 * batch downloading, opens a price and self-pay info dialog for the selected directory row, and
 * uploads one dictionary entry with its detail. The export callback needs queryExportData to fill
 * dtExport before it writes anything. The upload needs the id returned by the first insert before
 * it can send the detail.
 */
using System;
using System.Windows.Forms;
using DordaVik.Common;
using DordaVik.Helper;
using DordaVik.Variables;
using DordaVik.Business;
using Newtonsoft.Json.Linq;
using PTControl;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Sunny.UI;
using System.IO;
using DordaVik.Forms.BasicDatas;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        #region 初始化定义


        /// <summary>
        /// 导出数据的回调方法
        /// </summary>
        /// <returns></returns>
        private int queryExportData_CallBack(out string errMsg)
        {
            // On a nonzero result, the errMsg set by queryExportData is passed back and the export
            // stops before any file work.
            int rtn = queryExportData(out errMsg);
            if (rtn != 0)
            {
                return -1;
            }
            // Invoke runs the subscription on the thread that owns the form, so the pagination
            // control is only touched there.
            this.Invoke(new Action(() =>
            {
                pgHISDirect.PageChanged += new UIPagination.OnPageChangeEventHandler(pgHISDirect_PageChanged);
            }));
            if (dtExport.Rows.Count > 0)
            {
                string itemType = string.Empty;
                string rowCount = "";
                // Indexes 0, 1 and 2 select the drug, treatment and material labels; any other
                // index leaves itemType empty in the file name.
                switch (rbgDirecType_C.SelectedIndex)
                {
                    case 0:
                        itemType = "药品";
                        break;
                    case 1:
                        itemType = "诊疗";
                        break;
                    case 2:
                        itemType = "材料";
                        break;
                }
                // If no radio button is checked, rowCount stays empty and the file name simply
                // omits that part.
                if (rbAll.Checked)
                    rowCount = "全部";
                else if (rbMaped.Checked) rowCount = "已对照";
                else if (rbNoMaped.Checked) rowCount = "未对照";
                //获取当前日期
                string nowDate = DateTime.Now.ToString("yyyy-MM-dd");
                // For example, with index 0 and rbAll checked, the name is the date followed by
                // "(药品)医保目录全部信息.xls".
                string fileName = nowDate + "(" + itemType + ")医保目录" + rowCount + "信息.xls";
                string bufFn = Global.curEvt.path + "\\MapRelation\\" + fileName;
                // The MapRelation folder under the configured path is created on first export so
                // the write below has a target.
                if (!Directory.Exists(Global.curEvt.path + "\\MapRelation"))
                {
                    DirectoryInfo dr = Directory.CreateDirectory(Global.curEvt.path + "\\MapRelation");
                }
                // An older file with the same name is deleted first, so a repeat export on the
                // same day with the same choices replaces it.
                if (File.Exists(bufFn))
                {
                    File.Delete(bufFn);
                }
                ExportToExcel.ExportDataTableToExcel(dtExport, bufFn);
                errMsg = "导出成功,文件保存路径：" + bufFn;
                return 0;
            }
            else
            {
                // A query that returns no rows counts as a failure, and no file is written.
                errMsg = "查询数据集为空！";
                return -1;
            }
        }
        #endregion
        #region 页面事件
        /// <summary>
        /// 医保目录筛选框变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHISDirectory_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The description is wrapped in % wildcards for a pattern search, but the approval
            // number is copied without them.
            tbCenterDirectoryFilter.Text = "%" + dgvHISDirectory.Rows[e.RowIndex].Cells["itemDesc"].Value.ToString() + "%";
            tbApprovalNO.Text = dgvHISDirectory.Rows[e.RowIndex].Cells["pprovalNo"].Value.ToString();
        }

        private void dgvHISDirectory_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvHISDirectory.CurrentRow == null)
            {
                return;
            }
            int rowIndex = dgvHISDirectory.CurrentRow.Index;
            // A row that already has an insurance code shows that code and clears both filters. A
            // row without one gets wildcard filters built from its description and approval number
            // instead.
            if (dgvHISDirectory.Rows[rowIndex].Cells["insuCode"].Value.ToString() != "")
            {
                tbInsuCode.Text = dgvHISDirectory.Rows[rowIndex].Cells["insuCode"].Value.ToString();
                tbCenterDirectoryFilter.Text = "";
                tbApprovalNO.Text = "";
            }
            else
            {
                tbInsuCode.Text = "";
                tbCenterDirectoryFilter.Text = "%" + dgvHISDirectory.Rows[rowIndex].Cells["itemDesc"].Value.ToString() + "%";
                tbApprovalNO.Text = "%" + dgvHISDirectory.Rows[rowIndex].Cells["pprovalNo"].Value.ToString() + "%";
            }
        }
        #region 批量下载窗口

        /// <summary>
        /// 停止批量下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btStopLoopDownload_Click(object sender, EventArgs e)
        {
            // Only the flag is set here; the batch download stops wherever that flag is next read.
            isStopLoopDownload = true;
        }
        #endregion


        private void tsmShowAuxInfo_Click(object sender, EventArgs e)
        {
            if (dgvDirectoy.CurrentRow != null)
            {
                // An empty cell gives an empty code rather than throwing, and the dialog opens
                // with that empty code.
                string _insuCode = dgvDirectoy.CurrentRow.Cells["code"].Value?.ToString() ?? string.Empty;
                LimitPriceAndSelfpayPropInfo dlg = new LimitPriceAndSelfpayPropInfo(_insuCode);
                dlg.Show();
            }
            else
            {
                MessageBox.Show("请选择一行。");
            }
        }
        #endregion




        #region 上传单条字典
        /// <summary>
        /// 上传单条字典
        /// </summary>
        /// <param name="addDic"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int UpdateDictionaryBySelf(AddSingleDictionary addDic, out string errMsg)
        {
            string dictionaryDr = "";
            JObject resultJson;
            JObject joPamam = addDic.joPamam;
            try
            {
                //上传字典dictionary
                JObject dictionary = JObject.FromObject(joPamam["dicObj"]);
                // The first insert creates the dictionary header. Its response must carry
                // data.HBDictionaryDr, which links the detail row to that header.
                resultJson = mIS.insertDictionary(dictionary);
                if (JsonHelper.parseIrisRtnValue(resultJson, out errMsg) != 0)
                {
                    return -1;
                }
                //上传字典明细dictionaryDataDetail
                dictionaryDr = JsonHelper.getDestValue(resultJson, "data.HBDictionaryDr");
                if (dictionaryDr == "")
                {
                    errMsg = "HBDictionaryDr返回值为空";
                    return -1;
                }

                JObject dicDetailObj = JObject.FromObject(joPamam["detailObj"]);
                // JObject.Add throws if detailObj already holds HBDictionaryDr; the catch below
                // turns that into a -1 result.
                dicDetailObj.Add("HBDictionaryDr", dictionaryDr);

                JArray dictionaryDataDetail = new JArray();
                // The detail insert takes an array, so the single detail object is wrapped in one.
                dictionaryDataDetail.Add(dicDetailObj);

                resultJson = mIS.insertDictionaryDataDetail(dictionaryDataDetail);
                if (JsonHelper.parseIrisRtnValue(resultJson, out errMsg) != 0)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, for example from a missing or malformed parameter object, is
                // reported as its message with -1.
                errMsg = ex.Message;
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer-created components container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
