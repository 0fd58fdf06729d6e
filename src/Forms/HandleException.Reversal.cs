/*
 * Lets an operator repair stuck insurance and hospital transactions by hand. Some buttons only
 * fill rtbInparam with an XML template; the matching send buttons turn the edited XML into JSON,
 * take its input element, and pass it to invoker under a fixed or typed function number.
 * Global.curEvt is shared: msgid and jyyzm are written from the text boxes before the confirm and
 * cancel calls, and a successful send copies msgid back into tbJYLSH. Other buttons cancel a
 * selected outpatient fee in two steps, start settlement rollbacks on background threads, or sign
 * out of the center.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class HandleException : Form
    {
        /// <summary>
        /// Cancels the fee for the grid's current row: the center service has to accept transaction
        /// 2205 before the local outpatient detail is deleted, so a center failure leaves local
        /// data as it is.
        /// </summary>
        private void btnCancleOutPatFee_Click(object sender, EventArgs e)
        {
            InvokeHelper invokeHelper = new InvokeHelper();
            DataTable dt = (DataTable)dgvOutPatReg.DataSource;
            string msg = "";
            // An unbound grid or a grid with no selected row ends the handler without a message.
            if (dt == null || dgvOutPatReg.CurrentRow == null)
                return;
            // The DataTable row bound to the grid's current row is used, so the grid may be sorted.
            int currentrow = dt.Rows.IndexOf(((DataRowView)dgvOutPatReg.CurrentRow.DataBoundItem).Row);
            // Writes the row's insured-area code into shared Global.pat before the 2205 call and
            // leaves it there after the handler ends.
            Global.pat.insuplc_admdvs = dt.Rows[currentrow]["insuplc_admdvs"].ToString();
            string chrg_bchno = dt.Rows[currentrow]["InsuRegID"].ToString();
            string psn_no = dt.Rows[currentrow]["PersonalNO"].ToString();
            string admID = dt.Rows[currentrow]["AdmID"].ToString();
            dynamic dataobj = new JObject();
            // The row's InsuRegID goes into mdtrt_id, and chrg_bchno is always sent as the fixed
            // value 0000.
            dataobj.chrg_bchno = "0000";
            dataobj.mdtrt_id = chrg_bchno;
            dataobj.psn_no = psn_no;
            dataobj.expContent = "";
            JObject innerObj = new JObject();
            innerObj.Add("data", dataobj);
            JObject TransResult = invokeHelper.invokeCenterService("2205", innerObj);
            // An infcode of 0 means the center accepted; any other value skips the local delete.
            if (TransResult["infcode"].ToString() == "0")
            {
                // A new object replaces dataobj, so none of the center request's fields reach the
                // local request.
                dataobj = new JObject();
                dataobj.code = "09010048";
                dataobj.HospitalDr = Global.inf.hospitalDr;
                dataobj.admID = admID;
                dataobj.mdtrt_id = chrg_bchno;
                dataobj.updateUserID = Global.user.ID;
                JObject ReturnResult = invokeHelper.invokeInsuService(dataobj.ToString(), "删除门诊明细");

                // A nonzero result from parseIrisRtnValue means failure, and msg then holds the
                // text to show.
                if (JsonHelper.parseIrisRtnValue(ReturnResult, out msg) != 0)
                {
                    MessageBox.Show("取消门诊费用失败" + msg);
                }
                else
                {
                    MessageBox.Show("取消门诊费用成功");
                }
            }
            else
            {
                MessageBox.Show("取消门诊费用失败");
            }
        }

        /// <summary>
        /// Sends the raw text of rtbInparam unchanged to the HIS service and shows the whole reply
        /// in rtbOutparam.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            string strParam = rtbInparam.Text;
            InvokeHelper invoker = new InvokeHelper();
            rtbOutparam.Text = invoker.invokeHISService(strParam, "").ToString();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            string rtnMsg = "";
            // cancleYHCom takes no arguments, so the serial number has to be in
            // Global.curEvt.msgid before the call.
            Global.curEvt.msgid = tbJYLSH.Text;

            // A nonzero return is failure, and rtnMsg holds the reason.
            if (invoker.cancleYHCom(out rtnMsg) != 0)
            {
                MessageBox.Show("失败：" + rtnMsg);
            }
            else
            {
                MessageBox.Show("成功");
            }
        }

        private void btConfirm_Click(object sender, EventArgs e)
        {
            string rtnMsg = "";
            // Confirmation needs both the serial number and the verification code in Global.curEvt
            // before confirmYHCom runs.
            Global.curEvt.msgid = tbJYLSH.Text;
            Global.curEvt.jyyzm = tbJYYZM.Text;


            if (invoker.confirmYHCom(out rtnMsg) != 0)
            {
                MessageBox.Show("失败：" + rtnMsg);
            }
            else
            {
                MessageBox.Show("成功");
            }
        }

        private void btLocalReversalEx_Click(object sender, EventArgs e)
        {
            // Only fills the input box with element names and placeholder text; the operator
            // replaces the values before pressing the local reversal button.
            rtbInparam.Text = "<input>" + Environment.NewLine +
                        "<prm_aac001>个人编码</prm_aac001>" + Environment.NewLine +
                        "<prm_akc190>就诊ID</prm_akc190>" + Environment.NewLine +
                        "<prm_yka103>结算ID</prm_yka103>" + Environment.NewLine +
                        "<omsgid>原发送方报文ID</omsgid>" + Environment.NewLine +
                        "<prm_yabtch>同城化标识</prm_yabtch>" + Environment.NewLine +
                        "</input>";
        }

        private void btOtherReversalEx_Click(object sender, EventArgs e)
        {
            rtbInparam.Text = "<input>" + Environment.NewLine +
                        "<mdtrtarea_admdvs>就医地医保区划</mdtrtarea_admdvs>" + Environment.NewLine +
                        "<insuplc_admdvs>参保地医保区划</insuplc_admdvs>" + Environment.NewLine +
                        "<sender_msg_id>发送方报文 ID</sender_msg_id>" + Environment.NewLine +
                        "<aka130>支付类别</aka130>" + Environment.NewLine +
                        "<aac001>个人编号</aac001>" + Environment.NewLine +
                        "<akc190>就诊序号</akc190>" + Environment.NewLine +
                        "<yka103>结算编号</yka103>" + Environment.NewLine +
                        "<prm_yabtch>同城化标识</prm_yabtch>" + Environment.NewLine +
                        "</input>";
        }

        private void btLocalReversal_Click(object sender, EventArgs e)
        {
            string msg = "";
            // Turns the edited XML into JSON and keeps only the input element's content as the
            // request body, for example prm_aac001 becomes a property of dataobj; malformed text
            // makes JObject.Parse throw.
            JObject jobj = JObject.Parse(xmler.ToJSON(rtbInparam.Text));
            JObject dataobj = JObject.Parse(JsonHelper.getDestValue(jobj, "input"));
            // Sends the request as function H7103; a nonzero return is failure with msg as the
            // reason.
            if (invoker.invokeYHCom("H7103", dataobj, out msg) != 0)
            {
                MessageBox.Show("失败：" + msg);
            }
            else
            {
                MessageBox.Show("成功");
            }
        }

        private void btOtherReversal_Click(object sender, EventArgs e)
        {
            string msg = "";
            JObject jobj = JObject.Parse(xmler.ToJSON(rtbInparam.Text));
            JObject dataobj = JObject.Parse(JsonHelper.getDestValue(jobj, "input"));
            // Same conversion as the local reversal, sent as function H7106 with the other-area
            // template's fields.
            if (invoker.invokeYHCom("H7106", dataobj, out msg) != 0)
            {
                MessageBox.Show("失败：" + msg);
            }
            else
            {
                MessageBox.Show("成功");
            }
        }

        private void btCancelSettlementEx_Click(object sender, EventArgs e)
        {
            // The template's prm_aae036 is already a date-time string, so its format shows what
            // the field expects.
            rtbInparam.Text = "<input>" + Environment.NewLine +
                        "<prm_akc190>就诊编号</prm_akc190>" + Environment.NewLine +
                        "<prm_yab003>分中心编号</prm_yab003>" + Environment.NewLine +
                        "<aka130>支付类别</aka130>" + Environment.NewLine +
                        "<yka103>结算编号</yka103>" + Environment.NewLine +
                        "<prm_aae011>经办人员编码</prm_aae011>" + Environment.NewLine +
                        "<prm_ykc141>经人人姓名</prm_ykc141>" + Environment.NewLine +
                        "<prm_aae036>2023-03-24 18:01:01</prm_aae036>" + Environment.NewLine +
                        "<prm_aae013>退费原因</prm_aae013>" + Environment.NewLine +
                        "<prm_ykb065>社会保险办法</prm_ykb065>" + Environment.NewLine +
                        "<aac001>个人编号</aac001>" + Environment.NewLine +
                        "<prm_yabtch>同城化标识</prm_yabtch>" + Environment.NewLine +
                        "</input>";
        }

        private void btCancelSettlement_Click(object sender, EventArgs e)
        {
            string msg = "";
            JObject jobj = JObject.Parse(xmler.ToJSON(rtbInparam.Text));
            JObject dataobj = JObject.Parse(JsonHelper.getDestValue(jobj, "input"));
            // Sends the request as function 42.
            if (invoker.invokeYHCom("42", dataobj, out msg) != 0)
            {
                MessageBox.Show("失败：" + msg);
            }
            else
            {
                MessageBox.Show("成功");
                // After a successful cancel, the new msgid is copied into tbJYLSH so the confirm
                // and cancel buttons can use it next.
                tbJYLSH.Text = Global.curEvt.msgid;
            }
        }

        private void btInvokeCenterTransaction_Click(object sender, EventArgs e)
        {
            string msg = "";

            JObject jobj = JObject.Parse(xmler.ToJSON(rtbInparam.Text));
            JObject dataobj = JObject.Parse(JsonHelper.getDestValue(jobj, "input"));
            // Function number comes straight from tbFunNO, so any transaction can be sent with the
            // edited input.
            if (invoker.invokeYHCom(tbFunNO.Text, dataobj, out msg) != 0)
            {
                MessageBox.Show("失败：" + msg);
            }
            else
            {
                MessageBox.Show("成功");
                tbJYLSH.Text = Global.curEvt.msgid;
            }
        }

        private void btSetInsuInvalid_Click(object sender, EventArgs e)
        {
            // cancleInsuPlatformSettle runs on its own thread, so the click returns at once and
            // does not wait for the rollback.
            Thread oThread = new Thread(new ParameterizedThreadStart(cancleInsuPlatformSettle));

            try
            {
                callBack cb = CallBack;
                // The apartment state has to be set before Start; the thread runs as STA, which is
                // what Windows Forms dialogs need.
                oThread.SetApartmentState(ApartmentState.STA);
                oThread.Start();
            }
            catch (System.Exception ex)
            {
                Global.writeLog("退医保平台结算:" + ex.Message);
                MessageBox.Show("退医保平台结算:" + ex.Message);
            }
            finally
            {

            }
        }

        private void btSetHisInvalid_Click(object sender, EventArgs e)
        {
            // Same threading pattern as the insurance rollback, but it runs cancleHisSettle.
            Thread oThread = new Thread(new ParameterizedThreadStart(cancleHisSettle));
            try
            {
                callBack cb = CallBack;
                oThread.SetApartmentState(ApartmentState.STA);
                oThread.Start();
            }
            catch (System.Exception ex)
            {
                Global.writeLog("退HIS结算:" + ex.Message);
                MessageBox.Show("退HIS结算:" + ex.Message);
            }
            finally
            {

            }
        }

        private void btSignOut_Click(object sender, EventArgs e)
        {
            // Sign-out sends the current user and the stored sign number under the key signOut as
            // transaction 9002.
            dynamic EntryObject = new JObject();
            EntryObject.opter_no = Global.user.ID;
            EntryObject.sign_no = Global.curEvt.signno;
            JObject firstRowObject = new JObject();
            firstRowObject.Add("signOut", EntryObject);
            string strResult = invoker.invokeCenterService("9002", firstRowObject).ToString();

            // The service result is turned into a string and parsed again so infcode can be read
            // from it.
            JObject input = JObject.Parse(strResult);
            if(input["infcode"].ToString() == "0")
            {
                // Clearing signno only on success keeps the old sign number for another try after
                // a failure.
                Global.curEvt.signno = "";
                MessageBox.Show("签退成功");
            }
            else
            {
                MessageBox.Show("签退失败" + input.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer components container only when called from Dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
