using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class FeeUpload : Form
    {
        private string funNO;
        private int singleCount;
        private JArray jaFeeDetail;
        private InvokeHelper invoker = new InvokeHelper();
        private MIIrisServices mIS = new MIIrisServices();
        /// <summary>
        /// The event starts signalled, so the worker runs unpaused until 暂停 is pressed.
        /// </summary>
        private ManualResetEvent manualReset = new ManualResetEvent(true);
        private HisIrisServices hIS = new HisIrisServices();
        private XmlHelper xmler = new XmlHelper();
        public string outParam;


        public FeeUpload(string funNO, int singleCount, JArray jaFeeDetail)
        {
            InitializeComponent();
            this.funNO = funNO;
            this.singleCount = singleCount;
            this.jaFeeDetail = jaFeeDetail;
            // DoWork resets this maximum to the number of converted rows.
            pbFee.Maximum = jaFeeDetail.Count;
        }

        public FeeUpload(string funNO, int singleCount)
        {
            InitializeComponent();
            this.funNO = funNO;
            this.singleCount = singleCount;
        }


        private void btExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        public void setPos(int pos)
        {
            pbFee.Value = pos;
        }
        public void writeError(string error)
        {
            rtbRecord.AppendText(error + Environment.NewLine);
        }

        /// <summary>
        /// Upload starts as soon as the dialog loads. btUpload only restarts it.
        /// </summary>
        private void ProgressBar_Load(object sender, EventArgs e)
        {
            bgWorker1.WorkerReportsProgress = true;
            bgWorker1.WorkerSupportsCancellation = true;
            bgWorker1.RunWorkerAsync();
        }

        private void bgWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            string outMsg;
            int errorCount = 0;
            userState uState = new userState();
            try
            {
                uState = getUserState(0, "获取HIS费用", "......");
                worker.ReportProgress(0, uState);
                // A non-zero return means failure. outMsg then holds the error text rather than
                // JSON, and it is passed on through outParam.
                if (hIS.getHisFee(Global.pat, out outMsg) != 0)
                {
                    uState = getUserState(0, "获取HIS费用", "失败");
                    worker.ReportProgress(0, uState);
                    outParam = outMsg;
                    return;
                }

                uState = getUserState(0, "获取HIS费用", "成功");
                worker.ReportProgress(0, uState);

                JObject joFeeResult = JObject.Parse(outMsg);
                uState = getUserState(0, "转换HIS费用", "......");
                worker.ReportProgress(0, uState);
                if (mIS.convertHisFeeWithInsuCode(joFeeResult, out outMsg) != 0)
                {
                    uState = getUserState(0, "转换HIS费用", "失败");
                    worker.ReportProgress(0, uState);
                    outParam = outMsg;
                    return;
                }
                uState = getUserState(0, "转换HIS费用", "成功");
                worker.ReportProgress(0, uState);

                // If no rows remain after conversion, the run stops before anything is uploaded.
                JArray jaOutFeeDetail = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outMsg), "data"));
                if (jaOutFeeDetail.Count == 0)
                {
                    uState = getUserState(0, "转换HIS费用", "失败（有效数据为空）");
                    worker.ReportProgress(0, uState);
                    outParam = outMsg;
                    return;
                }
                int count = jaOutFeeDetail.Count();
                // The bar belongs to the form's thread; DoWork runs on the worker's.
                this.Invoke(new Action(() => pbFee.Maximum = jaOutFeeDetail.Count));
                JArray jaUpFeeDetail = new JArray();
                JArray jaDbFeeDetail = new JArray();
                for (int i = 0; i < count; i++)
                {
                    //暂停、停止
                    manualReset.WaitOne();
                    // Cancellation is checked only after WaitOne returns, so a stop pressed while
                    // paused takes effect only after 继续 is pressed.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    // Both fields are set before the validity check, so skipped rows carry them
                    // too.
                    jaOutFeeDetail[i]["chrg_bchno"] = Global.pat.adm_Dr.ToString();
                    jaOutFeeDetail[i]["med_type"] = Global.pat.medType;
                    //validFlag判断有效性
                    if (jaOutFeeDetail[i]["validFlag"].ToString() == "N")
                    {
                        // Skipped rows report i rather than i + 1, so the total bar does not
                        // advance past them.
                        worker.ReportProgress(i, null);
                        continue;
                    }
                    else
                    {
                        // If convertToXML fails it returns "", JObject.Parse throws, and the outer
                        // catch ends the whole run.
                        JObject jaRow = JObject.Parse(convertToXML(jaOutFeeDetail[i]));
                        jaUpFeeDetail.Add(jaRow);
                        // The original row keeps feedetl_sn and the local field names. It is what
                        // gets inserted and matched against the centre reply.
                        jaDbFeeDetail.Add(jaOutFeeDetail[i]);
                        // The index counts skipped "N" rows too, so a batch holds at most
                        // singleCount valid items and singleCount must be above zero. With
                        // singleCount 3 and row 1 invalid, rows 0 and 2 go out at i=2, and rows 3
                        // to 5 go out at i=5. The last batch goes out at the last valid row.
                        if ((i + 1) % singleCount == 0 || !jaOutFeeDetail.Skip(i + 1).Any(r => r["validFlag"].ToString() != "N"))
                        {
                            JObject feeU = new JObject();
                            feeU.Add("akc190", Global.pat.mdtrtID);
                            feeU.Add("aac001", Global.pat.psn_no);
                            feeU.Add("aka130", Global.pat.medType);
                            feeU.Add("ykb065", Global.pat.insuType);
                            feeU.Add("yab003", Global.pat.insuplc_admdvs);
                            feeU.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);
                            JObject joRow = new JObject();
                            joRow.Add("row", jaUpFeeDetail);
                            feeU.Add("dataset", joRow);
                            if (invoker.invokeYHCom("31", feeU, out outMsg) != 0)
                            {
                                // outParam gathers one line per failed batch for the caller to
                                // read.
                                this.outParam = this.outParam + outMsg + Environment.NewLine;

                                uState = getUserState(1, "解析中心返回值", "失败。原因：" + outMsg, jaOutFeeDetail[i]);
                                worker.ReportProgress(i, uState);
                                errorCount++;
                            }
                            else
                            {
                                uState = getUserState(1, "解析中心返回值", "成功", jaOutFeeDetail[i]);
                                worker.ReportProgress(i, uState);

                                JArray jaCenterRtnDetail = new JArray();
                                // If the centre reply cannot be parsed, jaCenterRtnDetail stays
                                // empty. The batch is still inserted, but the update then gets no
                                // matched rows.
                                try
                                {
                                    string outXml = xmler.ToJSON(outMsg);
                                    JObject joRtn = JObject.Parse(outXml);
                                    jaCenterRtnDetail = JArray.Parse(JsonHelper.getDestValue(joRtn, "output.sqldata.row"));
                                }
                                catch (Exception ex)
                                {
                                    Global.writeLog("广州需要检查每条MEMO是否为空" + ex.Message);
                                }
                                // The local insert must come before updateFee, which writes the
                                // centre amounts onto the rows it has just saved.
                                if (mIS.insertFee(jaDbFeeDetail, out outMsg) != 0)
                                {
                                    this.outParam = this.outParam + outMsg + Environment.NewLine;
                                    uState = getUserState(2, "插入医保平台", "失败。原因：" + outMsg, jaOutFeeDetail[i]);
                                    errorCount++;
                                }
                                else
                                {
                                    //根据中心返回的费用明细，获取关键值，更新医保平台费用表
                                    if (mIS.updateFee(UpdateHisFeeDetailByCenterRtn(jaDbFeeDetail, jaCenterRtnDetail), out outMsg) != 0)
                                    {
                                        this.outParam = this.outParam + outMsg + Environment.NewLine;
                                        uState = getUserState(2, "根据中心返回数据更新费用明细", "失败。原因：" + outMsg, jaOutFeeDetail[i]);
                                        errorCount++;
                                    }
                                    else
                                    {
                                        uState = getUserState(2, "插入&更新医保平台", "成功", jaOutFeeDetail[i]);
                                    }
                                }
                                worker.ReportProgress(i, uState);
                            }

                            // Both buffers are cleared after every send, whether it succeeded or
                            // failed, so a failed batch is not sent again in this run.
                            jaUpFeeDetail = new JArray();
                            jaDbFeeDetail = new JArray();
                        }
                        worker.ReportProgress(i + 1, null);
                    }
                }
                // OK is set only when every batch succeeded and the run was not stopped. Otherwise
                // the gathered messages go to the log.
                if (errorCount == 0 && !e.Cancel)
                {
                    Thread.Sleep(1000);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    Global.writeLog("outParam:" + outParam);
                }
            }
            catch (Exception ex)
            {
                // This replaces outParam rather than appending, so batch messages gathered earlier
                // are lost.
                this.outParam = "费用上传异常:" + ex.Message;
            }
        }

        //获取JObject中某指定值
        private string getJsonValue(JObject jo, string nodeName)
        {
            // A missing or empty node gives "0.00", so amount fields are never blank.
            if (!jo.ContainsKey(nodeName))
            {
                return "0.00";
            }
            if (string.IsNullOrEmpty(JsonHelper.getDestValue(jo, nodeName)))
            {
                return "0.00";
            }
            return JsonHelper.getDestValue(jo, nodeName);
        }

        //医保中心返回数据更新本地费用明细
        private JArray UpdateHisFeeDetailByCenterRtn(JArray jaHisFeeDetail, JArray jaCenterRtnDetail)
        {
            JArray jaUpdateFeeDatail = new JArray();
            foreach (JObject joHis in jaHisFeeDetail)
            {
                foreach (JObject joCenter in jaCenterRtnDetail)
                {
                    // Rows are matched on yka105 equal to feedetl_sn. A local row with no match
                    // adds nothing, and duplicate centre rows add one update row each. A centre
                    // row without yka105 throws here.
                    if (joCenter["yka105"].ToString() == joHis["feedetl_sn"].ToString())
                    {
                        JObject joDb = new JObject();
                        joDb.Add("feedetl_sn", getJsonValue(joCenter, "yka105"));
                        joDb.Add("fulamt_ownpay_amt", getJsonValue(joCenter, "yka317"));
                        joDb.Add("preselfpay_amt", getJsonValue(joCenter, "yka318"));
                        joDb.Add("inscp_scp_amt", getJsonValue(joCenter, "yka319"));
                        joDb.Add("selfpay_prop", getJsonValue(joCenter, "SELFPAY_PROP"));
                        // These four fields are always written as zero, whatever the centre
                        // returned.
                        joDb.Add("overlmt_amt", 0);
                        joDb.Add("chrgitm_lv", 0);
                        joDb.Add("med_chrgitm_type", 0);
                        joDb.Add("pric_uplmt_amt", 0);

                        jaUpdateFeeDatail.Add(joDb);
                    }
                }
            }

            return jaUpdateFeeDatail;
        }

        //组织UI传递对象信息
        public struct userState
        {
            public int childProgress;
            public string description;
            public string error;
            public string detailHisCode;
            public string detailHisName;
            public string detailInsuCode;
        }

        /// <summary>
        /// jt must be a JObject carrying medins_list_codg and med_list_codg, or the cast or lookup
        /// throws.
        /// </summary>
        private userState getUserState(int progress, string desc, string err, JToken jt = null)
        {
            userState uState = new userState();
            uState.childProgress = progress;
            uState.description = desc;
            uState.error = err;
            JObject joInnerFee = (JObject)jt;
            if (jt != null)
            {
                uState.detailHisCode = joInnerFee["medins_list_codg"].ToString();
                uState.detailInsuCode = joInnerFee["med_list_codg"].ToString();
            }
            return uState;
        }
        /// <summary>
        /// The total bar gets the row index, and negative values are clamped to 0.
        /// </summary>
        private void bgWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            //设置总进度
            if (e.ProgressPercentage < 0)
            {
                this.setPos(0);
            }
            else
            {
                this.setPos(e.ProgressPercentage);
            }
            //设置当前明细进度
            if (e.UserState != null)
            {
                userState uState = (userState)e.UserState;
                string info = "";
                info = "【His名称：" + uState.detailHisName + ";";
                info = info + "His编码：" + uState.detailHisCode + "; ";
                info = info + "医保编码：" + uState.detailInsuCode + ";";
                info = info + "当前节点：" + uState.description + "】";
                info = info + uState.error + Environment.NewLine;
                // childProgress runs from 0 to 2 against the designer's pbDetail maximum of 2. It
                // is 0 for the HIS steps, 1 for the centre reply, and 2 for the local insert and
                // update.
                pbDetail.Value = uState.childProgress;
                rtbRecord.AppendText(info);
            }

        }
        private void rtbRecord_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end keeps the newest log line in view.
            rtbRecord.SelectionStart = rtbRecord.Text.Length;
            rtbRecord.ScrollToCaret();
        }

        private void btUpload_Click(object sender, EventArgs e)
        {
            // A restart is allowed only when the worker is idle. It clears the log first.
            if (!bgWorker1.IsBusy)
            {
                rtbRecord.Clear();
                bgWorker1.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("请点击停止按钮！");
                return;
            }
        }

        private void btPause_Click(object sender, EventArgs e)
        {
            if (btPause.Text == "暂停")
            {
                // Reset makes the worker block at its next WaitOne. The row in progress finishes
                // first.
                manualReset.Reset();
                btPause.Text = "继续";
            }
            else
            {
                manualReset.Set();
                btPause.Text = "暂停";
            }
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises a flag. The worker sees it at the top of the next loop pass.
            if (bgWorker1.IsBusy)
                bgWorker1.CancelAsync();
        }

        private void bgWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            // This is set only by exceptions that escape DoWork's own catch.
            if (e.Error != null)
            {
                this.outParam = e.Error.ToString();
            }
        }

        /// <summary>
        /// This builds the upload row as JSON text using the centre's field names. Fields the local
        /// row lacks are sent as empty strings.
        /// </summary>
        private string convertToXML(JToken jaFeeDetail)
        {
            try
            {
                JObject joRow = new JObject();
                joRow.Add("yka105", jaFeeDetail["feedetl_sn"]);                    //收费处方明细流水号 CHRG_ITEM_LV
                joRow.Add("ykd125", jaFeeDetail["medins_list_codg"]);              //医院收费项目编码 hc_cg_dm
                joRow.Add("ykd126", jaFeeDetail["medins_list_desc"]);              //医院收费项目名称  CHRGITM_NAME
                joRow.Add("yka002", jaFeeDetail["med_list_codg"]);                 //医保收费项目编码 INSU_ITEM_CODE
                joRow.Add("yka003", jaFeeDetail["med_list_name"]);                 //医保项目名称  INSU_ITEM_NAME
                joRow.Add("akc226", jaFeeDetail["cnt"]);                           //数量 AMOUNT
                joRow.Add("akc225", jaFeeDetail["pric"]);                          //单价 PRICE
                joRow.Add("yka315", jaFeeDetail["det_item_fee_sumamt"]);           //总金额  TOT_AMOUNT
                joRow.Add("yka097", jaFeeDetail["bilg_dept_codg"]);                //开单科室编码 PAT_SRV_COST_DEPT_CODG
                joRow.Add("yka098", jaFeeDetail["bilg_dept_name"]);                //开单科室名称  PAT_SRV_COST_DEPT_NAME
                joRow.Add("ykd102", jaFeeDetail["bilg_dr_ID"]);                    //开单医师ID PAT_SRV_COST_Doct_ID
                joRow.Add("ykd103", jaFeeDetail["bilg_dr_codg"]);                  //开单医师编码 PAT_SRV_COST_DOCT_CODG
                joRow.Add("yka099", jaFeeDetail["bilg_dr_name"]);                  //开单医师姓名  PAT_SRV_COST_DOCT_NAME
                joRow.Add("yka100", jaFeeDetail["acord_dept_codg"]);               //受单科室编码 PAT_PERF_COST_DEPT_CODG
                joRow.Add("yka101", jaFeeDetail["acord_dept_name"]);               //受单科室名称 PAT_PERF_COST_DEPT_NAME
                joRow.Add("ykd106", jaFeeDetail["orders_dr_ID"]);                  //处方医师ID PREP_DOCT_ID
                joRow.Add("yka102", jaFeeDetail["orders_dr_name"]);                //处方医师姓名  PREP_DOCT_NAME
                joRow.Add("yke123", jaFeeDetail["fee_ocur_time"]);                 //费用发生时间 FEE_OCUR_TIME

                joRow.Add("ykc141", Global.user.name);                             //操作员        
                joRow.Add("aae036", jaFeeDetail["fee_ocur_time"]);                 //经办时间 AAE036
                joRow.Add("aae013", "");                                           //备注  AAE013
                joRow.Add("akc229", "");                                           //自费类型  AKC229
                joRow.Add("yke201", "");                                           //是否计算起付线 YKE201
                joRow.Add("yka295", "");                                           //数量单位  YKA295
                joRow.Add("aka074", "");                                           //统计项目 [AKA074]
                joRow.Add("aka070", "");                                           //费用统计类别 [AKA070]
                joRow.Add("yae374", "");                                           //个体组件编码 [YAE374]
                joRow.Add("yke009", "");                                           //归属性态 [YKE009]
                joRow.Add("yke186", "1");                                          //收费审核标志   收费审核标志 1:已审核 2:未审核(针对药品)         
                joRow.Add("yka821", jaFeeDetail["hosp_appr_flag"]);                //医院特殊审批标志   0不需要审核 1需要审核
                joRow.Add("yka830", jaFeeDetail["med_list_codg"]);                 //医用收费项目编码 
                joRow.Add("yka831", jaFeeDetail["med_list_codg"]);                 //医用收费项目名称 

                return joRow.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

    }
}
