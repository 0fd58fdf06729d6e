/*
 * Builds requests to an insurance settlement service for the current patient, sends them, and
 * reports the outcome. Each public method fills a JObject from Global state (hospital, interface,
 * patient, user, current event) plus any argument, and sends it through invokeInsuService. Each
 * returns 0 on success or -1 on failure, with the reply, the request or an error text in outParam.
 * Exceptions are caught and turned into -1 with a prefixed message. Global.pat and related state
 * must be filled before any call, because every request reads them.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Sets fields directly on a dynamic JObject, service code included, instead of wrapping
        /// them with setIrisInpar as the later methods do. On success outParam holds the whole
        /// service reply as JSON text.
        /// </summary>
        public int getSumFee(out string outParam)
        {
            try
            {
                outParam = "";
                string sRtn = "";
                dynamic joInpar = new JObject();
                joInpar = new JObject();
                joInpar.code = "09010049"; //医保结算平台服务编码
                joInpar.HospitalDr = Global.inf.hospitalDr;
                joInpar.admID = Global.pat.adm_Dr;
                joInpar.mdtrt_id = Global.pat.mdtrtID;
                joInpar.updateUserID = Global.user.ID;
                JObject joResult = invoker.invokeInsuService(joInpar.ToString(), "获取各项费用汇总");

                // A non-zero result from parseIrisRtnValue means the service reported failure, and
                // the message it places in sRtn becomes outParam unchanged.
                if(JsonHelper.parseIrisRtnValue(joResult, out sRtn) != 0)
                {
                    outParam = sRtn;
                    return -1;
                }

                outParam = joResult.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "getSumFee 异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Copies the "output" node of the given settlement into a new request that also carries
        /// the hospital and interface ids. The request is wrapped by setIrisInpar with its service
        /// code and sent through a freshly created InvokeHelper rather than the shared invoker.
        /// </summary>
        public int convertSettlementWithInsuCode(JObject joSettlement, out string outParam)
        {
            outParam = "";

            try
            {
                // Any exception from reading or converting the output node is reported through the
                // catch below as -1.
                JObject joOutput = JObject.FromObject(joSettlement["output"]);
                JObject joInpar = new JObject();
                joInpar.Add("hospitalDr", Global.inf.hospitalDr);
                joInpar.Add("interfaceDr", Global.inf.interfaceDr);
                joInpar.Add("output", joOutput);

                InvokeHelper invokeHelper = new InvokeHelper();
                JObject joRtn = invokeHelper.invokeInsuService(JsonHelper.setIrisInpar("09010055", joInpar).ToString(), "结算信息编码转换");

                // Here success is decided by an empty errorCode in the reply, not by
                // parseIrisRtnValue, and the failure text is taken from errorMessage.
                if (JsonHelper.getDestValue(joRtn, "errorCode") != "")
                {
                    outParam = JsonHelper.getDestValue(joRtn, "errorMessage");
                    return -1;
                }

                outParam = joRtn.ToString();
                return 0;
            }
            catch(Exception ex)
            {
                outParam = "convertSettlementWithInsuCode 异常：" + ex.Message;
                return -1;
            }

        }

        /// <summary>
        /// Maps the settlement reply's prm_ fields onto named settlement fields, fills the rest
        /// from Global state or constants, and sends them as an insert request. On success outParam
        /// is the request that was sent, not the service reply.
        /// </summary>
        public int saveSettlement(JObject joSettlement, out string outParam)
        {
            JObject joInpar = new JObject();
            string sRtn = "";

            try
            {
                // The output value is read as text and parsed again, so it must be JSON object
                // text. JObject.Parse throws on anything else, and the catch turns that into -1.
                JObject joSetlinfo = JObject.Parse(JsonHelper.getDestValue(joSettlement, "output"));
                JObject joInparOrigin = new JObject();

                joInparOrigin.Add("HospitalDr", Global.inf.hospitalDr);
                joInparOrigin.Add("admID", Global.pat.adm_Dr);
                // The reply's prm_akc190 takes priority for mdtrt_id. When it is empty, the
                // patient's stored Global.pat.mdtrtID is used instead.
                if(JsonHelper.getDestValue(joSetlinfo, "prm_akc190") != "")
                    joInparOrigin.Add("mdtrt_id", JsonHelper.getDestValue(joSetlinfo, "prm_akc190"));
                else
                    joInparOrigin.Add("mdtrt_id", Global.pat.mdtrtID);

                joInparOrigin.Add("setl_id", JsonHelper.getDestValue(joSetlinfo, "prm_yka103"));
                joInparOrigin.Add("psn_no", JsonHelper.getDestValue(joSetlinfo, "prm_aac001"));
                joInparOrigin.Add("psn_name", JsonHelper.getDestValue(joSetlinfo, "prm_aac003"));
                joInparOrigin.Add("certno", JsonHelper.getDestValue(joSetlinfo, "prm_aac002"));
                joInparOrigin.Add("gend", JsonHelper.getDestValue(joSetlinfo, "prm_aac004"));
                // Fields that have no source in the reply are sent as empty strings so the key is
                // still present in the request.
                joInparOrigin.Add("naty", "");
                joInparOrigin.Add("brdy", JsonHelper.getDestValue(joSetlinfo, "prm_aac006"));
                joInparOrigin.Add("age", JsonHelper.getDestValue(joSetlinfo, "prm_akc023"));
                joInparOrigin.Add("insutype", Global.pat.insuType);
                joInparOrigin.Add("psn_type", JsonHelper.getDestValue(joSetlinfo, "prm_akc021"));
                joInparOrigin.Add("cvlserv_flag", "");
                joInparOrigin.Add("setl_time", JsonHelper.getDestValue(joSetlinfo, "prm_aae036"));
                joInparOrigin.Add("mdtrt_cert_type", JsonHelper.getDestValue(joSetlinfo, "mdtrt_cert_type"));
                joInparOrigin.Add("med_type", Global.pat.medType);
                joInparOrigin.Add("medfee_sumamt", JsonHelper.getDestValue(joSetlinfo, "prm_yka055"));
                joInparOrigin.Add("fulamt_ownpay_amt", JsonHelper.getDestValue(joSetlinfo, "prm_yka056"));
                joInparOrigin.Add("overlmt_selfpay", "");
                joInparOrigin.Add("preselfpay_amt", JsonHelper.getDestValue(joSetlinfo, "prm_yka057"));
                joInparOrigin.Add("inscp_scp_amt", JsonHelper.getDestValue(joSetlinfo, "prm_yka111"));
                joInparOrigin.Add("act_pay_dedc", JsonHelper.getDestValue(joSetlinfo, "prm_yka058"));
                joInparOrigin.Add("hifp_pay", JsonHelper.getDestValue(joSetlinfo, "prm_yka248"));
                joInparOrigin.Add("pool_prop_selfpay", "0");
                // These amounts go through getDecimalFee, while neighbouring amounts are copied as
                // text by getDestValue.
                joInparOrigin.Add("cvlserv_pay", JsonHelper.getDecimalFee(joSetlinfo, "prm_yke030"));
                joInparOrigin.Add("hifes_pay", JsonHelper.getDecimalFee(joSetlinfo, "prm_yka062"));
                joInparOrigin.Add("hifmi_pay", JsonHelper.getDestValue(joSetlinfo, "prm_yka082"));
                joInparOrigin.Add("hifob_pay", JsonHelper.getDestValue(joSetlinfo, "prm_yka083"));
                joInparOrigin.Add("maf_pay", JsonHelper.getDecimalFee(joSetlinfo, "prm_ake181"));
                joInparOrigin.Add("hosp_part_amt", JsonHelper.getDestValue(joSetlinfo, "hosp_part_amt"));
                joInparOrigin.Add("oth_pay", JsonHelper.getDecimalFee(joSetlinfo, "prm_ake173"));
                joInparOrigin.Add("fund_pay_sumamt", JsonHelper.getDestValue(joSetlinfo, "prm_yka248"));
                // psn_part_amt reads its own standard key, like hosp_part_amt and psn_cash_pay.
                joInparOrigin.Add("psn_part_amt", JsonHelper.getDestValue(joSetlinfo, "psn_part_amt"));
                joInparOrigin.Add("acct_pay", JsonHelper.getDecimalFee(joSetlinfo, "prm_yka065"));
                joInparOrigin.Add("psn_cash_pay", JsonHelper.getDestValue(joSetlinfo, "psn_cash_pay"));
                joInparOrigin.Add("balc", JsonHelper.getDestValue(joSetlinfo, "prm_akc087"));
                joInparOrigin.Add("acct_mulaid_pay", "");
                joInparOrigin.Add("medins_setl_id", "");
                joInparOrigin.Add("clr_optins", JsonHelper.getDestValue(joSetlinfo, "prm_ykb037"));
                joInparOrigin.Add("clr_way", JsonHelper.getDestValue(joSetlinfo, "prm_yka054"));
                joInparOrigin.Add("clr_type", JsonHelper.getDestValue(joSetlinfo, "prm_yka316"));
                // Every settlement inserted here carries ValidFlag 1 and BillType 1.
                joInparOrigin.Add("ValidFlag", 1);
                joInparOrigin.Add("BillType", 1);
                joInparOrigin.Add("msgid", Global.curEvt.msgid);
                joInparOrigin.Add("admType", Global.pat.admType);
                joInparOrigin.Add("billID", Global.pat.billID);
                joInparOrigin.Add("recordID", Global.pat.recordID);
                joInparOrigin.Add("interfaceDr", Global.inf.interfaceDr);
                // Uses the reply's prm_yab003 when it is non-empty and otherwise falls back to the
                // patient's stored insuplc_admdvs.
                joInparOrigin.Add("insuplc_admdvs", JsonHelper.getDestValue(joSetlinfo, "prm_yab003") == "" ?
                    Global.pat.insuplc_admdvs : JsonHelper.getDestValue(joSetlinfo, "prm_yab003")); //参保地匹配规则
                // The local clock is formatted with a 24-hour hour field, so 3 pm is written as 15
                // and the text sorts in time order.
                joInparOrigin.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // The stay length, count and HIS admission and discharge times come from
                // Global.settl, so they must be set before this call.
                joInparOrigin.Add("HospitalizationsDays", Global.settl.hospitalizationsDays);
                joInparOrigin.Add("HospitalizationsTimes", Global.settl.hospitalizationsTimes);
                joInparOrigin.Add("HISAdmTime", Global.settl.hisAdmTime);
                joInparOrigin.Add("HISDischargeTime", Global.settl.hisDischargeTime);
                joInparOrigin.Add("updateUserID", Global.user.ID);

                //调用插入结算服务
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010051", joInparOrigin).ToString(), "插入结算信息");

                if (JsonHelper.parseIrisRtnValue(joRtn, out sRtn) != 0)
                {
                    outParam = sRtn;
                    return -1;
                }

                // The caller receives the mapped request, for example to read setl_id or the
                // amounts back, rather than the insert reply.
                outParam = joInparOrigin.ToString();
                return 0;
            }
            catch(Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Expects a settlement whose setl_id sits at output.setlinfo.setl_id and whose detail
        /// lines sit at output.setldetail. This layout differs from the flat prm_ fields that
        /// saveSettlement reads.
        /// </summary>
        public int saveSettlementDetail(JObject joSettlement, out string outParam)
        {
            JObject joInpar = new JObject();
            string sRtn = "";

            try
            {
                JObject joOriginPar = new JObject();
                joOriginPar.Add("HospitalDr", Global.inf.hospitalDr);
                joOriginPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joOriginPar.Add("MdtrtID", Global.pat.mdtrtID);
                joOriginPar.Add("SettlementID", JsonHelper.getDestValue(joSettlement,"output.setlinfo.setl_id"));
                joOriginPar.Add("AdmID", Global.pat.adm_Dr);
                joOriginPar.Add("updateUserID", Global.user.ID);

                // When the reply has no detail lines, the method returns 0 with an explanatory
                // text in outParam and sends nothing. Callers must not treat a non-empty outParam
                // alone as failure.
                if(JsonHelper.getDestValue(joSettlement, "output.setldetail") == "")
                {
                    outParam = "中心返回结算明细为空！";
                    return 0;
                }

                // The detail value must be JSON array text. A parse failure ends in the catch with
                // -1.
                JArray jaSetlinfo = JArray.Parse(JsonHelper.getDestValue(joSettlement, "output.setldetail"));
                joOriginPar.Add("setldetail", jaSetlinfo);

                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010056", joOriginPar).ToString(), "插入结算明细信息");

                if (JsonHelper.parseIrisRtnValue(joRtn, out sRtn) != 0)
                {
                    outParam = sRtn;
                    return -1;
                }

                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends the stored Global.pat.settlID as the settlement being cancelled, with newSettlID
        /// alongside it as new_setl_id. The message id and current time tie the cancellation to the
        /// current event.
        /// </summary>
        public int cancleSettlement(string newSettlID, out string outParam)
        {
            JObject joInpar = new JObject();
            string sRtn = "";

            try
            {
                JObject joOriginPar = new JObject();
                joOriginPar.Add("HospitalDr", Global.inf.hospitalDr);
                joOriginPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joOriginPar.Add("admID", Global.pat.adm_Dr);
                joOriginPar.Add("mdtrt_id", Global.pat.mdtrtID);
                joOriginPar.Add("setl_id", Global.pat.settlID);
                joOriginPar.Add("new_setl_id", newSettlID);
                joOriginPar.Add("updateUserID", Global.user.ID);
                joOriginPar.Add("msgid", Global.curEvt.msgid);
                joOriginPar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                //调用取消结算服务
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010052", joOriginPar).ToString(), "取消结算信息");

                if (JsonHelper.parseIrisRtnValue(joRtn, out sRtn) != 0)
                {
                    outParam = sRtn;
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
        /// Queries registration info for the current admission and visit. The type argument is
        /// passed through unchanged as the request's type field, and the reply text is returned in
        /// outParam on success.
        /// </summary>
        public int queryRegisterInfo(int type, out string outParam)
        {
            JObject joInpar = new JObject();
            string sRtn = "";

            try
            {
                JObject joOriginPar = new JObject();
                joOriginPar.Add("HospitalDr", Global.inf.hospitalDr);
                joOriginPar.Add("InterfaceDr", Global.inf.interfaceDr);
                joOriginPar.Add("admID", Global.pat.adm_Dr);
                joOriginPar.Add("mdtrt_id", Global.pat.mdtrtID);
                joOriginPar.Add("type", type);

                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010050", joOriginPar).ToString(), "查询云平台患者登记信息");

                if (JsonHelper.parseIrisRtnValue(joRtn, out sRtn) != 0)
                {
                    outParam = sRtn;
                    return -1;
                }

                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "查询云平台患者登记信息：" + ex.Message;
                return -1;
            }
        }
    }
}
