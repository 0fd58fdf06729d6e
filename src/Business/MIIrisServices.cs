/*
 * Builds JSON requests for the insurance backend, sends them and reads the replies, covering
 * interface lookup, the daily operator sign-in, and saving outpatient and inpatient registration
 * records. Each method fills a JObject from the shared state objects inf, user, curEvt and pat. It
 * then wraps the object with a service code through JsonHelper.setIrisInpar and sends the string
 * through invokeInsuService. Most methods pass the reply to JsonHelper.parseIrisRtnValue and treat
 * a nonzero code as failure, returning false or -1, and return true or 0 on success.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System.Windows.Forms;
using static DordaVik.Variables.Global;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Sends service 09010003 with an empty InterfaceID and hands back the whole reply
        /// unparsed. It uses a freshly created InvokeHelper rather than the invoker field used by
        /// the other methods.
        /// </summary>
        public JObject getInterface()
        {
            dynamic inpar = new JObject();
            inpar.HospitalDr = inf.hospitalDr;
            inpar.InterfaceID = "";
            JObject pars = JsonHelper.setIrisInpar("09010003", inpar);
            InvokeHelper invoker = new InvokeHelper();
            return invoker.invokeInsuService(pars.ToString(), "获取接口信息");

        }
        /// <summary>
        /// Same 09010003 request, but for one interface ID. It takes the first element of
        /// result.data as the return value. There is no try/catch, so an exception from
        /// getDestValue or JObject.Parse reaches the caller.
        /// </summary>
        public JObject getInterface(string interfaceID)
        {
            dynamic inpar = new JObject();
            inpar.HospitalDr = inf.hospitalDr;
            inpar.InterfaceID = interfaceID;
            JObject pars = JsonHelper.setIrisInpar("09010003", inpar);
            InvokeHelper invoker = new InvokeHelper();
            JObject rsltJo = invoker.invokeInsuService(pars.ToString(), "获取接口信息");
            JObject rtnJo = JObject.Parse(JsonHelper.getDestValue(rsltJo, "result.data[0]"));
            // JObject.Add throws if the property already exists, so these two fixed operator
            // fields must not already be in the returned record.
            rtnJo.Add("operatorNO", "0");
            rtnJo.Add("operatorName", "管理员");
            return  rtnJo;
        }

        /// <summary>
        /// Asks service 09010064 whether the current operator has signed in today on this hospital
        /// and interface. On any nonzero return code signno is set to the empty string and the
        /// result is false. Otherwise signno receives result.SignNo and the result is true.
        /// </summary>
        public bool isSigned(ref string signno)
        {
            JObject inpar = new JObject();
            // The user ID is upper-cased here, while saveSignRecord sends user.ID as stored.
            inpar.Add("operatorNO", user.ID.ToUpper());
            inpar.Add("operatorName", user.name);
            inpar.Add("mac", curEvt.mac);
            inpar.Add("ip", curEvt.ip);
            inpar.Add("hospitalDr", inf.hospitalDr);
            inpar.Add("interfaceDr", inf.interfaceDr);
            // Only the local calendar date is sent, so the lookup is per day; for example, a 23:59
            // sign-in no longer matches a query at 00:01.
            inpar.Add("date", DateTime.Now.ToString("yyyy-MM-dd"));
            string pars = JsonHelper.setIrisInpar("09010064", inpar).ToString();
            JObject rtnjo = invoker.invokeInsuService(pars, "查询签到信息");
            // The backend message is read into retLog only to satisfy the out parameter; the
            // caller gets just true/false and signno.
            string retLog = "";
            int errcode = JsonHelper.parseIrisRtnValue(rtnjo, out retLog);
            if (errcode != 0)
            {
                signno = "";
                return false;
            }
            else
            {
                signno = JsonHelper.getDestValue(rtnjo, "result.SignNo");
                return true;
            }

        }
        /// <summary>
        /// Records a sign-in number through service 09010065 and returns 0 on success or -1 on
        /// failure, with errMsg holding the reason. Only the empty string is rejected up front; any
        /// other value, null included, goes into the request.
        /// </summary>
        public int saveSignRecord(string signno, out string errMsg)
        {
            if (signno == "")
            {
                errMsg = "signno不能为空！";
                return -1;
            }
            else
            {
                // errMsg is an out parameter and must be assigned on this path; parseIrisRtnValue
                // later overwrites it with the backend's message.
                errMsg = "";
            }
            JObject inpar = new JObject();
            inpar.Add("operatorNO", user.ID);
            inpar.Add("operatorName", user.name);
            inpar.Add("mac", curEvt.mac);
            inpar.Add("ip", curEvt.ip);
            inpar.Add("hospitalDr", inf.hospitalDr);
            inpar.Add("interfaceDr",inf.interfaceDr);
            inpar.Add("date", DateTime.Now.ToString("yyyy-MM-dd"));
            inpar.Add("signNo", signno);
            // createTime carries the full timestamp alongside the day-only date field, and
            // division takes the treatment area code from inf.areaCode.
            inpar.Add("createTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            inpar.Add("division", inf.areaCode);
            string pars = JsonHelper.setIrisInpar("09010065", inpar).ToString();
            JObject rtnjo = invoker.invokeInsuService(pars, "插入签到信息");
            int errcode = JsonHelper.parseIrisRtnValue(rtnjo, out errMsg);
            if (errcode != 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 贵州贵阳
        /// 插入住院登记信息（09010044）
        /// </summary>
        /// <param name="joRegIn">和就诊登记（2201）里面的prm_akc190相同</param>
        /// <param name="joRegOut">医保回传2201的output</param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveInpatRegisterInfo(JObject joRegIn, JObject joRegOut, out string outParam)
        {
            // Assembles the 09010044 inpatient registration record from two sources. joRegIn
            // supplies the admission time, diagnosis, department and bed, and joRegOut supplies
            // the insurance IDs. Patient, hospital and interface fields come from pat and inf.
            JObject inpar = new JObject();
            string retLog = "";
            try
            {
                inpar.Add("HospitalDr", inf.hospitalDr);
                inpar.Add("InterfaceDr", inf.interfaceDr);
                inpar.Add("AdmDr", pat.adm_Dr);
                inpar.Add("PatientName", pat.name);
                inpar.Add("PersonalNO", pat.psn_no);

                inpar.Add("InsuRegID", JsonHelper.getDestValue(joRegOut, "output.prm_akc190"));//医保登记ID=业务流水号，实际值和2201的prm_akc190相同
                inpar.Add("RegDate", JsonHelper.getDestValue(joRegIn, "prm_akc192"));//入院时间
                inpar.Add("InsuType", JsonHelper.getDestValue(joRegOut, "output.prm_ykb065"));//医保类型：回参返回
                inpar.Add("CertificateType", "01");//证件类型：身份证
                inpar.Add("CertificateNO", JsonHelper.getDestValue(joRegOut, "output.prm_aac002"));//公民身份号码
                inpar.Add("MedicalType", JsonHelper.getDestValue(joRegOut, "output.prm_aka130"));//医疗类别：回参返回，目前应该为21=异地就医结算
                inpar.Add("AttendDoctorNO", ""); //暂为空
                inpar.Add("ChiefPhyDocName", ""); //暂为空
                inpar.Add("AdmInDiagDesc", JsonHelper.getDestValue(joRegIn, "prm_akc193"));//门诊诊断与2201的prm_akc193相同
                inpar.Add("AdmInDepCode", JsonHelper.getDestValue(joRegIn, "prm_ykc011"));
                inpar.Add("AdmInDepName", JsonHelper.getDestValue(joRegIn, "prm_yka098"));
                inpar.Add("AdmBed", JsonHelper.getDestValue(joRegIn, "prm_ykc012"));
                inpar.Add("MainDiagCode", JsonHelper.getDestValue(joRegIn, "prm_yke120"));//转入院维度编码（按每个省情况应该映射ICD标准码这里未接触）
                inpar.Add("MainDiagName", JsonHelper.getDestValue(joRegIn, "prm_akc193"));
                inpar.Add("MainConditionDesc", "");//暂为空
                inpar.Add("DiseasecCode", "");//暂为空
                inpar.Add("DiseasecName", "");//暂为空
                inpar.Add("OperationCode", "");//暂为空
                inpar.Add("OperationName", "");//暂为空
                inpar.Add("DiseasecTypeCode", "");//暂为空
                inpar.Add("InsuranceAreaCode", pat.insuplc_admdvs);
                inpar.Add("TreatmentAreaCode", inf.areaCode);
                // RegState, ValidFlag and Type are read from the top level of joRegOut, while the
                // other reply fields come from under output.
                inpar.Add("RegState", JsonHelper.getDestValue(joRegOut, "regstate"));//设置当前就诊状态：回参返回 取值范围（0=取消登记 1=已登记 2=已上传收费项目 3=费用试算成功 4=已反审核费用试算 5=费用审核 6=费用反审核 7=医保办结 8=医保办结撤销 9=医院结算 10=医院结算撤销）
                inpar.Add("ValidFlag", JsonHelper.getDestValue(joRegOut, "validflag"));//就诊信息有效状态：回参返回
                inpar.Add("Type", JsonHelper.getDestValue(joRegOut, "type"));//类型：回参返回
                inpar.Add("updateUserID", user.ID);
                inpar.Add("msgid", curEvt.msgid);
                inpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                inpar.Add("ConerName", "");
                inpar.Add("Tel", "");

                    // Returns -1 when the backend's return code is nonzero, with the full reply
                    // text in outParam so the caller can inspect it.
                    string pars = JsonHelper.setIrisInpar("09010044", inpar).ToString();
                    JObject rltjo = invoker.invokeInsuService(pars, "新增住院登记信息");
                    int errcode = JsonHelper.parseIrisRtnValue(rltjo, out retLog);
                    if (errcode != 0)
                    {
                        outParam = rltjo.ToString();
                        return -1;
                    }
                // Success also returns the full reply text; only the return value separates the
                // two outcomes.
                outParam = rltjo.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                
            // Any exception thrown while building or sending the request ends up here. outParam
            // then holds a fixed prefix plus the exception message, not a JSON reply.
            outParam = "保存住院登记信息异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 贵州贵阳
        /// 插入门诊登记信息（09010044）
        /// </summary>
        /// <param name="jo2201Inpar">医保入参2201的inpar</param>
        /// <param name="jo2201Rtn">医保2201返回的output.data，并加上[regstate ,validflag ,type]-注意和住院不一样</param>
        /// <param name="jo2203Inpar">医保入参2203的inpar</param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveOutpatRegisterInfo(JObject jo2201Inpar, JObject jo2201Rtn, JObject jo2203Inpar, out string outParam)
        {
            // Builds the outpatient version of the 09010044 record, which uses the same service
            // code as the inpatient one. InsuRegID is the mdtrt_id under output.data of the 2201
            // reply. Visit details come from mdtrtinfo in the 2201 request, and medical type,
            // condition and disease come from mdtrtinfo in the 2203 request.
            JObject inpar = new JObject();
            string retLog = "";
            try
            {
                inpar.Add("HospitalDr", inf.hospitalDr);
                inpar.Add("InterfaceDr", inf.interfaceDr);
                inpar.Add("AdmDr", pat.adm_Dr);
                inpar.Add("PatientName", pat.name);
                inpar.Add("PersonalNO", pat.psn_no);

                inpar.Add("InsuRegID", JsonHelper.getDestValue(jo2201Rtn, "output.data.mdtrt_id"));
                inpar.Add("RegDate", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.begntime"));//入院时间
                inpar.Add("InsuType", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.insutype"));
                inpar.Add("CertificateType", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.mdtrt_cert_type"));
                inpar.Add("CertificateNO", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.mdtrt_cert_no"));//公民身份号码
                inpar.Add("MedicalType", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.med_type"));
                inpar.Add("AttendDoctorNO", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.atddr_no"));
                inpar.Add("ChiefPhyDocName", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.dr_name"));
                // The same main_cond_dscr value fills both AdmInDiagDesc and MainConditionDesc.
                inpar.Add("AdmInDiagDesc", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.main_cond_dscr"));
                inpar.Add("AdmInDepCode", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.dept_code"));
                inpar.Add("AdmInDepName", JsonHelper.getDestValue(jo2201Inpar, "mdtrtinfo.dept_name"));
                inpar.Add("AdmBed", "");
                // MainDiagCode and MainDiagName are sent as a single space, unlike the empty
                // strings used for the other unfilled fields.
                inpar.Add("MainDiagCode", " ");
                inpar.Add("MainDiagName", " ");
                inpar.Add("MainConditionDesc", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.main_cond_dscr"));
                inpar.Add("DiseasecCode", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.dise_codg"));
                inpar.Add("DiseasecName", JsonHelper.getDestValue(jo2203Inpar, "mdtrtinfo.dise_name"));
                inpar.Add("OperationCode", "");
                inpar.Add("OperationName", "");
                inpar.Add("DiseasecTypeCode", "");
                inpar.Add("InsuranceAreaCode", pat.insuplc_admdvs);
                inpar.Add("TreatmentAreaCode", inf.areaCode);
                // As the parameter notes say, regstate, validflag and type must have been added to
                // the top level of jo2201Rtn by the caller; otherwise these three fields get
                // whatever getDestValue returns for a missing path.
                inpar.Add("RegState", JsonHelper.getDestValue(jo2201Rtn, "regstate"));//设置当前就诊状态：回参返回 取值范围（0=取消登记 1=已登记 2=已上传收费项目 3=费用试算成功 4=已反审核费用试算 5=费用审核 6=费用反审核 7=医保办结 8=医保办结撤销 9=医院结算 10=医院结算撤销）
                inpar.Add("ValidFlag", JsonHelper.getDestValue(jo2201Rtn, "validflag"));//就诊信息有效状态：回参返回
                inpar.Add("Type", JsonHelper.getDestValue(jo2201Rtn, "type"));//类型：回参返回
                inpar.Add("updateUserID", user.ID);
                inpar.Add("msgid", curEvt.msgid);
                inpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                

                // As with inpatients, a nonzero return code gives -1, and both outcomes pass the
                // full reply text back in outParam.
                string pars = JsonHelper.setIrisInpar("09010044", inpar).ToString();
                JObject rltjo = invoker.invokeInsuService(pars, "新增门诊登记信息");
                int errcode = JsonHelper.parseIrisRtnValue(rltjo, out retLog);
                if (errcode != 0)
                {
                    outParam = rltjo.ToString();
                    return -1;
                }
                outParam = rltjo.ToString();
                return 0;
            }
            catch (Exception ex)
            {

                // Any exception while building or sending the request gives -1 with the prefixed
                // exception message in place of a reply.
                outParam = "保存门诊登记信息异常：" + ex.Message;
                return -1;
            }
        }
        }
}
