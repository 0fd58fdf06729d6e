/*
 * Runs the recovery actions of the exception-handling form: undoing a settlement across the
 * center, the insurance platform and HIS; querying and reversing logged transactions; and querying
 * and cancelling outpatient registrations. The settlement actions read the row selected in
 * dgvSettlRecord and copy its fields into the shared Global.pat record. They then call the outside
 * systems in a fixed order and stop at the first failure, with a message saying which steps
 * already succeeded. The full refund runs on its own STA thread started by the button handler,
 * while the other handlers run on the UI thread. Queries build SQL text from the filter controls
 * and bind the returned table to a grid, and later actions read values back from that grid's
 * current row.
 */
using System.Windows.Forms;
using System.Data;
using System;
using System.Threading;
using Sunny.UI;
using DordaVik.Business;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;


namespace DordaVik.Forms
{
    #region 异常处理
    public partial class HandleException : Form
    {
        [STAThread]

        #region 退结算

        private void cancleSettle(object o)
        {
            // Undoes one settlement in three stages. First the center call "42" runs and is
            // confirmed. Next the platform record is cancelled with the settlement ID that the
            // center returns. Last the discharge registration is cancelled. A failure at any stage
            // returns at once, so earlier stages stay undone and later ones never run. Any
            // exception, including one from a missing current row, ends in CallBack.
            try
            {
                string strRes;
                DataTable dt = (DataTable)dgvSettlRecord.DataSource;
                // The grid row is mapped back to its DataTable row through DataBoundItem, so the
                // index is still correct when the grid is sorted. This needs a grid bound to a
                // DataTable and a current row.
                int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
                // The request below reads these values back from Global.pat. They stay set after
                // this method returns, so later actions on this form see the last selected row.
                Global.pat.insuplc_admdvs = dt.Rows[rowIndex]["insuplc_admdvs"].ToString();
                Global.pat.mdtrtID = dt.Rows[rowIndex]["MdtrtID"].ToString();
                Global.pat.psn_no = dt.Rows[rowIndex]["PersonnelNO"].ToString();
                Global.pat.settlID = dt.Rows[rowIndex]["SettlementID"].ToString();
                /**----------------------------------------------------------------**/
                Global.pat.adm_Dr = int.Parse(dt.Rows[rowIndex]["AdmID"].ToString());
                Global.pat.insuType = dt.Rows[rowIndex]["InsuranceType"].ToString();
                Global.pat.medType = dt.Rows[rowIndex]["MedicalType"].ToString();
                // Runs after the row fields are copied and before jo reads
                // Global.pat.patExtend.prm_yabtch.
                hBus.setPrmBatch();

                dynamic jo = new JObject();
                jo.prm_akc190 = Global.pat.mdtrtID;
                jo.prm_aac001 = Global.pat.psn_no;//个人编号
                jo.prm_yka103 = Global.pat.settlID;//【省】结算ID
                jo.prm_yab003 = Global.pat.insuplc_admdvs;
                jo.prm_aka130 = Global.pat.medType;//医疗类别
                jo.prm_ykb065 = Global.pat.insuType;
                jo.prm_aae011 = Global.user.ID;//平台操作员
                jo.prm_ykc141 = Global.user.name;//平台操作员姓名
                // The operation time is the local clock at the moment of the request, in 24-hour
                // form with seconds.
                jo.prm_aae036 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                jo.prm_yabtch = Global.pat.patExtend.prm_yabtch;

                YinHaiCom yhc = new YinHaiCom();
                yhc.Init(out strRes);

                // Any non-zero result is a failure, and strRes then holds the error text that
                // CallBack shows.
                iRes = invoker.invokeYHCom("42", jo, out strRes);
                if (iRes != 0)
                {
                    CallBack(strRes);
                    return;
                }

                // The center call must be confirmed before its output is used; if confirmation
                // fails, nothing further is cancelled.
                if (invoker.confirmYHCom(out string strMsg) != 0)
                {
                    CallBack(strMsg);
                    return;
                }
                // The center reply in strRes is turned into JSON text so the settlement ID can be
                // read at output.prm_yka198. That ID, not Global.pat.settlID, is what the platform
                // cancel receives.
                string inputStr = xmler.ToJSON(strRes);

                JObject output = JObject.Parse(inputStr);
                string setlId = JsonHelper.getDestValue(output, "output.prm_yka198");
                /**----------取消平台结算信息----------**/
                if (mIS.cancleSettlement(setlId, out strRes) != 0)
                {
                    MessageBox.Show("中心结算取消成功，医保平台结算信息取消失败！" + strRes);
                    return;
                }

                /**----------取消中心出院登记----------**/
                if (cBus.cancleDisRegister(out strRes) != 0)
                {
                    // Reached only after the center and platform stages have both succeeded, so
                    // only the discharge registration is left to undo by hand.
                    MessageBox.Show("中心，医保平台及HIS结算信息取消成功，取消出院登记失败！请手工取消出院登记！" + strRes);
                    return;
                }
                MessageBox.Show("退结算成功！");
            }
            catch (Exception exp)
            {
                CallBack(exp.Message);
            }
        }
        /// <summary>
        /// 取消平台结算
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [STAThread]
        private void cancleInsuPlatformSettle(object o)
        {
            // Unlike cancleSettle, this sends no center request and uses the settlement ID stored
            // in the selected row. The row fields are still copied into Global.pat, which keeps
            // them afterwards.
            try
            {
                /**----------取消平台结算信息----------**/
                string strRes;
                DataTable dt = (DataTable)dgvSettlRecord.DataSource;
                int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
                Global.pat.insuplc_admdvs = dt.Rows[rowIndex]["insuplc_admdvs"].ToString();
                Global.pat.mdtrtID = dt.Rows[rowIndex]["MdtrtID"].ToString();
                Global.pat.psn_no = dt.Rows[rowIndex]["PersonnelNO"].ToString();
                Global.pat.settlID = dt.Rows[rowIndex]["SettlementID"].ToString();
                // int.Parse throws on an empty or non-numeric AdmID; the exception lands in
                // CallBack and nothing is cancelled.
                Global.pat.adm_Dr = int.Parse(dt.Rows[rowIndex]["AdmID"].ToString());
                Global.pat.insuType = dt.Rows[rowIndex]["InsuranceType"].ToString();
                Global.pat.medType = dt.Rows[rowIndex]["MedicalType"].ToString();

                string setlId = Global.pat.settlID;
                if (mIS.cancleSettlement(setlId, out strRes) != 0)
                {
                    MessageBox.Show("医保平台结算信息取消失败！" + strRes);
                    return;
                }
                MessageBox.Show("医保平台结算信息取消成功！");
            }
            catch (Exception exp)
            {
                CallBack(exp.Message);
            }
        }
        /// <summary>
        /// 取消HIS结算
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [STAThread]
        private void cancleHisSettle(object o)
        {
            // Builds the HIS cancel request straight from the selected row and leaves Global.pat
            // untouched. AdmID, BillID and RecordID must parse as int, or the exception reaches
            // CallBack before HIS is called.
            try
            {
                string strRes;
                DataTable dt = (DataTable)dgvSettlRecord.DataSource;
                int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
                JObject json = new JObject();
                json.Add("admID", int.Parse(dt.Rows[rowIndex]["AdmID"].ToString()));
                json.Add("billID", int.Parse(dt.Rows[rowIndex]["BillID"].ToString()));
                json.Add("recordID", int.Parse(dt.Rows[rowIndex]["RecordID"].ToString()));
                json.Add("psn_no", dt.Rows[rowIndex]["PersonnelNO"].ToString());
                json.Add("mdtrt_id", dt.Rows[rowIndex]["MdtrtID"].ToString());
                json.Add("insuplc_admdvs", dt.Rows[rowIndex]["insuplc_admdvs"].ToString());
                json.Add("setl_id", dt.Rows[rowIndex]["SettlementID"].ToString());
                if (hIS.cancleSettlementInfo(json, out strRes) != 0)
                {
                    MessageBox.Show("取消HIS结算信息");
                    return;
                }
                MessageBox.Show("取消HIS结算成功");
            }
            catch (Exception exp)
            {
                CallBack(exp.Message);
            }
        }

        /// <summary>
        /// Error sink for the settlement actions; passing this form as owner keeps the message box
        /// in front of it.
        /// </summary>
        public void CallBack(string errMsg)
        {
            MessageBox.Show(this, errMsg);
        }

        private void btCancleSettl_Click(object sender, EventArgs e)
        {
            // cancleSettle runs on a new thread so the form stays responsive during the outside
            // calls. The apartment state is set before Start because SetApartmentState only
            // applies to a thread that has not started.
            Thread ts = new Thread(new ParameterizedThreadStart(cancleSettle));
            try
            {
                callBack cb = new HandleException.callBack(CallBack);
                ts.SetApartmentState(ApartmentState.STA);
                ts.Start();
            }
            catch (Exception exp)
            {
                // Only errors raised while starting the thread are caught here; errors inside
                // cancleSettle are handled there.
                Global.writeLog("退结算:" + exp.Message);
                MessageBox.Show("退结算异常:" + exp.Message);
            }
            finally
            {
            }

        }

        #endregion
        #region 取消登记

        #endregion
        #region 取消中心结算

        #endregion
        #region 取消平台结算

        #endregion
        #region 取消医院结算

        #endregion
        private void btnQueryLog_Click(object sender, EventArgs e)
        {

            // Filters are appended as text, and user input has its single quotes doubled so a
            // value such as a'b stays inside its quotes. The date bounds are whole days taken from
            // the pickers and are inclusive at both ends.
            string sqlStr = "SELECT * FROM  BS_MedInsuTransactionLog WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sqlStr = sqlStr + " and InfDate>='" + dpST_Log.Value.ToString("yyyy-MM-dd") + "'";
            sqlStr = sqlStr + " and InfDate<='" + dpED_Log.Value.ToString("yyyy-MM-dd") + "'";
            if (tbPsnNO.Text != "")
            {
                sqlStr = sqlStr + " and PSNNO='" + tbPsnNO.Text.Replace("'", "''") + "'";
            }
            if (tbTransNO.Text != "")
            {
                sqlStr = sqlStr + " and Infno='" + tbTransNO.Text.Replace("'", "''") + "'";
            }
            JObject input = new JObject();
            input.Add("sqlStr", sqlStr);
            // The table is expected at result.data. A missing path or an unconvertible shape
            // throws inside the try and is shown as a message.
            JObject result = mIS.QueryTransactionLog(input);
            try
            {
                DataTable dt = (DataTable)result["result"]["data"].ToObject(typeof(DataTable));
                dgvLog.DataSource = dt;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

        }

        private void btnReverseByLog_Click(object sender, EventArgs e)
        {

            // Reverses a logged transaction by its original message ID through call "H7103". It
            // returns silently when no table is bound or no row is selected.
            InvokeHelper invoker = new InvokeHelper();
            DataTable dt = (DataTable)dgvLog.DataSource;
            JObject json = new JObject();
            if (dt == null || dgvLog.CurrentRow == null)
                return;
            int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvLog.CurrentRow.DataBoundItem).Row);

            // A non-empty 参保地 box overrides the row's insuplc_admdvs, and whichever value is used
            // stays in Global.pat.
            if (tbCBD_Log.Text != "")
            {
                Global.pat.insuplc_admdvs = tbCBD_Log.Text;
            }
            else
                Global.pat.insuplc_admdvs = dt.Rows[rowIndex]["insuplc_admdvs"].ToString();

            json.Add("omsgid", dt.Rows[rowIndex]["msgid"].ToString());
            json.Add("prm_aac001", dt.Rows[rowIndex]["PersonnelNO"].ToString());
            // mdtrtID and settlID do not come from the log row. They are whatever Global.pat last
            // held, such as the row used by an earlier settlement action on this form.
            json.Add("prm_akc190", Global.pat.mdtrtID);
            json.Add("prm_yka103", Global.pat.settlID);

            string strRes = "";
            if (invoker.invokeYHCom("H7103", json, out strRes) != 0)
            {
                MessageBox.Show("冲正失败" + strRes);
            }
            else
            {
                MessageBox.Show("冲正成功");
            }



        }
        #endregion
        #region 查询登记信息



        #endregion
        private void btnQueryOutPatReg_Click(object sender, EventArgs e)
        {

            // Type=3 limits results to one registration type, the same 3 passed to cancleRegister
            // on cancel. Unlike the log query, the date bounds use the pickers' Text and are
            // exclusive at both ends.
            string sqlStr = "SELECT * FROM  BS_MedInsuRegisterInfo WHERE Type=3 and Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sqlStr = sqlStr + " and OccurTime>'" + dpST_OutPatReg.Text + "'";
            sqlStr = sqlStr + " and OccurTime<'" + dpED_OutPatReg.Text + "'";
            if (tbOutPatName.Text != "")
            {
                sqlStr = sqlStr + " and Pat_Name='" + tbOutPatName.Text.Replace("'", "''") + "'";
            }
            if (tbOutPatRegID.Text != "")
            {
                sqlStr = sqlStr + " and InsuRegID='" + tbOutPatRegID.Text.Replace("'", "''") + "'";
            }
            if (tbOutPatPsnNO.Text != "")
            {

                sqlStr = sqlStr + " and PersonalNO='" + tbOutPatPsnNO.Text.Replace("'", "''") + "'";
            }
            // SelectedIndex 0 (全部) adds no filter; 1 and 2 map to ValidFlag 1 and -1.
            if (rbgValidFlag4.SelectedIndex == 1)
            {
                sqlStr = sqlStr + " and ValidFlag = 1";
            }
            else if (rbgValidFlag4.SelectedIndex == 2)
            {
                sqlStr = sqlStr + " and ValidFlag = -1";
            }

            JObject para = new JObject()
            {
                { "sqlStr", sqlStr },
            };
            JArray json = new JArray();
            json.Add(para);
            // The query goes to the insurance service as code 09010062, with the SQL wrapped in a
            // one-element params array.
            JObject input = new JObject()
            {
                { "params", json },
                { "code", "09010062" }
            };
            InvokeHelper invoker = new InvokeHelper();
            JObject result = invoker.invokeInsuService(input.ToString(), "查询门诊挂号");
            try
            {
                DataTable dt = (DataTable)result["result"]["data"].ToObject(typeof(DataTable));
                dgvOutPatReg.DataSource = dt;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

        }

        private void btnCancleOutPatReg_Click(object sender, EventArgs e)
        {

            // Cancels at the center first with call 2202, and cancels the platform registration
            // only after the center succeeds. If the platform step then fails, the center stays
            // cancelled and the message asks for a manual undo.
            InvokeHelper invoker = new InvokeHelper();
            DataTable dt = (DataTable)dgvOutPatReg.DataSource;
            string strRes = "";
            if (dt == null || dgvOutPatReg.CurrentRow == null)
                return;
            int rowIndex = dt.Rows.IndexOf(((DataRowView)dgvOutPatReg.CurrentRow.DataBoundItem).Row);
            JObject json = new JObject();
            // insuplc_admdvs is written to Global.pat before the center call, while the other
            // patient fields are copied only after the center succeeds.
            Global.pat.insuplc_admdvs = dt.Rows[rowIndex]["insuplc_admdvs"].ToString();
            json.Add("psn_no", dt.Rows[rowIndex]["PersonalNO"].ToString());
            json.Add("mdtrt_id", dt.Rows[rowIndex]["InsuRegID"].ToString());
            json.Add("ipt_otp_no", dt.Rows[rowIndex]["AdmID"].ToString());
            json.Add("mdtrt_mode", "0");
            JObject input = new JObject()
            {
                { "mdtrtinfo", json }
            };
            JObject result = invoker.invokeCenterService("2202", input);
            if (JsonHelper.parseCenterRtnValue(result, out strRes) != 0)
            {
                MessageBox.Show("取消挂号失败" + strRes);
            }
            else
            {
                // These fields are set in Global.pat just before cancleRegister, which is passed
                // only the registration type 3.
                Global.pat.adm_Dr = int.Parse(dt.Rows[rowIndex]["AdmID"].ToString());
                Global.pat.psn_no = dt.Rows[rowIndex]["PersonalNO"].ToString();
                Global.pat.mdtrtID = dt.Rows[rowIndex]["InsuRegID"].ToString();
                if (mIS.cancleRegister(3, out strRes)!=0)
                {
                    MessageBox.Show("云医保平台取消登记失败，请后台撤销登记！"+strRes);
                }
                else
                {
                    MessageBox.Show("取消挂号成功");
                }
               
            }


            

        }
    }
}
