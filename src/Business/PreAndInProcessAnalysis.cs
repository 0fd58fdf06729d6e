/*
 * Builds the input document for the insurance analysis request (the "3101" input) from an analysis
 * string plus a Patients record. The constructor parses the analysis string once and keeps the
 * diagnose, order and operation arrays of the first patient's first encounter. Get3101Inpar then
 * calls GetPatient_dtos, which calls GetFsi_encounter_dtos, which pulls in those cached arrays.
 * Each level wraps its object in a one-element array, and a null from a lower level is passed up
 * as failure after the error has been shown in a message box. Empty values fall back to shared
 * state in Global.pat and Global.inf, which setPatientByHisBaseInfo fills from the HIS service.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System.Windows.Forms;
using DordaVik.Variables;

namespace DordaVik.Business
{
    class PreAndInProcessAnalysis
    {
        /// <summary>
        /// Filled only by the constructor and read by the builder methods below; the order array is
        /// rewritten in place by GetFsi__order_dtos.
        /// </summary>
        private JArray patient_dtos;
        private JArray fsi_encounter_dtos;
        private JArray fsi_diagnose_dtos;
        private JArray fsi_order_dtos;
        private JArray fsi_operation_dtos;
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mis = new MIIrisServices();
        /// <summary>
        /// 住院费用分析对象
        /// </summary>
        /// <param name="inpar">分析的初始字符串</param>
        public PreAndInProcessAnalysis(string inpar)
        {
            // Expects the path result.patient_dtos[0].fsi_encounter_dtos[0] with diagnose, order
            // and operation arrays under it. A missing key or an empty array at any level throws,
            // so no half-filled object is returned.
            try
            {
                JObject outparObj = JObject.Parse(inpar);
                JObject json = JObject.FromObject(outparObj["result"]);
                patient_dtos = (JArray)JArray.FromObject(json["patient_dtos"]);
                fsi_encounter_dtos = (JArray)JArray.FromObject(patient_dtos[0]["fsi_encounter_dtos"]);
                fsi_diagnose_dtos = (JArray)JArray.FromObject(fsi_encounter_dtos[0]["fsi_diagnose_dtos"]);
                fsi_order_dtos = (JArray)JArray.FromObject(fsi_encounter_dtos[0]["fsi_order_dtos"]);
                fsi_operation_dtos = (JArray)JArray.FromObject(fsi_encounter_dtos[0]["fsi_operation_dtos"]);
            }
            catch (Exception ex)
            {
                Global.writeLog("PreAndInProcessAnalysis构造异常：" + ex.Message);
                // A bare throw rethrows the same exception with its stack trace, after the message
                // has been logged.
                throw;
            }
            
        }
        /// <summary>
        /// Returns 0 on success and -1 on failure. On failure msg holds either the service's output
        /// text or the exception message. On success each result.* field is copied into the shared
        /// Global.pat.
        /// </summary>
        public int setPatientByHisBaseInfo(out string msg)
        {
            string outpars = string.Empty;
            msg = "";
            try
            {
                // A non-zero return from the service means outpars holds error text rather than
                // JSON, so it is not parsed.
                if (hIS.GetHisPatBaseInfo(out outpars) != 0)
                {
                    msg = outpars;
                    return -1;
                }
                JObject b = JObject.Parse(outpars);
                Global.pat.name = JsonHelper.getDestValue(b, "result.patName");
                Global.pat.brdy = JsonHelper.getDestValue(b, "result.patBirthdate");
                Global.pat.gend = JsonHelper.getDestValue(b, "result.patSex");
                Global.pat.age = JsonHelper.getDestValue(b, "result.Age");
                Global.pat.naty = JsonHelper.getDestValue(b, "result.naty");
                Global.pat.certNO = JsonHelper.getDestValue(b, "result.credNo");
                Global.pat.certType = JsonHelper.getDestValue(b, "result.credCode");
                return 0;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Wraps the request as {"data": {...}}. Returns null when the patient part fails or any
        /// exception occurs, after the problem has already been shown to the user.
        /// </summary>
        public JObject Get3101Inpar(string trig_scen, Patients p)
        {
            try
            {
                JObject obj = new JObject();
                obj.Add("syscode", "YBJK");
                JArray pat = GetPatient_dtos(trig_scen, p);
                if (pat == null) { return null; }
                obj.Add("patient_dtos", pat);
                obj.Add("rule_ids", "");
                // The task id is regenerated on each call from the clock.
                obj.Add("task_id", GetMsgID());
                obj.Add("trig_scen", trig_scen);
                JObject data = new JObject();
                data.Add("data", obj);
                return data;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Get3101Inpar:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Hospital number followed by an 18-digit timestamp down to ten-thousandths of a second,
        /// so two calls within the same tick yield the same id.
        /// </summary>
        private string GetMsgID()
        {
            //医院编号加时间
            return Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }
        public JArray GetPatient_dtos(string trig_scen, Patients p)
        {
            try
            {
                // When the Patients record has no visit id, the shared adm_Dr value is used
                // instead; the encounter builder applies the same fallback.
                string mdtrtid = p.mdtrtID;
                if (string.IsNullOrEmpty(mdtrtid))
                {
                    mdtrtid = Global.pat.adm_Dr.ToString();
                }
                JObject obj = new JObject();
                obj.Add("patn_id", p.psn_no);
                obj.Add("patn_name", p.name);
                // Maps "男" to "1" and "女" to "2"; any other value, such as an already numeric "1",
                // passes through unchanged.
                string gend = p.gend;
                if (gend == "男") gend = "1";
                if (gend == "女") gend = "2";
                obj.Add("gend", gend);
                obj.Add("brdy", p.brdy);
                // Only an empty string triggers the fallback, not null, and the fallback value is
                // written back into p itself.
                if (p.insuplc_admdvs == "") p.insuplc_admdvs = Variables.Global.pat.insuplc_admdvs;
                obj.Add("poolarea", p.insuplc_admdvs);
                obj.Add("curr_mdtrt_id", mdtrtid);
                JArray encounters = GetFsi_encounter_dtos(trig_scen, p);
                // A null here means the encounter or order step already reported its error.
                if (encounters == null) { return null; }
                obj.Add("fsi_encounter_dtos", encounters);
                obj.Add("fsi_his_data_dto", new JArray());
                JArray array = new JArray();
                array.Add(obj);
                return array;
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Merges values from the cached first encounter with hospital identity from Global.inf and
        /// fixed medins_type and medins_lv values. Returns null if the order conversion fails or an
        /// exception occurs.
        /// </summary>
        public JArray GetFsi_encounter_dtos(string trig_scen, Patients p)
        {
            try
            {
                //encounteri 0下标是有效的数据对象
                JObject json = JObject.FromObject(fsi_encounter_dtos[0]);
                JObject obj = new JObject();
                string mdtrtid = p.mdtrtID;
                if (string.IsNullOrEmpty(mdtrtid))
                    mdtrtid = Global.pat.adm_Dr.ToString();
                obj.Add("mdtrt_id", mdtrtid);
                obj.Add("medins_id", Global.inf.hospitalNO);
                obj.Add("medins_name", Global.inf.hospitalName);
                obj.Add("medins_admdvs", Global.inf.areaCode);
                obj.Add("medins_type", "A");
                obj.Add("medins_lv", "04");
                obj.Add("wardarea_codg", JsonHelper.getDestValue(json, "wardarea_codg"));//病区编码
                obj.Add("wardno", JsonHelper.getDestValue(json, "wardno"));//病房号
                obj.Add("bedno", JsonHelper.getDestValue(json, "bedno"));//床号
                obj.Add("adm_date", JsonHelper.getDestValue(json, "adm_date"));//入院日期
                obj.Add("dscg_date", JsonHelper.getDestValue(json, "dscg_date"));//出院日期
                obj.Add("dscg_main_dise_codg", JsonHelper.getDestValue(json, "dscg_main_dise_codg"));//出院主要诊断编码
                obj.Add("dscg_main_dise_name", JsonHelper.getDestValue(json, "dscg_main_dise_name"));//出院主要诊断名称
                // The diagnose array is taken as cached, without the null check applied to orders.
                obj.Add("fsi_diagnose_dtos", GetFsi_diagnose__dtos(trig_scen, p));//诊断信息
                obj.Add("dr_codg", JsonHelper.getDestValue(json, "dr_codg"));//医师编码
                obj.Add("adm_dept_codg", JsonHelper.getDestValue(json, "adm_dept_codg"));//入院科室编码
                obj.Add("adm_dept_name", JsonHelper.getDestValue(json, "adm_dept_name"));//入院科室名称
                obj.Add("dscg_dept_codg", JsonHelper.getDestValue(json, "dscg_dept_codg"));//出院科室编码
                obj.Add("dscg_dept_name", JsonHelper.getDestValue(json, "dscg_dept_name"));//出院科室名称
                obj.Add("med_mdtrt_type", JsonHelper.getDestValue(json, "med_mdtrt_type"));//就诊类型
                //11普通门诊    12门诊慢特病   17门诊挂号  18互联网就医
                //231 急诊留观（门诊急诊）   32家床  37急诊留观-中药制剂  13门诊特殊病
                //36急诊留观(急诊特殊病)   14互联网就医 1102急诊留观-中医医疗机构制剂
                string med_type = JsonHelper.getDestValue(json, "med_type");
                // The if statements run in sequence, but no output value matches a later input, so
                // each code is translated at most once. For example, "32" becomes "92" and "12"
                // becomes "41". Codes that are not listed, such as "21", are sent unchanged, and
                // an empty value first takes Global.pat.medType.
                if (med_type == "") med_type = Variables.Global.pat.medType;
                if (med_type == "31") med_type = "21";
                if (med_type == "12") med_type = "41";
                if (med_type == "17") med_type = "21";
                if (med_type == "37") med_type = "23";
                if (med_type == "11") med_type = "11";
                if (med_type == "36") med_type = "23";
                if (med_type == "18") med_type = "14";
                if (med_type == "32") med_type = "92";
                if (med_type == "1102") med_type = "91";
                obj.Add("med_type", med_type);//就医类别
                // The order conversion calls the MI service; its failure aborts the whole
                // encounter.
                JArray arraydtos = GetFsi__order_dtos(trig_scen, p);
                if (arraydtos == null) { return null; }
                obj.Add("fsi_order_dtos", arraydtos);
                string matn_stas = JsonHelper.getDestValue(json, "matn_stas");
                // Maternity status and the two personal-payment amounts default to "0" when empty.
                // The other amount fields are copied as returned, including empty values.
                if (string.IsNullOrEmpty(matn_stas))
                    matn_stas = "0";
                obj.Add("matn_stas", matn_stas);
                obj.Add("medfee_sumamt", JsonHelper.getDestValue(json, "medfee_sumamt"));
                string owfee = JsonHelper.getDestValue(json, "ownpay_amt");
                obj.Add("ownpay_amt", (string.IsNullOrEmpty(owfee) ? "0" : owfee));
                string selfpayamt = JsonHelper.getDestValue(json, "selfpay_amt");
                obj.Add("selfpay_amt", (string.IsNullOrEmpty(selfpayamt) ? "0" : selfpayamt));
                obj.Add("acct_payamt", JsonHelper.getDestValue(json, "acct_payamt"));
                obj.Add("ma_amt", JsonHelper.getDestValue(json, "ma_amt"));
                obj.Add("hifp_payamt", JsonHelper.getDestValue(json, "hifp_payamt"));
                obj.Add("setl_totlnum", JsonHelper.getDestValue(json, "setl_totlnum"));
                string insutype = JsonHelper.getDestValue(json, "insutype");
                // An empty value first takes Global.pat.insuType. Then "1" and "2" both become
                // "310", "3" becomes "390" and "4" becomes "340"; other codes pass unchanged.
                if (insutype == "") insutype = Variables.Global.pat.insuType;
                if (insutype == "1") insutype = "310";
                if (insutype == "2") insutype = "310";
                if (insutype == "3") insutype = "390";
                if (insutype == "4") insutype = "340";
                obj.Add("insutype", insutype);
                obj.Add("reim_flag", JsonHelper.getDestValue(json, "reim_flag"));
                obj.Add("out_setl_flag", JsonHelper.getDestValue(json, "out_setl_flag"));
                obj.Add("fsi_operation_dtos", GetFsi__operation__dtos(trig_scen, p));
                JArray array = new JArray();
                array.Add(obj);
                return array;
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the same cached array instance on each call.
        /// </summary>
        public JArray GetFsi_diagnose__dtos(string trig_scen, Patients p)
        {
            try
            {
                return this.fsi_diagnose_dtos;
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }
        }

        public JArray GetFsi__operation__dtos(string trig_scen, Patients p)
        {
            try
            {
                return this.fsi_operation_dtos;
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// First normalizes each cached order in place. For example, a pric of "12.5" becomes
        /// "12.50" and is also written over hilist_pric, and empty ownpay_amt and selfpay_amt
        /// become "0". It then hands the array to the MI conversion and returns that result's data
        /// array.
        /// </summary>
        public JArray GetFsi__order_dtos(string trig_scen, Patients p)
        {
            string outpar = "";
            try
            {
                for (int i = 0; i < this.fsi_order_dtos.Count; i++)
                {
                    // decimal.Parse follows the current culture. A non-numeric pric, or an order
                    // with no ownpay_amt or selfpay_amt key, throws and ends in the catch block
                    // with null.
                    decimal dec = decimal.Parse(fsi_order_dtos[i]["pric"].ToString());
                    // Reformatting an already formatted value gives the same text, so calling this
                    // more than once leaves the prices stable.
                    fsi_order_dtos[i]["pric"] = dec.ToString("#0.00");
                    fsi_order_dtos[i]["hilist_pric"] = dec.ToString("#0.00");
                    if (fsi_order_dtos[i]["ownpay_amt"].ToString() == "")
                    {
                        fsi_order_dtos[i]["ownpay_amt"] = "0";
                    }
                    if (fsi_order_dtos[i]["selfpay_amt"].ToString() == "")
                    {
                        fsi_order_dtos[i]["selfpay_amt"] = "0";
                    }
                }
                // A non-zero return means outpar holds an error message, which is shown before
                // null is returned.
                if (mis.convertFsiOrderDtos(fsi_order_dtos, out outpar) != 0)
                {
                    MessageBox.Show(outpar);
                    return null;
                }
                JObject b = JObject.Parse(outpar);
                // The converted orders must be under a "data" key; a missing key throws and is
                // reported by the catch block.
                return (JArray)JArray.FromObject(b["data"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("GetFsi__order_dtos:" + ex.Message);
                return null;
            }
        }
    }
}
