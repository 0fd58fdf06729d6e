/*
 * Runs outpatient mobile-payment settlement against a remote payment service and records each
 * outcome in an insurance middle store and in the HIS. The constructor turns the incoming JSON
 * into patient state (MPat) and settlement state (MSettl), and the three public flows then read
 * and overwrite that state as each service reply arrives. MobilePaySettlement chains YH5281,
 * YH6201 and YH6202, saving registration, fee lines and an unconfirmed settlement along the way,
 * and finally reports the amounts to the HIS. MobilePayConfirmSettlement calls YH6301 and rewrites
 * the stored settlement as confirmed, while MobilePayCancelSettlement loads the stored settlement,
 * calls YH6203 and cancels it in the store and the HIS. Steps return 0 on success and non-zero on
 * failure, with the message in an out string, and each flow stops at its first failing step;
 * several steps also write into the shared Global.pat and Global.inf objects, which other steps
 * read back.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Security.Cryptography;
using System.IO;
using DordaVik.Common;

namespace DordaVik.Business
{
    /// <summary>
    /// One instance is bound to the single input it was constructed from. MPat, MSettl, jaFee and
    /// joParam carry results from one step to the next, so the payload builders and store writers
    /// depend on earlier steps of the same flow having run on the same instance.
    /// </summary>
    internal class MobilePay
    {
        /// <summary>
        /// HIS-side calls: patient base info, diagnoses, fee lines and the HIS half of
        /// cancellation.
        /// </summary>
        private HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// Insurance-side calls: the registration lookup used for confirmation, HIS-to-insurance
        /// fee code conversion and the stored settlement query.
        /// </summary>
        private MIIrisServices mIS = new MIIrisServices();
        /// <summary>
        /// Created in the constructor; ReadEc builds its own local instance of the same type rather
        /// than using this one.
        /// </summary>
        private YinHaiMobilePayCom yhmp;
        private XmlHelper xmler = new XmlHelper();
        /// <summary>
        /// Patient data gathered from several sources in turn: input, HIS base info, diagnoses,
        /// e-certificate, YH6201, YH6301 and the stored registration. Each setter overwrites only
        /// the fields it maps, so for shared fields such as certType or payOrdId the last source to
        /// run wins.
        /// </summary>
        private Patients MPat;
        /// <summary>
        /// Dispatches to three back ends: invokeMPService for the YH service codes,
        /// invokeHISService for the HIS and invokeInsuService for the insurance store.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// Settlement ids and amounts, filled from the input and then from the YH6202 or YH6301
        /// reply, written out by saveSettlement or updateSettlement and checked by
        /// sumInsuRtnSettlInfo.
        /// </summary>
        public Settlements MSettl;
        private CenterBusiness cBus = new CenterBusiness();

        /// <summary>
        /// Deep copy of the converted fee rows kept by GetFee. saveToMi later stamps the YH6201
        /// mdtrt_id and psn_no onto these rows and inserts them, so GetFee, reached through
        /// GetYH6201Inpar, has to run before saveToMi.
        /// </summary>
        private JArray jaFee;

        private string fixmedins_code;
        private string yhappid;
        private string orgId;

        /// <summary>
        /// First element of the input params array. It supplies admID, recordID and billID, and the
        /// cancel flow hands it to the HIS after adding a middleSettleFlag key.
        /// </summary>
        private JObject joParam;
        /// <summary>
        /// Insurance admission object from the input; many of its keys (ecToken, payAuthNo,
        /// feeType, the various flags) are copied verbatim into outgoing payloads.
        /// </summary>
        private JObject joInsuAdmObj;

        /// <summary>
        /// Parses the input and fills MPat and MSettl. Exceptions are not thrown but turned into
        /// errMsg, so a caller must treat a non-empty errMsg as a failed construction. The input is
        /// expected to look like
        /// {"params":[{"admID":"1001","recordID":...,"billID":...}],"insuAdmObj":{...}}, with admID
        /// parseable as an int.
        /// </summary>
        public MobilePay(string inpar, out string errMsg)
        {
            errMsg = "";
            try
            {
                // A malformed input string throws here, before any state is set.
                JObject joIn = JObject.Parse(inpar);
                // getDestValue returns the first params element as a string, which is parsed again
                // into its own object.
                joParam = JObject.Parse(JsonHelper.getDestValue(joIn, "params[0]"));
                joInsuAdmObj = JObject.Parse(JsonHelper.getDestValue(joIn, "insuAdmObj"));
                // Both setters read joParam and joInsuAdmObj, so they must follow the two parses
                // above. If one of them throws, the later fields and yhmp are left unset.
                setPatientByInPar();
                setSettlementsByInPar();

                // Created last, so it exists only when all parsing and mapping above succeeded.
                yhmp = new YinHaiMobilePayCom();
            }
            catch (Exception ex)
            {
                // Prefixes the exception text so the caller can tell the failure came from
                // construction.
                errMsg = "MobilePay异常:" + ex.Message;
            }
        }

        /// <summary>
        /// Confirms an earlier settlement. The payment order and token are read back from the
        /// stored registration and sent as YH6301; the reply's SETLINFO amounts are mapped into
        /// MSettl and the stored settlement is rewritten with ConfirmFlag 1. On success outPar is a
        /// fixed success JSON, on failure it is the first failing step's message.
        /// </summary>
        public int MobilePayConfirmSettlement(out string outPar)
        {
            outPar = "";
            string outRtnIrisVal = "", yh6301Inpar, encData;
            try
            {

                // GetYH6301Inpar returns either the request JSON or an error text in the same out
                // string; the return code tells them apart.
                if (GetYH6301Inpar(out outRtnIrisVal) != 0)
                {
                    outPar = outRtnIrisVal;
                    return -1;
                }
                // From here outRtnVal is reused as the message buffer for the next steps.
                yh6301Inpar = outRtnIrisVal;
                JObject joYH6301Rtn = invoker.invokeMPService("YH6301", yh6301Inpar);
                // parseMPRtnValue reduces the reply to a status; on non-zero its message becomes
                // outPar.
                if (JsonHelper.parseMPRtnValue(joYH6301Rtn, out outRtnIrisVal) != 0)
                {
                    outPar = outRtnIrisVal;
                    return -1;
                }
                // encData is a JSON document carried as a string inside the reply.
                encData = JsonHelper.getDestValue(joYH6301Rtn, "encData");
                // The string arrives escaped, so every backslash is removed before parsing; a
                // backslash that belongs inside a value is removed as well.
                JObject encDataObj = JObject.Parse(encData.Replace(@"\", ""));
                // Fills MSettl and part of MPat from encData.extData.SETLINFO.
                setSettlementsBy6301Rtn(encDataObj);
                // Set after the mapping and before updateSettlement, which writes this flag as
                // ConfirmFlag; MobilePaySettlement stores 0, so this value is what marks the row
                // confirmed.
                MSettl.confirmFlag = 1;
                if (updateSettlement(out outRtnIrisVal) != 0)
                {
                    outPar = outRtnIrisVal;
                    return -1;
                }
                // Code 0 marks success in the JSON handed back to the caller.
                outPar = JsonHelper.setExceptionJson(0, "云医保平台", "确认成功！").ToString();
                return 0;

            }
            catch (Exception ex)
            {
                // Unlike the step failures, an exception yields the bare exception message without
                // a prefix.
                outPar = ex.Message;
                return -1;
            }

        }

        /// <summary>
        /// Performs a full settlement in three service calls. YH5281 identifies the patient from
        /// the HIS certificate number, YH6201 uploads diagnoses and fee lines and returns the
        /// payment order, and YH6202 settles it. Between the calls the registration and fee lines
        /// go to the middle store, the result is stored as an unconfirmed settlement, and the
        /// amounts are pushed to the HIS last.
        /// </summary>
        public int MobilePaySettlement(out string outPar)
        {
            outPar = "";
            // Mirrors the admission id into the shared Global.pat before any service call, so code
            // that reads Global.pat sees this admission.
            Global.pat.adm_Dr = MPat.adm_Dr;
            string outRtnVal = "";
            try
            {

                string yh5281Inpar;
                // The YH5281 request carries only the hospital code and the certificate number
                // taken from HIS base info.
                if (GetYH5281Inpar(out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                yh5281Inpar = outRtnVal;
                // invokeMPService takes the service code and the request string and returns the
                // parsed reply.
                JObject joYH5281Rtn = invoker.invokeMPService("YH5281", yh5281Inpar);
                if (JsonHelper.parseMPRtnValue(joYH5281Rtn, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                // As in the confirm flow, encData is an escaped string and is stripped of
                // backslashes before parsing.
                string encdata = JsonHelper.getDestValue(joYH5281Rtn, "encData");
                JObject encDataObj = JObject.Parse(encdata.Replace(@"\", ""));
                // The reply's insured area code goes into Global.pat, where ReadEc reads it to
                // pick its ini section.
                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(encDataObj, "insuplc_admdvs");

                //医保结算准备
                string yh6201Inpar;
                // Builds the YH6201 request from HIS base info, diagnoses and fee lines; as side
                // effects GetFee fills jaFee and MSettl.settlTime is set.
                if (GetYH6201Inpar(out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                yh6201Inpar = outRtnVal;
                // The request string is kept in yh6201Inpar because the YH6202 request later reads
                // chrgBchno and feeType from it.
                JObject joYH6201Rtn = invoker.invokeMPService("YH6201", yh6201Inpar);
                if (JsonHelper.parseMPRtnValue(joYH6201Rtn, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                // This encData is parsed as is, without the backslash stripping applied to the
                // YH5281 and YH6301 replies.
                encDataObj = JObject.Parse(JsonHelper.getDestValue(joYH6201Rtn, "encData"));
                Global.writeLog(JsonHelper.Compress(encDataObj));
                // Copies payOrdId, payToken, psn_no, insutype, insured area and mdtrtId from the
                // YH6201 reply into MPat; saveToMi below depends on the mdtrtId and psn_no set
                // here.
                setPatientBy6201Rtn(encDataObj);
                // Writes insurance info, registration and fee lines to the middle store before
                // settlement is attempted.
                if (saveToMi(out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }

                //医保结算
                string yh6202Inpar;
                // At this point encDataObj still holds the YH6201 reply, which supplies payOrdId,
                // payToken and mdtrtId; chrgBchno and feeType come from the YH6201 request parsed
                // again.
                if (GetYH6202Inpar(JObject.Parse(yh6201Inpar), encDataObj, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                yh6202Inpar = outRtnVal;
                // The settlement call itself; everything stored so far refers to the order YH6201
                // created.
                JObject joYH6202Rtn = invoker.invokeMPService("YH6202", yh6202Inpar);
                if (JsonHelper.parseMPRtnValue(joYH6202Rtn, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                // encDataObj now holds the YH6202 reply; code below that needs the YH6201 reply
                // parses it again from joYH6201Rtn.
                encDataObj = JObject.Parse(JsonHelper.getDestValue(joYH6202Rtn, "encData"));
                Global.writeLog(JsonHelper.Compress(encDataObj));
                // settlID and payOrdId are both taken from the reply's payOrdId, so the stored
                // setl_id equals the payment order id.
                setSettlementsBy6202Rtn(encDataObj);
                // Stored as 0 here; MobilePayConfirmSettlement later rewrites the row with 1.
                MSettl.confirmFlag = 0;
                if (saveSettlement(out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }


                // The preSetl block of the YH6202 reply becomes the settlement object sent to the
                // HIS, with setl_id added.
                JObject joPreSetlRtn = JObject.Parse(JsonHelper.getDestValue(encDataObj, "extData.preSetl"));
                // A fresh copy of the YH6201 reply serves as registration info, extended with the
                // visit id and certificate and medical type from preSetl. JObject.Add throws when
                // a key already exists, so a reply already carrying any of these keys ends in the
                // catch with -1.
                JObject joReg = JObject.Parse(JsonHelper.getDestValue(joYH6201Rtn, "encData"));
                joReg.Add("mdtrt_id", MPat.mdtrtID);
                joPreSetlRtn.Add("setl_id", MSettl.settlID);
                joReg.Add("mdtrt_cert_type", JsonHelper.getDestValue(joPreSetlRtn, "mdtrt_cert_type"));
                joReg.Add("mdtrt_cert_no", JsonHelper.getDestValue(joPreSetlRtn, "certno"));
                joReg.Add("med_type", JsonHelper.getDestValue(joPreSetlRtn, "med_type"));
                // Checks the amount split and reports to the HIS; on success outRtnVal is the HIS
                // reply with its result replaced by the amount summary.
                if (returnMPSettlementInfo(joReg, joPreSetlRtn, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                outPar = outRtnVal;
                // The only success exit; every earlier failure returns -1 with that step's
                // message.
                return 0;
            }
            catch (Exception ex)
            {
                outPar = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Cancels a stored mobile-pay settlement. It may first refresh the patient's
        /// e-certificate, then loads the single stored settlement row for this admission and
        /// payment order, sends YH6203 as a refund, marks the store record cancelled with the
        /// reversal id from the reply, and asks the HIS to cancel its side. The HIS call runs last,
        /// so the store cancellation has already happened when the HIS call fails.
        /// </summary>
        public int MobilePayCancelSettlement(out string outPar)
        {
            outPar = "";
            string outRtnVal = "", yh6203Inpar, encData;
            try
            {
                // Any value other than "Y", null included, triggers ReadEc, which refreshes
                // MPat.token and MPat.payAuthNo that GetYH6203Inpar sends.
                if (MSettl.onlineYBFalg != "Y")
                {
                    if (ReadEc(out outRtnVal) != 0)
                    {
                        outPar = outRtnVal;
                        return -1;
                    }
                }
                // Needs MPat.adm_Dr and MPat.payOrdId to match exactly one stored row; it also
                // sets MPat.settlID, which cancleSettlement sends.
                if (GetYH6203Inpar(out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                yh6203Inpar = outRtnVal;
                // The refund request carries the stored totals, so the whole recorded split is
                // refunded.
                JObject joYH6203Rtn = invoker.invokeMPService("YH6203", yh6203Inpar);
                // The YH6203 reply is judged by its raw code: any non-zero code, positive or
                // negative, fails with the reply's message.
                if (ParseCenterRtnValue(joYH6203Rtn, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                // This encData is parsed without removing backslashes.
                encData = JsonHelper.getDestValue(joYH6203Rtn, "encData");
                JObject encDataObj = JObject.Parse(encData);
                // The reversal settlement id is read from extData.setlInfo and stored alongside
                // the original id.
                string newSettlID = JsonHelper.getDestValue(encDataObj, "extData.setlInfo.setl_id");
                if (cancleSettlement(newSettlID, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }


                //his取消结算
                joParam.Add("middleSettleFlag", "");
                // joParam gets middleSettleFlag just above; JObject.Add throws on a duplicate key,
                // so running the cancel flow twice on one instance fails at that point and lands
                // in the catch.
                if (hIS.cancleSettlementInfo(joParam, out outRtnVal) != 0)
                {
                    outPar = outRtnVal;
                    return -1;
                }
                // On success the HIS message is what the caller receives.
                outPar = outRtnVal;
                return 0;
            }
            catch (Exception ex)
            {
                // This flow also logs the exception text before returning it.
                Global.writeLog("MobilePayCancelSettlement:" + ex.Message);
                outPar = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Reads the patient's electronic insurance certificate through yh_pwdmod with code YH6101,
        /// using a URL from CenterServiceURL.ini in the program folder, and maps the decoded reply
        /// into MPat. On success outPar holds the decoded certificate JSON.
        /// </summary>
        public int ReadEc(out string outPar)
        {
            outPar = "";
            try
            {
                // A local instance, independent of the yhmp field.
                YinHaiMobilePayCom yhmp = new YinHaiMobilePayCom();
                // The request carries hospital code, name and area code from Global.inf;
                // properties assigned on a dynamic JObject become JSON properties of the same
                // name.
                dynamic jo = new JObject();
                jo.fixmedins_code = Global.inf.hospitalNO;
                jo.fixmedins_name = Global.inf.hospitalName;
                jo.fixmedins_admdvs = Global.inf.areaCode;
                // The IniFile object is created before the file check; the missing-file case is
                // reported by the check that follows.
                IniFile iniFile = new IniFile(Global.curEvt.path + @"\CenterServiceURL.ini");
                if (!System.IO.File.Exists(Global.curEvt.path + @"\CenterServiceURL.ini"))
                {
                    outPar = @"未找到CenterServiceURL.ini文件！";
                    return -1;
                }
                // Section choice: GZSURL is kept when the insured area code is empty or does not
                // start with 5201, and GYSURL is used when its first four characters are 5201. For
                // example "520102" gives GYSURL and "" gives GZSURL; a non-empty code shorter than
                // four characters makes Substring throw, and the method returns -1.
                string sec = "GZSURL";
                if (string.IsNullOrEmpty(Global.pat.insuplc_admdvs))
                    sec = "GZSURL";
                else if (Global.pat.insuplc_admdvs.Substring(0, 4) == "5201")
                    sec = "GYSURL";
                // The chosen URL is also stored in the shared Global.inf.ecURL.
                Global.inf.ecURL = iniFile.ReadValue(sec, "MPDecode");
                // yh_pwdmod takes the URL, the service code and the request JSON and returns the
                // reply as a string.
                string s = yhmp.yh_pwdmod(Global.inf.ecURL, "YH6101", jo.ToString());
                JObject joRtn = JObject.Parse(s);
                // Only negative codes count as failure here, so 0 and positive codes continue,
                // which differs from ParseCenterRtnValue. A missing or non-numeric code makes
                // int.Parse throw and ends in the catch.
                if (int.Parse(JsonHelper.getDestValue(joRtn, "code")) < 0)
                {
                    outPar = JsonHelper.getDestValue(joRtn, "message");
                    return -1;
                }
                string encData = JsonHelper.getDestValue(joRtn, "encData");
                // Backslashes are stripped as for the other escaped encData strings.
                JObject encDataObj = JObject.Parse(encData.Replace(@"\", ""));
                // outPar is set to the decoded certificate before setPatientByEc copies its fields
                // into MPat.
                outPar = encDataObj.ToString();
                setPatientByEc(encDataObj);
                return 0;
            }
            catch (Exception ex)
            {
                outPar = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Called from the constructor. admID must parse as an int or int.Parse throws, which the
        /// constructor turns into errMsg. adm_Dr and mdtrtID are mirrored into Global.pat for code
        /// that reads the shared patient.
        /// </summary>
        public void setPatientByInPar()
        {
            MPat.adm_Dr = int.Parse(JsonHelper.getDestValue(joParam, "admID"));
            Global.pat.adm_Dr = MPat.adm_Dr;
            MPat.recordID = JsonHelper.getDestValue(joParam, "recordID");
            MPat.billID = JsonHelper.getDestValue(joParam, "billID");
            // medType from the input is what the YH6201 request sends as medType.
            MPat.medType = JsonHelper.getDestValue(joInsuAdmObj, "medType");
            MPat.certType = JsonHelper.getDestValue(joInsuAdmObj, "mdtrtCertType");
            // The input token and auth number stay in MPat unless ReadEc replaces them.
            MPat.token = JsonHelper.getDestValue(joInsuAdmObj, "ecToken");
            MPat.payAuthNo = JsonHelper.getDestValue(joInsuAdmObj, "payAuthNo");
            MPat.uldLatlnt = JsonHelper.getDestValue(joInsuAdmObj, "uldLatlnt");
            MPat.payOrdId = JsonHelper.getDestValue(joInsuAdmObj, "payOrdId");
            MPat.mdtrtID = JsonHelper.getDestValue(joInsuAdmObj, "mdtrt_id");
            Global.pat.mdtrtID = MPat.mdtrtID;
        }

        /// <summary>
        /// Overwrites identity, token and payAuthNo with the e-certificate's values; GetYH6203Inpar
        /// then sends these instead of the input values.
        /// </summary>
        public void setPatientByEc(JObject jo)
        {
            MPat.name = JsonHelper.getDestValue(jo, "userName");
            MPat.IDNO = JsonHelper.getDestValue(jo, "idNo");
            MPat.certType = JsonHelper.getDestValue(jo, "idType");
            MPat.token = JsonHelper.getDestValue(jo, "ecToken");
            MPat.insuplc_admdvs = JsonHelper.getDestValue(jo, "insuOrg");
            MPat.payAuthNo = JsonHelper.getDestValue(jo, "authNo");
            MPat.gend = JsonHelper.getDestValue(jo, "gender");
            MPat.brdy = JsonHelper.getDestValue(jo, "birthday");
            MPat.naty = JsonHelper.getDestValue(jo, "nationality");
        }

        /// <summary>
        /// Reply keys are camelCase for payOrdId, payToken and mdtrtId but snake_case or lower case
        /// for psn_no, insutype and insuplc_admdvs.
        /// </summary>
        public void setPatientBy6201Rtn(JObject jo)
        {
            MPat.payOrdId = JsonHelper.getDestValue(jo, "payOrdId");
            MPat.payToken = JsonHelper.getDestValue(jo, "payToken");
            MPat.psn_no = JsonHelper.getDestValue(jo, "psn_no");
            MPat.insuType = JsonHelper.getDestValue(jo, "insutype");
            MPat.insuplc_admdvs = JsonHelper.getDestValue(jo, "insuplc_admdvs");
            MPat.mdtrtID = JsonHelper.getDestValue(jo, "mdtrtId");
        }

        /// <summary>
        /// SETLINFO sits as a JSON string under extData and is parsed separately; insutype is the
        /// only field read from the outer encData. Amount fields go through getDecimalFee, so an
        /// absent amount becomes 0 rather than failing.
        /// </summary>
        public void setSettlementsBy6301Rtn(JObject joEncData)
        {
            JObject joExtData;
            string extData = JsonHelper.getDestValue(joEncData, "extData.SETLINFO");
            joExtData = JObject.Parse(extData);
            // The confirmed settlement id replaces the one from the input and is what
            // updateSettlement writes as SettlementID.
            MSettl.settlID = JsonHelper.getDestValue(joExtData, "setl_id");
            MPat.psn_no = JsonHelper.getDestValue(joExtData, "psn_no");
            MPat.naty = JsonHelper.getDestValue(joExtData, "naty");
            MPat.age = JsonHelper.getDestValue(joExtData, "age");
            MPat.gend = JsonHelper.getDestValue(joExtData, "gend");
            MPat.certNO = JsonHelper.getDestValue(joExtData, "certno");
            MPat.brdy = JsonHelper.getDestValue(joExtData, "brdy");
            MPat.insuType = JsonHelper.getDestValue(joEncData, "insutype");
            MPat.psn_type = JsonHelper.getDestValue(joExtData, "psn_type");
            MPat.mdtrtcertType = JsonHelper.getDestValue(joExtData, "mdtrt_cert_type");
            MPat.medType = JsonHelper.getDestValue(joExtData, "med_type");
            MSettl.ordStas = JsonHelper.getDestValue(joExtData, "ordStas");
            MSettl.sumamt = getDecimalFee(joExtData, "medfee_sumamt");
            MSettl.personCashPay = getDecimalFee(joExtData, "psn_cash_pay");
            MSettl.accountPaySumamt = getDecimalFee(joExtData, "acct_pay");
            MSettl.fundPaySumamt = getDecimalFee(joExtData, "fund_pay_sumamt");
            MSettl.clearingOrgan = JsonHelper.getDestValue(joExtData, "clr_optins");
            MSettl.clearingType = JsonHelper.getDestValue(joExtData, "clr_type");
            MSettl.clearingWay = JsonHelper.getDestValue(joExtData, "clr_way");
            MSettl.civilserviceAllowancePay = getDecimalFee(joExtData, "cvlserv_pay");
            MSettl.ownPayAmount = getDecimalFee(joExtData, "fulamt_ownpay_amt");
            MSettl.overLimitAmountmt = getDecimalFee(joExtData, "overlmt_selfpay");
            MSettl.preSelfPayAmount = getDecimalFee(joExtData, "preselfpay_amt");
            MSettl.inPolicyRangeAmount = getDecimalFee(joExtData, "inscp_scp_amt");
            MSettl.actualPayDeductible = getDecimalFee(joExtData, "act_pay_dedc");
            MSettl.healthInsurancePay = getDecimalFee(joExtData, "hifp_pay");
            MSettl.healthInsuranceRatio = getDecimalFee(joExtData, "pool_prop_selfpay");
            MSettl.enterpriseSupplementPay = getDecimalFee(joExtData, "hifes_pay");
            MSettl.seriousIllnessPay = getDecimalFee(joExtData, "hifmi_pay");
            MSettl.largeExpensesSupplementPay = getDecimalFee(joExtData, "hifob_pay");
            MSettl.medicalAssistPay = getDecimalFee(joExtData, "maf_pay");
            MSettl.hospitalPartAmount = getDecimalFee(joExtData, "hosp_part_amt");
            MSettl.otherPay = getDecimalFee(joExtData, "oth_pay");
            MSettl.personPaySumamt = getDecimalFee(joExtData, "psn_part_amt");
            MSettl.balance = getDecimalFee(joExtData, "balc");
            MSettl.accountMutualAidAmount = getDecimalFee(joExtData, "acct_mulaid_pay");
        }

        /// <summary>
        /// Maps the result block of the HIS base-info reply; GetYH5281Inpar relies on the certNO
        /// set here from credNo.
        /// </summary>
        public void setPatientByHisBaseInfo(JObject jo)
        {
            MPat.name = JsonHelper.getDestValue(jo, "result.patName");
            MPat.brdy = JsonHelper.getDestValue(jo, "result.patBirthdate");
            MPat.gend = JsonHelper.getDestValue(jo, "result.patSex");
            MPat.age = JsonHelper.getDestValue(jo, "result.Age");
            MPat.naty = JsonHelper.getDestValue(jo, "result.naty");
            MPat.certNO = JsonHelper.getDestValue(jo, "result.credNo");
            MPat.certType = JsonHelper.getDestValue(jo, "result.credCode");
        }

        /// <summary>
        /// Takes the attending doctor, main discharge diagnosis and admitting department from the
        /// mdtrtinfo block that getDiagnoses returns; saveRegisterInfo later stores them.
        /// </summary>
        public void setPatientByDiagnoseInfo(JObject jo)
        {
            MPat.admAttendDoctorNO = JsonHelper.getDestValue(jo, "atddr_no");
            MPat.admDiagCode = JsonHelper.getDestValue(jo, "dscg_maindiag_code");
            MPat.admDiagName = JsonHelper.getDestValue(jo, "dscg_maindiag_name");
            MPat.AdmInDepCode = JsonHelper.getDestValue(jo, "adm_dept_codg");
        }

        /// <summary>
        /// Headline amounts come from the reply's top-level camelCase fields and the breakdown from
        /// extData.preSetl. Missing amounts become 0 through getDecimalFee.
        /// </summary>
        public void setSettlementsBy6202Rtn(JObject jo)
        {
            MSettl.payOrdId = JsonHelper.getDestValue(jo, "payOrdId");
            // settlID takes the same payOrdId value as the line above, so both ids stored for this
            // settlement are equal.
            MSettl.settlID = JsonHelper.getDestValue(jo, "payOrdId");
            MSettl.ordStas = JsonHelper.getDestValue(jo, "ordStas");
            MSettl.sumamt = getDecimalFee(jo, "feeSumamt");
            MSettl.personCashPay = getDecimalFee(jo, "ownPayAmt");
            MSettl.accountPaySumamt = getDecimalFee(jo, "psnAcctPay");
            MSettl.fundPaySumamt = getDecimalFee(jo, "fundPay");
            // deposit is mapped here but is not among the fields saveSettlement writes.
            MSettl.deposit = getDecimalFee(jo, "deposit");
            MSettl.clearingOrgan = JsonHelper.getDestValue(jo, "extData.preSetl.clr_optins");
            MSettl.clearingType = JsonHelper.getDestValue(jo, "extData.preSetl.clr_type");
            MSettl.clearingWay = JsonHelper.getDestValue(jo, "extData.preSetl.clr_way");
            MSettl.civilserviceAllowancePay = getDecimalFee(jo, "extData.preSetl.cvlserv_pay");
            MSettl.ownPayAmount = getDecimalFee(jo, "extData.preSetl.fulamt_ownpay_amt");
            MSettl.overLimitAmountmt = getDecimalFee(jo, "extData.preSetl.overlmt_selfpay");
            MSettl.preSelfPayAmount = getDecimalFee(jo, "extData.preSetl.preselfpay_amt");
            MSettl.inPolicyRangeAmount = getDecimalFee(jo, "extData.preSetl.inscp_scp_amt");
            MSettl.actualPayDeductible = getDecimalFee(jo, "extData.preSetl.act_pay_dedc");
            MSettl.healthInsurancePay = getDecimalFee(jo, "extData.preSetl.hifp_pay");
            MSettl.healthInsuranceRatio = getDecimalFee(jo, "extData.preSetl.pool_prop_selfpay");
            MSettl.enterpriseSupplementPay = getDecimalFee(jo, "extData.preSetl.hifes_pay");
            MSettl.seriousIllnessPay = getDecimalFee(jo, "extData.preSetl.hifmi_pay");
            MSettl.largeExpensesSupplementPay = getDecimalFee(jo, "extData.preSetl.hifob_pay");
            MSettl.medicalAssistPay = getDecimalFee(jo, "extData.preSetl.maf_pay");
            MSettl.hospitalPartAmount = getDecimalFee(jo, "extData.preSetl.hosp_part_amt");
            MSettl.otherPay = getDecimalFee(jo, "extData.preSetl.oth_pay");
            MSettl.personPaySumamt = getDecimalFee(jo, "extData.preSetl.psn_part_amt");
            MSettl.balance = getDecimalFee(jo, "extData.preSetl.balc");
            MSettl.accountMutualAidAmount = getDecimalFee(jo, "extData.preSetl.acct_mulaid_pay");
        }

        /// <summary>
        /// Seeds clearing way, settlement id and payment order from the input; the YH6202 or YH6301
        /// mapping overwrites them later in a flow.
        /// </summary>
        public void setSettlementsByInPar()
        {
            MSettl.clearingWay = JsonHelper.getDestValue(joInsuAdmObj, "psnSetlway");
            MSettl.settlID = JsonHelper.getDestValue(joInsuAdmObj, "setl_id");
            MSettl.payOrdId = JsonHelper.getDestValue(joInsuAdmObj, "payOrdId");
        }

        /// <summary>
        /// Maps the stored registration record read for confirmation, whose data keys match those
        /// saveRegisterInfo writes.
        /// </summary>
        public void setPatientByMiRegInfo(JObject jo)
        {
            MPat.name = JsonHelper.getDestValue(jo, "data.PatientName");
            MPat.psn_no = JsonHelper.getDestValue(jo, "data.PersonalNO");
            MPat.certNO = JsonHelper.getDestValue(jo, "data.CertificateNO");
            // IDNO is copied from certNO, so the YH6301 request's idNo is the stored certificate
            // number.
            MPat.IDNO = MPat.certNO;
            MPat.certType = JsonHelper.getDestValue(jo, "data.CertificateType");
            MPat.payToken = JsonHelper.getDestValue(jo, "data.payToken");
            MPat.insuplc_admdvs = JsonHelper.getDestValue(jo, "data.InsuranceAreaCode");
            // Mirrored into Global.pat, where ReadEc reads it to choose its ini section.
            Global.pat.insuplc_admdvs = MPat.insuplc_admdvs;
            MPat.payOrdId = JsonHelper.getDestValue(jo, "data.payOrdId");
        }


        /// <summary>
        /// Builds {"data":{"orgCodg":...,"idNo":...}} for YH5281 from the HIS base info. The
        /// finally block logs outparam on every path, so the log shows either the request or the
        /// error text.
        /// </summary>
        public int GetYH5281Inpar(out string outparam)
        {
            string hisInpar = "";
            outparam = "";
            try
            {

                if (hIS.GetHisPatBaseInfo(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                JObject jo = new JObject();
                // Must run before the idNo line, because certNO is set only by this mapping.
                setPatientByHisBaseInfo(JObject.Parse(hisInpar));
                jo.Add("orgCodg", Global.inf.hospitalNO);
                jo.Add("idNo", MPat.certNO);

                JObject joRtn = new JObject();
                // The YH service requests are wrapped in a data object; the builders below follow
                // the same shape except GetYH6401Inpar.
                joRtn.Add("data", jo);
                outparam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH5281Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH5281Inpar", "", outparam);
            }
        }

        /// <summary>
        /// Builds the YH6201 request from three HIS sources in a fixed order: base info, diagnoses
        /// via getDiagnoses and converted fee lines via GetFee, which also fills jaFee. hisInpar is
        /// reused as the out buffer for all three, so each result is parsed before the next call
        /// overwrites it. Fields not computed here are copied from the HIS visit block or
        /// joInsuAdmObj under the request's key names, and the result is wrapped as {"data":{...}}.
        /// </summary>
        public int GetYH6201Inpar(out string outparam)
        {
            string hisInpar = "";
            outparam = "";
            try
            {
                JObject jo = new JObject();

                if (hIS.GetHisPatBaseInfo(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                setPatientByHisBaseInfo(JObject.Parse(hisInpar));
                // The base info is parsed a second time to keep its result block for the idNo,
                // userName and idType fields.
                JObject joBaseInfo = JObject.Parse(JsonHelper.getDestValue(JObject.Parse(hisInpar), "result"));
                if (getDiagnoses(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                JObject joDiaginfo = JObject.Parse(hisInpar);
                // diseinfoList is the camelCase list that getDiagnoses produced, passed through
                // unchanged.
                JArray jaDiaginfoList = JArray.Parse(JsonHelper.getDestValue(joDiaginfo, "diseinfoList"));
                JObject joMdtrt = JObject.Parse(JsonHelper.getDestValue(joDiaginfo, "mdtrtinfo"));
                setPatientByDiagnoseInfo(joMdtrt);

                // On failure GetFee's message comes back in hisInpar and is returned as is.
                if (GetFee(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                JObject joFee = JObject.Parse(hisInpar);
                // feedetailList comes from GetFee already in request key names and number formats.
                JArray jaFees = JArray.Parse(JsonHelper.getDestValue(joFee, "feedetailList"));

                jo.Add("orgCodg", Global.inf.hospitalNO);
                jo.Add("orgId", "");
                jo.Add("medOrgOrd", MPat.recordID);
                jo.Add("initRxOrd", JsonHelper.getDestValue(joInsuAdmObj, "initRxOrd"));
                jo.Add("rxCircFlag", JsonHelper.getDestValue(joInsuAdmObj, "rxCircFlag"));
                // settlTime keeps the HIS visit begin time and is later sent to the caller as
                // gmt_out_create; a begntime that Convert.ToDateTime cannot parse throws and fails
                // the build.
                MSettl.settlTime = Convert.ToDateTime(JsonHelper.getDestValue(joMdtrt, "begntime"));
                // The request's begntime is the current time, not the HIS visit time stored just
                // above.
                jo.Add("begntime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                jo.Add("idNo", JsonHelper.getDestValue(joBaseInfo, "credNo"));
                jo.Add("userName", JsonHelper.getDestValue(joBaseInfo, "patName"));
                jo.Add("idType", JsonHelper.getDestValue(joBaseInfo, "credCode"));
                jo.Add("ecToken", JsonHelper.getDestValue(joInsuAdmObj, "ecToken"));
                jo.Add("insuCode", Global.inf.areaCode);
                jo.Add("iptOtpNo", JsonHelper.getDestValue(joMdtrt, "ipt_no"));
                jo.Add("atddrNo", JsonHelper.getDestValue(joMdtrt, "atddr_no"));
                jo.Add("drName", JsonHelper.getDestValue(joMdtrt, "chfpdr_name"));
                jo.Add("deptCode", JsonHelper.getDestValue(joMdtrt, "adm_dept_codg"));
                jo.Add("deptName", JsonHelper.getDestValue(joMdtrt, "adm_dept_name"));
                // caty is sent as this fixed value whatever the visit.
                jo.Add("caty", "A10");
                jo.Add("medType", MPat.medType);
                jo.Add("feeType", JsonHelper.getDestValue(joInsuAdmObj, "feeType"));
                // medfeeSumamt is GetFee's sum of item totals, formatted to two decimals.
                jo.Add("medfeeSumamt", JsonHelper.getDestValue(joFee, "medfeeSumamt"));
                jo.Add("acctUsedFlag", JsonHelper.getDestValue(joInsuAdmObj, "acctUsedFlag"));
                jo.Add("mainCondDscr", JsonHelper.getDestValue(joMdtrt, "mainCondDscr"));
                jo.Add("diseCodg", JsonHelper.getDestValue(joMdtrt, "diseCodg"));
                jo.Add("diseName", JsonHelper.getDestValue(joMdtrt, "diseName"));
                jo.Add("psnSetlway", JsonHelper.getDestValue(joInsuAdmObj, "psnSetlway"));
                // chrgBchno is the batch number GetFee took from the last fee row; the YH6202
                // request reads it back from this payload.
                jo.Add("chrgBchno", JsonHelper.getDestValue(joFee, "chrgBchno"));
                jo.Add("pubHospRfomFlag", JsonHelper.getDestValue(joInsuAdmObj, "pubHospRfomFlag"));
                jo.Add("invono", JsonHelper.getDestValue(joMdtrt, "invono"));
                jo.Add("endtime", JsonHelper.getDestValue(joMdtrt, "endtime"));
                jo.Add("fulamtOwnpayAmt", JsonHelper.getDestValue(joMdtrt, "fulamtOwnpayAmt"));
                jo.Add("overlmtSelfpay", JsonHelper.getDestValue(joMdtrt, "overlmtSelfpay"));
                jo.Add("preselfpayAmt", JsonHelper.getDestValue(joMdtrt, "preselfpayAmt"));
                jo.Add("inscpScpAmt", JsonHelper.getDestValue(joMdtrt, "inscpScpAmt"));
                jo.Add("oprnOprtCode", JsonHelper.getDestValue(joMdtrt, "oprnOprtCode"));
                jo.Add("oprnOprtName", JsonHelper.getDestValue(joMdtrt, "oprnOprtName"));
                jo.Add("fpscNo", JsonHelper.getDestValue(joMdtrt, "fpscNo"));
                jo.Add("latechbFlag", JsonHelper.getDestValue(joMdtrt, "latechbFlag"));
                jo.Add("gesoVal", JsonHelper.getDestValue(joMdtrt, "gesoVal"));
                jo.Add("fetts", JsonHelper.getDestValue(joMdtrt, "fetts"));
                jo.Add("fetusCnt", JsonHelper.getDestValue(joMdtrt, "fetusCnt"));
                jo.Add("pretFlag", JsonHelper.getDestValue(joMdtrt, "pretFlag"));
                jo.Add("birctrlType", JsonHelper.getDestValue(joMdtrt, "birctrlType"));
                jo.Add("birctrlMatnDate", JsonHelper.getDestValue(joMdtrt, "birctrlMatnDate"));
                jo.Add("copFlag", JsonHelper.getDestValue(joMdtrt, "copFlag"));
                jo.Add("dscgDeptCodg", JsonHelper.getDestValue(joMdtrt, "dscgDeptCodg"));
                jo.Add("dscgDeptName", JsonHelper.getDestValue(joMdtrt, "dscgDeptName"));
                jo.Add("dscgDed", JsonHelper.getDestValue(joMdtrt, "dscgDed"));
                jo.Add("dscgWay", JsonHelper.getDestValue(joMdtrt, "dscgWay"));
                jo.Add("dieDate", JsonHelper.getDestValue(joMdtrt, "dieDate"));
                jo.Add("matnType", JsonHelper.getDestValue(joMdtrt, "matnType"));
                jo.Add("expContent", JsonHelper.getDestValue(joInsuAdmObj, "expContent"));
                jo.Add("midSetlFlag", JsonHelper.getDestValue(joInsuAdmObj, "midSetlFlag"));
                // Both arrays are attached as JSON arrays, not as strings.
                jo.Add("diseinfoList", jaDiaginfoList);
                jo.Add("feedetailList", jaFees);
                jo.Add("admDiagDscr", JsonHelper.getDestValue(joMdtrt, "admDiagDscr"));
                jo.Add("admDeptCodg", JsonHelper.getDestValue(joMdtrt, "admDeptCodg"));
                jo.Add("admDeptName", JsonHelper.getDestValue(joMdtrt, "admDeptName"));
                jo.Add("admBed", JsonHelper.getDestValue(joMdtrt, "admBed"));
                jo.Add("payAuthNo", JsonHelper.getDestValue(joInsuAdmObj, "payAuthNo"));
                jo.Add("uldLatlnt", JsonHelper.getDestValue(joInsuAdmObj, "uldLatlnt"));
                jo.Add("mdtrtCertType", JsonHelper.getDestValue(joInsuAdmObj, "mdtrtCertType"));

                JObject joRtn = new JObject();
                joRtn.Add("data", jo);
                outparam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // The prefix names the method so the caller can tell which builder failed.
                outparam = "GetYH6201Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                // Runs after both the return and the catch, so the request or the error text is
                // logged every time.
                Global.writeLog("GetYH6201Inpar", "", outparam);
            }
        }

        /// <summary>
        /// Builds the same request as GetYH6201Inpar from the same three HIS sources, and likewise
        /// fills jaFee and MSettl.settlTime; the difference is that begntime is sent as the HIS
        /// visit begin time rather than the current time.
        /// </summary>
        public int GetYH6101Inpar(out string outparam)
        {
            string hisInpar = "";
            outparam = "";
            try
            {
                JObject jo = new JObject();

                if (hIS.GetHisPatBaseInfo(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                setPatientByHisBaseInfo(JObject.Parse(hisInpar));
                JObject joBaseInfo = JObject.Parse(JsonHelper.getDestValue(JObject.Parse(hisInpar), "result"));
                if (getDiagnoses(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                JObject joDiaginfo = JObject.Parse(hisInpar);
                JArray jaDiaginfoList = JArray.Parse(JsonHelper.getDestValue(joDiaginfo, "diseinfoList"));
                JObject joMdtrt = JObject.Parse(JsonHelper.getDestValue(joDiaginfo, "mdtrtinfo"));
                setPatientByDiagnoseInfo(joMdtrt);

                if (GetFee(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                JObject joFee = JObject.Parse(hisInpar);
                JArray jaFees = JArray.Parse(JsonHelper.getDestValue(joFee, "feedetailList"));

                jo.Add("orgCodg", Global.inf.hospitalNO);
                jo.Add("orgId", "");
                jo.Add("medOrgOrd", MPat.recordID);
                jo.Add("initRxOrd", JsonHelper.getDestValue(joInsuAdmObj, "initRxOrd"));
                jo.Add("rxCircFlag", JsonHelper.getDestValue(joInsuAdmObj, "rxCircFlag"));
                MSettl.settlTime = Convert.ToDateTime(JsonHelper.getDestValue(joMdtrt, "begntime"));
                // Here the HIS visit time is sent, where GetYH6201Inpar sends DateTime.Now.
                jo.Add("begntime", JsonHelper.getDestValue(joMdtrt, "begntime"));
                jo.Add("idNo", JsonHelper.getDestValue(joBaseInfo, "credNo"));
                jo.Add("userName", JsonHelper.getDestValue(joBaseInfo, "patName"));
                jo.Add("idType", JsonHelper.getDestValue(joBaseInfo, "credCode"));
                jo.Add("ecToken", JsonHelper.getDestValue(joInsuAdmObj, "ecToken"));
                jo.Add("insuCode", Global.inf.areaCode);
                jo.Add("iptOtpNo", JsonHelper.getDestValue(joMdtrt, "ipt_no"));
                jo.Add("atddrNo", JsonHelper.getDestValue(joMdtrt, "atddr_no"));
                jo.Add("drName", JsonHelper.getDestValue(joMdtrt, "chfpdr_name"));
                jo.Add("deptCode", JsonHelper.getDestValue(joMdtrt, "adm_dept_codg"));
                jo.Add("deptName", JsonHelper.getDestValue(joMdtrt, "adm_dept_name"));
                jo.Add("caty", "A10");
                jo.Add("medType", MPat.medType);
                jo.Add("feeType", JsonHelper.getDestValue(joInsuAdmObj, "feeType"));
                jo.Add("medfeeSumamt", JsonHelper.getDestValue(joFee, "medfeeSumamt"));
                jo.Add("acctUsedFlag", JsonHelper.getDestValue(joInsuAdmObj, "acctUsedFlag"));
                jo.Add("mainCondDscr", JsonHelper.getDestValue(joMdtrt, "mainCondDscr"));
                jo.Add("diseCodg", JsonHelper.getDestValue(joMdtrt, "diseCodg"));
                jo.Add("diseName", JsonHelper.getDestValue(joMdtrt, "diseName"));
                jo.Add("psnSetlway", JsonHelper.getDestValue(joInsuAdmObj, "psnSetlway"));
                jo.Add("chrgBchno", JsonHelper.getDestValue(joFee, "chrgBchno"));
                jo.Add("pubHospRfomFlag", JsonHelper.getDestValue(joInsuAdmObj, "pubHospRfomFlag"));
                jo.Add("invono", JsonHelper.getDestValue(joMdtrt, "invono"));
                jo.Add("endtime", JsonHelper.getDestValue(joMdtrt, "endtime"));
                jo.Add("fulamtOwnpayAmt", JsonHelper.getDestValue(joMdtrt, "fulamtOwnpayAmt"));
                jo.Add("overlmtSelfpay", JsonHelper.getDestValue(joMdtrt, "overlmtSelfpay"));
                jo.Add("preselfpayAmt", JsonHelper.getDestValue(joMdtrt, "preselfpayAmt"));
                jo.Add("inscpScpAmt", JsonHelper.getDestValue(joMdtrt, "inscpScpAmt"));
                jo.Add("oprnOprtCode", JsonHelper.getDestValue(joMdtrt, "oprnOprtCode"));
                jo.Add("oprnOprtName", JsonHelper.getDestValue(joMdtrt, "oprnOprtName"));
                jo.Add("fpscNo", JsonHelper.getDestValue(joMdtrt, "fpscNo"));
                jo.Add("latechbFlag", JsonHelper.getDestValue(joMdtrt, "latechbFlag"));
                jo.Add("gesoVal", JsonHelper.getDestValue(joMdtrt, "gesoVal"));
                jo.Add("fetts", JsonHelper.getDestValue(joMdtrt, "fetts"));
                jo.Add("fetusCnt", JsonHelper.getDestValue(joMdtrt, "fetusCnt"));
                jo.Add("pretFlag", JsonHelper.getDestValue(joMdtrt, "pretFlag"));
                jo.Add("birctrlType", JsonHelper.getDestValue(joMdtrt, "birctrlType"));
                jo.Add("birctrlMatnDate", JsonHelper.getDestValue(joMdtrt, "birctrlMatnDate"));
                jo.Add("copFlag", JsonHelper.getDestValue(joMdtrt, "copFlag"));
                jo.Add("dscgDeptCodg", JsonHelper.getDestValue(joMdtrt, "dscgDeptCodg"));
                jo.Add("dscgDeptName", JsonHelper.getDestValue(joMdtrt, "dscgDeptName"));
                jo.Add("dscgDed", JsonHelper.getDestValue(joMdtrt, "dscgDed"));
                jo.Add("dscgWay", JsonHelper.getDestValue(joMdtrt, "dscgWay"));
                jo.Add("dieDate", JsonHelper.getDestValue(joMdtrt, "dieDate"));
                jo.Add("matnType", JsonHelper.getDestValue(joMdtrt, "matnType"));
                jo.Add("expContent", JsonHelper.getDestValue(joInsuAdmObj, "expContent"));
                jo.Add("midSetlFlag", JsonHelper.getDestValue(joInsuAdmObj, "midSetlFlag"));
                jo.Add("diseinfoList", jaDiaginfoList);
                jo.Add("feedetailList", jaFees);
                jo.Add("admDiagDscr", JsonHelper.getDestValue(joMdtrt, "admDiagDscr"));
                jo.Add("admDeptCodg", JsonHelper.getDestValue(joMdtrt, "admDeptCodg"));
                jo.Add("admDeptName", JsonHelper.getDestValue(joMdtrt, "admDeptName"));
                jo.Add("admBed", JsonHelper.getDestValue(joMdtrt, "admBed"));
                jo.Add("payAuthNo", JsonHelper.getDestValue(joInsuAdmObj, "payAuthNo"));
                jo.Add("uldLatlnt", JsonHelper.getDestValue(joInsuAdmObj, "uldLatlnt"));
                jo.Add("mdtrtCertType", JsonHelper.getDestValue(joInsuAdmObj, "mdtrtCertType"));

                JObject joRtn = new JObject();
                joRtn.Add("data", jo);
                outparam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6201Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6201Inpar", "", outparam);
            }
        }

        /// <summary>
        /// Builds the YH6202 settlement request. The payment order, token and visit id come from
        /// the YH6201 reply, chrgBchno and feeType from the data block of the YH6201 request, and
        /// payAuthNo and deposit from joInsuAdmObj.
        /// </summary>
        public int GetYH6202Inpar(JObject joYH6201Inpar, JObject joYH6201Rtn, out string outparam)
        {
            outparam = "";
            try
            {
                JObject jo = new JObject();
                jo.Add("payAuthNo", JsonHelper.getDestValue(joInsuAdmObj, "payAuthNo"));
                jo.Add("payOrdId", JsonHelper.getDestValue(joYH6201Rtn, "payOrdId"));
                jo.Add("payToken", JsonHelper.getDestValue(joYH6201Rtn, "payToken"));
                jo.Add("orgCodg", Global.inf.hospitalNO);
                // orgBizSer is an 18-digit local timestamp down to ten-thousandths of a second;
                // two requests built in the same tick would share it.
                jo.Add("orgBizSer", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
                // The path starts at data because the YH6201 request wraps its fields in a data
                // object.
                jo.Add("chrgBchno", JsonHelper.getDestValue(joYH6201Inpar, "data.chrgBchno"));
                jo.Add("feeType", JsonHelper.getDestValue(joYH6201Inpar, "data.feeType"));
                // mdtrtId is the same value setPatientBy6201Rtn put into MPat.mdtrtID.
                jo.Add("mdtrtId", JsonHelper.getDestValue(joYH6201Rtn, "mdtrtId"));
                jo.Add("deposit", JsonHelper.getDestValue(joInsuAdmObj, "deposit"));
                jo.Add("expContent", "");

                JObject joRtn = new JObject();
                joRtn.Add("data", jo);
                // Returned as a string; the caller passes it straight to invokeMPService.
                outparam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6202Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6202Inpar", "", outparam);
            }
        }

        /// <summary>
        /// Builds the YH6203 refund request from the single stored settlement row that
        /// QuerySettleInfo returns; the refund amounts are the stored totals. It also stores the
        /// row's SettlementID in MPat.settlID, which cancleSettlement sends as setl_id.
        /// </summary>
        public int GetYH6203Inpar(out string outparam)
        {
            string outRtnVal = "";
            outparam = "";
            try
            {
                JObject jo = new JObject();

                // outRtnVal receives the whole query reply on success or the error text on
                // failure.
                if (QuerySettleInfo(out outRtnVal) != 0)
                {
                    outparam = outRtnVal;
                    return -1;
                }
                JObject joRtn = JObject.Parse(outRtnVal);
                // result.data[0] is the single row, since QuerySettleInfo has already rejected
                // totals other than one.
                JObject joData = JObject.Parse(JsonHelper.getDestValue(joRtn, "result.data[0]"));
                MPat.settlID = JsonHelper.getDestValue(joData, "SettlementID");
                jo.Add("payOrdId", JsonHelper.getDestValue(joData, "PayOrdID"));
                // The refund serial is the HIS recordID from the input.
                jo.Add("appRefdSn", MPat.recordID);
                // A 14-digit local timestamp in yyyyMMddHHmmss form.
                jo.Add("appRefdTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
                // The four amounts are the stored columns Sumamt, AccountPaySumamt, FundPaySumamt
                // and PersonCashPay, read as strings.
                jo.Add("totlRefdAmt", JsonHelper.getDestValue(joData, "Sumamt"));
                jo.Add("psnAcctRefdAmt", JsonHelper.getDestValue(joData, "AccountPaySumamt"));
                jo.Add("fundRefdAmt", JsonHelper.getDestValue(joData, "FundPaySumamt"));
                jo.Add("cashRefdAmt", JsonHelper.getDestValue(joData, "PersonCashPay"));
                // Token and auth number come from MPat, so after ReadEc they are the e-certificate
                // values, otherwise the input ones.
                jo.Add("ecToken", MPat.token);
                jo.Add("refdType", "HI");
                jo.Add("expContent", "");
                jo.Add("payAuthNo", MPat.payAuthNo);

                JObject joRtn1 = new JObject();
                joRtn1.Add("data", jo);
                outparam = joRtn1.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6203Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6203Inpar", "", outparam);
            }
        }

        /// <summary>
        /// Builds the YH6301 confirmation request from the stored registration: queryRegisterInfo
        /// is called with 4, the same value saveRegisterInfo stores as Type, and
        /// setPatientByMiRegInfo loads payOrdId, payToken, identity and name into MPat before they
        /// are copied into the request.
        /// </summary>
        public int GetYH6301Inpar(out string outparam)
        {
            outparam = "";
            try
            {
                JObject jo = new JObject();
                string rtnVal;
                if (mIS.queryRegisterInfo(4, out rtnVal) != 0)
                {
                    outparam = rtnVal;
                    return -1;
                }
                JObject joTmp = JObject.Parse(rtnVal);
                // Besides MPat, this also updates Global.pat.insuplc_admdvs.
                setPatientByMiRegInfo(joTmp);
                jo.Add("payOrdId", MPat.payOrdId);
                jo.Add("payToken", MPat.payToken);
                jo.Add("orgCodg", Global.inf.hospitalNO);
                jo.Add("idNo", MPat.IDNO);
                jo.Add("userName", MPat.name);
                // idType is sent as a fixed value regardless of MPat.certType.
                jo.Add("idType", "01");
                jo.Add("expContent", "");

                JObject joRtn = new JObject();
                joRtn.Add("data", jo);
                outparam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6301Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6301Inpar", "", outparam);

            }
        }


        /// <summary>
        /// Builds a refund request with refdType ALL from a stored settlement. Unlike the other
        /// builders the result is not wrapped in a data object, the order id is taken from the
        /// stored SettlementID, and cashRefdAmt comes from joInsuAdmObj rather than the stored row.
        /// </summary>
        public int GetYH6401Inpar(out string outparam)
        {
            string hisInpar = "";
            outparam = "";
            try
            {
                JObject jo = new JObject();

                if (QuerySettleInfo(out hisInpar) != 0)
                {
                    outparam = hisInpar;
                    return -1;
                }
                JObject joRtn = JObject.Parse(hisInpar);
                // The row is read from a top-level data key of the query reply.
                JObject joData = JObject.Parse(JsonHelper.getDestValue(joRtn, "data"));
                jo.Add("payOrdId", JsonHelper.getDestValue(joData, "SettlementID"));
                jo.Add("appRefdSn", JsonHelper.getDestValue(joData, ""));
                jo.Add("appRefdTime", JsonHelper.getDestValue(joData, ""));
                jo.Add("totlRefdAmt", JsonHelper.getDestValue(joData, "Sumamt"));
                jo.Add("psnAcctRefdAmt", JsonHelper.getDestValue(joData, "AccountPaySumamt"));
                jo.Add("fundRefdAmt", JsonHelper.getDestValue(joData, "FundPaySumamt"));
                jo.Add("cashRefdAmt", JsonHelper.getDestValue(joInsuAdmObj, "PersonCashPay"));
                jo.Add("ecToken", MPat.token);
                jo.Add("refdType", "ALL");
                jo.Add("expContent", "");
                jo.Add("payAuthNo", MPat.payAuthNo);

                // Returned unwrapped, as the plain request object.
                outparam = jo.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6203Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6203Inpar", "", outparam);

            }
        }

        /// <summary>
        /// Fetches HIS diagnoses for MPat and reshapes them: each diseinfo entry's snake_case
        /// fields are copied to camelCase keys with valiFlag "1" added, and the mdtrtinfo block is
        /// passed through. On success the out parameter named errMsg carries
        /// {"diseinfoList":[...],"mdtrtinfo":{...}}; an empty diseinfo array gives an empty list.
        /// </summary>
        public int getDiagnoses(out string errMsg)
        {
            errMsg = "";
            try
            {
                string outPutVal = "";
                // getPatDiagnoses reads the admission from MPat, so setPatientByInPar must already
                // have run.
                if (hIS.getPatDiagnoses(MPat, out outPutVal) != 0)
                {
                    return -1;
                }
                JObject diagInfo = JObject.Parse(outPutVal);
                JObject mdtrtJo = JObject.Parse(JsonHelper.getDestValue(diagInfo, "mdtrtinfo"));
                // The HIS reply names the list diseinfo; the reshaped result renames it
                // diseinfoList.
                JArray diseinfoList = JArray.Parse(JsonHelper.getDestValue(diagInfo, "diseinfo"));
                JArray newDisJa = new JArray();
                for (int i = 0; i < diseinfoList.Count; i++)
                {
                    JObject jo = new JObject();
                    jo.Add("diagType", diseinfoList[i]["diag_type"]);
                    jo.Add("diagSrtNo", diseinfoList[i]["diag_srt_no"]);
                    jo.Add("diagCode", diseinfoList[i]["diag_code"]);
                    jo.Add("diagName", diseinfoList[i]["diag_name"]);
                    jo.Add("diagDept", diseinfoList[i]["diag_dept"]);
                    jo.Add("diseDorNo", diseinfoList[i]["dise_dor_no"]);
                    jo.Add("diseDorName", diseinfoList[i]["dise_dor_name"]);
                    jo.Add("diagTime", diseinfoList[i]["diag_time"]);
                    // Every reshaped entry is marked valid with the same fixed flag.
                    jo.Add("valiFlag", "1");
                    newDisJa.Add(jo);
                }
                JObject rtnVal = new JObject();
                rtnVal.Add("diseinfoList", newDisJa);
                rtnVal.Add("mdtrtinfo", mdtrtJo);
                outPutVal = rtnVal.ToString();
                // On success the out parameter holds the result, not an error; callers tell the
                // two apart by the return code.
                errMsg = outPutVal;
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "getDiagnoses:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Gets HIS fee lines for MPat, converts them to insurance codes and turns each converted
        /// row into a request row with camelCase keys and fixed number formats. It keeps a deep
        /// copy of the converted rows in jaFee for saveToMi and returns
        /// {"medfeeSumamt","chrgBchno","feedetailList"} as a string.
        /// </summary>
        int GetFee(out string outparam)
        {
            string outRtnVal;
            string chrgBchno = "";
            JObject joOut = new JObject();
            JObject vals = new JObject();
            JArray feedetails = new JArray();
            try
            {
                // On failure the HIS message is returned unchanged.
                if (hIS.getHisFee(MPat, out outRtnVal) != 0)
                {
                    outparam = outRtnVal;
                    return -1;
                }
                JObject joHisFee = JObject.Parse(outRtnVal);
                // The same reply is parsed into a second object, which is what the conversion call
                // receives.
                JObject joHisFeeDetails = JObject.Parse(outRtnVal);
                // outparam doubles as the conversion output and, on failure, as the error
                // returned.
                if (mIS.convertHisFeeWithInsuCodeOfMobilePay(MPat, joHisFeeDetails, out outparam) != 0)
                {
                    return -1;
                }
                JObject joConvRtn = JObject.Parse(outparam);
                // The converted rows sit under data in the conversion reply, in snake_case.
                JArray jaFees = JArray.Parse(JsonHelper.getDestValue(joConvRtn, "data"));
                // DeepClone keeps jaFee independent of jaFees, so the later edits in saveToMi do
                // not touch the rows read here.
                jaFee = (JArray)jaFees.DeepClone();
                decimal sumamt = 0;
                // medfeeSumamt is the sum of det_item_fee_sumamt, not cnt times pric: lines of
                // 12.50 and 7.25 give "19.75". A row missing cnt, pric or det_item_fee_sumamt
                // makes ToString or decimal.Parse throw and fails the whole call.
                for (int i = 0; i < jaFees.Count; i++)
                {
                    decimal cnt, price, sumfee;
                    cnt = decimal.Parse(jaFees[i]["cnt"].ToString());
                    price = decimal.Parse(jaFees[i]["pric"].ToString());
                    sumfee = decimal.Parse(jaFees[i]["det_item_fee_sumamt"].ToString());
                    sumamt += sumfee;
                    JObject jo = new JObject();
                    jo.Add("feedetlSn", jaFees[i]["feedetl_sn"]);
                    jo.Add("mdtrtId", jaFees[i]["mdtrt_id"]);
                    // Overwritten on each row, so the batch number returned is the last row's;
                    // with no rows it stays empty and medfeeSumamt is "0.00".
                    chrgBchno = jaFees[i]["chrg_bchno"].ToString();
                    jo.Add("chrgBchno", jaFees[i]["chrg_bchno"]);
                    // diseCodg is sent empty on every fee row.
                    jo.Add("diseCodg", "");
                    jo.Add("rxno", jaFees[i]["rxno"]);
                    jo.Add("rxCircFlag", jaFees[i]["rx_circ_flag"]);
                    jo.Add("feeOcurTime", jaFees[i]["fee_ocur_time"]);
                    jo.Add("medListCodg", jaFees[i]["med_list_codg"]);
                    jo.Add("medinsListCodg", jaFees[i]["medins_list_codg"]);
                    // Fixed formats: 12.5 becomes "12.50", a count of 2 becomes "2.0000" and a
                    // price of 6.25 becomes "6.250000".
                    jo.Add("detItemFeeSumamt", sumfee.ToString("#0.00"));
                    jo.Add("cnt", cnt.ToString("#0.0000"));
                    jo.Add("pric", price.ToString("#0.000000"));
                    jo.Add("sinDosDscr", jaFees[i]["sin_dos_dscr"]);
                    jo.Add("usedFrquDscr", jaFees[i]["used_frqu_dscr"]);
                    jo.Add("prdDays", jaFees[i]["prd_days"]);
                    jo.Add("medcWayDscr", jaFees[i]["medc_way_dscr"]);
                    jo.Add("bilgDeptCodg", jaFees[i]["bilg_dept_codg"]);
                    jo.Add("bilgDeptName", jaFees[i]["bilg_dept_name"]);
                    jo.Add("bilgDrCodg", jaFees[i]["bilg_dr_codg"]);
                    jo.Add("bilgDrName", jaFees[i]["bilg_dr_name"]);
                    jo.Add("acordDeptCodg", jaFees[i]["acord_dept_codg"]);
                    jo.Add("acordDeptName", jaFees[i]["acord_dept_name"]);
                    jo.Add("ordersDrCode", jaFees[i]["orders_dr_code"]);
                    jo.Add("ordersDrName", jaFees[i]["orders_dr_name"]);
                    string pjIsGranFlag = "1";
                    if (jaFees[i]["hosp_appr_flag"].ToString() == "0")
                        pjIsGranFlag = "2";
                    jo.Add("hospApprFlag", jaFees[i]["hosp_appr_flag"]);
                    jo.Add("tcmdrugUsedWay", jaFees[i]["tcmdrug_used_way"]);
                    jo.Add("etipFlag", jaFees[i]["etip_flag"]);
                    jo.Add("etipHospCode", jaFees[i]["etip_hosp_code"]);
                    jo.Add("dscgTkdrugFlag", jaFees[i]["dscg_tkdrug_flag"]);
                    jo.Add("matnFeeFlag", jaFees[i]["matn_fee_flag"]);
                    jo.Add("initFeedetlSn", jaFees[i]["init_feedetl_sn"]);
                    jo.Add("drordNo", jaFees[i]["drord_no"]);
                    jo.Add("medType", jaFees[i]["med_type"]);
                    jo.Add("memo", "");
                    jo.Add("expContent", jaFees[i]["expContent"]);
                    jo.Add("medListName", jaFees[i]["medins_list_name"]);
                    jo.Add("medListSpc", jaFees[i]["med_list_spc"]);
                    jo.Add("combNo", jaFees[i]["comb_no"]);
                    feedetails.Add(jo);
                }

                // The total uses the same two-decimal format as each row's detItemFeeSumamt.
                vals.Add("medfeeSumamt", sumamt.ToString("#0.00"));
                vals.Add("chrgBchno", chrgBchno);
                vals.Add("feedetailList", feedetails);
                outparam = vals.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "获取费用异常：" + ex.Message;
                // vals is filled only after the loop, so an exception inside the loop logs an
                // empty object.
                Global.writeLog("GetFee", vals.ToString(), "获取费用异常：" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Builds the amount summary from MSettl and checks that the total equals fund + account +
        /// cash + hospital share exactly, in decimal. For example 100.00 = 60.00 + 10.00 + 30.00 +
        /// 0 passes, while a cash share of 29.99 fails with a message listing all five values. An
        /// exception returns 1 rather than -1; returnMPSettlementInfo treats any non-zero result as
        /// failure.
        /// </summary>
        public int sumInsuRtnSettlInfo(JObject jo, out JObject joSumFee, out string errMsg)
        {
            joSumFee = new JObject();
            errMsg = "";
            try
            {
                decimal ybAmt = 0, psnAcctAmt = 0, hospAmt = 0, psnCashAmt = 0, sumamt = 0;
                ybAmt = MSettl.fundPaySumamt;
                psnAcctAmt = MSettl.accountPaySumamt;
                psnCashAmt = MSettl.personCashPay;
                hospAmt = MSettl.hospitalPartAmount;
                sumamt = MSettl.sumamt;
                // joSumFee is filled before the check, so it holds the amounts even when -1 is
                // returned.
                joSumFee.Add("sumamt", sumamt);
                joSumFee.Add("ybAmt", ybAmt);
                joSumFee.Add("psnAcctAmt", psnAcctAmt);
                joSumFee.Add("hospAmt", hospAmt);
                joSumFee.Add("psnCashAmt", psnCashAmt);
                // Other MSettl parts such as otherPay are not in this sum; only these four shares
                // must add up to the total.
                if (sumamt != ybAmt + psnAcctAmt + psnCashAmt + hospAmt)
                {

                    errMsg = "ybAmt(" + ybAmt.ToString() + ")+psnAcctAmt(" + psnAcctAmt.ToString() + ")+psnCashAmt(" + psnCashAmt.ToString() + ")+hospAmt(" + hospAmt.ToString() + ")!=medFee(" + sumamt.ToString() + ")";
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Reads an amount by path: an empty value gives 0, a parseable one its decimal ("12.34"
        /// gives 12.34), and an unparseable one is logged and also gives 0, so a bad amount never
        /// stops a mapping. decimal.Parse follows the current culture's number format.
        /// </summary>
        private decimal getDecimalFee(JObject jo, string path)
        {
            string strVal = "";
            try
            {
                strVal = JsonHelper.getDestValue(jo, path);
                if (strVal == "")
                    return 0.00M;
                return decimal.Parse(strVal);
            }
            catch (Exception ex)
            {
                Global.writeLog("getFee异常：" + ex.Message);
                return 0.00M;
            }
        }

        /// <summary>
        /// 调用HIS的入参
        /// </summary>
        /// <param name="joReg"></param>
        /// <param name="joSettl"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int returnMPSettlementInfo(JObject joReg, JObject joSettl, out string outParam)
        {
            // Validates the amount split, then sends settlement info, registration info, HIS ids
            // and the summary to the HIS under interface code 05110018. On success the HIS reply
            // is returned with its result replaced by the summary, extended with payment ids,
            // hospital code, HIS record id, visit id and gmt_out_create from MSettl.settlTime.
            try
            {
                string outRtnVal;
                JObject joSumfee = new JObject();
                // The first argument is passed but the summary is built from MSettl.
                if (sumInsuRtnSettlInfo(joSettl, out joSumfee, out outRtnVal) != 0)
                {
                    outParam = "返回结算结果给HIS失败，请联系管理员！" + outRtnVal;
                    return -1;
                }
                // Properties assigned on a dynamic JObject become JSON properties of the same
                // name.
                dynamic jo = new JObject();
                jo.settleInfo = joSettl;
                jo.updateUserID = Global.user.ID;
                jo.regInfo = joReg;
                jo.middleSettleFlag = "";
                jo.interfaceDr = Global.inf.interfaceDr;
                dynamic dynamicVal = new JObject();
                // hisInfo echoes the admission, bill and record ids from the input so the HIS can
                // match the settlement.
                dynamicVal.admID = MPat.adm_Dr;
                dynamicVal.billID = MPat.billID;
                dynamicVal.recordID = MPat.recordID;
                jo.hisInfo = dynamicVal;
                jo.psn_type = MPat.psn_type;
                jo.mobilePayFlag = "Y";
                jo.sumFeeObj = joSumfee;
                jo.mdtrtinfo = MPat.mdtrtID;
                // setIrisInpar wraps the object with the interface code; the second argument is a
                // label for the call.
                JObject rtnValue = invoker.invokeHISService(JsonHelper.setIrisInpar("05110018", jo).ToString(), "返回移动支付结算结果给HIS");
                if (JsonHelper.parseIrisRtnValue(rtnValue, out outRtnVal) != 0)
                {
                    outParam = "返回移动支付结算结果给HIS失败，请联系管理员！" + outRtnVal;
                    return -1;
                }

                // The summary is extended only after the HIS accepted it, so the HIS never
                // receives these extra keys.
                joSumfee.Add("payAuthNo", MPat.payAuthNo);
                joSumfee.Add("payOrdId", MPat.payOrdId);
                joSumfee.Add("setlLatlnt", MPat.uldLatlnt);
                joSumfee.Add("org_no", Global.inf.hospitalNO);
                joSumfee.Add("medOrgOrd", MPat.recordID);
                joSumfee.Add("mdtrtId", MPat.mdtrtID);
                // settlTime is the HIS visit begin time set while building the YH6201 request.
                joSumfee.Add("gmt_out_create", MSettl.settlTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // Replaces whatever result the HIS returned.
                rtnValue["result"] = joSumfee;
                outParam = rtnValue.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "返回移动支付结算结果给HIS出现异常：！" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// Loads the stored settlement for this hospital, admission type 3, admission and payment
        /// order through a SQL string passed to DynamicQuerySettlInfo. Single quotes in payOrdId
        /// are doubled so the id stays within its literal, and a null id becomes ''. Exactly one
        /// row is required, so a result.total of 0 or 2 fails. On success the out parameter named
        /// errMsg holds the whole reply JSON.
        /// </summary>
        public int QuerySettleInfo(out string errMsg)
        {
            errMsg = "";
            try
            {
                string strSql = "SELECT * FROM BS_MedInsuSettlement WHERE Hospital_Dr=  " + Global.inf.hospitalDr.ToString();
                // AdmType 3 matches the admType "3" that saveSettlement stores.
                strSql += " and AdmType = 3 and Adm_Dr= " + MPat.adm_Dr.ToString() + " and PayOrdID= '" + (MPat.payOrdId ?? "").Replace("'", "''") + "'";
                dynamic conditions = new JObject();
                conditions.sqlStr = strSql;
                JObject rtnValue = mIS.DynamicQuerySettlInfo(conditions);

                if (JsonHelper.parseIrisRtnValue(rtnValue, out errMsg) != 0)
                {
                    return -1;
                }
                // The total is compared as text, so only the exact string "1" passes.
                if (JsonHelper.getDestValue(rtnValue, "result.total").ToString() != "1")
                {
                    errMsg = "查询结算信息异常，请检查";
                    return -1;
                }
                errMsg = rtnValue.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends the patient's insurance details for this visit to the insurance store under code
        /// 09010070; fields with no source here are sent as empty strings.
        /// </summary>
        int insertPatCurInsuInfo(out string outParam)
        {
            JObject joInpar = new JObject();
            string outPutVal = "";
            try
            {
                joInpar.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInpar.Add("AdmID", MPat.adm_Dr);
                joInpar.Add("PatientName", MPat.name);
                joInpar.Add("PersonalNO", MPat.psn_no);
                joInpar.Add("MdtrtID", MPat.mdtrtID);
                joInpar.Add("PsnCertType", "");
                joInpar.Add("PsnCertNO", MPat.certNO);
                joInpar.Add("Gend", MPat.gend);
                joInpar.Add("Naty", "");
                joInpar.Add("Brdy", MPat.brdy);
                joInpar.Add("Age", MPat.age);
                joInpar.Add("Balc", MPat.balc);
                joInpar.Add("Insutype", MPat.insuType);
                joInpar.Add("PsnType", MPat.psn_type);
                joInpar.Add("PsnInsuStas", "");
                joInpar.Add("PsnInsuDate", "");
                joInpar.Add("PausInsuDate", "");
                joInpar.Add("Cvlservflag", "");
                joInpar.Add("insuplcAdmdvs", MPat.insuplc_admdvs);
                joInpar.Add("EmpName", MPat.emp_name);
                joInpar.Add("PsnIdettype", "");
                joInpar.Add("PsnTypeLv", "");
                joInpar.Add("IdetBegntime", "");
                joInpar.Add("IdetEndtime", "");
                // An empty user id is replaced by "0" in the shared Global.user, so later store
                // calls in the same process send "0" as well.
                if (string.IsNullOrEmpty(Global.user.ID))
                    Global.user.ID = "0";
                joInpar.Add("updateUserID", Global.user.ID);
                string interfaceCode = "09010070";
                string inpar = JsonHelper.setIrisInpar(interfaceCode, joInpar).ToString();
                // The second argument is a label for the call.
                JObject joRtn = invoker.invokeInsuService(inpar, "插入患者该次就诊参保信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out outPutVal) != 0)
                {
                    outParam = outPutVal;
                    return -1;
                }
                // On success the whole reply is returned.
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Stores the registration for this visit under code 09010044, using the YH6201 mdtrtId as
        /// InsuRegID, the diagnosis and department from setPatientByDiagnoseInfo and the payment
        /// order and token from YH6201. Type "4" is the value GetYH6301Inpar later passes to
        /// queryRegisterInfo. On failure outParam is the whole reply rather than the parsed
        /// message.
        /// </summary>
        int saveRegisterInfo(out string outParam)
        {
            JObject joInpar = new JObject();
            string outPutVal = "";
            try
            {
                joInpar.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInpar.Add("AdmDr", MPat.adm_Dr);
                joInpar.Add("PatientName", MPat.name);
                joInpar.Add("PersonalNO", MPat.psn_no);
                joInpar.Add("InsuRegID", MPat.mdtrtID);
                joInpar.Add("RegDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInpar.Add("InsuType", MPat.insuType);
                joInpar.Add("CertificateType", MPat.certType);
                joInpar.Add("CertificateNO", MPat.certNO);
                joInpar.Add("MedicalType", MPat.medType);
                joInpar.Add("AttendDoctorNO", MPat.admAttendDoctorNO);
                joInpar.Add("ChiefPhyDocName", "");
                joInpar.Add("AdmInDiagDesc", "");
                joInpar.Add("AdmInDepCode", MPat.AdmInDepCode);
                joInpar.Add("AdmInDepName", "");
                joInpar.Add("AdmBed", "");
                joInpar.Add("MainDiagCode", MPat.admDiagCode);
                joInpar.Add("MainDiagName", MPat.admDiagName);
                joInpar.Add("MainConditionDesc", "");
                joInpar.Add("DiseasecCode", "");
                joInpar.Add("DiseasecName", "");
                joInpar.Add("OperationCode", "");
                joInpar.Add("OperationName", "");
                joInpar.Add("DiseasecTypeCode", "");
                joInpar.Add("InsuranceAreaCode", MPat.insuplc_admdvs);
                joInpar.Add("TreatmentAreaCode", Global.inf.areaCode);
                // payOrdId and payToken stored here are read back by setPatientByMiRegInfo when
                // the settlement is confirmed.
                joInpar.Add("payOrdId", MPat.payOrdId);
                joInpar.Add("payToken", MPat.payToken);
                joInpar.Add("RegState", "1");
                joInpar.Add("ValidFlag", "1");
                joInpar.Add("Type", "4");
                joInpar.Add("updateUserID", Global.user.ID);
                joInpar.Add("msgid", Global.curEvt.msgid);
                joInpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string interfaceCode = "09010044";
                string inpar = JsonHelper.setIrisInpar(interfaceCode, joInpar).ToString();
                JObject joRtn = invoker.invokeInsuService(inpar, "新增门诊登记信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out outPutVal) != 0)
                {
                    outParam = joRtn.ToString();
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "保存门诊登记信息异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 保存结算信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveSettlement(out string outParam)
        {
            // Writes the settlement under code 09010051 with snake_case keys; amounts are added as
            // decimals, so they go out as JSON numbers. ConfirmFlag comes from MSettl.confirmFlag,
            // which MobilePaySettlement sets to 0. On success outParam is the request that was
            // sent, not the store's reply.
            JObject joInpar = new JObject();
            string outPutVal = "";
            try
            {
                JObject joInpar1 = new JObject();
                joInpar1.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar1.Add("admID", MPat.adm_Dr);
                joInpar1.Add("mdtrt_id", MPat.mdtrtID);                     //登记交易生成的挂号ID
                // In the settlement flow setl_id and pay_ord_id carry the same value, both taken
                // from the YH6202 payOrdId.
                joInpar1.Add("setl_id", MSettl.settlID);
                joInpar1.Add("pay_ord_id", MSettl.payOrdId);
                joInpar1.Add("psn_no", MPat.psn_no);
                joInpar1.Add("psn_name", MPat.name);
                joInpar1.Add("certno", MPat.certNO);
                joInpar1.Add("gend", MPat.gend);
                joInpar1.Add("naty", MPat.naty);
                joInpar1.Add("brdy", MPat.brdy);
                joInpar1.Add("age", MPat.age);
                joInpar1.Add("insutype", MPat.insuType);
                joInpar1.Add("psn_type", MPat.psn_type);
                joInpar1.Add("cvlserv_flag", "");
                // setl_time is the moment of saving, not MSettl.settlTime.
                joInpar1.Add("setl_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));      //结算时间
                joInpar1.Add("mdtrt_cert_type", MPat.mdtrtcertType);
                joInpar1.Add("med_type", MPat.medType);
                joInpar1.Add("medfee_sumamt", MSettl.sumamt);                               //总金额
                joInpar1.Add("fulamt_ownpay_amt", MSettl.ownPayAmount);                                    //全自费金额
                joInpar1.Add("overlmt_selfpay", MSettl.overLimitAmountmt);                                    //超限价自费费用	
                joInpar1.Add("preselfpay_amt", MSettl.preSelfPayAmount);                                    //先行自付金额
                joInpar1.Add("inscp_scp_amt", MSettl.inPolicyRangeAmount);                                    //符合政策范围金额			
                joInpar1.Add("act_pay_dedc", MSettl.actualPayDeductible);                                    //实际支付起付线			
                joInpar1.Add("hifp_pay", MSettl.healthInsurancePay);                                    //基本医疗保险统筹基金支出			
                joInpar1.Add("pool_prop_selfpay", MSettl.healthInsuranceRatio);                                    //基本医疗保险统筹基金支付比例	
                joInpar1.Add("cvlserv_pay", MSettl.civilserviceAllowancePay);                                    //公务员医疗补助基金支出
                joInpar1.Add("hifes_pay", MSettl.enterpriseSupplementPay);                                    //企业补充医疗保险基金支出
                joInpar1.Add("hifmi_pay", MSettl.seriousIllnessPay);                                    //居民大病保险资金支出	
                joInpar1.Add("hifob_pay", MSettl.largeExpensesSupplementPay);                                    //大额医疗费用补助基金支出	
                joInpar1.Add("maf_pay", MSettl.medicalAssistPay);                                    //医疗救助基金支出
                joInpar1.Add("hosp_part_amt", MSettl.hospitalPartAmount);
                joInpar1.Add("oth_pay", MSettl.otherPay);
                joInpar1.Add("fund_pay_sumamt", MSettl.fundPaySumamt);                                    //基金支付总额			
                joInpar1.Add("psn_part_amt", MSettl.personPaySumamt);                                    //个人负担总金额			
                joInpar1.Add("acct_pay", MSettl.accountPaySumamt);                                    //个人账户支出			
                joInpar1.Add("psn_cash_pay", MSettl.personCashPay);                                    //个人现金支付			
                joInpar1.Add("balc", MSettl.balance);                                    //余额			
                joInpar1.Add("acct_mulaid_pay", "");                                    //个人账户共济支付金额
                joInpar1.Add("medins_setl_id", "");                                    //医药机构结算ID		
                joInpar1.Add("clr_optins", MSettl.clearingOrgan);                                    //清算经办机构			
                joInpar1.Add("clr_way", MSettl.clearingWay);                                    //清算方式			
                joInpar1.Add("clr_type", MSettl.clearingType);                                    //结算类别 
                joInpar1.Add("ValidFlag", 1);
                joInpar1.Add("BillType", 1);
                joInpar1.Add("msgid", Global.curEvt.msgid);
                // Stored as "3", the admission type QuerySettleInfo filters on.
                joInpar1.Add("admType", "3");
                joInpar1.Add("billID", MPat.billID);
                joInpar1.Add("recordID", MPat.recordID);
                joInpar1.Add("interfaceDr", Global.inf.interfaceDr);
                joInpar1.Add("insuplc_admdvs", MPat.insuplc_admdvs);
                joInpar1.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInpar1.Add("HospitalizationsDays", MSettl.hospitalizationsDays);
                joInpar1.Add("HospitalizationsTimes", MSettl.hospitalizationsTimes);
                joInpar1.Add("HISAdmTime", MSettl.hisAdmTime);
                joInpar1.Add("HISDischargeTime", MSettl.hisDischargeTime);
                joInpar1.Add("updateUserID", Global.user.ID);
                // Read from MSettl at call time, so the flag must be set before this method runs.
                joInpar1.Add("ConfirmFlag", MSettl.confirmFlag);
                string interfaceCode = "09010051";
                string inpar = JsonHelper.setIrisInpar(interfaceCode, joInpar1).ToString();
                JObject joRtn = invoker.invokeInsuService(inpar, "插入结算信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out outPutVal) != 0)
                {
                    outParam = outPutVal;
                    return -1;
                }
                outParam = joInpar1.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Rewrites the stored settlement with the confirmed data under code 09010089, carrying the
        /// same fields as saveSettlement under PascalCase names plus MSettl.confirmFlag, which the
        /// confirm flow sets to 1. On success outParam is the request that was sent.
        /// </summary>
        public int updateSettlement(out string outParam)
        {
            JObject joInpar = new JObject();
            string outPutVal = "";
            try
            {
                JObject joInpar1 = new JObject();
                joInpar1.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar1.Add("AdmDr", MPat.adm_Dr);
                joInpar1.Add("MdtrtID", MPat.mdtrtID);                     //登记交易生成的挂号ID
                joInpar1.Add("SettlementID", MSettl.settlID);
                joInpar1.Add("PayOrdID", MSettl.payOrdId);
                joInpar1.Add("PersonnelNO", MPat.psn_no);
                joInpar1.Add("PatientName", MPat.name);
                joInpar1.Add("CertificateNO", MPat.certNO);
                joInpar1.Add("Gender", MPat.gend);
                joInpar1.Add("Nation", MPat.naty);
                joInpar1.Add("BirthDay", MPat.brdy);
                joInpar1.Add("Age", MPat.age);
                joInpar1.Add("InsuranceType", MPat.insuType);
                joInpar1.Add("PersonType", MPat.psn_type);
                joInpar1.Add("CivilserviceFlag", "");
                // The settlement time is rewritten with the moment of confirmation.
                joInpar1.Add("SettlementDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));      //结算时间
                joInpar1.Add("MdtrtCertType", MPat.mdtrtcertType);
                joInpar1.Add("MedicalType", MPat.medType);
                joInpar1.Add("Sumamt", MSettl.sumamt);                               //总金额
                joInpar1.Add("OwnPayAmount", MSettl.ownPayAmount);                                    //全自费金额
                joInpar1.Add("OverLimitAmount", MSettl.overLimitAmountmt);                                    //超限价自费费用	
                joInpar1.Add("PreSelfPayAmount", MSettl.preSelfPayAmount);                                    //先行自付金额
                joInpar1.Add("InPolicyRangeAmount", MSettl.inPolicyRangeAmount);                                    //符合政策范围金额			
                joInpar1.Add("ActualPayDeductible", MSettl.actualPayDeductible);                                    //实际支付起付线			
                joInpar1.Add("HealthInsurancePay", MSettl.healthInsurancePay);                                    //基本医疗保险统筹基金支出			
                joInpar1.Add("HealthInsuranceRatio", MSettl.healthInsuranceRatio);                                    //基本医疗保险统筹基金支付比例	
                joInpar1.Add("CivilserviceAllowancePay", MSettl.civilserviceAllowancePay);                                    //公务员医疗补助基金支出
                joInpar1.Add("EnterpriseSupplementPay", MSettl.enterpriseSupplementPay);                                    //企业补充医疗保险基金支出
                joInpar1.Add("SeriousIllnessPay", MSettl.seriousIllnessPay);                                    //居民大病保险资金支出	
                joInpar1.Add("LargeExpensesSupplementPay", MSettl.largeExpensesSupplementPay);                                    //大额医疗费用补助基金支出	
                joInpar1.Add("MedicalAssistPay", MSettl.medicalAssistPay);                                    //医疗救助基金支出
                joInpar1.Add("HospitalPartAmount", MSettl.hospitalPartAmount);
                joInpar1.Add("OtherPay", MSettl.otherPay);
                joInpar1.Add("FundPaySumamt", MSettl.fundPaySumamt);                                    //基金支付总额			
                joInpar1.Add("PersonPaySumamt", MSettl.personPaySumamt);                                    //个人负担总金额			
                joInpar1.Add("AccountPaySumamt", MSettl.accountPaySumamt);                                    //个人账户支出			
                joInpar1.Add("PersonCashPay", MSettl.personCashPay);                                    //个人现金支付			
                joInpar1.Add("Balance", MSettl.balance);                                    //余额			
                joInpar1.Add("AccountMutualAidAmount", "");                                    //个人账户共济支付金额
                joInpar1.Add("OrganSettlementID", "");                                    //医药机构结算ID		
                joInpar1.Add("ClearingOrgan", MSettl.clearingOrgan);                                    //清算经办机构			
                joInpar1.Add("ClearingWay", MSettl.clearingWay);                                    //清算方式			
                joInpar1.Add("ClearingType", MSettl.clearingType);                                    //结算类别 
                joInpar1.Add("ValidFlag", 1);
                joInpar1.Add("BillType", 1);
                joInpar1.Add("ConfirmFlag", MSettl.confirmFlag);
                joInpar1.Add("MSGID", Global.curEvt.msgid);
                joInpar1.Add("AdmType", "3");
                joInpar1.Add("BillID", MPat.billID);
                joInpar1.Add("RecordID", MPat.recordID);
                joInpar1.Add("InterfaceDr", Global.inf.interfaceDr);
                joInpar1.Add("InsuranceAreaCode", MPat.insuplc_admdvs);
                joInpar1.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInpar1.Add("HospitalizationsDays", MSettl.hospitalizationsDays);
                joInpar1.Add("HospitalizationsTimes", MSettl.hospitalizationsTimes);
                joInpar1.Add("HISAdmTime", MSettl.hisAdmTime);
                joInpar1.Add("HISDischargeTime", MSettl.hisDischargeTime);
                joInpar1.Add("updateUserID", Global.user.ID);

                string interfaceCode = "09010089";
                string inpar = JsonHelper.setIrisInpar(interfaceCode, joInpar1).ToString();
                JObject joRtn = invoker.invokeInsuService(inpar, "通过订单号更新结算信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out outPutVal) != 0)
                {
                    outParam = outPutVal;
                    return -1;
                }
                outParam = joInpar1.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Marks the stored settlement cancelled under code 09010052. setl_id is MPat.settlID, set
        /// by GetYH6203Inpar from the stored row, not MSettl.settlID; new_setl_id is the reversal
        /// id from the YH6203 reply.
        /// </summary>
        public int cancleSettlement(string newSettlID, out string outParam)
        {
            JObject joInpar = new JObject();
            string outPutVal = "";
            try
            {
                joInpar.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInpar.Add("admID", MPat.adm_Dr);
                joInpar.Add("mdtrt_id", MPat.mdtrtID);
                joInpar.Add("setl_id", MPat.settlID);
                joInpar.Add("new_setl_id", newSettlID);
                joInpar.Add("updateUserID", Global.user.ID);
                joInpar.Add("msgid", Global.curEvt.msgid);
                joInpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string interfaceCode = "09010052";
                string inpar = JsonHelper.setIrisInpar(interfaceCode, joInpar).ToString();
                JObject joRtn = invoker.invokeInsuService(inpar, "取消结算信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out outPutVal) != 0)
                {
                    outParam = outPutVal;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "取消结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Inserts fee rows under code 09010046. The request is assembled directly, with code,
        /// hospital, admission, visit id and user at the top and the rows under params, instead of
        /// going through setIrisInpar as the other store calls do.
        /// </summary>
        public int insertFee(JArray jaTmp, out string outParam)
        {
            try
            {
                outParam = "";
                string outPutVal;
                dynamic jo = new JObject();
                jo = new JObject();
                jo.code = "09010046";
                jo.HospitalDr = Global.inf.hospitalDr;
                jo.admID = MPat.adm_Dr;
                jo.mdtrt_id = MPat.mdtrtID;
                jo.updateUserID = Global.user.ID;
                // Add is bound at run time on the dynamic JObject and attaches the array itself.
                jo.Add("params", jaTmp);
                JObject rtnValue = invoker.invokeInsuService(jo.ToString(), "插入2301明细");
                if (JsonHelper.parseIrisRtnValue(rtnValue, out outPutVal) != 0)
                {
                    outParam = outPutVal;
                    return -1;
                }
                outParam = rtnValue.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "insertFee 异常：" + ex.Message;
                return -1;
            }
        }


        /// <summary>
        /// 保存登记结算明细到中间库
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private int saveToMi(out string errMsg)
        {
            // Three inserts in order: insurance info, registration, then fee lines; the first
            // failure returns -1 with that step's message in errMsg.
            errMsg = "";
            try
            {
                //1.登记信息插入
                if (insertPatCurInsuInfo(out errMsg) != 0)
                {
                    return -1;
                }

                //2.挂号信息保存
                if (saveRegisterInfo(out errMsg) != 0)
                {
                    return -1;
                }

                //3.门诊费用明细插入
                foreach (JToken jo in jaFee)
                {
                    // Every fee row gets the mdtrt_id and psn_no from YH6201 before insertion,
                    // replacing values from the fee conversion. jaFee must already be filled by
                    // GetFee; if it were null the foreach would throw and end in the catch.
                    jo["mdtrt_id"] = MPat.mdtrtID;
                    jo["psn_no"] = MPat.psn_no;
                }
                if (insertFee(jaFee, out errMsg) != 0)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "saveToMi:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Returns the reply's code as an int and its message in errorMsg, whatever the code; a
        /// missing or non-numeric code yields -1 with a prefixed message.
        /// </summary>
        public int ParseCenterRtnValue(JObject joRtn, out string errorMsg)
        {
            try
            {
                errorMsg = JsonHelper.getDestValue(joRtn, "message");
                return int.Parse(JsonHelper.getDestValue(joRtn, "code"));
            }
            catch (Exception ex)
            {
                errorMsg = "解析银海移动支付返参发生异常：" + ex.Message;
                return -1;
            }
        }
    }
}
