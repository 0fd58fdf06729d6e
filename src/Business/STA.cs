/*
 * Opens settlement, mutual-aid and maintenance dialogs as modal WinForms windows. Each public
 * method takes a single object so it can serve as a thread start routine.
 * showOutPatientIntegratedServicesForm and the MutualAid methods report results by writing JSON
 * strings into slots of the caller's object array. print and the plain form openers report only
 * through CallBack, which shows a message box. print reads the current patient's settlement row
 * into Global.pat and then builds the parameter object for invoker.invokeYHCom from those same
 * fields. WindowWrapper lets a raw window handle serve as a dialog owner.
 */
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Windows.Forms;

namespace DordaVik.Business
{
    /// <summary>
    /// 窗体的单线程打开方式
    /// </summary>
    class STA
    {
        CenterBusiness cBus = new CenterBusiness();

        HisMainBusiness hBus = new HisMainBusiness();

        HisIrisServices hIS = new HisIrisServices();

        MIIrisServices mIS = new MIIrisServices();
        
        /// <summary>
        /// Signature matches CallBack; print and the form openers call CallBack through this
        /// delegate, so every message they report ends up in a message box.
        /// </summary>
        public delegate void callBack(string errMsg);

        InvokeHelper invoker = new InvokeHelper();

        XmlHelper xmler = new XmlHelper();

        /// <summary>
        /// o must be an object[] with at least three slots. Slot 0 gets the form's rtnFlag and slot
        /// 2 its rtnMsg. If anything in the try block throws, slot 0 gets -1 and slot 2 an error
        /// JSON; slot 1 is never touched.
        /// </summary>
        [STAThread]
        public void showOutPatientIntegratedServicesForm(object o)
        {
            
            string errMsg = "";

            var f = new OutPatientIntegratedServices();

            f.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                // The window found by WinApi.GetWindowsHandle for "prBrowser" becomes the dialog's
                // owner through WindowWrapper, because ShowDialog takes an IWin32Window rather
                // than a bare handle.
                var handle = WinApi.GetWindowsHandle("prBrowser");
                f.ShowDialog(new WindowWrapper(handle));

                ((object[])o)[0] = f.rtnFlag;
                ((object[])o)[2] = f.rtnMsg;
            }
            catch (Exception ex)
            {
                // The exception text gets a fixed prefix and is wrapped by setIrisReturnValue with
                // code -1. The same string goes to slot 2.
                errMsg = JsonHelper.setIrisReturnValue(-1, "门诊结算异常：" + ex.Message, null).ToString();
                ((object[])o)[0] = -1;
                ((object[])o)[2] = errMsg;
            }
        }

        public void CallBack(string errMsg)
        {
            MessageBox.Show(errMsg);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, turning
        /// O'Neil into O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// o is ignored. Every outcome, success included, is shown to the user through CallBack
        /// rather than returned.
        /// </summary>
        [STAThread]
        public void print(object o)
        {
            string result = "";
            string err = "";

            try
            {
                // hospitalDr and adm_Dr are concatenated unquoted, while mdtrtID and settlID are
                // quoted and escaped. billType is fixed at 1.
                string sql = "SELECT * FROM  BS_MedInsuSettlement WHERE billType = 1 and Hospital_Dr=" + Global.inf.hospitalDr + " and Adm_Dr="
                       + Global.pat.adm_Dr + " and MdtrtID='" + EscapeSql(Global.pat.mdtrtID) + "' and SettlementID='" + EscapeSql(Global.pat.settlID) + "'";

                var jo = new JObject();
                jo.Add("sqlStr", sql);

                // The SQL text goes to mIS.QuerySettlementInfo inside a JSON object under sqlStr.
                // The rows come back as a JSON array at result.data.
                var jObj = mIS.QuerySettlementInfo(jo);
                JArray ja = JArray.Parse(JsonHelper.getDestValue(jObj, "result.data"));
                // With no rows, the message is shown and the method returns before Global.pat is
                // changed or invokeYHCom is called.
                if (ja.Count == 0)
                {
                    result = JsonHelper.setIrisReturnValue(-1, "未查询到结算数据", null).ToString();
                    CallBack(result);
                    return;
                }
                // Only the first row is read. Its values overwrite Global.pat fields, which the
                // parameter object below reads, so these assignments must come first.
                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(jObj, "result.data[0].insuplc_admdvs");

                Global.pat.insuType = JsonHelper.getDestValue(jObj, "result.data[0].InsuranceType");
                Global.pat.medType = JsonHelper.getDestValue(jObj, "result.data[0].MedicalType");
                Global.pat.psn_type = JsonHelper.getDestValue(jObj, "result.data[0].PersonType");

                // Because the object is a dynamic JObject, each property assignment adds a key of
                // that name. insuplc_admdvs is sent twice, under prm_yab003 and prm_yabtch.
                dynamic setclrparamobj = new JObject();
                setclrparamobj.prm_akc190 = Global.pat.mdtrtID;
                setclrparamobj.prm_yab003 = Global.pat.insuplc_admdvs;
                setclrparamobj.prm_aka130 = Global.pat.medType;

                setclrparamobj.prm_akc021 = Global.pat.psn_type;

                setclrparamobj.prm_yka103 = Global.pat.settlID;

                setclrparamobj.prm_ykb065 = Global.pat.insuType;

                setclrparamobj.prm_yabtch = Global.pat.insuplc_admdvs;

                // Any nonzero return from invokeYHCom counts as failure, and err becomes the
                // message of a -1 result. A zero return gives code 0 with an empty message.
                if (invoker.invokeYHCom("44", setclrparamobj, out err) != 0)
                {
                    result = JsonHelper.setIrisReturnValue(-1, err, null).ToString();
                }
                else
                {
                    result = JsonHelper.setIrisReturnValue(0, "", null).ToString();
                }
                callBack cb = CallBack;
                cb(result);
            }

            catch (Exception ex)
            {
                // Exceptions show the raw message, not a JSON result.
                callBack cb = CallBack;
                cb(ex.Message);
            }
        }

        /// <summary>
        /// o may be null. If given, a non-empty string in slot 0 is passed to the form's
        /// constructor; an empty one selects the parameterless constructor. A null slot 0 throws in
        /// ToString and lands in the catch block.
        /// </summary>
        [STAThread]
        public void MutualAid(object o)
        {
            string result = "";
            string err = "";

            try
            {
                DordaVik.Forms.MutualAid ma;
                if (o != null)
                {
                    var objs = (object[])o;
                    string destValue = objs[0].ToString();
                    if (destValue != "")
                        ma = new DordaVik.Forms.MutualAid(destValue);
                    else
                        ma = new DordaVik.Forms.MutualAid();
                }
                else
                {
                    ma = new DordaVik.Forms.MutualAid();
                }

                ma.WindowState = FormWindowState.Maximized;

                // On OK the still-empty result is stored, so an empty slot 1 means success. Cancel
                // stores a -1 JSON instead.
                if (ma.ShowDialog() == DialogResult.OK)
                {
                    if (o != null) ((object[])o)[1] = result;
                }
                else
                {
                    result = JsonHelper.setIrisReturnValue(-1, "收款员取消共济支付撤销！", null).ToString();
                    if (o != null) ((object[])o)[1] = result;
                }

            }
            catch (Exception ex)
            {
                result = JsonHelper.setIrisReturnValue(-1, "共济支付异常：" + ex.Message, null).ToString();
                if (o != null) ((object[])o)[1] = result;

                // Besides filling slot 1, an exception is also shown in a message box.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Slot 0 must hold JSON object text, or JObject.Parse throws into the catch block. The
        /// form is shown only when its dtSumumt table has rows. Outcome messages use
        /// setExceptionJson, while thrown exceptions use setIrisReturnValue.
        /// </summary>
        [STAThread]
        public void MutualAid_(object o)
        {
            string result = "";
            string err = "";

            try
            {
                if (o != null)
                {
                    DordaVik.Forms.MutualAid ma;
                    var objs = (object[])o;
                    string destValue = objs[0].ToString();

                    var jo = JObject.Parse(destValue);
                    var setl_id = JsonHelper.getDestValue(jo, "setl_id");

                    ma = new DordaVik.Forms.MutualAid(jo);

                    if (ma.dtSumumt.Rows.Count != 0)
                    {
                        ma.WindowState = FormWindowState.Maximized;
                        if (ma.ShowDialog() == DialogResult.OK)
                        {
                            JObject joRtn = new JObject();

                            joRtn.Add("settlRtn", ma.joMainSettlInfo);
                            // finalSettlementInfo is parsed as JSON text. If it is not valid, the
                            // catch block writes a -1 result instead of the success result.
                            joRtn.Add("settlInfo", JObject.Parse(ma.finalSettlementInfo));

                            // On success slot 1 gets code 0 with a payload holding settlRtn and
                            // settlInfo.
                            result = JsonHelper.setIrisReturnValue(0, "共济支付", joRtn).ToString();

                            objs[1] = result;
                        }
                        else
                        {
                            result = JsonHelper.setExceptionJson(-1, "共济支付", "开启共济支付失败，原因为收款员取消共济支付！！").ToString();

                            objs[1] = result;
                        }
                    }
                    else
                    {
                        result = JsonHelper.setExceptionJson(-1, "共济支付", "开启共济支付失败，原因为未检测到有效的被共济人的医保结算数据！").ToString();

                        objs[1] = result;
                    }
                }
                else
                {
                    result = JsonHelper.setExceptionJson(-1, "MutualAid_", "入参为空！").ToString();

                    if (o != null) ((object[])o)[1] = result;
                }

            }
            catch (Exception ex)
            {
                result = JsonHelper.setIrisReturnValue(-1, "共济支付异常：" + ex.Message, null).ToString();
                if (o != null) ((object[])o)[1] = result;
            }
        }

        /// <summary>
        /// Like the openers below, this ignores o, shows its form modally at maximized size, and
        /// sends any exception message to CallBack.
        /// </summary>
        [STAThread]
        public void Exception(object o)
        {
            try
            {
                HandleException handle = new HandleException();

                handle.WindowState = FormWindowState.Maximized;

                handle.ShowDialog();
            }

            catch (Exception ex)
            {
                callBack cb = CallBack;
                cb(ex.Message);
            }
        }
        
        [STAThread]
        public void MaternityInsuranceRegist(object o)
        {
            try
            {
                MaternityInsuranceRegist regist = new MaternityInsuranceRegist();

                regist.WindowState = FormWindowState.Maximized;

                regist.ShowDialog();
            }

            catch (Exception ex)
            {
                callBack cb = CallBack;
                cb(ex.Message);
            }
        }

        [STAThread]
        public void CheckAndClearing(object o)
        {
            try
            {
                // Unlike the other openers, Clearing keeps its default window state.
                DordaVik.Forms.Clearing clearing = new DordaVik.Forms.Clearing();
                clearing.ShowDialog();
            }
            catch (Exception ex)
            {
                callBack cb = CallBack;
                cb(ex.Message);
            }
        }

        [STAThread]
        public void BasicData(object o)
        {
            try
            {
                // The form opens maximized; an exception while creating or showing it goes to
                // CallBack.
                DordaVik.Forms.BasicData date = new DordaVik.Forms.BasicData();

                date.WindowState = FormWindowState.Maximized;
                date.ShowDialog();
            }
            catch (Exception ex)
            {
                callBack cb = CallBack;
                cb(ex.Message);
            }
        }

        [STAThread]
        public void SettlementWithNopwdApply(object o)
        {
            try
            {
                // Opens the form maximized and modal; o is unused.
                DordaVik.Forms.SettlementWithNopwdApplys.SettlementWithNopwdApply application = new DordaVik.Forms.SettlementWithNopwdApplys.SettlementWithNopwdApply();

                application.WindowState = FormWindowState.Maximized;
                application.ShowDialog();
            }
            catch (Exception ex)
            {
                callBack cb = CallBack;
                cb(ex.Message);
            }
        }
    }

    /// <summary>
    /// Stores the handle exactly as given, with no check, so IntPtr.Zero passes straight through to
    /// ShowDialog.
    /// </summary>
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
