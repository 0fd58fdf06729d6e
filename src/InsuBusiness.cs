/*
 * Implements the insurance entry points that a host calls with one JSON string and that answer
 * with one JSON string. They cover card reading, registration, fee upload, settlement, auxiliary
 * functions and direct center calls. Every entry point except Download parses its input into the
 * instance fields and shared Global state, directly or through init. init loads configuration,
 * signs in when needed and creates the COM component, and the entry point then switches on
 * businessType. Most work then calls the center through the COM invoker and CenterBusiness, the
 * cloud platform through MIIrisServices and the HIS through HisIrisServices, and confirmYHCom or
 * cancleYHCom closes an open center call. Global.pat carries patient and visit data between the
 * helpers, several of which replace it through out parameters, and dialogs run on joined STA
 * threads that hand results back in object arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System.Runtime.InteropServices;

namespace DordaVik
{
    /// <summary>
    /// Each public method overwrites these fields on entry, so their values always belong to the
    /// latest call made on this instance.
    /// </summary>
    public class InsuBusiness : IInsuBusiness
    {
        /// <summary>
        /// The whole parsed input; later code also reads businessType, funNO, insuplc_admdvs and
        /// params[0] paths directly from it.
        /// </summary>
        private JObject joInParam;
        /// <summary>
        /// The session array from the input, also stored in Global.curEvt.jaSession.
        /// </summary>
        private JArray jaSession;
        private JArray jaParams;
        /// <summary>
        /// Built from params[0]; M5C reads setl_id from it, HIS settlement cancels receive it, and
        /// PlatformDirectConnect sends it to the center unchanged. Later elements of params are not
        /// read.
        /// </summary>
        private JObject joParam;//入参中的第一个参数
        /// <summary>
        /// JObject.Parse throws unless interfaceinfo holds JSON object text, which makes
        /// parseInparam return -1.
        /// </summary>
        private JObject joInterface;
        /// <summary>
        /// M6C reads onlineYBFalg from this object and falls back to N when that value is null or
        /// empty.
        /// </summary>
        private JObject joInsuAdmObj;//地方增补参数
        /// <summary>
        /// Selects the switch branch in every public method; it is also copied to
        /// Global.curEvt.businessType and, in PlatformDirectConnect, to Global.businessType.
        /// </summary>
        private string businessType;

        /// <summary>
        /// The Win32 ShellExecute entry point, used only by the Print branch of AgentFun to start a
        /// separate executable; it returns once the launch is done without waiting for the program
        /// to finish.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(
            IntPtr hwnd,
            StringBuilder lpszOp,
            StringBuilder lpszFile,
            StringBuilder lpszParams,
            StringBuilder lpszDir,
            int FsShowCmd);
        //Showwindow 中的一些常表示定义
        public enum ShowCommands : int
        {
            /// <summary>
            /// These values match the Win32 SW_* show commands; some names are aliases that share a
            /// value, e.g. SW_NORMAL and SW_SHOWNORMAL are both 1, SW_MAXIMIZE equals
            /// SW_SHOWMAXIMIZED, and SW_MAX equals SW_FORCEMINIMIZE.
            /// </summary>
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }


        /// <summary>
        /// Both helpers are created once per instance and reused across calls: cBus supplies the
        /// sign-in and the center cancel calls used below, and hBus supplies input gathering,
        /// forms, analysis and fee and settlement preparation.
        /// </summary>
        private Business.CenterBusiness cBus = new Business.CenterBusiness();
        private Business.HisMainBusiness hBus = new Business.HisMainBusiness();

        /// <summary>
        /// hIS receives registration and settlement results and their cancellations; mIS checks
        /// sign-in and saves, queries or cancels registration, fee and settlement records on the
        /// platform.
        /// </summary>
        private Business.HisIrisServices hIS = new HisIrisServices();
        private Business.MIIrisServices mIS = new MIIrisServices();

        /// <summary>
        /// invoker calls the COM component by function code and closes a call with confirmYHCom or
        /// cancleYHCom; xmler turns the component's XML replies into JSON text so fields can be
        /// read by path.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        private XmlHelper xmler = new XmlHelper();

        /// <summary>
        /// Stores the assembly directory, which later becomes the working directory for Print,
        /// together with the MAC and IP in Global.curEvt. It also clears the insured area code
        /// until a call sets it.
        /// </summary>
        public InsuBusiness()
        {
            String path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            Global.curEvt.path = path;
            ComputerInfo tmpObj = new ComputerInfo();
            Global.curEvt.mac = tmpObj.GetMAC();
            Global.curEvt.ip = tmpObj.GetIP();
            Global.pat.insuplc_admdvs = "";
        }

        /// <summary>
        /// 转义拼入SQL字符串常量的值
        /// </summary>
        private static string escapeSql(string value)
        {
            // Doubles each single quote so the value stays inside one quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; null gives an empty string, so the query then compares
            // against ''.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills the instance fields and Global.curEvt from the input JSON and returns 0, or -1
        /// when any step throws. Failing cases include unparsable JSON, an empty params array
        /// (jaParams[0] throws) and an operationType that is neither an OperationType name nor a
        /// number. The branch methods call it first, and Init calls it again.
        /// </summary>
        private int parseInparam(string inParam, out string errMsg)
        {
            errMsg = "";

            try
            {
                joInParam = JObject.Parse(inParam);
                // session and params must both be JSON arrays, or JArray.Parse throws and the
                // method returns -1.
                jaSession = JArray.Parse(JsonHelper.getDestValue(joInParam, "session"));
                Global.curEvt.jaSession = jaSession;

                jaParams = JArray.Parse(JsonHelper.getDestValue(joInParam, "params"));
                // FromObject yields a separate JObject built from the first element, so later
                // changes to joParam do not touch jaParams.
                joParam = JObject.FromObject(jaParams[0]);
                joInterface = JObject.Parse(JsonHelper.getDestValue(joInParam, "interfaceinfo"));

                // "insuAdmObj" is optional. When it is absent, joInsuAdmObj is reset to an empty
                // object.
                if (JsonHelper.getDestValue(joInParam, "insuAdmObj") != "")
                    joInsuAdmObj = JObject.Parse(JsonHelper.getDestValue(joInParam, "insuAdmObj"));
                else
                    joInsuAdmObj = new JObject();

                businessType = JsonHelper.getDestValue(joInParam, "businessType");

                // operationType is optional; when it is absent, Global.operationType keeps the
                // value it already had.
                if (JsonHelper.getDestValue(joInParam, "operationType") != "")
                {
                    Global.operationType = (OperationType)Enum.Parse(typeof(OperationType), JsonHelper.getDestValue(joInParam, "operationType"));
                }

                Global.curEvt.businessType = businessType;

                return 0;
            }
            catch (Exception)
            {
                errMsg = "parseInparam 解析入参异常：" + errMsg;
                return -1;
            }
        }

        /// <summary>
        /// 医保初始化流程，如果失败就线束了
        /// </summary>
        private int init(string inParam, out string outParam)
        {
            // Wraps Init for callers that only test an int: Init's JSON reply is checked, and a
            // non-zero result becomes a -100 exception JSON in outParam, which callers return as
            // is.
            outParam = "";

            try
            {
                String rtnStr;
                // Init reports success or failure only inside its JSON text, and parseIrisRtnValue
                // reads that result back out.
                JObject jsonObj = JObject.Parse(Init(inParam));
                if (JsonHelper.parseIrisRtnValue(jsonObj, out rtnStr) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)", rtnStr).ToString();
                    return -1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                outParam = JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)异常", ex.Message).ToString();
                return -1;
            }
        }


        /// <summary>
        /// 接口初始化流程
        /// 接口关键信息保存到Global中处理
        /// </summary>
        public string Init(string InParam)
        {
            // Steps run in a fixed order and stop at the first failure: parse the input, load HIS
            // and platform configuration, sign in if the platform shows none, then create and
            // initialize the COM component. The result is JSON text, not an int.
            String rtnStr;
            String ret = "";
            JObject json = new JObject();
            try
            {
                //参数解析、保存到全局变量中
                if (parseInparam(InParam, out rtnStr) != 0)
                {
                    return JsonHelper.setExceptionJson(-100, "initEnvironment解析入参失败", rtnStr).ToString();
                }

                //获取与HIS交互数据，配置，保存到全局
                if (hBus.initEnvironment(InParam, out rtnStr) != 0)
                {
                    // initEnvironment receives the raw input as well, and its failure ends
                    // initialization before any sign-in.
                    return JsonHelper.setExceptionJson(-100, "initEnvironment(获取HIS及医保平台配置信息，当前登录用户信息，当前接口的详细信息) 失败", rtnStr).ToString();
                }

                //未签到时签到
                if (!mIS.isSigned(ref Global.curEvt.signno))
                {
                    // A failed sign-in returns the center's err_msg before the COM component is
                    // touched.
                    if (cBus.signIn(out json) != 0)
                    {
                        ret = JsonHelper.setExceptionJson(-1, "签到异常", (String)json["err_msg"]).ToString();
                        return ret;
                    }
                    else
                    {
                        // The sign number is stored in Global before the platform save, so it is
                        // kept even if the save fails.
                        Global.curEvt.signno = JsonHelper.getDestValue(json, "output.signinoutb.sign_no");

                        //获取签到流水号，保存到医保平台上
                        if (mIS.saveSignRecord(Global.curEvt.signno, out rtnStr) != 0)
                        {
                            ret = JsonHelper.setIrisReturnValue(0, "中心签到成功但插入签到表失败:" + rtnStr, null).ToString();
                        }
                        else
                        {
                            ret = JsonHelper.setIrisReturnValue(0, "签到成功", json).ToString();
                        }
                    }                    
                }

                // A new COM object replaces the previous one on every initialization, and
                // initYHCom must succeed before any branch can call the center.
                InvokeHelper.yhCom = new YinHaiCom();
                if (InvokeHelper.initYHCom(out rtnStr) != 0)
                {
                    return JsonHelper.setExceptionJson(-100, "初始化银海COM组件失败", rtnStr).ToString();
                }

                ret = JsonHelper.setIrisReturnValue(0, "初始化成功！", null).ToString();

                return ret;
            }
            catch(Exception ex)
            {
                ret = JsonHelper.setExceptionJson(-100, "初始化异常", ex.Message).ToString();
                return ret;
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions.
                Global.writeLog("初始化结果：" + ret);
            }

        }

        /// <summary>
        /// 读卡并展示患者信息
        /// M1 读卡展示患者信息
        /// Z1 读卡展示患者信息并返回给HIS
        /// </summary>
        public string GetPatientInfo(string InParam)
        {
            Global.writeLog("GetPatientInfo入参:" + JsonHelper.Compress(InParam));
            string ret = "";

            //拿到入参、保存关键信息
            if(init(InParam,out ret) != 0)
            {
                return ret;
            }

            // The local businessType hides the field but holds the same value, because init has
            // just parsed this same input.
            String businessType = JsonHelper.getDestValue(joInParam, "businessType");

            try
            {
                switch (businessType)
                {
                    // M1: readCard's output feeds showPatInfo, and whatever showPatInfo writes, on
                    // success or failure, is returned unchanged.
                    case "M1":
                        if (hBus.readCard(out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-100, "读卡失败！", ret).ToString();
                        }
                        else
                        {
                            if (hBus.showPatInfo(ret, out ret) != 0)
                            {
                                ret = ret;
                            }
                            else
                            {
                                ret = ret;
                            }
                        }
                            
                        break;

                    // Z1 does the same read and show, but a successful showPatInfo text must be a
                    // JSON object because it is parsed and wrapped as the data of a code-0 reply.
                    case "Z1":
                        if(hBus.readCard(out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-100, "读卡失败！", ret).ToString();
                        }
                        else
                        {
                            String patInfo = ret;

                            if (hBus.showPatInfo(patInfo, out ret) != 0)
                            {
                                ret = ret;
                            }
                            else
                            {
                                ret = JsonHelper.setIrisReturnValue(0, "", JObject.Parse(ret)).ToString();
                            }
                        }                      
                        break;
                    // Any other code returns ret as init left it, which is an empty string.
                    default:
                        break;
                }

                return ret;
            }
            catch(Exception ex)
            {
                // Exceptions, including a Z1 result that is not JSON, become code -1 replies.
                ret = JsonHelper.setIrisReturnValue(-1, "GetPatientInfo发生异常;" + ex.Message, null).ToString();
                return ret;
            }
            finally
            {
                Global.writeLog("GetPatientInfo出参:" + JsonHelper.Compress(ret));
            }


        }

        /// <summary>
        /// 登记环节：有中心登记、医嘱登记业务触发登记
        /// 这步出的入参，给其他业务 传入参
        /// </summary>
        public string Register(string InParam)
        {
            Global.writeLog("Register 入参:" + JsonHelper.Compress(InParam));
            String errMsg;
            String ret = "";

            try
            {
                //入参解析、保存关键信息
                if (init(InParam, out ret) != 0)
                {
                    return ret;
                }

                //获取病人信息
                hBus.GetRegPatInfo(businessType, joInParam, out Global.pat);

                // GetRegPatInfo above replaced Global.pat, and every branch reads patient fields
                // from that object. M2, M2C, Z0 and Z6 only break, so the method logs and returns
                // an empty string.
                switch (businessType)
                {
                    case "M2":  //病案挂号                    
                    case "M2C":
                        break;
                    case "Z0":
                        break;
                    case "Z2": //住院登记
                                //检查HIS患者姓名是否完整
                        string outParam = "";
                        errMsg = "";
                        // Z2 stops before any form or center call when checkName fails, and it
                        // returns that message as plain text rather than wrapped JSON.
                        if (hBus.checkName(Global.pat.name, out errMsg) != 0)
                        {
                            ret = errMsg;
                            return ret;
                        }

                        //显示登记界面
                        if (hBus.showInPatRegisterForm(out outParam) == 0)
                        {
                            // The form's output holds an input object, and that same object is
                            // sent to the center, the platform and HIS below.
                            JObject regResultObj = JObject.Parse(outParam);
                            JObject input = JObject.Parse(JsonHelper.getDestValue(regResultObj, "input"));
                            //中心保存登记信息
                            if (invoker.invokeYHCom("21", input, out ret) == 0)
                            {
                                //医保平台保存登记信息
                                string resultJson = xmler.ToJSON(ret);
                                // The center reply is XML converted to JSON; output.prm_akc190 is
                                // stored as Global.pat.mdtrtID and output.prm_yab003 as the
                                // insured area code.
                                JObject resultJsonObj = JObject.Parse(resultJson);
                                Global.pat.mdtrtID = JsonHelper.getDestValue(resultJsonObj, "output.prm_akc190");
                                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(resultJsonObj, "output.prm_yab003");

                                // A failure to record this visit's insurance info does not stop
                                // the call by itself. The user picks Yes to go on, or No to cancel
                                // the open center call and return an error.
                                if(hBus.insertPatCurInsuInfo(JsonHelper.getDestValue(joParam, "patientInfo"),out ret) != 0)
                                {
                                    if (DialogResult.Yes == MessageBox.Show(ret, " 是否继续？ ", MessageBoxButtons.YesNo))
                                    {

                                    }
                                    else
                                    {
                                        invoker.cancleYHCom(out errMsg);
                                        ret = JsonHelper.setExceptionJson(-1, "插入患者本次就诊用的参保信息，请联系管理员！", ret).ToString();
                                        return ret;
                                    }
                                }

                                // Three fields set to 1 are added to the center result, so the
                                // platform and HIS both receive them.
                                resultJsonObj.Add("validflag", 1);
                                resultJsonObj.Add("regstate", 1);
                                resultJsonObj.Add("type", 1);
                                // From here on, each failure calls cancleYHCom before returning,
                                // and only the confirm at the end keeps the center call. The order
                                // is platform save, then HIS return, then center confirm.
                                if (mIS.saveInpatRegisterInfo(input,resultJsonObj, out ret) != 0)
                                {
                                    ret = JsonHelper.setExceptionJson(-1, "云平台保存登记信息", ret).ToString();
                                    invoker.cancleYHCom(out errMsg);
                                    return ret;
                                }

                                //也是住院登记返回给HIS
                                if (hIS.returnRegisterInfo(input, resultJsonObj, out ret) != 0)
                                {
                                    ret = JsonHelper.setExceptionJson(-1, "HIS平台保存登记信息", ret).ToString();
                                    invoker.cancleYHCom(out errMsg);
                                    return ret;
                                }

                                //中心确认 confrim
                                if (invoker.confirmYHCom(out errMsg) != 0)
                                {
                                    // If the confirm itself fails, a cancel is still attempted
                                    // before returning.
                                    ret = JsonHelper.setExceptionJson(-1, "中心确认失败", errMsg).ToString();
                                    invoker.cancleYHCom(out errMsg);
                                    return ret;
                                }

                                ret = JsonHelper.setIrisReturnValue(0, "登记成功", null).ToString();
                                return ret;
                            }

                            // Reached when the center call with code 21 fails, with ret holding
                            // the center's error text.
                            ret = JsonHelper.setExceptionJson(-1, "展示登记界面", ret).ToString();
                            invoker.cancleYHCom(out errMsg);
                            return ret;
                        }

                        // Reached when the registration form returns non-zero, with outParam
                        // holding its message.
                        ret = JsonHelper.setExceptionJson(-1, "展示登记界面", outParam).ToString();
                        invoker.cancleYHCom(out errMsg);
                        return ret;
                    // Z2C cancels an inpatient registration. It first looks up the platform record
                    // by type 1, interface, visit ID and admission, and the text values pass
                    // through escapeSql before they are placed in quotes.
                    case "Z2C":
                        string strSQL = "SELECT * FROM  BS_MedInsuRegisterInfo WHERE Type=1 and Interface_Dr=" + Global.inf.interfaceDr.ToString();
                        strSQL = strSQL + " AND InsuRegID='" + escapeSql(Global.pat.mdtrtID) + "'";
                        strSQL = strSQL + " AND Adm_Dr='" + Global.pat.adm_Dr.ToString() + "'";
                        JObject oQueryObj = new JObject();
                        oQueryObj.Add("sqlStr", strSQL);
                        JArray oQueryAry = new JArray();
                        oQueryAry.Add(oQueryObj);
                        JObject serviceObj = new JObject();
                        serviceObj.Add("params", oQueryAry);
                        // The SQL text travels inside a params array under service code 09010062.
                        serviceObj.Add("code", "09010062");

                        JObject resultObj = invoker.invokeInsuService(serviceObj.ToString(), "查询住院登记信息");
                        JArray aryRegInfo = JArray.Parse(JsonHelper.getDestValue(resultObj, "result.data"));
                        // Exactly one record is required; zero or several matches stop the call
                        // before anything is cancelled.
                        if (aryRegInfo.Count != 1)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "云平台：", "未查询到或查询到多条住院登记信息").ToString();
                            return ret;
                        }

                        Global.pat.medType = aryRegInfo[0]["med_type"].ToString();
                        Global.pat.insuplc_admdvs = aryRegInfo[0]["insuplc_admdvs"].ToString();
                        Global.pat.insuType = aryRegInfo[0]["InsuType"].ToString();

                        // setPrmBatch is called only after the three fields above are filled from
                        // the record, the same order every branch here uses.
                        hBus.setPrmBatch();

                        // Cancellation runs at the center, then on the platform, then in HIS. Each
                        // error message names the steps that already succeeded, and no step undoes
                        // an earlier one.
                        if (cBus.cancleRegister(out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "中心取消登记失败，", ret).ToString();
                            return ret;
                        }

                        if(mIS.cancleRegister(1,out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "中心取消登记成功，但云医保平台取消失败，", ret).ToString();
                            return ret;
                        }

                        if (hIS.cancleRegister(out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "中心和云医保平台取消登记成功，但HIS取消失败，", ret).ToString();
                            return ret;
                        }

                        ret = JsonHelper.setIrisReturnValue(0, "取消医保登记成功", null).ToString();
                        return ret;
                    case "Z6":
                        break;
                    // Z6C cancels the discharge registration, using the medical type, insurance
                    // type and area read from the platform registration record of type 1.
                    case "Z6C":
                        if (mIS.queryRegisterInfo(1, out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", ret).ToString();
                            return ret;
                        }

                        JObject reginfo = JObject.Parse(ret);
                        Global.pat.medType = JsonHelper.getDestValue(reginfo,"data.MedicalType");
                        Global.pat.insuType = JsonHelper.getDestValue(reginfo, "data.InsuType");
                        Global.pat.insuplc_admdvs = JsonHelper.getDestValue(reginfo, "data.InsuranceAreaCode");

                        hBus.setPrmBatch();

                        if (cBus.cancleDisRegister(out errMsg) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "取消出院登记", errMsg).ToString();
                            return ret;
                        }

                        ret = JsonHelper.setIrisReturnValue(0, "取消出院登记成功", null).ToString();
                        return ret;
                    default:
                        // Unknown business codes return -1 without contacting any party.
                        ret = JsonHelper.setExceptionJson(-1, "Register 交易", "传入的业务编码不对！").ToString();
                        return ret;
                }
            }
            catch(Exception ex)
            {
                //统一修改，将异常信息reject给HIS，由HIS进行统一处理
                ret = JsonHelper.setIrisReturnValue(-1, "Register 发生异常;" + ex.Message, null).ToString();
                return ret;
            }
            finally
            {
                Global.writeLog("Register 出参:" + JsonHelper.Compress(ret));
            }

            return "";
        }

        //FeeUpload交易编码
        //Z3住院费用上传，Z3C住院取消费用上传
        //住院费用上传业务：需要医保平台保存上传的明细，取消时需要用
        public string FeeUpload(string InParam)
        {
            Global.writeLog("FeeUpload 入参:" + JsonHelper.Compress(InParam));
            string errMsg;
            string ret = "";
            try
            {
                //入参解析，保存关键信息
                if (parseInparam(InParam, out ret) != 0)
                {
                    // This parse only decides an early failure; init then parses the same input
                    // again through Init.
                    ret = JsonHelper.setExceptionJson(-1, "", ret).ToString();
                    return ret;
                }

                if (init(InParam, out ret) != 0)
                {
                    return ret;
                }

                //获取费用分析需要的入参，构造业务类全局变量Global.pat，
                hBus.GetFeeHisInfo(businessType, joInParam, out Global.pat);

                // GetFeeHisInfo above replaced Global.pat with fee data. M3 and M3C do nothing and
                // leave with the empty ret from init.
                switch (businessType)
                {
                    case "M3":
                        break;
                    case "M3C":
                        break;
                    // Z3 takes the medical type, insurance type and insured area from the platform
                    // registration record before setPrmBatch.
                    case "Z3":
                        if (mIS.queryRegisterInfo(1, out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", ret).ToString();
                            return ret;
                        }

                        JObject reginfo = JObject.Parse(ret);
                        Global.pat.medType = JsonHelper.getDestValue(reginfo, "data.MedicalType");
                        Global.pat.insuType = JsonHelper.getDestValue(reginfo, "data.InsuType");
                        Global.pat.insuplc_admdvs = JsonHelper.getDestValue(reginfo, "data.InsuranceAreaCode");

                        hBus.setPrmBatch();

                        // Only when medType is not G31 is the insured area copied to prm_yabtch
                        // and, if analysis is enabled, PreAnalysis run with "4". A failed analysis
                        // stops the call before any fee is sent.
                        if (Global.pat.medType != "G31")
                        {
                            Global.pat.patExtend.prm_yabtch = Global.pat.insuplc_admdvs;
                            
                            if(Global.curEvt.ext.isOpenAnalysis)
                            {
                                if (hBus.PreAnalysis("4","",out errMsg) != 0)
                                {
                                    ret = JsonHelper.setExceptionJson(-1, "事前分析", errMsg).ToString();
                                    return ret;
                                }
                            }
                        }

                        // uploadFee gets code 2301 and 50; its out text becomes the error detail
                        // on failure and is not returned on success.
                        if (hBus.uploadFee("2301", 50, out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "费用上传", ret).ToString();
                            return ret;
                        }
                        else
                        {
                            ret = JsonHelper.setIrisReturnValue(0, "住院费用上传成功", null).ToString();
                            return ret;
                        }
                    //住院费用上传撤销
                    case "Z3C":
                        // Z3C repeats the Z3 registration lookup, then cancels at the center with
                        // code 2302 before deleting the platform fees. If the center step fails,
                        // the platform fees are left untouched.
                        if (mIS.queryRegisterInfo(1, out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", ret).ToString();
                            return ret;
                        }

                        JObject reginfo1 = JObject.Parse(ret);
                        Global.pat.medType = JsonHelper.getDestValue(reginfo1, "data.MedicalType");
                        Global.pat.insuType = JsonHelper.getDestValue(reginfo1, "data.InsuType");
                        Global.pat.insuplc_admdvs = JsonHelper.getDestValue(reginfo1, "data.InsuranceAreaCode");

                        hBus.setPrmBatch();

                        if (cBus.cancleFeeUpload("2302", out errMsg) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "取消中心费用", errMsg).ToString();
                            return ret;
                        }
                        // If deletion fails after the center cancel succeeded, the error names
                        // only the platform step.
                        if (mIS.deleteFee(out errMsg) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "删除医保平台费用", errMsg).ToString();
                            return ret;
                        }
                        ret = JsonHelper.setIrisReturnValue(0, "住院费用上传取消成功", null).ToString();
                        return ret;
                    default:
                        ret = JsonHelper.setExceptionJson(-1, "FeeUpload 交易", "传入的业务编码不对！").ToString();
                        return ret;
                }
                return ret;
            }
            catch(Exception ex)
            {
                // Any exception becomes a -1 exception JSON, which the finally block logs.
                ret = JsonHelper.setExceptionJson(-1, "FeeUpload 交易", ex.Message).ToString();
                return ret;
            }
            finally
            {
                Global.writeLog("FeeUpload 出参：" + JsonHelper.Compress(ret));
            }
        }

        //Settlement 交易编码
        //M4        门诊登记窗口
        //M5        门诊结算
        //M5C       取消门诊结算
        //M6        移动支付结算
        //M6C       取消移动支付结算
        //M6Confirm 确认移动支付结算
        //Z4        住院预结算
        //Z4C       取消住院预结算（不支持）
        //Z5        住院结算
        //Z5C       取消住院结算

        //重点是需要结算参数入出参，结算后回写HIS，结算取消前HIS重新读取医保明细时的入参
        public string Settlement(string InParam)
        {
            Global.writeLog("Settlement 入参:" + JsonHelper.Compress(InParam));
            string errMsg;
            string ret = "";
            try
            {
                if (parseInparam(InParam, out ret) != 0)
                {
                    ret = JsonHelper.setExceptionJson(-1, "", ret).ToString();
                    return ret;
                }

                if (init(InParam, out ret) != 0)
                {
                    return ret;
                }

                //结算信息，构造业务类里的属性
                hBus.GetSettlementHisInfo(businessType, joInParam, out Global.pat);
                
                // GetSettlementHisInfo above replaced Global.pat, and the cases read settlID,
                // mdtrtID and adm_Dr from it.
                switch (businessType)
                {
                    // M4 shows the outpatient registration dialog modally on this thread. OK sets
                    // ret to plain text rather than JSON, and any other result leaves ret empty;
                    // either is returned after the switch.
                    case "M4":
                        OutpatientRegistration outpatientRegistrationForm = new OutpatientRegistration();
                        if (outpatientRegistrationForm.ShowDialog() == DialogResult.OK)
                        {
                            ret = "调用结束";
                        }
                        break;
                    case "M4C":
                        break;
                    // M5 runs the integrated outpatient form on its own STA thread, as Windows
                    // Forms requires, and Join blocks until the thread ends. The thread is
                    // expected to put an int status in slot 0 and the result text in slot 2.
                    case "M5":
                        DordaVik.Business.STA staMs = new DordaVik.Business.STA();
                        Thread tMs = new Thread(new ParameterizedThreadStart(staMs.showOutPatientIntegratedServicesForm));
                        tMs.SetApartmentState(ApartmentState.STA);
                        tMs.IsBackground = true;

                        object[] objMs = new object[3];
                        objMs[0] = "-1";
                        tMs.Start(objMs);
                        tMs.Join();

                        // Slot 0 starts as the string "-1", so if the thread leaves it unchanged
                        // the int cast throws and the catch returns a -1 exception JSON.
                        if ((int)objMs[0] != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-100, "门诊结算失败！", (string)objMs[2]).ToString();
                            return ret;
                        }
                        // On success the form's text is returned unchanged.
                        ret = (string)objMs[2];

                        return ret;
                    // M5C cancels an outpatient settlement named by setl_id from params[0]. It
                    // only considers valid billType 1 records for this hospital, admission and
                    // visit.
                    case "M5C":
                        string setlId = JsonHelper.getDestValue(joParam, "setl_id");

                        string strSQL = "SELECT * FROM  BS_MedInsuSettlement WHERE ValidFlag =1 and billType = 1 and Hospital_Dr=" + Global.inf.hospitalDr.ToString();
                        strSQL = strSQL + " and Adm_Dr=" + Global.pat.adm_Dr.ToString() + " and MdtrtID='" + escapeSql(Global.pat.mdtrtID) + "' AND SettlementID='" + escapeSql(setlId) + "'";
                        JObject oQueryObj = new JObject();
                        oQueryObj.Add("sqlStr", strSQL);
                        JObject serviceObj = mIS.QuerySettlementInfo(oQueryObj);
                        // The data[0] fields are read before the row count is checked, and the
                        // count check below decides whether the call goes on.
                        Global.pat.insuplc_admdvs = JsonHelper.getDestValue(serviceObj, "result.data[0].insuplc_admdvs");
                        Global.pat.medType = JsonHelper.getDestValue(serviceObj, "result.data[0].MedicalType");
                        Global.pat.insuType = JsonHelper.getDestValue(serviceObj, "result.data[0].InsuranceType");

                        hBus.setPrmBatch();

                        // The result rows become a DataTable, and exactly one row must match.
                        DataTable dtSetl = (DataTable)JsonConvert.DeserializeObject(serviceObj["result"]["data"].ToString(), (typeof(DataTable)));
                        if (dtSetl.Rows.Count != 1)
                        {
                            ret = JsonHelper.setIrisReturnValue(-1, "未查询到相关结算信息！", serviceObj).ToString();
                            return ret;
                        }

                        // An empty MutualAidFlag counts as 0, and a non-numeric one makes
                        // Convert.ToInt32 throw. Any value above 0, e.g. 1, first runs the
                        // mutual-aid form with the settlement ID.
                        int mutualAidFlag = 0;
                        if (!String.IsNullOrEmpty(dtSetl.Rows[0]["MutualAidFlag"].ToString()))
                        {
                            mutualAidFlag = Convert.ToInt32(dtSetl.Rows[0]["MutualAidFlag"].ToString());
                        }
                        if (mutualAidFlag > 0)
                        {
                            //共济结算数据
                            DordaVik.Business.STA mainAidSta = new DordaVik.Business.STA();
                            Thread mTh = new Thread(new ParameterizedThreadStart(mainAidSta.MutualAid));
                            mTh.SetApartmentState(ApartmentState.STA);
                            mTh.IsBackground = true;
                            //参数就是结算ID
                            object[] threadparam = new object[2];
                            threadparam[0] = setlId;
                            mTh.Start(threadparam);

                            mTh.Join();
                            // GetSettlementHisInfo replaces Global.pat again, so the area,
                            // prm_yabtch, medical type and insurance type from the settlement
                            // record are written back afterwards.
                            hBus.GetSettlementHisInfo(businessType, joInParam, out Global.pat);

                            //共济结算的措施     With混合支付之前的措施
                            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(serviceObj, "result.data[0].insuplc_admdvs");
                            Global.pat.patExtend.prm_yabtch = JsonHelper.getDestValue(serviceObj, "result.data[0].insuplc_admdvs");
                            Global.pat.medType = JsonHelper.getDestValue(serviceObj, "result.data[0].MedicalType");
                            Global.pat.insuType = JsonHelper.getDestValue(serviceObj, "result.data[0].InsuranceType");
                        }

                        // If the center cancel fails, refund records (BillType -1) linked to the
                        // original settlement are queried to choose the message. More than one
                        // match selects the message about the platform refund; otherwise the plain
                        // center error is returned.
                        if (cBus.cancleSettlement(out ret) != 0)
                        {
                            string cancelMsg = ret;
                            ret = JsonHelper.setExceptionJson(-1, "取消中心结算", cancelMsg).ToString();
                            strSQL = "SELECT A.* FROM  BS_MedInsuSettlement A LEFT JOIN  BS_MedInsuSettlement B ON  A.RecordID = b.RecordID";
                            //退费A记录
                            strSQL = strSQL + " AND A.BillType = -1 AND B.BillType = 1 ";
                            //结算ID
                            strSQL = strSQL + " where B.SettlementID ='" + escapeSql(Global.pat.settlID) + "'";
                            strSQL = strSQL + " AND A.Interface_Dr=" + Global.inf.interfaceDr.ToString();
                            oQueryObj = new JObject();
                            oQueryObj.Add("sqlStr", strSQL);
                            serviceObj = mIS.QuerySettlementInfo(oQueryObj);
                            JArray aryRegInfo = JArray.Parse(JsonHelper.getDestValue(serviceObj, "result.data"));
                            if (aryRegInfo.Count > 1)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "取消中心结算(云医保平台未退费或未查询到退费记录)", cancelMsg).ToString();
                            }

                            return ret;
                        }

                        //中心确认 confrim
                        if (invoker.confirmYHCom(out errMsg) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "中心确认失败", ret).ToString();
                            return ret;
                        }

                        //金钱计算结果，结算ID
                        JObject json = JObject.Parse(xmler.ToJSON(ret));
                        // ret still holds the center cancel reply, because confirmYHCom writes
                        // only errMsg; its prm_yka198 is the settlement ID passed to the platform
                        // cancel.
                        string settlementid = JsonHelper.getDestValue(json, "output.prm_yka198");

                        // A platform failure sets an error text but does not return, and the HIS
                        // cancel below overwrites ret in either case.
                        if (mIS.cancleSettlement(settlementid, out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "取消平台结算信息", ret).ToString();
                        }

                        if (hIS.cancleSettlementInfo(joParam, out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "取消HIS结算信息", ret).ToString();
                            return ret;
                        }

                        ret = JsonHelper.setIrisReturnValue(0, "取消结算成功", null).ToString();
                        return ret;
                    // M6, M6C and M6Confirm each build a MobilePay from the raw input, and a
                    // non-empty errMsg from its constructor stops the call. The braces give each
                    // case its own scope, so each can declare mobilePayForm.
                    case "M6":
                        {
                            MobilePay mobilePayForm = new MobilePay(InParam, out errMsg);
                            if (errMsg != "")
                            {
                                ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", errMsg).ToString();
                                return ret;
                            }

                            // Success returns MobilePaySettlement's text unchanged.
                            if (mobilePayForm.MobilePaySettlement(out ret) != 0)
                                ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", ret).ToString();
                            else
                                ret = ret;

                            return ret;
                        }
                    case "M6C":
                        {
                            //线上有1、医保电子凭证码退费
                            //2、支付码支付退费
                            string onlineYBFalg = JsonHelper.getDestValue(joInsuAdmObj, "onlineYBFalg");
                            MobilePay mobilePayForm = new MobilePay(InParam, out errMsg);
                            if (errMsg != "")
                            {
                                ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", errMsg).ToString();
                                return ret;
                            }

                            // A null or empty flag becomes N before the cancel runs.
                            if (string.IsNullOrEmpty(onlineYBFalg))
                                mobilePayForm.MSettl.onlineYBFalg = "N";
                            else
                                mobilePayForm.MSettl.onlineYBFalg = onlineYBFalg;

                            // Both outcomes are wrapped with setExceptionJson, and success uses
                            // code 0.
                            if (mobilePayForm.MobilePayCancelSettlement(out ret) != 0)
                                ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", ret).ToString();
                            else
                                ret = JsonHelper.setExceptionJson(0, "Settlement 交易", ret).ToString();

                            return ret;
                        }
                    case "M6Confirm":
                        {
                            MobilePay mobilePayForm = new MobilePay(InParam, out errMsg);
                            if (errMsg != "")
                            {
                                ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", errMsg).ToString();
                                return ret;
                            }

                            if (mobilePayForm.MobilePayConfirmSettlement(out ret) != 0)
                                ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", ret).ToString();
                            else
                                ret = ret;

                            return ret;
                        }
                    // Z4 uses preSettlement only for success or failure; the object it outputs is
                    // not used here.
                    case "Z4":
                        JObject insuPriceItmObj = new JObject();
                        if (hBus.preSettlement(out insuPriceItmObj, out ret) != 0)
                        {
                            ret = JsonHelper.setExceptionJson(-1, "结算信息展示", ret).ToString();
                            return ret;
                        }

                        ret = JsonHelper.setIrisReturnValue(0, "预结算成功", null).ToString();
                        return ret;
                    case "Z4C":
                        // Z4C returns -100 without contacting any party.
                        ret = JsonHelper.setExceptionJson(-100, "该接口不支持预结算取消！", null).ToString();
                        return ret;
                    // Z5 steps run in this order: preSettlement, option checks, optional
                    // in-process analysis, authorizer lookup, discharge registration (25),
                    // settlement (41 or 41d), platform save, optional mutual-aid payment, return
                    // to HIS, then center confirm.
                    case "Z5":
                        {
                            JObject insuPriceItmObjz5;

                            //拿到预结算数据
                            if (hBus.preSettlement(out insuPriceItmObjz5, out ret) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "结算信息展示", ret).ToString();
                                return ret;
                            }

                            // Mutual-aid and password-free settlement exclude each other, and
                            // having both set stops the call before any center call.
                            if (Global.pat.patExtend.isMutualAid && Global.pat.patExtend.isSettlementWithNopwd)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "无密码结算和共济结算只能选择一个", "").ToString();
                                return ret;
                            }

                            // For any prm_yabtch other than GS01, InProcessAnalysis runs with "8"
                            // when analysis is enabled, and its failure ends the call.
                            if(Global.pat.patExtend.prm_yabtch != "GS01")
                            {
                                if (Global.curEvt.ext.isOpenAnalysis)
                                {
                                    if (hBus.InProcessAnalysis("8", out errMsg) != 0)
                                    {
                                        ret = JsonHelper.setExceptionJson(-1, "InProcessAnalysis", errMsg).ToString();
                                        return ret;
                                    }
                                }
                            }

                            //获取共济相关参数
                            string strSQLinsu = "SELECT  * FROM SQLUser.BS_MIPatCurrentInsuInfo WHERE Interface_Dr =" + Global.inf.interfaceDr.ToString();
                            // The current insurance row for this visit supplies extField1 to
                            // extField4, which are copied into prm_auther_certno,
                            // prm_auther_insu_admdvs, prm_auther_name and prm_auther_no.
                            strSQLinsu = strSQLinsu + " AND AdmID = '" + Global.pat.adm_Dr.ToString() + "' AND MdtrtID = '" + escapeSql(Global.pat.mdtrtID) + "'";
                            JObject oQueryObjinsu = new JObject();
                            oQueryObjinsu.Add("sqlStr", strSQLinsu);
                            JObject serviceObjinsu = mIS.DynamicQueryPatCurrentInsuInfo(oQueryObjinsu);
                            // A failed lookup is not an error here; the authorizer fields then
                            // keep the values GetSettlementHisInfo gave them.
                            if (JsonHelper.parseIrisRtnValue(serviceObjinsu, out errMsg) != 0)
                            {
                                // 没有查询到数据仍然走流程 不能终止流程
                            }
                            else
                            {
                                Global.pat.patExtend.prm_auther_certno = JsonHelper.getDestValue(serviceObjinsu, "result.rows[0].extField1");
                                Global.pat.patExtend.prm_auther_insu_admdvs = JsonHelper.getDestValue(serviceObjinsu, "result.rows[0].extField2");
                                Global.pat.patExtend.prm_auther_name = JsonHelper.getDestValue(serviceObjinsu, "result.rows[0].extField3");
                                Global.pat.patExtend.prm_auther_no = JsonHelper.getDestValue(serviceObjinsu, "result.rows[0].extField4");
                            }
                            //开启了共济功能但没有查询到相关共济信息
                            if (Global.pat.patExtend.isMutualAid && (string.IsNullOrEmpty(Global.pat.patExtend.prm_auther_certno) || string.IsNullOrEmpty(Global.pat.patExtend.prm_auther_no)))
                            {
                                // Mutual aid needs both the authorizer certificate number and
                                // prm_auther_no, and either one empty ends the call before
                                // discharge registration.
                                ret = "未检测到该患者有共济授权人，请取消勾选共济结算！！";
                                ret = JsonHelper.setExceptionJson(-1, "结算信息展示", ret).ToString();
                                return ret;
                            }

                            // Both Settlement and DischargeRegister must hold JSON object text, or
                            // Parse throws and the catch returns the error.
                            JObject settlementObj = JObject.Parse(JsonHelper.getDestValue(insuPriceItmObjz5, "Settlement"));
                            JObject DischargeRegisterObj = JObject.Parse(JsonHelper.getDestValue(insuPriceItmObjz5, "DischargeRegister"));

                            // Discharge registration is sent first. After it succeeds, every
                            // failure up to the platform save calls cancleDisRegister to undo it.
                            if (invoker.invokeYHCom("25", DischargeRegisterObj, out errMsg) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "结算失败", errMsg).ToString();
                                return ret;
                            }


                            string settlementCodeStr = "41";//默认结算编码
                            //如果开启了无密码结算则当次结算编码为41d
                            if (Global.pat.patExtend.isSettlementWithNopwd)
                            {
                                //请求原因 用于无密结算 医保平台需要
                                Forms.SettlementWithNopwdApplys.ApplyReason applyReason = new Forms.SettlementWithNopwdApplys.ApplyReason();
                                applyReason.StartPosition = FormStartPosition.CenterParent;
                                // Any dialog result other than OK also ends the call and cancels
                                // the discharge registration.
                                if (applyReason.ShowDialog() == DialogResult.OK)
                                {
                                    // Password-free settlement needs a non-empty reason.
                                    // Cancelling the dialog or leaving it blank aborts before
                                    // settlement and cancels the discharge registration already
                                    // sent.
                                    if (string.IsNullOrEmpty(applyReason.reason))
                                    {
                                        ret = JsonHelper.setExceptionJson(-1, "无密码结算必须输入原因", "").ToString();
                                        cBus.cancleDisRegister(out errMsg);
                                        return ret;
                                    }
                                    else
                                    {
                                        // The reason goes into prm_aae013, and these keys are
                                        // removed from the request before it is sent with 41d.
                                        settlementObj["prm_aae013"] = applyReason.reason;
                                        settlementObj.Remove("businessType");
                                        settlementObj.Remove("officeId");
                                        settlementObj.Remove("officeName");
                                        settlementObj.Remove("operatorId");
                                        settlementObj.Remove("operatorName");
                                        settlementObj.Remove("orgId");
                                        settlementObj.Remove("deviceType");
                                        settlementObj.Remove("cardtype");
                                        settlementObj.Remove("cardid");
                                        settlementObj.Remove("cardname");
                                        settlementCodeStr = "41d";//无密结算
                                    }

                                }
                                else
                                {
                                    ret = JsonHelper.setExceptionJson(-1, "无密码结算必须输入原因", "").ToString();
                                    cBus.cancleDisRegister(out errMsg);
                                    return ret;
                                }
                                
                                
                            }
                            //由HIS调用中心结算
                            if (invoker.invokeYHCom(settlementCodeStr, settlementObj, out ret) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "结算失败", ret).ToString();
                                cBus.cancleDisRegister(out errMsg);
                                return ret;
                            }

                            //结算成功

                            Global.pat.admType = 2;//出院状态设置
                                                   //解析返回值
                            JObject ob = JObject.Parse(xmler.ToJSON(ret));

                            //保存结算信息到医保平台
                            if (mIS.saveSettlement(ob, out ret) != 0)
                            {
                                // If the platform save fails, both the open center call and the
                                // discharge registration are cancelled.
                                ret = JsonHelper.setExceptionJson(-1, "结算成功，但云医保平台保存失败", ret).ToString();
                                invoker.cancleYHCom(out errMsg);
                                cBus.cancleDisRegister(out errMsg);
                                return ret;
                            }

                            // With mutual aid, psn_cash_pay from the settlement output decides the
                            // path; decimal.Parse throws if it is empty. An amount of 0 only shows
                            // a notice, while any other amount, e.g. 120.50, runs MutualAid_ with
                            // prm_yka103, the full output and that amount.
                            if (Global.pat.patExtend.isMutualAid)
                            {
                                decimal psnCashPay = decimal.Parse(JsonHelper.getDestValue(ob, "output.psn_cash_pay"));
                                if (psnCashPay == 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("该患者自付金额为0，不需要进行共济支付！");
                                }
                                else
                                {
                                    // 共济结算参数
                                    // setl_id 为 yka103
                                    // MainSettlInfo 为 结算信息
                                    // psnCashPay 为 自付金额
                                    JObject mutualObj = new JObject();
                                    mutualObj.Add("setl_id", JsonHelper.getDestValue(ob, "output.prm_yka103"));
                                    mutualObj.Add("MainSettlInfo", ob);
                                    mutualObj.Add("psnCashPay", psnCashPay);

                                    DordaVik.Business.STA mainAidSta = new DordaVik.Business.STA();
                                    Thread mTh = new Thread(new ParameterizedThreadStart(mainAidSta.MutualAid_));
                                    mTh.SetApartmentState(ApartmentState.STA);
                                    mTh.IsBackground = true;
                                    object[] threadparam = new object[2];
                                    threadparam[0] = mutualObj;
                                    mTh.Start(threadparam);
                                    mTh.Join();

                                    // The thread leaves its JSON reply in slot 1. A non-zero code
                                    // returns that reply as is; otherwise ret becomes
                                    // result.settlInfo, and ob is replaced by the settlement
                                    // output in result.settlRtn.
                                    ret = (string)threadparam[1];

                                    JObject retjObj = JObject.Parse(ret);
                                    if (JsonHelper.parseIrisRtnValue(retjObj, out errMsg) != 0)
                                    {
                                        return ret;
                                    }
                                    ret = JsonHelper.getDestValue(retjObj, "result.settlInfo");
                                    ob = JObject.Parse(JsonHelper.getDestValue(retjObj, "result.settlRtn"));
                                }

                            }

                            // Without mutual aid, ret here is the out text of saveSettlement, so
                            // it must parse as a JSON object.
                            JObject settlInfo = JObject.Parse(ret);

                            //返回结算信息到HIS
                            if (hIS.returnInpatSettlementInfo(ob, settlInfo, out ret) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", ret).ToString();
                                return ret;
                            }

                            //中心confirm
                            if (invoker.confirmYHCom(out errMsg) != 0)
                            {
                                // A confirm failure triggers cancleYHCom before the error is
                                // returned.
                                ret = JsonHelper.setExceptionJson(-1, "中心确认失败", errMsg).ToString();
                                invoker.cancleYHCom(out errMsg);
                                return ret;
                            }

                            // ret now holds returnInpatSettlementInfo's output. It is passed with
                            // ob to returnToFrontEndAfterSettlement, whose out text becomes the
                            // data of the success reply.
                            JObject tmpObj = JObject.Parse(ret);

                            //处理多业务
                            hBus.returnToFrontEndAfterSettlement(ob, tmpObj, out ret);

                            //返回信息
                            ret = JsonHelper.setIrisReturnValue(0, "结算成功", JObject.Parse(ret)).ToString();
                            return ret;
                        }
                    case "Z5C":
                        {
                            // Z5C reuses strSQL, oQueryObj, serviceObj and mutualAidFlag declared
                            // in the M5C case, since all switch sections share one scope. Unlike
                            // M5C, this query has no ValidFlag filter and takes the settlement ID
                            // from Global.pat.
                            strSQL = "SELECT * FROM  BS_MedInsuSettlement WHERE billType = 1 and Hospital_Dr=" + Global.inf.hospitalDr.ToString();
                            strSQL = strSQL + " and Adm_Dr=" + Global.pat.adm_Dr.ToString() + " and MdtrtID='" + escapeSql(Global.pat.mdtrtID) + "' and SettlementID='" + escapeSql(Global.pat.settlID) + "'";
                            oQueryObj = new JObject();
                            oQueryObj.Add("sqlStr", strSQL);
                            serviceObj = mIS.QuerySettlementInfo(oQueryObj);
                            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(serviceObj, "result.data[0].insuplc_admdvs");
                            Global.pat.insuType = JsonHelper.getDestValue(serviceObj, "result.data[0].InsuranceType");
                            Global.pat.medType = JsonHelper.getDestValue(serviceObj, "result.data[0].MedicalType");

                            hBus.setPrmBatch();

                            // With no rows, Rows[0] throws and the catch returns an exception
                            // JSON.
                            DataTable dt = (DataTable)JsonConvert.DeserializeObject(serviceObj["result"]["data"].ToString(), (typeof(DataTable)));
                            //共济标志
                            mutualAidFlag = 0;
                            if (!String.IsNullOrEmpty(dt.Rows[0]["MutualAidFlag"].ToString()))
                            {
                                mutualAidFlag = Convert.ToInt32(dt.Rows[0]["MutualAidFlag"].ToString());
                            }
                            if (mutualAidFlag > 0)
                            {
                                //共济结算数据
                                DordaVik.Business.STA mainAidSta = new DordaVik.Business.STA();
                                Thread mTh = new Thread(new ParameterizedThreadStart(mainAidSta.MutualAid));
                                mTh.SetApartmentState(ApartmentState.STA);
                                mTh.IsBackground = true;
                                //参数就是结算ID
                                object[] threadparam = new object[2];
                                threadparam[0] = Global.pat.settlID;
                                mTh.Start(threadparam);

                                mTh.Join();

                                // As in M5C, Global.pat is rebuilt after the mutual-aid form, and
                                // the record's values are applied again before setPrmBatch.
                                hBus.GetSettlementHisInfo(businessType, joInParam, out Global.pat);

                                //共济结算的措施     With混合支付之前的措施
                                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(serviceObj, "result.data[0].insuplc_admdvs");
                                Global.pat.patExtend.prm_yabtch = JsonHelper.getDestValue(serviceObj, "result.data[0].insuplc_admdvs");
                                Global.pat.medType = JsonHelper.getDestValue(serviceObj, "result.data[0].MedicalType");
                                Global.pat.insuType = JsonHelper.getDestValue(serviceObj, "result.data[0].InsuranceType");
                                hBus.setPrmBatch();
                            }

                            if (cBus.cancleSettlement(out ret) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "取消中心结算信息失败！", ret).ToString();
                                return ret;
                            }

                            //中心确认 confrim
                            if (invoker.confirmYHCom(out errMsg) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "中心确认失败", ret).ToString();
                                return ret;
                            }

                            //金钱计算结果，结算ID
                            string jsonResult = xmler.ToJSON(ret);
                            // prm_yka198 from the center cancel reply names the settlement to
                            // cancel on the platform; when it is empty, Global.pat.settlID is used
                            // instead.
                            string settlementId = JsonHelper.getDestValue(JObject.Parse(jsonResult), "output.prm_yka198");
                            if (string.IsNullOrEmpty(settlementId))
                                settlementId = Global.pat.settlID;
                            if (mIS.cancleSettlement(settlementId, out ret) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "中心结算取消成功，医保平台结算信息取消失败！", ret).ToString();
                                return ret;
                            }


                            if (hIS.cancleSettlementInfo(joParam, out ret) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(-1, "中心跟医保平台结算取消成功， 取消HIS结算信息失败！", ret).ToString();
                                return ret;
                            }
                            // The last step cancels discharge registration. Its failure still
                            // returns code 0, with a message asking for manual cancellation,
                            // because the settlement cancels already succeeded.
                            if (cBus.cancleDisRegister(out ret) != 0)
                            {
                                ret = JsonHelper.setExceptionJson(0, "中心，医保平台及HIS结算信息取消成功，取消出院登记失败！请手工取消出院登记！", ret).ToString();
                                return ret;
                            }
                            ret = JsonHelper.setIrisReturnValue(0, "取消结算成功", null).ToString();
                            return ret;
                        }
                    default:
                        ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", "传入的业务编码不对！").ToString();
                        return ret;
                }
                return ret;
            }
            catch(Exception ex)
            {
                ret = JsonHelper.setExceptionJson(-1, "Settlement 交易", ex.Message).ToString();
                return ret;
            }
            finally
            {
                Global.writeLog("Settlement 出参：" + JsonHelper.Compress(ret));
            }
        }

        /// <summary>
        /// 额外历史处理
        /// </summary>
        public string AgentFun(string InParam)
        {
            Global.writeLog("AgentFun 入参:" + JsonHelper.Compress(InParam));
            string errMsg;
            string ret = "";
            try
            {
                //入参解析，保存关键信息
                if (parseInparam(InParam, out ret) != 0)
                {
                    ret = JsonHelper.setExceptionJson(-1, "", ret).ToString();
                    return ret;
                }

                //读取HIS数据，保存关键信息
                if (init(InParam, out ret) != 0)
                {
                    return ret;
                }

                // GetAgentFunHisInfo replaces Global.pat before the switch.
                hBus.GetAgentFunHisInfo(businessType, joInParam, out Global.pat);

                switch (businessType)
                {
                    // BasicData, Exception, CheckAndClearing, MaternityInsuranceRegist and
                    // SettlementWithNopwdApply each start a form method on an STA thread without
                    // an argument, so it receives null, and then wait for it. Their result is not
                    // read, so ret stays as init left it.
                    case "BasicData":
                        //基础数据统一下载
                        DordaVik.Business.STA staBasicData = new DordaVik.Business.STA();
                        Thread tBasicData = new Thread(new ParameterizedThreadStart(staBasicData.BasicData));
                        tBasicData.SetApartmentState(ApartmentState.STA);
                        tBasicData.IsBackground = true;
                        tBasicData.Start();
                        tBasicData.Join();
                        break;
                    case "Exception":
                        //异常流水退费
                        DordaVik.Business.STA staException = new DordaVik.Business.STA();
                        Thread tException = new Thread(new ParameterizedThreadStart(staException.Exception));
                        tException.SetApartmentState(ApartmentState.STA);
                        tException.IsBackground = true;
                        tException.Start();
                        tException.Join();
                        break;
                    case "CheckAndClearing":
                        //对帐清分下载
                        DordaVik.Business.STA staClearingForm = new DordaVik.Business.STA();
                        Thread tClearing = new Thread(new ParameterizedThreadStart(staClearingForm.CheckAndClearing));
                        tClearing.SetApartmentState(ApartmentState.STA);
                        tClearing.IsBackground = true;
                        tClearing.Start();
                        tClearing.Join();
                        break;
                    case "Print":
                        // Print serializes the input a second time, turning it into one quoted
                        // JSON string with escaped quotes. That string is the command line of
                        // SettlList.exe, started with the assembly directory as its working
                        // directory.
                        string SettlListappPath = "SettlList.exe ";//拿到文件路径
                        string path = Global.curEvt.path;
                        String joInParam1 = joInParam.ToString();
                        string json = JsonConvert.SerializeObject(joInParam1);
                        String op = json;
                        System.Diagnostics.Stopwatch watch1 = new System.Diagnostics.Stopwatch();
                        // 开始监视代码运行时间
                        watch1.Start();
                        // 调用打印方法
                        ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder(SettlListappPath), new StringBuilder(op), new StringBuilder(path), (int)ShowCommands.SW_SHOWNORMAL);
                        // 停止监视
                        watch1.Stop();
                        // TimeSpan结构用于存放被监视代码运行的准确时间
                        Global.writeLog("调用：" + watch1.Elapsed.TotalMilliseconds.ToString());
                        // Returns code 0 as soon as the launch call returns, and the logged time
                        // covers only that launch.
                        return JsonHelper.setIrisReturnValue(0, "", null).ToString();

                    // Log, RecordUpload and HospitalRegister only show their own code in a message
                    // box, and CenterQuery1 does nothing.
                    case "Log":
                        MessageBox.Show(businessType);
                        break;
                    case "RecordUpload":
                        MessageBox.Show(businessType);
                        break;
                    case "HospitalRegister":
                        MessageBox.Show(businessType);
                        break;
                    case "CenterQuery1":
                        break;
                    // The thread receives a fixed value in slot 0, and its reply in slot 1 becomes
                    // the result.
                    case "MutualAid":
                        DordaVik.Business.STA sta = new DordaVik.Business.STA();
                        Thread t = new Thread(new ParameterizedThreadStart(sta.MutualAid));
                        t.SetApartmentState(ApartmentState.STA);
                        t.IsBackground = true;
                        object[] threadparam = new object[2];
                        threadparam[0] = "123456";
                        t.Start(threadparam);
                        t.Join();
                        ret = (String)threadparam[1];
                        break;
                    case "PreAndInProcessAnalysis":
                        // adm_Dr must be integer text at params[0].admID, or Int32.Parse throws.
                        // insuData is wrapped under result and analyzed with "5" when analysis is
                        // enabled; an error is only shown, and the call returns init's empty ret.
                        Global.pat.adm_Dr = Int32.Parse(JsonHelper.getDestValue(joInParam, "params[0].admID"));

                        JObject json2 = new JObject();
                        json2.Add("result", JObject.Parse(JsonHelper.getDestValue(joParam, "insuData")));
                        if (Global.curEvt.ext.isOpenAnalysis)
                        {
                            if (hBus.PreAnalysis("5",json2.ToString(),out errMsg) != 0)
                            {
                                MessageBox.Show(errMsg);
                            }
                        }
                        break;
                    case "MaternityInsuranceRegist":
                        DordaVik.Business.STA MaternityInsuranceRegistSta = new DordaVik.Business.STA();
                        Thread Maternity = new Thread(new ParameterizedThreadStart(MaternityInsuranceRegistSta.MaternityInsuranceRegist));
                        Maternity.SetApartmentState(ApartmentState.STA);
                        Maternity.IsBackground = true;
                        Maternity.Start();
                        Maternity.Join();
                        break;

                    case "SettlementWithNopwdApply":
                        DordaVik.Business.STA SettlementWithNopwdStaFrom = new DordaVik.Business.STA();
                        Thread SettlementWithNopwd = new Thread(new ParameterizedThreadStart(SettlementWithNopwdStaFrom.SettlementWithNopwdApply));
                        SettlementWithNopwd.SetApartmentState(ApartmentState.STA);
                        SettlementWithNopwd.IsBackground = true;
                        SettlementWithNopwd.Start();
                        SettlementWithNopwd.Join();
                        break;
                    default:
                        // Unknown codes return -1.
                        ret = JsonHelper.setExceptionJson(-1, "AgentFun 交易", "传入的业务编码不对！").ToString();
                        return ret;
                }
                return ret;
            }
            catch (Exception ex)
            {
                ret = JsonHelper.setExceptionJson(-1, "AgentFun 交易", ex.Message).ToString();
                return ret;
            }
            finally
            {
                Global.writeLog("AgentFun 出参：" + JsonHelper.Compress(ret));
            }

        }
        /// <summary>
        /// Returns an empty string for any input, without parsing or initialization.
        /// </summary>
        public string Download(string InParam)
        {
            return "";
        }

        /// <summary>
        /// 平台直连，按功能号直接调用中心
        /// </summary>
        public string PlatformDirectConnect(string InParam)
        {
            string ret = "";
            try
            {
                Global.writeLog("PlatformDirectConnect 入参:" + JsonHelper.Compress(InParam));

                //获取业务类型
                if (parseInparam(InParam, out ret) != 0)
                {
                    ret = JsonHelper.setExceptionJson(-1, "", ret).ToString();
                    return ret;
                }

                // Unlike the other entry points, this one also copies businessType to
                // Global.businessType before init runs.
                Global.businessType = businessType;

                string outputStr;

                // funNO is read from the top level of the input, not from params, and selects the
                // center function called below.
                string funNO = JsonHelper.getDestValue(joInParam, "funNO");//获取对应平台的功能号

                if (init(InParam, out outputStr) != 0)
                {
                    ret = outputStr;
                    return ret;
                }

                // The insured area is also taken from the top-level input and stored before the
                // center call.
                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joInParam, "insuplc_admdvs");

                // params[0] is sent unchanged, and the reply text is stored as the string value of
                // result without conversion or parsing.
                if (invoker.invokeYHCom(funNO, joParam, out ret) != 0)
                {
                    ret = JsonHelper.setExceptionJson(-1, "平台直连错误", ret).ToString();
                    return ret;
                }

                JObject jo = new JObject();
                jo.Add("result", ret);

                ret = JsonHelper.setIrisReturnValue(0, "", jo).ToString();

                return ret;
            }
            catch (Exception ex)
            {
                ret = JsonHelper.setExceptionJson(-1, "PlatformDirectConnect 交易", ex.Message).ToString();
                return ret;
            }
            finally
            {
                Global.writeLog("PlatformDirectConnect 出参：" + JsonHelper.Compress(ret));
            }
        }
    }
}
