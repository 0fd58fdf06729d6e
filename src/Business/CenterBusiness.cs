/*
 * Sends insurance-center requests for the current operator and patient: a sign-in through the
 * center service, and cancellations of registration, discharge registration, fee upload and
 * settlement through YH component calls. Every call goes through one shared InvokeHelper. Each
 * method builds a JObject of parameters from the global user, event and patient state and picks a
 * transaction code. It then turns the reply into an integer status, where 0 means success and a
 * negative value means failure. Messages come back through an out parameter, and exceptions are
 * caught and turned into a status and message instead of being thrown.
 */
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DordaVik.Helper;
using DordaVik.Variables;
using FastReport;
using System.Windows.Forms;
namespace DordaVik.Business
{
    class CenterBusiness
    {
        /// <summary>
        /// Every method in the class uses this one helper for outgoing calls and passes a
        /// transaction code string to choose the operation.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();
        XmlHelper xmler = new XmlHelper();
        /// <summary>
        /// Returns 0 when infcode is "0" and -1 for any other infcode. Returns -2 when the call or
        /// parsing throws, or when infcode is missing; joRtn is then built locally with infcode -1
        /// and an err_msg.
        /// </summary>
        public int signIn(out JObject joRtn)
        {
            // Declared outside the try so the catch can put the raw reply in front of the
            // exception text; a reply that is not JSON therefore appears in err_msg.
            string strOut = "";
            string strExt = "";
            try
            {
                JObject parmin = new JObject();
                JObject input = new JObject();
                parmin.Add("opter_no", Global.user.ID);
                parmin.Add("mac", Global.curEvt.mac);
                parmin.Add("ip", Global.curEvt.ip);
                input.Add("signIn", parmin);
                strOut = invoker.invokeCenterService("9001", input).ToString();
                joRtn = JObject.Parse(strOut);
                if (joRtn["infcode"].ToString() == "0")
                {
                    // Reads the nested value by its dotted path, output then signinoutb then
                    // sign_no.
                    Global.curEvt.signno = JsonHelper.getDestValue(joRtn,"output.signinoutb.sign_no");
                    return 0;
                }
                else
                {
                    // Clearing the number on a rejected sign-in keeps an earlier sign number from
                    // staying in global state.
                    Global.curEvt.signno = "";
                    return -1;
                }
            }
            catch (Exception ex)
            {
                joRtn = new JObject();
                joRtn.Add("infcode", -1);
                joRtn.Add("err_msg", strOut + ex.Message);
                return -2;
            }
        }
        public int cancleRegister(out string outparam)
        {
            outparam = "";
            string comOutStr;
            try
            {
                // Each assignment on the dynamic JObject adds a property with exactly that name
                // and the given value.
                dynamic parmin = new JObject();
                parmin.prm_akc190 = Global.pat.mdtrtID;
                parmin.prm_aac001 = Global.pat.psn_no;
                parmin.prm_aka130 = Global.pat.medType;
                parmin.prm_ykb065 = Global.pat.insuType;
                parmin.prm_yab003 = Global.pat.insuplc_admdvs;
                parmin.prm_yabtch = Global.pat.patExtend.prm_yabtch;

                // A non-zero result returns -1 with the component's message, and the confirm step
                // does not run.
                if (invoker.invokeYHCom("22", parmin,out comOutStr) != 0)
                {
                    outparam = comOutStr;
                    return -1;
                }
                // Cancelling a registration is confirmed after the call succeeds, and outparam
                // takes the confirm message. A non-zero result from the confirm call returns -1.
                if (invoker.confirmYHCom(out comOutStr) != 0)
                {
                    outparam = comOutStr;
                    return -1;
                }
                outparam = comOutStr;
                return 0;
            }
            catch(Exception e)
            {
                outparam = "取消登记异常:"+e.Message;
                return -1;
            } 
        }

        public int cancleDisRegister(out string outparam)
        {
            outparam = "";
            string comOutStr;
            try
            {
                dynamic parmin = new JObject();
                parmin.prm_akc190 = Global.pat.mdtrtID;
                parmin.prm_aac001 = Global.pat.psn_no;
                parmin.prm_aka130 = Global.pat.medType;
                parmin.prm_ykb065 =Global.pat.insuType;
                parmin.prm_yab003 = Global.pat.insuplc_admdvs;
                parmin.prm_ykc141 = Global.user.name;
                // The timestamp uses a 24-hour clock; unlike cancleRegister, no confirm call
                // follows code 26.
                parmin.prm_aae036 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                parmin.prm_yabtch = Global.pat.patExtend.prm_yabtch;
                if (invoker.invokeYHCom("26", parmin,out comOutStr) != 0)
                {
                    outparam = comOutStr;
                    return -1;
                }
                outparam = comOutStr;
                return 0;
            }
            catch (Exception e)
            {
                outparam = "取消登记异常:" + e.Message;
                return -1;
            }
        }

        public int cancleFeeUpload(string funNO, out string errMsg)
        {
            errMsg = "";
            try
            {
                JObject DicRtn = new JObject();
                dynamic parmin = new JObject();
                parmin.prm_akc190 = Global.pat.mdtrtID;
                parmin.prm_aka130 = Global.pat.medType;
                parmin.prm_yab003 = Global.pat.insuplc_admdvs;
                parmin.prm_ykb065 = Global.pat.insuType;
                parmin.prm_yabtch = Global.pat.patExtend.prm_yabtch;
                
                // The component writes its message straight into errMsg, so errMsg holds that text
                // on both success and failure.
                if (invoker.invokeYHCom("33", parmin, out errMsg) != 0)
                {
                    return -1;
                }  
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                errMsg = "cancleFeeUpload异常："+e.Message;
                return -1; 
            }
            
        }

        public int cancleSettlement(out string outparam)
        {
            outparam = "";
            string comOutStr;
            try
            {
                
                dynamic parmin = new JObject();
                parmin.prm_akc190 = Global.pat.mdtrtID;
                parmin.prm_aac001 = Global.pat.psn_no;
                parmin.prm_yka103 = Global.pat.settlID;
                parmin.prm_yab003 = Global.pat.insuplc_admdvs;
                parmin.prm_aka130 = Global.pat.medType;
                parmin.prm_ykb065 = Global.pat.insuType;
                parmin.prm_aae011 = Global.user.ID;
                parmin.prm_ykc141 = Global.user.name;
                parmin.prm_aae036 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                parmin.prm_yabtch = Global.pat.patExtend.prm_yabtch;
                
                // Init runs on a new instance before the call, and invokeYHCom then overwrites
                // comOutStr, so only the call's message reaches outparam.
                YinHaiCom yh = new YinHaiCom();
                yh.Init(out comOutStr);
                if (invoker.invokeYHCom("42", parmin,out comOutStr) != 0)
                {
                    outparam = comOutStr;
                    return -1;
                }
                outparam = comOutStr;
                return 0;
            }
            catch (Exception e)
            {
                // Exceptions are handled as in the other cancel methods: the message gets a fixed
                // prefix and the method returns -1.
                outparam = "取消结算异常:" + e.Message;
                return -1;
            }
        }
    }
}
