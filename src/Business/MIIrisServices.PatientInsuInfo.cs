/*
 * Both methods record insurance data with the Iris platform in the same way: each builds a flat
 * JObject from shared Global state (interface, patient, user) plus values read from JSON it is
 * passed. It wraps that object with a fixed interface code through JsonHelper.setIrisInpar and
 * sends it with invoker.invokeInsuService. It then checks the reply with
 * JsonHelper.parseIrisRtnValue. They return 0 with the reply text in outParam on success, or -1
 * with a message on failure, and any exception becomes a -1 result instead of propagating.
 */
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using System;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        #region 患者该次就诊参保信息
        /// <summary>
        /// Global.pat must already hold the current visit (admission, personal number, treatment
        /// ID) before this runs, because those fields come from it rather than from joBaseInfo.
        /// </summary>
        public int insertPatCurInsuInfo(JObject joBaseInfo, out string outParam)
        {
            JObject joinpar = new JObject();
            string errinfo = "";
            try
            {
                joinpar.Add("HospitalDr", Global.inf.hospitalDr);
                joinpar.Add("InterfaceDr", Global.inf.interfaceDr);
                joinpar.Add("AdmID", Global.pat.adm_Dr);
                joinpar.Add("PatientName", Global.pat.name);
                joinpar.Add("PersonalNO", Global.pat.psn_no);
                joinpar.Add("MdtrtID", Global.pat.mdtrtID);
                joinpar.Add("PsnCertType", "");
                // The joBaseInfo lookups use plain top-level keys, unlike the dotted
                // input./output. paths used by saveOutpatRegisterInfo.
                joinpar.Add("PsnCertNO", JsonHelper.getDestValue(joBaseInfo, "prm_aac002"));
                joinpar.Add("Gend", JsonHelper.getDestValue(joBaseInfo, "prm_aac004"));
                joinpar.Add("Naty", "");
                joinpar.Add("Brdy", JsonHelper.getDestValue(joBaseInfo, "prm_aac006"));
                joinpar.Add("Age", JsonHelper.getDestValue(joBaseInfo, "prm_akc023"));
                joinpar.Add("Balc", JsonHelper.getDestValue(joBaseInfo, "balc"));
                joinpar.Add("Insutype", JsonHelper.getDestValue(joBaseInfo, "prm_ykb065"));
                joinpar.Add("PsnType", JsonHelper.getDestValue(joBaseInfo, "prm_akc021"));
                joinpar.Add("PsnInsuStas", "");
                joinpar.Add("PsnInsuDate", "");
                joinpar.Add("PausInsuDate", "");
                joinpar.Add("Cvlservflag", "");
                joinpar.Add("insuplcAdmdvs", JsonHelper.getDestValue(joBaseInfo, "prm_yab003"));
                joinpar.Add("EmpName", JsonHelper.getDestValue(joBaseInfo, "prm_aab004"));
                // The identity type comes from Global.pat.patExtend rather than joBaseInfo. If
                // patExtend is null, the resulting exception is caught below and the method
                // returns -1.
                joinpar.Add("PsnIdettype", Global.pat.patExtend.ykc296);
                joinpar.Add("PsnTypeLv", "");
                joinpar.Add("IdetBegntime", "");
                joinpar.Add("IdetEndtime", "");

                // The four extension fields carry the prm_auther_* values from joBaseInfo in a
                // fixed order: certificate number, insurance area, name, number.
                joinpar.Add("ExtField1", JsonHelper.getDestValue(joBaseInfo, "prm_auther_certno"));
                joinpar.Add("ExtField2", JsonHelper.getDestValue(joBaseInfo, "prm_auther_insu_admdvs"));
                joinpar.Add("ExtField3", JsonHelper.getDestValue(joBaseInfo, "prm_auther_name"));
                joinpar.Add("ExtField4", JsonHelper.getDestValue(joBaseInfo, "prm_auther_no"));
                joinpar.Add("updateUserID", Global.user.ID);
                string pInterfaceCode = "09010070";
                string pInpar = JsonHelper.setIrisInpar(pInterfaceCode, joinpar).ToString();
                JObject joRtn = invoker.invokeInsuService(pInpar, "插入患者该次就诊参保信息");

                // A nonzero parse result means the platform rejected the call, and only the
                // extracted error text is handed back to the caller.
                if (JsonHelper.parseIrisRtnValue(joRtn, out errinfo) != 0)
                {
                    outParam = errinfo;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + e.Message;
                return -1;
            }
        }
        #endregion

        #region 保存门诊信息
        /// <summary>
        /// joInpar and joOutpar are read through dotted paths ("input.…", "output.…"), so they are
        /// the request and response of an earlier registration call. The registration ID is taken
        /// from the response.
        /// </summary>
        public int saveOutpatRegisterInfo(JObject joInpar, JObject joOutpar, out string outParam)
        {
            JObject joinpar = new JObject();
            string errinfo = "";
            try
            {
                joinpar.Add("HospitalDr", Global.inf.hospitalDr);
                joinpar.Add("InterfaceDr", Global.inf.interfaceDr);
                joinpar.Add("AdmDr", Global.pat.adm_Dr);
                joinpar.Add("PatientName", Global.pat.name);
                joinpar.Add("PersonalNO", Global.pat.psn_no);
                joinpar.Add("InsuRegID", JsonHelper.getDestValue(joOutpar, "output.prm_akc190"));
                // RegDate and OccurTime each call DateTime.Now separately, so they can differ if
                // the second changes between the two lines.
                joinpar.Add("RegDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joinpar.Add("InsuType", JsonHelper.getDestValue(joInpar, "input.prm_ykb065"));
                // The certificate type is fixed at "01", while the number always comes from
                // Global.pat.certNO, whatever document the patient used.
                joinpar.Add("CertificateType", "01");
                joinpar.Add("CertificateNO", Global.pat.certNO);
                joinpar.Add("MedicalType", JsonHelper.getDestValue(joInpar, "input.prm_aka130"));
                joinpar.Add("AttendDoctorNO", "");
                joinpar.Add("ChiefPhyDocName", "");
                joinpar.Add("AdmInDiagDesc", "");
                joinpar.Add("AdmInDepCode", "");
                joinpar.Add("AdmInDepName", "");
                joinpar.Add("AdmBed", "");
                joinpar.Add("MainDiagCode", " ");
                joinpar.Add("MainDiagName", " ");
                joinpar.Add("MainConditionDesc", JsonHelper.getDestValue(joInpar, "input.prm_ykc173"));
                joinpar.Add("DiseasecCode", "");
                joinpar.Add("DiseasecName", "");
                joinpar.Add("OperationCode", "");
                joinpar.Add("OperationName", "");
                joinpar.Add("DiseasecTypeCode", "");
                joinpar.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);
                joinpar.Add("TreatmentAreaCode", Global.inf.areaCode);
                joinpar.Add("RegState", "1");
                joinpar.Add("ValidFlag", "1"); 
                joinpar.Add("Type", "1");
                joinpar.Add("updateUserID", Global.user.ID);
                // The message ID of the current event in Global.curEvt is stored with the record,
                // which ties the saved registration to that event.
                joinpar.Add("msgid", Global.curEvt.msgid);
                joinpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


                string pInterfaceCode = "09010044";
                string pInpar = JsonHelper.setIrisInpar(pInterfaceCode, joinpar).ToString();
                JObject joRtn = invoker.invokeInsuService(pInpar, "新增门诊登记信息");

                if (JsonHelper.parseIrisRtnValue(joRtn, out errinfo) != 0)
                {
                    // Unlike insertPatCurInsuInfo, a failed call returns the whole reply JSON
                    // rather than errinfo, so callers must read the error out of it themselves.
                    outParam = joRtn.ToString();
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception e)
            {
                // Exceptions, including a failed lookup or a null global, are turned into a
                // prefixed message with result -1.
                outParam = "保存门诊登记信息异常：" + e.Message;
                return -1;
            }
        }
        #endregion



    }
}
