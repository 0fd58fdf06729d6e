/*
 * Connects a HIS front end to the medical insurance platform by reading terminal settings from an
 * ini file, turning HIS JSON into the shared Global state, and showing WinForms dialogs for card
 * reading, insurance selection, registration, fee upload and settlement. Most methods read from or
 * write to the static Global objects (inf, user, pat, settl, curEvt), so the order of calls
 * matters. initEnvironment has to run first, because later requests take hospital, interface and
 * operator values from Global.inf and Global.user. The Get*HisInfo methods fill a Patients object
 * from each business type's input. preSettlement chains the fee summary, registration lookup,
 * optional analysis, the discharge form and the pre-settlement call. Methods with an int result
 * return 0 on success and a negative code on failure, and usually put the message in an out
 * string.
 */
using System;
using System.Linq;
using DordaVik.Common;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Data;
using DordaVik.Forms;


namespace DordaVik.Business
{
    /// <summary>
    /// Holds no state of its own beyond the helper instances below; patient, settlement and
    /// interface data live in Global and are shared with every other caller.
    /// </summary>
    class HisMainBusiness
    {
        /// <summary>
        /// Used for the card-side calls (invokeYHCom with function codes "03" and "43") and the
        /// center-service calls (1901, 3101, 3102); showPatInfo creates its own local instance
        /// instead of using this one.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// HIS-side calls used here: patient base info for the name check, diagnoses, fee details,
        /// pre-analysis base info and the pre-settlement write-back.
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// Insurance-side calls used here: fee summary, registration lookup, saving the visit's
        /// insurance info, and converting HIS fee codes to insurance codes.
        /// </summary>
        MIIrisServices mIS = new MIIrisServices();
        CenterBusiness cBus = new CenterBusiness();
        /// <summary>
        /// Converts the XML text returned by card reading and by pre-settlement into JSON text,
        /// which is then parsed with JObject.Parse.
        /// </summary>
        XmlHelper xmler = new XmlHelper();

        /// <summary>
        /// 获取HIS配置信息
        /// </summary>
        public void getHisConfingue(out IrisConfigue con)
        {
            // The ini file sits in the directory held in Global.curEvt.path. IrisConfigue must be
            // a struct, because the out parameter is filled field by field without being
            // constructed, and C# requires every field to be assigned before return.
            IniFile IniUtil = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = IniUtil.ReadValue("HIS", "ip");
            con.url = IniUtil.ReadValue("HIS", "url");
            con.authorization = IniUtil.ReadValue("HIS", "authorization");
        }

        /// <summary>
        /// 获取医保配置信息
        /// </summary>
        public void getInsuConfingue(out IrisConfigue con)
        {
            // Reads the same ini file as getHisConfingue, but from the INSU section;
            // initEnvironment stores the result in Global.insuConfig.
            IniFile IniUtil = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = IniUtil.ReadValue("INSU", "ip");
            con.url = IniUtil.ReadValue("INSU", "url");
            con.authorization = IniUtil.ReadValue("INSU", "authorization");
        }

        /// <summary>
        /// 获取本地终端配置信息
        /// </summary>
        public void getLocalConfingue()
        {
            IniFile IniUtil = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            // Only the exact text "1" turns analysis on; a missing key, "0", "true" or " 1" all
            // give false. preSettlement checks this flag before it runs in-process analysis.
            Global.curEvt.ext.isOpenAnalysis = IniUtil.ReadValue("PreAndInProcessAnalysis", "isOpenAnalysis") == "1" ? true : false;
        }

        /// <summary>
        /// 从his会话信息中获取医院地区代码、操作员等信息
        /// </summary>
        public void getSessionInfo(JObject joSession)
        {
            // The values come from the first session object that initEnvironment passes in. The
            // user type is fixed to "1" whatever the input says. The ID and name are later copied
            // into the operator fields of the registration and discharge requests.
            Global.user.ID = JsonHelper.getDestValue(joSession, "userCode");
            Global.user.name = JsonHelper.getDestValue(joSession, "userName");
            Global.user.type = "1";
        }

        /// <summary>
        /// 设置全局医院变量
        /// </summary>
        /// <param name="joInpar"></param>
        public void setGlobalInterface(JObject joInpar, out InterfaceInfo inf)
        {
            // A fresh InterfaceInfo replaces whatever the caller's variable held. initEnvironment
            // passes Global.inf, so each initialisation rebuilds the global interface settings
            // from scratch rather than merging them.
            inf = new InterfaceInfo();

            // The two branches read the same settings under different key names. P1 input uses
            // hospitalID, medInsuInterfaceID, interfaceNO, centerURL and lower-case keys. Every
            // other business type uses HospitalDr, ID, InterfaceID, CenterURL and PascalCase keys,
            // and also reads hisHospitalDr.
            if(Global.curEvt.businessType=="P1")
            {
                // int.Parse throws on an empty or non-numeric value. The exception is not caught
                // here; it reaches initEnvironment's catch, which returns -1 with the exception
                // message appended.
                inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hospitalID"));
                inf.hospitalName = JsonHelper.getDestValue(joInpar, "hospitalName");
                inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "medInsuInterfaceID"));
                inf.InsuRegionInterfaceDr = JsonHelper.getDestValue(joInpar, "insuRegionInterfaceDr");
                inf.interfaceID = JsonHelper.getDestValue(joInpar, "interfaceNO");
                inf.centerURL = JsonHelper.getDestValue(joInpar, "centerURL");
                // The value read from CenterURL2 does not last: it is replaced by cardURL further
                // down, in both branches.
                inf.ecURL = JsonHelper.getDestValue(joInpar, "CenterURL2");
                inf.areaCode = JsonHelper.getDestValue(joInpar, "areaCode");
                inf.dllName = JsonHelper.getDestValue(joInpar, "dLLName");
                inf.hospitalNO = JsonHelper.getDestValue(joInpar, "hospitalNO");
            }
            else
            {
                inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "HospitalDr"));
                // Present because initEnvironment injects hisHospitalDr from hospID before calling
                // this method. In the P1 branch nothing reads it, so inf.hisHospitalDr keeps its
                // default.
                inf.hisHospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hisHospitalDr"));
                inf.hospitalName = JsonHelper.getDestValue(joInpar, "HospitalName");
                inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "ID"));
                inf.InsuRegionInterfaceDr = JsonHelper.getDestValue(joInpar, "insuRegionInterfaceDr");
                inf.interfaceID = JsonHelper.getDestValue(joInpar, "InterfaceID");
                inf.centerURL = JsonHelper.getDestValue(joInpar, "CenterURL");
                inf.ecURL = JsonHelper.getDestValue(joInpar, "CenterURL2");
                inf.areaCode = JsonHelper.getDestValue(joInpar, "AreaCode");
                inf.dllName = JsonHelper.getDestValue(joInpar, "DLLName");
                inf.hospitalNO = JsonHelper.getDestValue(joInpar, "HospitalNO");
            }

            // Fixed values not taken from the input: protocol version, signature type, receiving
            // system and SK. AK, dev_safe_info and cainfo are set to empty strings. dev_no is
            // copied from Global.curEvt.mac.
            inf.version = "v1.0";
            inf.signatureType = "SM3";
            inf.recivedSystem = "YBXT";
            inf.AK = "";
            inf.SK = "YOUR_SK_PLACEHOLDER";
            inf.dev_safe_info = "";
            inf.dev_no = Global.curEvt.mac;
            inf.cainfo = "";

            // The card address is a fixed literal. The next line copies it into ecURL, so after
            // this method ecURL and cardURL hold the same text whatever CenterURL2 contained.
            inf.cardURL = "http://igb.hsa.gdgov.cn/gdyb_api/prd_gz/api/card/initDll";
            inf.ecURL = inf.cardURL;

            // Falls back to the interface's own ID when no region interface is given. For example,
            // with interfaceDr 12 and insuRegionInterfaceDr "0", the field becomes "12"; any other
            // value is kept unchanged.
            if ((inf.InsuRegionInterfaceDr == "") || (inf.InsuRegionInterfaceDr == "0"))
            {
                inf.InsuRegionInterfaceDr = inf.interfaceDr.ToString();
            }
        }


        //===========================================================================================

        /// <summary>
        /// 初始化HIS环境
        /// </summary>
        /// <param name="inParam"></param>
        /// <returns></returns>
        public int initEnvironment(string inParam, out string error)
        {
            // error starts empty so the success path returns with "". Each failure path sets a
            // message that begins with 初始化环境失败.
            error = string.Empty;

            try
            {
                //获取配置信息
                getHisConfingue(out Global.hisConfig);
                // The config loads come before inParam is parsed, so Global.hisConfig,
                // Global.insuConfig and the analysis flag are filled even when the JSON below
                // turns out to be invalid.
                getInsuConfingue(out Global.insuConfig);
                getLocalConfingue();

                //获取医保接口信息，保存到全局变量
                JObject joInParam = JObject.Parse(inParam);

                // Stays 0 for P1 callers. Other business types read it from hospID, and it is then
                // injected into the interface object as hisHospitalDr.
                int hospitalNO = 0;
               
                #region 设置医保接口信息
                //医保接口信息，医院His信息
                JObject joInterface = JObject.Parse(JsonHelper.getDestValue(joInParam, "interfaceinfo"));
                // Text in interfaceinfo that is not a JSON object makes JObject.Parse throw. The
                // catch at the end then reports it as 初始化环境失败 plus the parser message.
                if (joInterface != null)
                {
                    //菜单dll获取数据结构
                    if (Global.curEvt.businessType != "P1")
                    {
                        // hospID is read from the top level of the input, not from inside
                        // interfaceinfo.
                        hospitalNO = int.Parse(JsonHelper.getDestValue(joInParam , "hospID"));
                    }
                    // JObject.Add throws if interfaceinfo already carries a hisHospitalDr key, and
                    // the catch turns that into -1. For P1 the value 0 is added but
                    // setGlobalInterface never reads it.
                    joInterface.Add("hisHospitalDr", hospitalNO);

                    // Global.inf is replaced here, before the session is examined. A session
                    // failure after this point still leaves the new interface settings in place.
                    setGlobalInterface(joInterface, out Global.inf);
               

                    #region 获取登陆人信息，写入系统
                    // session[0] takes only the first element of the session array; any further
                    // sessions are ignored.
                    JObject joSession = JObject.Parse(JsonHelper.getDestValue(joInParam, "session[0]"));
                    if (joSession != null)
                    {
                        // Success is reported only after both the interface settings and the
                        // operator have been written to Global.
                        getSessionInfo(joSession);
                        Global.writeLog("HIS环境初始化成功！");
                        return 0;
                    }
                    else
                    {
                        error = "初始化环境失败：session获取失败！";
                        return -1;
                    }
                    #endregion
                }
                else
                {
                    error = "初始化环境失败：interfaceinfo获取失败！";
                    return -1;
                }

                #endregion

               
            }
            catch (Exception exp)
            {
                // Parse errors, int.Parse failures and duplicate-key errors all end here. Global
                // fields written before the failure are not rolled back.
                error = "初始化环境失败：" + exp.Message;
                return -1;
            }
        }

       
        //===========================================================================================
        /// <summary>
        /// 设置医保批次信息
        /// </summary>
        /// <returns></returns>
        public void setPrmBatch()
        {
            //省内跨市异地
            if (Global.pat.medType == "G31")
            {
                // Example: medType "G31" gives batch GS01, and any other medType makes the batch
                // equal to the insured area code itself. preSettlement calls this only after it
                // has written medType and insuplc_admdvs from the registration lookup, so calling
                // it earlier would use stale values. The registration and discharge forms then
                // default the medical type to G31 when the batch is GS01.
                Global.pat.patExtend.prm_yabtch = "GS01";
            }
            else
            {
                Global.pat.patExtend.prm_yabtch = Global.pat.insuplc_admdvs;
            }
        }
       
        /// <summary>
        /// 读卡
        /// </summary>
        public int readCard(out string outParam)
        {
            // Both strings start empty. outParam carries either the raw card-read reply or a
            // failure message.
            outParam = "";
            string innerOutparam = "";

            JObject temp = new JObject();
            // The dialog supplies cardType and prmYabtch once the operator confirms with OK.
            ChooseCard ccForm = new ChooseCard();
            ccForm.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                if (ccForm.ShowDialog() == DialogResult.OK)
                {
                    JObject joInparam = new JObject();
                    JObject inner_joInparam = new JObject();
                    inner_joInparam.Add("prm_payoptype", ccForm.cardType);
                    inner_joInparam.Add("prm_yabtch", ccForm.prmYabtch);
                    // The batch is stored globally before the card call, so it stays set even when
                    // the read fails. showPatInfo later copies this global value into
                    // selectedInsuInfo, which is how the operator's choice reaches GetRegPatInfo
                    // for Z2.
                    Global.pat.patExtend.prm_yabtch = ccForm.prmYabtch;

                    // Card function "03" is called with the payment type and batch. A non-zero
                    // result prefixes the returned text with 读卡失败. On success the returned text is
                    // passed to the caller unchanged.
                    if (invoker.invokeYHCom("03", inner_joInparam, out innerOutparam) != 0)
                    {
                        outParam = "读卡失败" + innerOutparam;
                        return -1;
                    }
                    else
                    {
                        outParam = innerOutparam;
                        return 0;
                    }
                }
                else
                {
                    // Cancelling the dialog gives its own plain-text message and -1; no card call
                    // is made.
                    outParam = "收款员取消读卡！";
                    return -1;
                }
                
            }
            catch (Exception exp)
            {
                // Catches exceptions thrown by the dialog or by the card call.
                outParam = "异常：" + exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 展示患者参保信息，操作员选择参保信息
        /// </summary>
        /// <param name="patInfo">患者信息</param>
        /// <param name="outparam">参保信息</param>
        /// <returns></returns>
        public int showPatInfo(string patInfo, out string outparam)
        {
            // Everything before the dialog, including XML conversion, parsing and the
            // code-conversion call, sits outside the try. An exception there reaches the caller
            // instead of becoming a -1 result.
            outparam = "";
            string innerOutParam = string.Empty;
            //outparam为患者脱敏信息结构体
            JObject joPatInfo = JObject.Parse(xmler.ToJSON(patInfo));

            //获取参保信息
            JObject joPatInsuInfo = JObject.Parse(JsonHelper.getDestValue(joPatInfo, "output"));

            //转换为患者信息
            JObject jo = new JObject();
            // Builds baseinfo by renaming five insurance output keys: prm_aac003 becomes psn_name,
            // prm_aac002 becomes certno, prm_aac004 becomes gend, prm_akc023 becomes age, and
            // prm_aac006 becomes brdy. joPatInsuInfo was parsed from text, so it is a separate
            // object from joPatInfo's own output node.
            jo.Add("psn_name", JsonHelper.getDestValue(joPatInsuInfo, "prm_aac003"));
            jo.Add("certno", JsonHelper.getDestValue(joPatInsuInfo, "prm_aac002"));
            jo.Add("gend", JsonHelper.getDestValue(joPatInsuInfo, "prm_aac004"));
            jo.Add("age", JsonHelper.getDestValue(joPatInsuInfo, "prm_akc023"));
            jo.Add("brdy", JsonHelper.getDestValue(joPatInsuInfo, "prm_aac006"));
            // The key is assigned twice; what remains is jo, placed under output as baseinfo
            // (replacing any existing baseinfo).
            joPatInfo["output"]["baseinfo"] = new JObject();
            joPatInfo["output"]["baseinfo"] = jo;
           
            // The conversion request has the shape {code:"09010054", params:[{hospitalDr,
            // interfaceDr, output}]} with a single element. Hospital and interface IDs come from
            // Global.inf, so initEnvironment must have run first.
            JArray joEncodeIn = new JArray();
            JObject jo1 = new JObject();
            jo1.Add("hospitalDr", Global.inf.hospitalDr);
            jo1.Add("interfaceDr", Global.inf.interfaceDr);
            jo1.Add("output", joPatInsuInfo);
            joEncodeIn.Add(jo1);

            JObject jo2 = new JObject();
            jo2.Add("code", "09010054");
            jo2.Add("params", joEncodeIn);

            // A new local InvokeHelper is created here and shadows the class field for the rest of
            // the method.
            InvokeHelper invoker = new InvokeHelper();
            JObject joInparam = invoker.invokeInsuService(jo2.ToString(), "患者信息编码转换");

            // The selection form is built from the conversion reply. Its selected info starts as a
            // deep copy of the raw insurance output, so edits in the form leave joPatInsuInfo
            // untouched. JObject.Add on the next lines throws, outside the try, if that output
            // already has a prm_yabtch key.
            PatientInsuInfo patInsuInfo = new PatientInsuInfo(joInparam);
            patInsuInfo.joSelectedInsuInfo = (JObject)joPatInsuInfo.DeepClone();
            patInsuInfo.joSelectedInsuInfo.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);
            patInsuInfo.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                if (patInsuInfo.ShowDialog() == DialogResult.OK)
                {

                    //把用户选择信息插入到患者信息中
                    ((JProperty)joPatInfo.Property("output")).AddBeforeSelf(new JProperty("selectedInsuInfo",patInsuInfo.joSelectedInsuInfo));
                    
                    // The result is the converted patient JSON with selectedInsuInfo inserted just
                    // before output. GetRegPatInfo's Z2 branch reads params[0].patientInfo.output
                    // and params[0].patientInfo.selectedInsuInfo from exactly this shape.
                    outparam = joPatInfo.ToString();
                    return 0;
                }
                else
                {
                    // Cancel and exceptions are returned as setExceptionJson text with code -1,
                    // unlike readCard, which returns plain text.
                    outparam = JsonHelper.setExceptionJson(-1,"门诊读卡", "收款员取消读卡").ToString();
                    return -1;
                }
            }
            catch (Exception exp)
            {
                outparam = JsonHelper.setExceptionJson(-1, "患者参保信息展示", exp.Message).ToString();
                return -1;
            }
        }

        /// <summary>
        /// 校验医保平台患者姓名与HIS平台患者姓名是否一致
        /// </summary>
        /// <param name="insuName">医保名字</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns></returns>
        public int checkName(string insuName,out string errMsg)
        {
            try
            {
               
                // errMsg is first assigned inside the try, and the catch assigns it again, so it
                // is always set on exit.
                errMsg = "";
                //从HIS平台获取患者姓名
                string hisOutpar = "";
                // When the HIS lookup fails, its reply text becomes the error message unchanged.
                if (hIS.GetHisPatBaseInfo(out hisOutpar) != 0)
                {
                    errMsg = hisOutpar;
                    return -1;
                }
                //医保平台校验是否一致
                string hisName = JsonHelper.getDestValue(JObject.Parse(hisOutpar), "result.patName");
                if (hisName != insuName)
                {
                    errMsg = "患者姓名(" + hisName + ")与参保人姓名(" + insuName + ")不一致，请检查！";
                    return -1;
                }
                return 0;
            }
            catch (Exception exp)
            {
                errMsg = "核对HIS与医保平台姓名一致性发生异常：" + exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 展示患者参保信息后设置全局变量PAT
        /// </summary>
        /// <param name="patInfo"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int setGlobalPatAfaterShowPatInfo(string patInfo,out string errMsg)
        {
            // On success errMsg remains "", unless checkName changes it, which it does only on
            // failure.
            errMsg = "";

            try
            {
                JObject joShowPatInfoInput = JObject.Parse(patInfo);

                //设置证件和证件信息
                Global.pat.certNO = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aac002");
                // The input is the JSON produced by showPatInfo, and fields are read from its
                // output.prm_* keys. These writes happen before the name check, so a mismatch
                // still leaves certNO, psn_no, gend, brdy, naty, age and certType overwritten,
                // while name and the fields below keep their old values.
                Global.pat.psn_no = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aac001");
                Global.pat.gend = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aac004");
                Global.pat.brdy = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aac006");
                Global.pat.naty = "";
                Global.pat.age = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_akc023");
                // The certificate type is fixed to "01" whatever card type was read.
                Global.pat.certType = "01";
                // checkName fills errMsg itself, so on a mismatch this method returns -1 with that
                // message and does not touch errMsg again.
                if (checkName(JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aac003"), out errMsg) != 0)
                {
                    return -1;
                }
                else
                {
                    Global.pat.name = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aac003");
                }
             
                // Reached only after the name check passes. Insured area, balance, employer,
                // person type, insurance status, insurance type and QR code ID are all read from
                // output.
                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_yab139");
                Global.pat.balc = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_akc087");
                Global.pat.emp_name = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aab004");
                Global.pat.psn_type = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_akc021");
                Global.pat.psn_insu_stas = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_aac031");
                Global.pat.insuType = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_ykb065");
                Global.pat.qrCodeID = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_yae921");

                //认证人信息
                Global.pat.patExtend.prm_auther_certno = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_auther_certno");
                // The authenticating-person fields are copied as given; an absent key is not
                // treated as an error here.
                Global.pat.patExtend.prm_auther_insu_admdvs = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_auther_insu_admdvs");
                Global.pat.patExtend.prm_auther_name = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_auther_name");
                Global.pat.patExtend.prm_auther_no = JsonHelper.getDestValue(joShowPatInfoInput, "output.prm_auther_no");
                return 0;
            }
            catch (Exception exp)
            {
                // Any exception during parsing or the HIS lookup inside checkName is caught there;
                // this catch covers failures in parsing patInfo and in the property writes.
                errMsg = "获取患者信息发生异常：" + exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 住院登记
        /// </summary>
        /// <param name="regInfo">返回登记信息</param>
        /// <returns></returns>
        public int showInPatRegisterForm(out string regInfo)
        {
            //取HIS诊断信息
            string hisDiagnoses = "";
            // The diagnosis fetch and the JObject.Parse of its reply sit outside the try. A fetch
            // failure returns setExceptionJson text, while malformed reply text throws to the
            // caller.
            if (hIS.getPatDiagnoses(Global.pat, out hisDiagnoses) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", hisDiagnoses).ToString();
                return -1;
            }

            JObject joHisDiagnoses = JObject.Parse(hisDiagnoses);
            JObject registerInput = new JObject();

            try
            {
                //诊断信息结构体转集合
                JArray diagArr = JArray.Parse(JsonHelper.getDestValue(joHisDiagnoses, "diseinfo"));

                //将诊断类别转换
                string mainDiacod = "", maindiseName = "";
                // displaydiagArr gets the admission (ADD) diagnoses when there are any, and
                // otherwise the outpatient (OPD) ones. Diagnoses with any other diaTypeCode are
                // never shown here.
                JArray displaydiagArr = new JArray();
                JArray admDiagArr = new JArray();
                JArray opdDiagArr = new JArray();

                for (int index = 0; index < diagArr.Count; index++)
                {
                    // diag_type 1 to 4 get a Chinese display name in diag_type_name; any other
                    // value leaves the key absent. In each case the intermediate JObject is
                    // replaced at once by the string.
                    string diagType = JsonHelper.getDestValue((JObject)diagArr[index], "diag_type");
                    switch (diagType)
                    {
                        case "1":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
                    //分辨入院诊断
                    if (diagArr[index]["diaTypeCode"].ToString() == "ADD")
                    {
                        // Each item must carry diaTypeCode; a missing key makes ToString on null
                        // throw, and the catch below reports it. An item cannot match both ADD and
                        // OPD, so none is added twice.
                        admDiagArr.Add(diagArr[index]);
                    }
                    //分辨门诊诊断
                    if (diagArr[index]["diaTypeCode"].ToString() == "OPD")
                    {
                        opdDiagArr.Add(diagArr[index]);
                    }
                }

                //入院诊断为空，查找门诊诊断
                if (admDiagArr.Count > 0)
                {
                    // A deep copy is taken so that renumbering changes copies only. Example: two
                    // ADD and three OPD diagnoses give a two-row table; no ADD gives the three OPD
                    // rows; neither gives an empty table, with the main code and name left as "".
                    displaydiagArr = (JArray)admDiagArr.DeepClone();
                }
                else
                {
                    displaydiagArr = (JArray)opdDiagArr.DeepClone();
                }

                //诊断修改序号，只保留主要诊断的诊断编码和诊断名称
                for (int index = 0; index < displaydiagArr.Count; index++)
                {
                    // diag_srt_no is rewritten as display order starting at 1. When several rows
                    // have maindiag_flag "1", the last one wins, because the loop overwrites the
                    // name and code. A row without maindiag_flag throws.
                    displaydiagArr[index]["diag_srt_no"] = index + 1;
                    if (displaydiagArr[index]["maindiag_flag"].ToString() == "1")
                    {
                        mainDiacod = displaydiagArr[index]["diag_code"].ToString();
                        maindiseName = displaydiagArr[index]["diag_name"].ToString();
                    }
                }

                OutpatientRegistration orForm = new OutpatientRegistration();

                // The mutual-aid checkbox is hidden for inpatient registration.
                orForm.cbMutualAid.Visible = false;

                //设置默认险种，和默认医疗类别
                DataTable insuranceTab = (DataTable)orForm.dblkcbxInsuranceType.DataSource;
                // The default insurance type is the row whose Code equals Global.pat.insuType. If
                // several rows match, the last one sets the text; if none match, the form keeps
                // its own default.
                int insuranceIndex = 0;
                for (int index = 0; index < insuranceTab.Rows.Count; index++)
                {
                    if (insuranceTab.Rows[index]["Code"].ToString() == Global.pat.insuType)
                    {
                        insuranceIndex = index;
                        orForm.dblkcbxInsuranceType.Text = insuranceTab.Rows[index]["Name"].ToString();
                        orForm.insuType = insuranceTab.Rows[index]["Code"].ToString();
                    }
                }
                // The default medical type depends on the batch set by readCard or setPrmBatch:
                // GS01 selects the G31 row, and anything else selects the 31 row. With no matching
                // row, the form's default is left in place.
                DataTable medTypeTab = (DataTable)orForm.dblkcbxMedicalType.DataSource;
                for (int index = 0; index < medTypeTab.Rows.Count; index++)
                {
                    if(Global.pat.patExtend.prm_yabtch == "GS01")
                   {
                            if (medTypeTab.Rows[index]["Code"].ToString() == "G31")
                            {
                                orForm.dblkcbxMedicalType.Text = medTypeTab.Rows[index]["Name"].ToString();
                                orForm.med_type = medTypeTab.Rows[index]["Code"].ToString();
                            }
                    }
                    else
                    {
                        if (medTypeTab.Rows[index]["Code"].ToString() == "31")
                        {
                            orForm.dblkcbxMedicalType.Text = medTypeTab.Rows[index]["Name"].ToString();
                            orForm.med_type = medTypeTab.Rows[index]["Code"].ToString();
                        }
                    }
                }


                // ToObject builds the grid's DataTable with one column per property of the
                // diagnosis objects, so the added diag_type_name and diag_srt_no show up as
                // columns.
                orForm.DtDiagnose = (DataTable)displaydiagArr.ToObject(typeof(DataTable));
                if (orForm.ShowDialog() == DialogResult.OK)
                {
                    JObject admInputParam = new JObject();
                    // The request takes the admission ID as a string, HIS begin time, bed and
                    // department, the main diagnosis found above, and the operator from
                    // Global.user. The submit time is the current local time as yyyy-MM-dd
                    // HH:mm:ss. prm_hisbh is a fixed literal. Insurance type, area and batch come
                    // from Global.pat, not from the form's selection.
                    admInputParam.Add("prm_ykc010",Global.pat.adm_Dr.ToString());
                    admInputParam.Add("prm_aac001",Global.pat.psn_no);
                    admInputParam.Add("prm_akc192",JsonHelper.getDestValue( joHisDiagnoses , "mdtrtinfo.begntime"));
                    admInputParam.Add("prm_akc193",maindiseName);
                    admInputParam.Add("prm_yke120",mainDiacod);
                    admInputParam.Add("prm_ykc012",JsonHelper.getDestValue( joHisDiagnoses , "mdtrtinfo.adm_bed"));
                    admInputParam.Add("prm_ykc011", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.adm_dept_stand_code"));
                    admInputParam.Add("prm_yka098",JsonHelper.getDestValue( joHisDiagnoses , "mdtrtinfo.adm_dept_name"));
                    admInputParam.Add("prm_ykc013", Global.user.ID);
                    admInputParam.Add("prm_ykc141",Global.user.name);
                    admInputParam.Add("prm_ykc014",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    admInputParam.Add("prm_ykc009",JsonHelper.getDestValue( joHisDiagnoses , "mdtrtinfo.medrcdno"));
                    admInputParam.Add("prm_aae013","");
                    admInputParam.Add("prm_hisbh","MA6E40UT-0");
                    admInputParam.Add("prm_ykd519","");
                    admInputParam.Add("prm_ykb065", Global.pat.insuType);
                    admInputParam.Add("prm_yab139",Global.pat.insuplc_admdvs);
                    admInputParam.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);

                    // The result has the shape {input, diseinfo}, where diseinfo is the renumbered
                    // display list rather than the full HIS list.
                    registerInput.Add("input",admInputParam);
                    registerInput.Add("diseinfo", displaydiagArr);
                
                    regInfo = registerInput.ToString();
                    return 0;
                }
                else
                {
                    // Cancelling gives plain text, while a failed diagnosis fetch gives
                    // setExceptionJson text, so callers see two message formats.
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch (Exception exp)
            {
                regInfo = "登记界面显示异常：" + exp.Message;
                return -1;
            }
           
        }

        /// <summary>
        /// 出院端登记
        /// </summary>
        public int showDischargeRegisterForm(JObject joSumFee, JObject joHisRtnInfo ,out string outParam)
        {
            // In preSettlement, joSumFee is the fee summary from mIS.getSumFee and joHisRtnInfo is
            // the HIS diagnosis reply.
            outParam = "";
            try
            {
                //展示登记信息
                JArray joDiagArr = JArray.Parse(JsonHelper.getDestValue(joHisRtnInfo, "diseinfo"));//诊断结构体
                // The same form class as registration is reused; its defaults are set the same way
                // as in showInPatRegisterForm.
                OutpatientRegistration orForm = new OutpatientRegistration();
                orForm.StartPosition = FormStartPosition.CenterScreen;
                // Unlike inpatient registration, the insurance type box is explicitly enabled
                // here.
                orForm.dblkcbxInsuranceType.Enabled = true;
                orForm.cbMutualAid.Visible = false;
                DataTable insuranceTab = (DataTable)orForm.dblkcbxInsuranceType.DataSource;
                int insuranceIndex = 0;
                for (int index = 0; index < insuranceTab.Rows.Count; index++)
                {
                    if (insuranceTab.Rows[index]["Code"].ToString() == Global.pat.insuType)
                    {
                        insuranceIndex = index;
                        orForm.dblkcbxInsuranceType.Text = insuranceTab.Rows[index]["Name"].ToString();
                        orForm.insuType = insuranceTab.Rows[index]["Code"].ToString();
                    }
                }
                DataTable medTypeTab = (DataTable)orForm.dblkcbxMedicalType.DataSource;
                for (int index = 0; index < medTypeTab.Rows.Count; index++)
                {
                    if (Global.pat.patExtend.prm_yabtch == "GS01")
                    {
                        if (medTypeTab.Rows[index]["Code"].ToString() == "G31")
                        {
                            orForm.dblkcbxMedicalType.Text = medTypeTab.Rows[index]["Name"].ToString();
                            orForm.med_type = medTypeTab.Rows[index]["Code"].ToString();
                        }
                    }
                    else
                    {
                        if (medTypeTab.Rows[index]["Code"].ToString() == "31")
                        {
                            orForm.dblkcbxMedicalType.Text = medTypeTab.Rows[index]["Name"].ToString();
                            orForm.med_type = medTypeTab.Rows[index]["Code"].ToString();
                        }
                    }
                }
                //诊断选择
                JArray dsa = new JArray();
                // dsa collects discharge (DIS) diagnoses and adm collects admission (ADD) ones;
                // other codes are ignored.
                JArray adm = new JArray();

                string mainDiacod = "", maindiseName = "";
                //种类转换
                for (int index = 0; index < joDiagArr.Count; index++)
                {
                    // Same display-name mapping as the registration forms: diag_type 1 to 4 only.
                    string diagType = JsonHelper.getDestValue((JObject)joDiagArr[index], "diag_type");
                    switch (diagType)
                    {
                        case "1":
                            joDiagArr[index]["diag_type_name"] = new JObject();
                            joDiagArr[index]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            joDiagArr[index]["diag_type_name"] = new JObject();
                            joDiagArr[index]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            joDiagArr[index]["diag_type_name"] = new JObject();
                            joDiagArr[index]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            joDiagArr[index]["diag_type_name"] = new JObject();
                            joDiagArr[index]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
                    //出院诊断
                    if (joDiagArr[index]["diaTypeCode"].ToString() == "DIS")
                    {
                        dsa.Add(joDiagArr[index]);
                        
                    }
                    //入院诊断
                    if (joDiagArr[index]["diaTypeCode"].ToString() == "ADD")
                    {
                        adm.Add(joDiagArr[index]);
                    }
                }

                //出院诊断为空
                JArray dettoyArr = new JArray();
                // The admission diagnoses are used only for business type Z4 and only when no
                // discharge diagnosis exists. Example: with Z4, no DIS and two ADD rows, the two
                // ADD rows are shown; with Z5 and no DIS rows, the next check fails.
                if(dsa.Count<1 && Global.curEvt.businessType=="Z4")
                {
                    dsa = (JArray)adm.DeepClone();
                }
                // Without any usable diagnosis, the method stops before showing the form.
                if (dsa.Count < 1)
                {
                    outParam = "未查询到对应诊断！";
                    return -1;
                }

                //诊断

                for (int index = 0; index < dsa.Count; index++)
                {
                    // Each shown row is renumbered from 1 and gets mdtrt_id from
                    // Global.pat.mdtrtID. dettoyArr receives one {ykd018: code} entry per row, in
                    // the same order. The last row flagged main supplies the main code and name.
                    dsa[index]["diag_srt_no"] = index + 1;
                    if (dsa[index]["maindiag_flag"].ToString() == "1")
                    {
                        mainDiacod = dsa[index]["diag_code"].ToString();
                        maindiseName = dsa[index]["diag_name"].ToString();
                    }
                    dsa[index]["mdtrt_id"] = new JObject();
                    dsa[index]["mdtrt_id"] = Global.pat.mdtrtID;
                    JObject diagCode = new JObject();
                    diagCode.Add("ykd018",dsa[index]["diag_code"].ToString());
                    dettoyArr.Add(diagCode);
                }
                // If no row is flagged main, the first row's code and name are used. Example: rows
                // A and B, both with flag "0", make A the main diagnosis.
                if (mainDiacod == "")
                {
                    mainDiacod = dsa[0]["diag_code"].ToString();
                    maindiseName = dsa[0]["diag_name"].ToString();
                }

                // The grid's DataTable is built after mdtrt_id and diag_srt_no are added, so both
                // appear as columns.
                orForm.DtDiagnose = (DataTable)dsa.ToObject(typeof(DataTable));
                if (orForm.ShowDialog() == DialogResult.OK)
                {
                    //(包括究竟信息)
                    JObject disregInparam = new JObject();
                    // The discharge block takes its date from Global.settl.hisDischargeTime, which
                    // GetSettlementHisInfo fills for M5, M6, Z4 and Z5 and leaves "" when the
                    // input has none. Department and bed come from the HIS adm_* fields, and
                    // dataset.row carries the diagnosis code list built above.
                    disregInparam.Add("prm_akc190",Global.pat.mdtrtID);
                    disregInparam.Add("prm_aac001",Global.pat.psn_no);
                    disregInparam.Add("prm_aka130",Global.pat.medType);
                    disregInparam.Add("prm_akc195","2");
                    disregInparam.Add("prm_akc194", Global.settl.hisDischargeTime);
                    disregInparam.Add("prm_akc196",maindiseName);
                    disregInparam.Add("prm_ykc015",JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_dept_name"));
                    disregInparam.Add("prm_ykc016",JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_bed"));
                    disregInparam.Add("prm_ykc017",Global.user.name);
                    disregInparam.Add("prm_ykc018",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    disregInparam.Add("prm_yab003",Global.pat.insuplc_admdvs);
                    disregInparam.Add("prm_ykd065", mainDiacod);
                    disregInparam.Add("prm_ykb065",Global.pat.insuType);
                    disregInparam.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);
                    JObject regDataSet = new JObject();
                    regDataSet.Add("row", dettoyArr);
                    disregInparam.Add("dataset", regDataSet);

                    // The settlement block repeats the visit identifiers from Global.pat. The HIS
                    // fee total prm_hisfyze is taken from data.Sumamt of the fee summary,
                    // prm_misecond is fixed at 40, and the electronic bill fields are empty
                    // strings.
                    JObject setinput = new JObject();
                    setinput.Add("prm_akc190",Global.pat.mdtrtID);
                    setinput.Add("prm_aac001",Global.pat.psn_no);
                    setinput.Add("prm_yab003",Global.pat.insuplc_admdvs);
                    setinput.Add("prm_aka130",Global.pat.medType);
                    setinput.Add("prm_ykb065",Global.pat.insuType);
                    setinput.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);
                    setinput.Add("prm_hisfyze",JsonHelper.getDestValue( joSumFee , "data.Sumamt"));
                    setinput.Add("prm_aae013", "");
                    setinput.Add("prm_misecond", 40);
                    setinput.Add("prm_aae011",Global.user.ID);
                    setinput.Add("prm_ykc141", Global.user.name);
                    setinput.Add("ELEC_BILLNO_CODE", "");
                    setinput.Add("ELEC_BILL_CODE", "");
                    setinput.Add("ELEC_BILL_CHKCODE", "");

                    // The result has the shape {DischargeRegister, Settlement, errorCode:0};
                    // preSettlement parses it and returns a copy as joSettlement.
                    JObject joRtn = new JObject();
                    joRtn.Add("DischargeRegister", disregInparam);
                    joRtn.Add("Settlement", setinput);
                    joRtn.Add("errorCode",0);

                    outParam = joRtn.ToString();
                    return 0;
                }
                else
                {
                    // Cancelling here stops preSettlement before any pre-settlement call is made.
                    outParam = "收款员取消结算";
                    return -1;
                }
            }
            catch (Exception exp)
            {
                outParam = "showDischargeRegisterForm 异常：" + exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 门诊登记
        /// </summary>
        /// <param name="regInfo"></param>
        /// <returns></returns>
        /// <remarks>
        /// 获取his诊断接口 LIST171(out string patDiagnoses)
        /// </remarks>
        public int showOutPatRegisterForm(out string regInfo)
        {
            //取HIS诊断信息
            string hisDiagnoses = "";
            // Same fetch pattern as inpatient registration: the fetch and the parse of its reply
            // are outside the try.
            if (hIS.getPatDiagnoses(Global.pat, out hisDiagnoses) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", hisDiagnoses).ToString();
                return -1;
            }

            JObject joHisDiagnoses = JObject.Parse(hisDiagnoses);
            JObject registerInput = new JObject();

            try
            {
                //诊断信息结构体转集合
                JArray diagArr = JArray.Parse(JsonHelper.getDestValue(joHisDiagnoses, "diseinfo"));

                //将诊断类别转换
                
                
                for (int index = 0; index < diagArr.Count; index++)
                {
      
                    // Every diagnosis is shown. Unlike the inpatient and discharge forms, there is
                    // no ADD/OPD filtering, renumbering or main-diagnosis search here.
                    string diagType = JsonHelper.getDestValue((JObject)diagArr[index], "diag_type");
                    switch (diagType)
                    {
                        case "1":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
            
                }
                              
                // The form is centred; its mutual-aid checkbox keeps its own default visibility.
                OutpatientRegistration orForm = new OutpatientRegistration();
                orForm.StartPosition = FormStartPosition.CenterScreen;

               //设置默认险种，和默认医疗类别
                DataTable insuranceTab = (DataTable)orForm.dblkcbxInsuranceType.DataSource;
                for (int index = 0; index < insuranceTab.Rows.Count; index++)
                {
                    if (insuranceTab.Rows[index]["Code"].ToString() == Global.pat.insuType)
                    {
                        orForm.dblkcbxInsuranceType.Text = insuranceTab.Rows[index]["Name"].ToString();
                        orForm.insuType = insuranceTab.Rows[index]["Code"].ToString();
                    }
                }
                DataTable medTypeTab = (DataTable)orForm.dblkcbxMedicalType.DataSource;
                for (int index = 0; index < medTypeTab.Rows.Count; index++)
                {
                    // The medical type defaults to the 11 row whatever the batch.
                    if (medTypeTab.Rows[index]["Code"].ToString() == "11")
                    {
                        orForm.dblkcbxMedicalType.Text = medTypeTab.Rows[index]["Name"].ToString();
                        orForm.med_type = medTypeTab.Rows[index]["Code"].ToString();
                    }
                }


                // The table is built before vali_flag is added below, so that flag never appears
                // in the grid.
                orForm.DtDiagnose = (DataTable)diagArr.ToObject(typeof(DataTable));
                if (orForm.ShowDialog() == DialogResult.OK)
                {
                    // Nothing in this method assigns these two, so dise_codg and dise_name go out
                    // as empty strings.
                    string mainDiacod = "", maindiseName = "";
                    JObject userInfo = new JObject();
                    string nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    userInfo.Add("psn_no", Global.pat.psn_no);
                    userInfo.Add("insutype", orForm.insuType);
                    // begntime in the data block is the current local time, while
                    // mdtrtinfo.begntime below comes from the HIS record.
                    userInfo.Add("begntime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    userInfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    userInfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    userInfo.Add("ipt_otp_no", Global.pat.adm_Dr);
                    userInfo.Add("atddr_no", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.atddr_no"));
                    userInfo.Add("dr_name", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.chfpdr_name"));
                    userInfo.Add("dept_code", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.adm_dept_codg"));
                    userInfo.Add("dept_name", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.adm_dept_name"));
                    userInfo.Add("expContent", "");
                    // The department category is fixed to "72" for every patient.
                    userInfo.Add("caty", "72");

                    registerInput.Add("data", userInfo);

                    //注册信息
                    JObject infoop = new JObject();
                    // Every diagnosis is marked vali_flag "1", but only after the dialog closes
                    // with OK.
                    for (int index = 0; index < diagArr.Count; index++)
                    {
                        //vali_flag默认值为1
                        diagArr[index]["vali_flag"] = new JObject();
                        diagArr[index]["vali_flag"] = "1";
                    }
                    infoop.Add("mdtrt_id", Global.pat.mdtrtID);
                    infoop.Add("psn_no", Global.pat.psn_no);
                    // Global.pat.medType is updated from the form before anaInput reads it, so the
                    // settlement block carries the operator's choice; moving this line below the
                    // anaInput block would send the old type.
                    Global.pat.medType = orForm.med_type;
                    infoop.Add("med_type", orForm.med_type);
                    infoop.Add("begntime", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.begntime"));
                    infoop.Add("main_cond_dscr", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.main_cond_dscr"));
                    infoop.Add("dise_codg", mainDiacod);
                    infoop.Add("dise_name", maindiseName);
                    infoop.Add("birctrl_type", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.birctrl_type"));
                    infoop.Add("birctrl_matn_date", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.birctrl_matn_date"));
                    infoop.Add("matn_type", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.matn_type"));
                    infoop.Add("geso_val", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.geso_val"));
                    infoop.Add("expContent", "");

                    //事前分析传入参数
                    JObject anaInput = new JObject();
                    // The settlement block carries pre-analysis inputs. chrg_bchno is the
                    // admission ID as a string, the fee total and settlement method are empty, and
                    // the account-use flag and insurance type come from the form.
                    anaInput.Add("psn_no", Global.pat.psn_no);
                    anaInput.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    anaInput.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    anaInput.Add("med_type", Global.pat.medType);
                    anaInput.Add("medfee_sumamt", "");
                    anaInput.Add("psn_setlway", "");
                    anaInput.Add("mdtrt_id", Global.pat.mdtrtID);
                    anaInput.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    anaInput.Add("acct_used_flag", orForm.personAccountUsedFlag); //个人账户使用标志      769UT中没有该项
                    anaInput.Add("insutype", orForm.insuType);
                    anaInput.Add("pub_hosp_rfom_flag","");   //公立医院改革标志   769UT中没有该项
                    anaInput.Add("expContent", "");

                    // The result has the shape {data, mdtrtinfo, diseinfo, settlement}, with
                    // diseinfo holding every HIS diagnosis.
                    registerInput.Add("mdtrtinfo", infoop);
                    registerInput.Add("diseinfo", diagArr);
                    registerInput.Add("settlement", anaInput);
                    regInfo = registerInput.ToString();
                    return 0;
                }
                else
                {
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch (Exception exp)
            {
                regInfo = "登记界面显示异常：" + exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 门诊登记
        /// </summary>
        /// <param name="regInfo"></param>
        /// <returns></returns>
        /// <remarks>
        /// 获取his诊断接口 LIST171(out string patDiagnoses)
        /// </remarks>
        public int showOutPatRegisterForm_GZ(out string regInfo)
        {
            //取HIS诊断信息
            string hisDiagnoses = "";
            // Same fetch pattern as showOutPatRegisterForm; only the request layout below differs.
            if (hIS.getPatDiagnoses(Global.pat, out hisDiagnoses) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", hisDiagnoses).ToString();
                return -1;
            }

            JObject joHisDiagnoses = JObject.Parse(hisDiagnoses);
            JObject registerInput = new JObject();

            try
            {
                //诊断信息结构体转集合
                JArray diagArr = JArray.Parse(JsonHelper.getDestValue(joHisDiagnoses, "diseinfo"));

                //将诊断类别转换
                OutpatientRegistration orForm = new OutpatientRegistration();
                // The form defaults are set before the diagnosis names here. The order has no
                // effect, because the grid table is built only after both.
                orForm.StartPosition = FormStartPosition.CenterScreen;

                //设置默认险种，和默认医疗类别
                DataTable insuranceTab = (DataTable)orForm.dblkcbxInsuranceType.DataSource;
                for (int index = 0; index < insuranceTab.Rows.Count; index++)
                {
                    if (insuranceTab.Rows[index]["Code"].ToString() == Global.pat.insuType)
                    {
                        orForm.dblkcbxInsuranceType.Text = insuranceTab.Rows[index]["Name"].ToString();
                        orForm.insuType = insuranceTab.Rows[index]["Code"].ToString();
                    }
                }
                DataTable medTypeTab = (DataTable)orForm.dblkcbxMedicalType.DataSource;
                for (int index = 0; index < medTypeTab.Rows.Count; index++)
                {
                    if (medTypeTab.Rows[index]["Code"].ToString() == "11")
                    {
                        orForm.dblkcbxMedicalType.Text = medTypeTab.Rows[index]["Name"].ToString();
                        orForm.med_type = medTypeTab.Rows[index]["Code"].ToString();
                    }
                }


                // Same diag_type display mapping, applied to every diagnosis without filtering.
                for (int index = 0; index < diagArr.Count; index++)
                {

                    string diagType = JsonHelper.getDestValue((JObject)diagArr[index], "diag_type");
                    switch (diagType)
                    {
                        case "1":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            diagArr[index]["diag_type_name"] = new JObject();
                            diagArr[index]["diag_type_name"] = "中医主证诊断";
                            break;
                    }

                }

                orForm.DtDiagnose = (DataTable)diagArr.ToObject(typeof(DataTable));
                if (orForm.ShowDialog() == DialogResult.OK)
                {
                    
                    // data wraps agnterinfo, whose seven fields are all empty strings, and a
                    // mdtrtinfo block built like showOutPatRegisterForm's data block.
                    JObject imputObj = new JObject();
                    JObject agnterinfo = new JObject();
                    string nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    agnterinfo.Add("agnter_name", "");
                    agnterinfo.Add("agnter_rlts", "");
                    agnterinfo.Add("agnter_cert_type", "");
                    agnterinfo.Add("agnter_certno", "");
                    agnterinfo.Add("agnter_tel", "");
                    agnterinfo.Add("agnter_addr", "");
                    agnterinfo.Add("agnter_photo", "");
                    imputObj.Add("agnterinfo", agnterinfo);

                    //医疗就诊信息
                    JObject mdtrtinfo = new JObject();
                    mdtrtinfo.Add("psn_no", Global.pat.psn_no);
                    mdtrtinfo.Add("insutype", orForm.insuType);
                    mdtrtinfo.Add("begntime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    mdtrtinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    mdtrtinfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    mdtrtinfo.Add("ipt_otp_no", Global.pat.adm_Dr);
                    mdtrtinfo.Add("atddr_no", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.atddr_no"));
                    mdtrtinfo.Add("dr_name", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.chfpdr_name"));
                    mdtrtinfo.Add("dept_code", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.adm_dept_codg"));
                    mdtrtinfo.Add("dept_name", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.adm_dept_name"));
                    // The department category is fixed to "72", as in the other outpatient
                    // variant.
                    mdtrtinfo.Add("caty", "72");
                    imputObj.Add("mdtrtinfo", mdtrtinfo);

                    registerInput.Add("data", imputObj);

                    JObject mdtrtOpt = new JObject();
                    
                    for (int index = 0; index < diagArr.Count; index++)
                    {
                        //vali_flag默认值为1
                        diagArr[index]["vali_flag"] = new JObject();
                        diagArr[index]["vali_flag"] = "1";
                    }

                    // Differs from showOutPatRegisterForm: no dise_codg, dise_name or matn_type,
                    // ttp_resp is fixed at 0, and HIS geso_val is mapped to
                    // expi_gestation_nub_of_m.
                    mdtrtOpt.Add("mdtrt_id", Global.pat.mdtrtID);
                    mdtrtOpt.Add("psn_no", Global.pat.psn_no);
                    // Written before anaInput reads Global.pat.medType, for the same reason as in
                    // showOutPatRegisterForm.
                    Global.pat.medType = orForm.med_type;
                    mdtrtOpt.Add("med_type", orForm.med_type);
                    mdtrtOpt.Add("begntime", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.begntime"));
                    mdtrtOpt.Add("main_cond_dscr", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.main_cond_dscr"));
                    mdtrtOpt.Add("birctrl_type", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.birctrl_type"));
                    mdtrtOpt.Add("birctrl_matn_date", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.birctrl_matn_date"));
                    mdtrtOpt.Add("ttp_resp", 0);
                    mdtrtOpt.Add("expi_gestation_nub_of_m", JsonHelper.getDestValue(joHisDiagnoses, "mdtrtinfo.geso_val"));

                    //事前分析传入参数
                    JObject anaInput = new JObject();
                    // Adds settlement fields the other variant lacks: mdtrt_mode and mid_setl_flag
                    // are fixed at 0, order and invoice numbers are empty, the insured area comes
                    // from Global.pat, and the treatment area comes from Global.inf.areaCode set
                    // at initEnvironment.
                    anaInput.Add("psn_no", Global.pat.psn_no);
                    anaInput.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    anaInput.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    anaInput.Add("med_type", Global.pat.medType);
                    anaInput.Add("medfee_sumamt", "");
                    anaInput.Add("psn_setlway", "");
                    anaInput.Add("mdtrt_id", Global.pat.mdtrtID);
                    anaInput.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    anaInput.Add("acct_used_flag", orForm.personAccountUsedFlag); //个人账户使用标志      769UT中没有该项
                    anaInput.Add("insutype", orForm.insuType);
                    anaInput.Add("mdtrt_mode", 0);
                    anaInput.Add("mid_setl_flag", 0);
                    anaInput.Add("order_no", "");
                    anaInput.Add("invono", "");
                    anaInput.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
                    anaInput.Add("mdtrtarea_admvs", Global.inf.areaCode);
                   
                   
                    registerInput.Add("mdtrtinfo", mdtrtOpt);
                    registerInput.Add("diseinfo", diagArr);
                    registerInput.Add("settlement", anaInput);
                    regInfo = registerInput.ToString();
                    return 0;
                }
                else
                {
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch (Exception exp)
            {
                regInfo = "登记界面显示异常：" + exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// 费用上传
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int uploadFee(string funNO,int singleCount,out string outParam)
        {
            outParam = "";
            try
            {
                // All upload work happens inside FeeUpload using funNO and singleCount; this
                // method only turns the dialog result into 0 or -1.
                FeeUpload upFeeForm = new FeeUpload(funNO,singleCount);
                upFeeForm.StartPosition = FormStartPosition.CenterScreen;
                if (upFeeForm.ShowDialog() == DialogResult.OK)
                {
                    return 0;
                }
                else
                {
                    // Any result other than OK returns the form's own outParam text. On OK,
                    // outParam stays "".
                    outParam = upFeeForm.outParam;
                    return -1;
                }
            }
            catch (Exception exp)
            {
                outParam = "uploadFee 异常：" + exp.Message;
                return -1;
            }
        }
        //==================================================================================

        public void GetRegPatInfo(string businessType,JObject joInparam,out Patients pat)
        {
            // A new Patients object is returned for every business type. M2, M2C, Z0, Z6 and any
            // unlisted type return it unfilled. Exceptions are logged with the compressed input
            // and swallowed, so the caller gets a partly filled object and no failure code.
            pat = new Patients();
            try
            {
                switch (businessType)
                {
                    case "M2":
                        break;
                    case "M2C":
                        break;
                    case "Z0": 
                        break;
                    case "Z2":
                        // In Z2 input, params[0].patientInfo is the JSON built by showPatInfo:
                        // person fields come from output and the operator's choices from
                        // selectedInsuInfo. mdtrtcertNO is taken from selectedInsuInfo.prm_aac002,
                        // while certNO is taken from output.prm_aac002.
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.prm_aac001");
                        pat.insuType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.prm_ykb065");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.prm_yab139");
                        pat.mdtrtcertType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.mdtrt_cert_type");
                        pat.mdtrtcertNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.prm_aac002");
                        pat.name = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.prm_aac003");
                        pat.psn_type = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.prm_akc021");
                        pat.patExtend.ykc296 = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.prm_ykc296");
                        pat.certNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.prm_aac002");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.patExtend.prm_yabtch = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.prm_yabtch");
                        break;
                    case "Z2C":
                        // Z2C takes the admission, person and visit IDs from params[0], but the
                        // insured area from insuAdmObj.
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "params[0].mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                    case "Z6":
                        break;
                    case "Z6C":
                        // Z6C reads everything from insuAdmObj except admID, which comes from
                        // params[0].
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        break;
                }
            }
            catch (Exception exp )
            {
                Global.writeLog("GetRegPatInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + exp.Message);
            }

            
        }
 
        public void GetFeeHisInfo(string businessType,JObject joInparam,out Patients pat)
        {
            // Works like GetRegPatInfo: M3, M3C and unlisted types return an empty Patients
            // object, and exceptions are logged and swallowed.
            pat = new Patients();

            try
            {
                switch (businessType)
                {
                    case "M3":
                        break;
                    case "M3C":
                        break;
                    case "Z3":
                        // Z3 reads the visit from insuAdmObj and clears recordID to "".
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.recordID = "";
                        break;
                    case "Z3C":
                        // Z3C reads only the four visit keys; name, bill and record stay at their
                        // defaults.
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                }
            }
            catch (Exception exp)
            {
                Global.writeLog("GetFeeHisInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + exp.Message);
            }
        }

        public void GetSettlementHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            // There is no try here, so int.Parse or Convert.ToDateTime failures reach the caller,
            // unlike in GetRegPatInfo and GetFeeHisInfo. M4, M4C and unlisted types return an
            // empty Patients object.
            pat = new Patients();

            switch (businessType)
            {
                //预结算
                case "M4":
                    break;
                case "M4C":
                    break;
                //正式结算
                case "M5":
                    // M5 fills only admID, recordID and billID on pat; the rest goes to
                    // Global.settl. The insured area is cleared on the shared Global.pat object,
                    // not on the returned pat.
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    Global.pat.insuplc_admdvs = "";

                    // A blank day or visit count becomes 0. Example: "7" gives 7, "" gives 0, and
                    // "7.5" throws.
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        Global.settl.hospitalizationsDays = 0;
                    else
                        Global.settl.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));

                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        Global.settl.hospitalizationsTimes = 0;
                    else
                        Global.settl.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                    // Convert.ToDateTime parses with the current culture, then the value is
                    // reformatted as yyyy-MM-dd HH:mm:ss; a blank value gives "".
                    // showDischargeRegisterForm later sends hisDischargeTime as prm_akc194.
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        Global.settl.hisAdmTime = "";
                    else
                        Global.settl.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        Global.settl.hisDischargeTime = "";
                    else
                        Global.settl.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); 
                    break;
                case "M5C":
                    // M5C carries the settlement ID from insuAdmObj.setl_id along with the visit
                    // keys, and admission, record and bill IDs from params[0].
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    break;
                //正式结算
                case "M6":
                    // M6 repeats M5 exactly, including clearing Global.pat.insuplc_admdvs and
                    // filling Global.settl.
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");

                    Global.pat.insuplc_admdvs = "";

                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        Global.settl.hospitalizationsDays = 0;
                    else
                        Global.settl.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));

                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        Global.settl.hospitalizationsTimes = 0;
                    else
                        Global.settl.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        Global.settl.hisAdmTime = "";
                    else
                        Global.settl.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        Global.settl.hisDischargeTime = "";
                    else
                        Global.settl.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); 
                    break;
                case "M6C":
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    break;
                case "Z4":
                    // Z4 fills pat from insuAdmObj plus the record and bill IDs from params[0],
                    // sets the same Global.settl values as M5, and logs all four values.
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        Global.settl.hospitalizationsDays = 0;
                    else
                        Global.settl.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));

                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        Global.settl.hospitalizationsTimes = 0;
                    else
                        Global.settl.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        Global.settl.hisAdmTime = "";
                    else
                        Global.settl.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        Global.settl.hisDischargeTime = "";
                    else
                        Global.settl.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    Global.writeLog(Global.settl.hospitalizationsDays.ToString());
                    Global.writeLog(Global.settl.hospitalizationsTimes.ToString());
                    Global.writeLog(Global.settl.hisAdmTime.ToString());
                    Global.writeLog(Global.settl.hisDischargeTime.ToString());
                    break;
                case "Z4C":
                    // Z4C is the same as M5C and M6C: it reads admID from params[0].
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    break;
                case "Z5":
                    // Z5 mirrors Z4, including the logging, which writes the four settl values one
                    // per line.
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        Global.settl.hospitalizationsDays = 0;
                    else
                        Global.settl.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));

                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        Global.settl.hospitalizationsTimes = 0;
                    else
                        Global.settl.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        Global.settl.hisAdmTime = "";
                    else
                        Global.settl.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        Global.settl.hisDischargeTime = "";
                    else
                        Global.settl.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    Global.writeLog(Global.settl.hospitalizationsDays.ToString());
                    Global.writeLog(Global.settl.hospitalizationsTimes.ToString());
                    Global.writeLog(Global.settl.hisAdmTime.ToString());
                    Global.writeLog(Global.settl.hisDischargeTime.ToString());
                    break;
                case "Z5C":
                    // Z5C reads admID from insuAdmObj, whereas Z4C, M5C and M6C read it from
                    // params[0].admID.
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    break;
            }
        }

        /// <summary>
        /// 代办类功能
        /// </summary>
        /// <param name="businessType"></param>
        /// <param name="joInparam"></param>
        /// <param name="pat"></param>
        public void GetAgentFunHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            // Only PreAndInProcessAnalysis is handled; any other type returns an empty Patients
            // object.
            pat = new Patients();

            switch (businessType)
            {
                case "PreAndInProcessAnalysis":
                    //admID
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");

                    // insuType is written directly to the shared Global.pat, not to the returned
                    // pat.
                    Global.pat.insuType = JsonHelper.getDestValue(joInparam, "insuAdmObj.insutype");
                    break;
            }
        }

        /// <summary>
        /// 调用数据字典
        /// </summary>
        /// <param name="inParam"></param>
        /// <returns></returns>
        public string downDictionary(string inParam)
        {
            // Center service 1901 is called with inParam as given; the reply object is returned as
            // JSON text, with no success check here.
            JObject joInparam = invoker.invokeCenterService("1901", inParam);
            return joInparam.ToString();
        }

        /// <summary>
        /// 展示结算详情
        /// </summary>
        /// <param name="joSettlement"></param>
        public int showSettlementForm(JObject joSettlement,out string outParam)
        {
            outParam = "";
            try
            {
                // The form is built from the settlement JSON passed in; preSettlement passes the
                // converted pre-settlement reply.
                SettlementInfo sslForm = new SettlementInfo(joSettlement);
                sslForm.StartPosition = FormStartPosition.CenterScreen;
                if (sslForm.ShowDialog() == DialogResult.OK)
                {
                    return 0;
                }
                else
                {
                    outParam = "收款员取消";
                    return -1;
                }
            }
            catch (Exception exp)
            {
                outParam = "showSettlementForm 异常：" + exp.Message;
                return -1;
            }
        }

        /// <summary>
        /// preSettlement住院预结算
        /// </summary>
        /// <param name="joSettlement">出院登记及结算入参</param>
        /// <param name="outParam">错误信息</param>
        /// <returns>错误码</returns>
        /// <remarks>
        /// 事中分析
        /// 出院登记
        /// 预结算
        /// 显示预结算结果
        /// Form:SettlementInfo()
        /// </remarks>
        public int preSettlement(out JObject joSettlement, out string outParam)
        {
            // The steps run in order: fee summary, registration lookup, Global.pat update, batch,
            // optional in-process analysis, diagnoses, discharge form, pre-settlement "43", HIS
            // write-back, display. Any failure stops with -1 and setExceptionJson text naming the
            // step. joSettlement stays this empty object unless every step succeeds.
            joSettlement = new JObject();
            outParam = "";
            string analysisOutParam = "";

            //获取汇总金额
            string hisFeeRulust = "";
            // The fee summary is parsed once here and used both by the discharge form and by the
            // pre-settlement total.
            if (mIS.getSumFee(out hisFeeRulust) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "获取医保费用各项汇总金额", hisFeeRulust).ToString();
                return -1;
            }
            JObject joHisFeeRulust = JObject.Parse(hisFeeRulust);

            //获取患者在云中注册的类型        
            if (mIS.queryRegisterInfo(1, out outParam) != 0)
            {
                // outParam is reused: the registration lookup writes its reply into it, and on
                // failure that reply is wrapped as the error.
                outParam = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", outParam).ToString();
                return -1;
            }

            JObject joRegInfo = JObject.Parse(outParam);
            //设置一些全局参数
            Global.pat.medType = JsonHelper.getDestValue(joRegInfo, "data.MedicalType");
            // Medical and certificate types are both taken from data.CertificateType, and both
            // certificate numbers from data.CertificateNO; psn_type is set to the insurance type.
            Global.pat.insuType = JsonHelper.getDestValue(joRegInfo, "data.InsuType");
            Global.pat.mdtrtcertType = JsonHelper.getDestValue(joRegInfo, "data.CertificateType");
            Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joRegInfo, "data.CertificateNO");
            Global.pat.certType = JsonHelper.getDestValue(joRegInfo, "data.CertificateType");
            Global.pat.certNO = JsonHelper.getDestValue(joRegInfo, "data.CertificateNO");
            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joRegInfo, "data.InsuranceAreaCode");
            Global.pat.psn_type = Global.pat.insuType;
            // Must follow the medType and insured-area writes above, because setPrmBatch reads
            // both.
            setPrmBatch();
            //事中分析，非GS01批次且配置启用时进行，分析不通过则终止流程
            if (Global.pat.patExtend.prm_yabtch != "GS01")
            {
                // In-process analysis runs with scene "9" only when the batch is not GS01 and the
                // ini flag read by getLocalConfingue is on; a failed or cancelled analysis ends
                // pre-settlement.
                if (Global.curEvt.ext.isOpenAnalysis)
                {
                    if (InProcessAnalysis("9", out analysisOutParam) != 0)
                    {
                        outParam = JsonHelper.setExceptionJson(-1, "InProcessAnalysis", analysisOutParam).ToString();
                        return -1;
                    }
                }
            }

            // The diagnoses are fetched after the analysis, so they reflect Global.pat as it
            // stands at that point.
            string hisDiagnoses = "";
            if (hIS.getPatDiagnoses(Global.pat, out hisDiagnoses) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", hisDiagnoses).ToString();
                return -1;
            }
            JObject joDiagnoses = JObject.Parse(hisDiagnoses);

            //展示出院登记界面
            if (showDischargeRegisterForm(joHisFeeRulust, joDiagnoses, out outParam) != 0)
            {
                // On success outParam holds the discharge form's JSON, which is parsed just below;
                // on failure it holds the form's message.
                outParam = JsonHelper.setExceptionJson(-1, "展示出院预结算界面", outParam).ToString();
                return -1;
            }

            //拼装住院登记信息
            JObject jojoHisRegInParam = JObject.Parse(outParam);


            //预结算：住院结算
            JObject joPayInput = new JObject();
            //预结算：汇总+住院登记Input+公共
            joPayInput.Add("prm_akc190", Global.pat.mdtrtID);// 就诊id
            // The pre-settlement request repeats the Settlement block's identifiers, rebuilt from
            // Global.pat and the fee summary rather than read from the form's output.
            joPayInput.Add("prm_aac001", Global.pat.psn_no);// 人员编号
            joPayInput.Add("prm_yab003", Global.pat.insuplc_admdvs);//医保归属中心
            joPayInput.Add("prm_aka130", Global.pat.medType);// 医疗类别
            joPayInput.Add("prm_ykb065", Global.pat.insuType);//险种
            joPayInput.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch); //prm_yabtch
            joPayInput.Add("prm_hisfyze", JsonHelper.getDestValue(joHisFeeRulust, "data.Sumamt"));// 费用总金额
            //设置电子票据   
            joPayInput.Add("ELEC_BILLNO_CODE", "");
            joPayInput.Add("ELEC_BILL_CODE", "");
            joPayInput.Add("ELEC_BILL_CHKCODE", "");

            // Card function "43" returns XML text, which is converted to JSON below.
            if (invoker.invokeYHCom("43", joPayInput, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }

            //住院预结算
            JObject joYbPrerntValue = JObject.Parse(xmler.ToJSON(outParam));
            // The HIS write-back is keyed by the admission, record and bill IDs that
            // GetSettlementHisInfo placed in Global.pat.
            JObject joPrerntValue = new JObject();
            joPrerntValue.Add("admID", Global.pat.adm_Dr);
            joPrerntValue.Add("recordID", Global.pat.recordID);
            joPrerntValue.Add("billID", Global.pat.billID);
            // The HIS side receives the converted pre-settlement reply together with those keys.
            if (hIS.preSettlementInfo(joPrerntValue, joYbPrerntValue, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }

            //展示预结算信息
            if (showSettlementForm(joYbPrerntValue, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                return -1;
            }
            // The returned object is a copy of the discharge form's {DischargeRegister,
            // Settlement, errorCode} JSON, not the pre-settlement reply.
            joSettlement = (JObject)jojoHisRegInParam.DeepClone();
            return 0;
        }

        /// <summary>
        /// 出院登记和出院结算后返回his内容
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int returnToFrontEndAfterSettlement(JObject joCenterRtn, JObject joHisServieRtn, out string outParam)
        {
            // On success outParam is the merged JSON; on failure it is the exception message.
            outParam = "";
            try
            {
                //将响应的数据仍和回his
                JObject joSetlInfo = JObject.Parse(JsonHelper.getDestValue(joHisServieRtn, "result"));
                // The HIS result must be JSON object text. JObject.Add throws if it already holds
                // setl_id, and the catch turns that into -1.
                joSetlInfo.Add("setl_id", JsonHelper.getDestValue(joCenterRtn, "output.setlinfo.setl_id"));

                // A deep copy keeps joCenterRtn unchanged; the HIS part is appended as
                // hisInsuInfo.
                JObject joRtn = (JObject)joCenterRtn.DeepClone();
                joRtn.Add("hisInsuInfo", joSetlInfo);

                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception exp)
            {
                
                outParam = "returnToFrontEndAfterSettlement：" + exp.Message;
                return -1;
            }
 
        }
    
        /// <summary>
        /// 插入患者该次诊疗的参保信息
        /// </summary>
        /// <param name="patInfo"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int insertPatCurInsuInfo(string patInfo, out string outparam)
        {
            // On failure outparam holds either the insurance-side message or the exception text.
            outparam = "";

            try
            {
              
                // The whole input is logged before parsing, so malformed text is still recorded.
                Global.writeLog(patInfo);
                JObject joInparam = JObject.Parse(patInfo);
                // Only the output sub-object is passed on; selectedInsuInfo and other keys are
                // ignored.
                JObject joPatInfo = JObject.Parse(JsonHelper.getDestValue(joInparam, "output"));
                
                if (mIS.insertPatCurInsuInfo(joPatInfo, out outparam) != 0)
                {
                    return -1;
                }
                
                return 0;
            }
            catch (Exception exp)
            {
                outparam = "插入患者该次就诊参保信息失败：" + exp.Message;
                return -1;
            }
        }


        /// <summary>
        /// 获取门诊费用his端信息
        /// </summary>
        /// <param name="funNO"></param>
        /// <returns></returns>
        public int getOutPatHisInfo(out string outparam)
        {
            // Two failure codes are used: -1 for HIS and parsing errors, and -2 for insurance code
            // conversion.
            outparam = "";

            // diso holds the diagnosis reply; feeInfo holds first the HIS fee reply and then the
            // converted one.
            string diso = "";
            string feeInfo = "";
        

            try
            {
                //取HIS诊断信息
                if (hIS.getPatDiagnoses(Global.pat, out diso) != 0)
                {
                    outparam = diso;
                    return -1;
                }

                JObject joHisDiagnoses = JObject.Parse(diso);

                //诊断
                JArray diagInfo = JArray.Parse(JsonHelper.getDestValue(joHisDiagnoses, "diseinfo"));
                JArray diseinfos = new JArray();

                // Every diagnosis gets vali_flag "1" and is kept. Global.pat.discDiagName takes
                // the name of the last diagnosis flagged main; if none is flagged, it keeps its
                // previous value.
                for (int index = 0; index < diagInfo.Count; index++)
                {
                    //诊断有效标志默认为1
                    diagInfo[index]["vali_flag"] = new JObject();
                    diagInfo[index]["vali_flag"] = "1";

                    //存储主要诊断
                    if (diagInfo[index]["maindiag_flag"].ToString() == "1")
                    {
                        Global.pat.discDiagName = diagInfo[index]["diag_name"].ToString();
                    }
                    diseinfos.Add(diagInfo[index]);
                }

                JObject diselist = new JObject();
                JObject diseListAdd = new JObject();

                // The diagnoses are wrapped as {row: [...]} and later sent under diselist.
                diseListAdd.Add("row", diseinfos);

                //获取his费用明细
                if (hIS.getHisFee(Global.pat, out feeInfo) != 0)
                {
                    // A failed fee fetch returns the HIS text as the message with -1.
                    outparam = feeInfo;
                    return -1;
                }
                JObject joHisFeeInfo = JObject.Parse(feeInfo);

                // A conversion failure returns -2, so the caller can tell it apart from HIS
                // failures.
                if (mIS.convertHisFeeWithInsuCode(joHisFeeInfo, out feeInfo) != 0)
                {
                    outparam = feeInfo;
                    return -2;
                }

                JObject jo = new JObject();
                JArray feeDetail = new JArray();
                // The converted reply's data array supplies one detail row per fee item.
                JArray detailArr = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(feeInfo), "data"));
                // The total is the sum of det_item_fee_sumamt as given, not recomputed from count
                // times price.
                decimal sumamt = 0;
                for (int index = 0; index < detailArr.Count; index++)
                {
                    //his传医院内部代码
                    decimal cnt =Decimal.Parse( detailArr[index]["cnt"].ToString());
                    // Decimal.Parse uses the current culture. A missing cnt, pric or
                    // det_item_fee_sumamt makes ToString on null throw, and the catch reports it.
                    decimal pric =Decimal.Parse( detailArr[index]["pric"].ToString());
                    decimal det = Decimal.Parse(detailArr[index]["det_item_fee_sumamt"].ToString());

                    sumamt += det;

                    JObject his_detail = new JObject();
                    // Several target keys take the same source: both ykd125 and ykd126 take
                    // medins_list_codg; yka002, yka003, yka830 and yka831 take med_list_codg;
                    // yke123 and aae036 take fee_ocur_time.
                    his_detail.Add("yka105", detailArr[index]["feedetl_sn"]);
                    his_detail.Add("ykd125", detailArr[index]["medins_list_codg"]);
                    his_detail.Add("ykd126", detailArr[index]["medins_list_codg"]);
                    his_detail.Add("yka002", detailArr[index]["med_list_codg"]);
                    his_detail.Add("yka003", detailArr[index]["med_list_codg"]);
                    // Count is formatted with four decimals and price with six. Example: cnt "2"
                    // gives "2.0000" and pric "3.5" gives "3.500000".
                    his_detail.Add("akc226", cnt.ToString("#0.0000"));
                    his_detail.Add("akc225", pric.ToString("#0.000000"));
                    his_detail.Add("yka315", detailArr[index]["det_item_fee_sumamt"]);
                    his_detail.Add("yka097", detailArr[index]["bilg_dept_codg"]);
                    his_detail.Add("yka098", detailArr[index]["bilg_dept_name"]);
                    his_detail.Add("ykd102", detailArr[index]["bilg_dr_ID"]);
                    his_detail.Add("ykd103", detailArr[index]["bilg_dr_codg"]);
                    his_detail.Add("yka099", detailArr[index]["bilg_dr_name"]);
                    his_detail.Add("yka100", detailArr[index]["acord_dept_codg"]);
                    his_detail.Add("yka101", detailArr[index]["acord_dept_name"]);
                    his_detail.Add("ykd106", detailArr[index]["orders_dr_ID"]);
                    his_detail.Add("yka102", detailArr[index]["orders_dr_name"]);
                    his_detail.Add("yke123", detailArr[index]["fee_ocur_time"]);
                    // The operator name comes from Global.user, set by getSessionInfo.
                    his_detail.Add("ykc141", Global.user.name);
                    his_detail.Add("aae036",  detailArr[index]["fee_ocur_time"]);
                    
                    his_detail.Add("aae013", "");
                    his_detail.Add("akc229", "");
                    his_detail.Add("yke201", "");
                    his_detail.Add("yka295", "");
                    his_detail.Add("aka074", "");
                    his_detail.Add("aka070", "");
                    his_detail.Add("yae374", "");
                    his_detail.Add("yke009", "");
                    // yke186 is fixed at "1"; the eight fields above it are sent empty.
                    his_detail.Add("yke186", "1");
                    his_detail.Add("yka821", detailArr[index]["hosp_appr_flag"]);
                    //code
                    his_detail.Add("yka830", detailArr[index]["med_list_codg"]);
                    his_detail.Add("yka831", detailArr[index]["med_list_codg"]);
                    feeDetail.Add(his_detail);
                }
                jo.Add("row", feeDetail);

                JObject outParamObj = new JObject();
                outParamObj.Add("dataset", jo);
                outParamObj.Add("diselist", diseListAdd);
                // The HIS total is formatted with two decimals. Example: items 12.34 and 0.5 give
                // "12.84".
                outParamObj.Add("prm_hisfyze", sumamt.ToString("#0.00"));

                outparam = outParamObj.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // Only the bare exception message is returned, without a prefix.
                outparam = ex.Message;
                return -1;
            }
            finally
            {
                // The finally block logs outparam whether it holds the result JSON or an error
                // text.
                Global.writeLog("getOutPatHisInfo", "" , outparam);
            }
        }

        /// <summary>
        /// 预分析接口
        /// </summary>
        /// <param name="trig_scen"></param>
        /// <param name="inparam"></param>
        /// <param name="outparam"></param>
        public int PreAnalysis(string trig_scen, string inparam, out string outparam)
        {
            // On every path, outparam ends up holding either an error text or, at the end,
            // center-service output parsed by parseCenterRtnValue.
            outparam = "";

            try
            {
                //预结算场景下已经存在分析前的his返回数据
                if (trig_scen == "5")
                {
                    // For scene "5", the caller's inparam already is the HIS base info; any other
                    // scene fetches it with hIS.PreAnalysis.
                    outparam = inparam;
                }
                else
                {   //取分析前HIS基本信息4162
                    if (hIS.PreAnalysis(out outparam) != 0)
                    {
                        return -1;
                    }

                }
                // The analysis helper is built from the HIS base info text.
                PreAndInProcessAnalysis pre = new PreAndInProcessAnalysis(outparam);

                //从his信息中获取医保信息，设置全局变量。为预分析做准备
                if (pre.setPatientByHisBaseInfo(out outparam) != 0)
                {
                    return -1;
                }

                //生成分析入参
                JObject analysisIn = pre.Get3101Inpar(trig_scen, Global.pat);

                // When no input can be built, this returns -1 with outparam still holding what
                // setPatientByHisBaseInfo wrote.
                if (analysisIn == null)
                {
                    return -1;
                }

                // 中心服务进行事前审核
                outparam = analysisIn.ToString();
                // Center service 3101 is called with the built input wrapped by setCenterInpar; a
                // failed reply returns -1 with parseCenterRtnValue's text.
                JObject analysisOut = invoker.invokeCenterService("3101", JsonHelper.setCenterInpar("3101", outparam));
                if (JsonHelper.parseCenterRtnValue(analysisOut, out outparam) != 0)
                {
                    return -1;
                }

                // output.result holds the audit findings. Any entry opens the review form, where
                // OK continues with 0 and anything else returns -1. An empty array returns 0
                // without a dialog.
                JArray resultArr = JArray.Parse(JsonHelper.getDestValue(analysisOut, "output.result"));
                if (resultArr.HasValues)
                {
                    PreAndInProcessAnalysisForm prForm = new PreAndInProcessAnalysisForm(analysisOut);
                    if (prForm.ShowDialog() == DialogResult.OK)
                    {
                        return 0;
                    }

                    outparam = "事前事中审核不通过，操作员取消!";
                    return -1;
                }

                return 0;
            }
            catch (Exception exp)
            {
                outparam = exp.Message;
                return -1;
            }
        }
        /// <summary>
        /// Follows the same steps as PreAnalysis, but always fetches the HIS base info itself and
        /// calls center service 3102. preSettlement calls it with scene "9". Every exit path is
        /// logged in the finally block.
        /// </summary>
        public int InProcessAnalysis(string trig_scen, out string outparam)
        {
            outparam = "";
            try
            {
                //获取his基本信息
                if (hIS.PreAnalysis(out outparam) != 0)
                {
                    return -1;
                }

                PreAndInProcessAnalysis pre = new PreAndInProcessAnalysis(outparam);

                //从his信息中获取医保信息，设置全局变量。为预分析做准备
                if (pre.setPatientByHisBaseInfo(out outparam) != 0)
                {
                    return -1;
                }

                //生成分析入参
                JObject analysisIn = pre.Get3101Inpar(trig_scen, Global.pat);

                if (analysisIn == null)
                {
                    return -1;
                }
                outparam = analysisIn.ToString();
                // 中心服务进行事中
                JObject analysisOut = invoker.invokeCenterService("3102", JsonHelper.setCenterInpar("3102", outparam));
                // A failed 3102 reply returns -1 with parseCenterRtnValue's text in outparam.
                if (JsonHelper.parseCenterRtnValue(analysisOut, out outparam) != 0)
                {
                    return -1;
                }

                // Any finding opens the review form; OK continues and cancel stops pre-settlement.
                // An empty result passes silently.
                JArray resultArr = JArray.Parse(JsonHelper.getDestValue(analysisOut, "output.result"));
                if (resultArr.HasValues)
                {
                    PreAndInProcessAnalysisForm prForm = new PreAndInProcessAnalysisForm(analysisOut);
                    if (prForm.ShowDialog() == DialogResult.OK)
                    {
                        return 0;
                    }

                    outparam = "事前事中审核不通过，操作员取消!";
                    return -1;
                }

                return 0;
            }
            catch (Exception exp)
            {
                outparam = exp.Message;
                return -1;
            }
            finally
            {
                // The log records outparam as it stands at exit: the built input, the parsed
                // reply, or the failure text.
                Global.writeLog("InProcessAnalysis", "", outparam);
            }
        }
    }
}
