/*
 * Sends requests to a HIS service and reports the outcome as an int code plus an out string. Each
 * public method builds a JSON payload from its arguments and from the shared Global patient,
 * interface, user and session state, tags it with a numeric function code, and sends it through
 * the invoker. JsonHelper.parseIrisRtnValue then decides success or failure. Methods return 0 on
 * success and -1 on failure or exception, and the out string carries either the serialized reply
 * or a message. The three settlement-return methods first call sumInsuRtnSettlInfo to total the
 * insurance-center amounts, and they contact HIS only when that check passes.
 */
using System;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DordaVik.Business
{
    /// <summary>
    /// Apart from the invoker, instances keep no state of their own. Most methods read Global.pat,
    /// Global.inf, Global.user or Global.curEvt, so those must already describe the current patient
    /// and interface before any call.
    /// </summary>
    class HisIrisServices
    {
        /// <summary>
        /// One helper per instance, shared by every method. Each HIS round trip passes the
        /// serialized request and a Chinese description of the call to invokeHISService.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// 索引:05110014
        /// 获取诊断信息
        /// </summary>
        /// <param name="pat"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int getPatDiagnoses(Patients pat, out string outParam)
        {
            outParam = "";

            try
            {
                // This description is the second argument to invokeHISService. Every method passes
                // its own text, which also reappears in the failure messages.
                string value2 = "获取诊断信息";
                JObject joParams = new JObject();
                // The identifiers come from the pat argument, not Global.pat, so the caller
                // chooses which patient is queried.
                joParams.Add("admID", pat.adm_Dr);
                joParams.Add("psn_no", pat.psn_no);

                // setIrisInpar combines the function code with joParams, and ToString serializes
                // the result before it is sent.
                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110014", joParams).ToString(), value2);
                string result;
                // A non-zero result means the reply reported failure. The message that
                // parseIrisRtnValue extracts is appended to the fixed prefix.
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    outParam = ("获取诊断信息失败，请联系管理员！" + result);
                    return -1;
                }

                // On success outParam holds the whole reply as JSON text, so callers should parse
                // it only when the return value is 0.
                outParam = jo.ToString();
                return 0;
            }
            catch (Exception strMsg)
            {
                // Any exception thrown while building, sending or parsing ends here, and it
                // becomes -1 with the exception message.
                outParam = ("getPatDiagnoses 异常：" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// 索引 05110002
        /// </summary>
        /// <param name="joRegIn"></param>
        /// <param name="joRegOut"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int returnRegisterInfo(JObject joRegIn, JObject joRegOut, out string outParam)
        {
            // outParam is not cleared up front, but every path through the try and the catch
            // assigns it before returning.
            try
            {
                string msg;
                string value2 = "将登记信息返回给HIS";
                JObject joParams = new JObject();
                // Every value except mdtrt_id and input comes from Global.pat and Global.inf, so
                // those globals must hold the patient just registered.
                joParams.Add("admID", Global.pat.adm_Dr);
                // mdtrt_id is read from the registration reply at output.prm_akc190, and joRegIn
                // is forwarded unchanged under input.
                joParams.Add("mdtrt_id", JsonHelper.getDestValue(joRegOut, "output.prm_akc190"));
                joParams.Add("interfaceDr", Global.inf.interfaceDr);
                joParams.Add("billID", Global.pat.billID);
                joParams.Add("psn_type", Global.pat.psn_type);
                joParams.Add("psn_no", Global.pat.psn_no);
                joParams.Add("fixmedins_code", Global.inf.hospitalNO);
                joParams.Add("insutype", Global.pat.insuType);
                joParams.Add("med_type", Global.pat.medType);
                joParams.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);//参保地
                joParams.Add("input", joRegIn);
                string hisInpat = JsonHelper.setIrisInpar("05110002", joParams).ToString();//返回给his json
                JObject jo = this.invoker.invokeHISService(hisInpat, value2);
                if (JsonHelper.parseIrisRtnValue(jo, out msg) != 0)
                {
                    // The failure text says the center registration already succeeded. Reaching
                    // this branch therefore leaves the registration recorded at the center but not
                    // saved by HIS.
                    outParam = ("中心登记成功但云HIS平台保存失败，请联系管理员！" + msg);
                    return -1;
                }
                outParam = ("返回给HIS成功");
                return 0;
            }
            catch (Exception e)
            {
                outParam = ("HIS保存登记信息出现异常：！" + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// 索引 05110003
        /// 获取HIS费用
        /// </summary>
        /// <param name="pat"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int getHisFee(Patients pat, out string outParam)
        {
            outParam = "";
            try
            {
                // The envelope is built by hand instead of through setIrisInpar. It sets code and
                // session directly and then wraps the single parameter object in a params array.
                dynamic sumFeeJo = new JObject();
                string value2 = "获取HIS费用";
                JArray pars = new JArray();
                JObject par = new JObject();
                sumFeeJo.code = "05110003";
                sumFeeJo.session = Global.curEvt.jaSession;
                par.Add("admID", pat.adm_Dr);
                par.Add("billID", pat.billID);
                par.Add("recordID", pat.recordID);
                pars.Add(par);
                // The params value is an array with exactly one object holding admID, billID and
                // recordID.
                sumFeeJo.Add("params", JArray.FromObject(pars));
                JObject jo = this.invoker.invokeHISService(sumFeeJo.ToString(), value2);
                string result;
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    // On failure only the parsed message is returned, with no prefix.
                    outParam = (result);
                    return -1;
                }

                outParam = jo.ToString();
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("deleteFee 异常：" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// 索引 05110004
        /// 取消登记
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int cancleRegister(out string outParam)
        {
            outParam = "";
            try
            {
                string value2 = "取消HIS登记信息";
                // The cancel request identifies the registration by admID, interfaceDr and billID
                // taken from Global.pat and Global.inf.
                dynamic joCancle = new JObject();
                joCancle.Add("admID", Global.pat.adm_Dr);
                joCancle.Add("interfaceDr", Global.inf.interfaceDr);
                joCancle.Add("billID", Global.pat.billID);
                string hisInpat = JsonHelper.setIrisInpar("05110004", joCancle).ToString();//返回给his json
                JObject jo = this.invoker.invokeHISService(hisInpat, value2);

                string result;
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    // Unlike the other methods, a failed cancel returns the entire reply JSON in
                    // outParam rather than a prefixed message.
                    outParam = (jo.ToString());
                    return -1;
                }

                outParam = jo.ToString();
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("取消登记异常:" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// 索引 05110020
        /// </summary>
        /// <param name="joParam"></param>
        /// <param name="joSetlinfo"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int preSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            try
            {
                string value2 = "返回2303结算结果给HIS";
                JObject joBack = new JObject();
                // joBack maps amounts from the center reply (joSetlinfo output.prm_* paths) onto
                // named keys. overlmt_selfpay, pool_prop_selfpay, hifes_pay, psn_part_amt, balc
                // and acct_mulaid_pay are sent as empty strings.
                joBack.Add("setl_id", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka103"));
                joBack.Add("medfee_sumamt", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka055"));
                joBack.Add("fulamt_ownpay_amt", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka056"));
                joBack.Add("overlmt_selfpay", "");
                joBack.Add("preselfpay_amt", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka057"));
                joBack.Add("inscp_scp_amt", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka111"));
                joBack.Add("act_pay_dedc", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka058"));
                joBack.Add("hifp_pay", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka248"));
                joBack.Add("pool_prop_selfpay", "");
                joBack.Add("cvlserv_pay", JsonHelper.getDestValue(joSetlinfo, "output.prm_yke030"));
                joBack.Add("hifes_pay", "");
                joBack.Add("hifmi_pay", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka062"));
                joBack.Add("hifob_pay", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka082"));
                joBack.Add("maf_pay", JsonHelper.getDestValue(joSetlinfo, "output.prm_ake181"));
                joBack.Add("oth_pay", JsonHelper.getDestValue(joSetlinfo, "output.prm_ake173"));
                joBack.Add("psn_part_amt", "");
                joBack.Add("balc", "");
                joBack.Add("acct_mulaid_pay", "");
                // medins_setl_id is the HIS bill id from Global.pat, not a value from the center
                // reply.
                joBack.Add("medins_setl_id", Global.pat.billID);
                joBack.Add("clr_optins", JsonHelper.getDestValue(joSetlinfo, "output.prm_ykb037"));
                joBack.Add("clr_way", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka054"));
                joBack.Add("clr_type", JsonHelper.getDestValue(joSetlinfo, "output.prm_yka316"));
                joBack.Add("psn_name", Global.pat.name);
                dynamic sumInFeeJO = new JObject();
                // The request starts from a deep clone of joParam. Adding insuPayInfo and the
                // other keys therefore leaves the caller's object unchanged, and the JObject
                // created one line earlier is discarded.
                sumInFeeJO = joParam.DeepClone();
                sumInFeeJO.insuPayInfo = joBack;
                sumInFeeJO.updateUserID = Global.user.ID;
                sumInFeeJO.middleSettleFlag = "";
                JObject sumFee = new JObject();
                string msg;
                // The totals are checked with function code "43" before HIS is contacted. If the
                // amounts do not balance, the method returns -1 and nothing is sent.
                if (sumInsuRtnSettlInfo("43", joSetlinfo, out sumFee, out msg) != 0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + msg;
                    return -1;
                }
                // sumFeeObj carries only the four totals that sumInsuRtnSettlInfo produces.
                sumInFeeJO.sumFeeObj = sumFee;

                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110020", sumInFeeJO).ToString(), value2);
                string result;
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    outParam = ("返回2303结算结果给HIS失败，请联系管理员！" + result);
                    return -1;
                }

                outParam = jo.ToString();
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("返回2303结算结果给HIS出现异常：！" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// Reports the result from the joSettlRtn/joSetlinfo pair to HIS under code 05110017. The
        /// two arguments play different roles: joSetlinfo goes whole into insuPayInfo, while the
        /// totals are computed from joSettlRtn.
        /// </summary>
        public int returnInpatSettlementInfo(JObject joSettlRtn, JObject joSetlinfo, out string outParam)
        {
            try
            {
                string value2 = "返回2304结算结果给HIS";

                dynamic hisSettlInTO = new JObject();
                hisSettlInTO.admID = Global.pat.adm_Dr;
                hisSettlInTO.recordID = Global.pat.recordID;
                hisSettlInTO.billID = Global.pat.billID;
                hisSettlInTO.insuPayInfo = joSetlinfo;
                hisSettlInTO.updateUserID = Global.user.ID;
                hisSettlInTO.middleSettleFlag = "";

                JObject sumFee = new JObject();
                string msg;
                // Code "41" selects the same fee paths as the other codes. A balance failure
                // aborts the call before HIS is contacted.
                if (sumInsuRtnSettlInfo("41", joSettlRtn, out sumFee, out msg) != 0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + msg;
                    return -1;
                }
                hisSettlInTO.sumFeeObj = sumFee;

                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110017", hisSettlInTO).ToString(), value2);
                string result;
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    outParam = ("返回2304结算结果给HIS失败，请联系管理员！" + result);
                    return -1;
                }

                outParam = jo.ToString();
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("返回2304结算结果给HIS出现异常：！" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// Reads one amount as a decimal rounded to two places. Decimal.Round with no mode rounds
        /// half to even, so "12.345" gives 12.34 and "12.355" gives 12.36.
        /// </summary>
        private decimal getFee(JObject jo, string path)
        {
            try
            {
                string feeStr = JsonHelper.getDestValue(jo, path);
                // A missing or empty value counts as zero, so absent fields add nothing to a
                // total.
                if (feeStr == "")
                {
                    return 0.00M;
                }
                else
                    return Decimal.Round(decimal.Parse(feeStr), 2);
            }
            catch (Exception ex)
            {
                // A value that decimal.Parse rejects under the current culture is logged and
                // treated as zero, and the surrounding total carries on without it.
                Global.writeLog("getFee异常：" + ex.Message);
                return 0.00M;
            }
        }

        /// <summary>
        /// Totals the insurance-center amounts in jo and checks them against the total fee. It
        /// returns 0 with the totals in joSumFee, -1 when they cannot be reconciled, or 1 on
        /// exception. Callers only test for non-zero.
        /// </summary>
        public int sumInsuRtnSettlInfo(string funNO, JObject jo, out JObject joSumFee, out string errMsg)
        {
            joSumFee = new JObject();
            errMsg = "";
            try
            {
                decimal shifeiAmt = 0.00M;
                decimal psnAcctAmt = 0.00M;
                decimal hospAmt = 0.00M;
                decimal psnCashAmt = 0.00M;
                decimal medFee = 0.00M;
                decimal centerSumumt = 0.00M;

                // All three recognised codes read identical paths. Any other funNO leaves all six
                // amounts at zero, which then passes the balance check as 0 = 0 and returns zero
                // totals.
                if (funNO == "48")
                {
                    // The fund amount is the sum of nine output fields, each rounded by getFee
                    // before it is added.
                    shifeiAmt = getFee(jo, "output.prm_yka248") + getFee(jo, "output.prm_yka062") + getFee(jo, "output.prm_yke030") + getFee(jo, "output.prm_ake032") +
                        getFee(jo, "output.prm_ake181") + getFee(jo, "output.prm_ake183") + getFee(jo, "output.prm_ake173") + getFee(jo, "output.prm_yka082") +
                        getFee(jo, "output.prm_yka083");
                    psnAcctAmt = getFee(jo, "output.prm_yka065");
                    psnCashAmt = getFee(jo, "output.psn_cash_pay");
                    hospAmt = getFee(jo, "output.hosp_part_amt");
                    medFee = getFee(jo, "output.prm_yka055");
                    centerSumumt = getFee(jo, "output.prm_yka525");
                }
                if (funNO == "41")
                {
                    shifeiAmt = getFee(jo, "output.prm_yka248") + getFee(jo, "output.prm_yka062") + getFee(jo, "output.prm_yke030") + getFee(jo, "output.prm_ake032") +
                        getFee(jo, "output.prm_ake181") + getFee(jo, "output.prm_ake183") + getFee(jo, "output.prm_ake173") + getFee(jo, "output.prm_yka082") +
                        getFee(jo, "output.prm_yka083");
                    psnAcctAmt = getFee(jo, "output.prm_yka065");
                    psnCashAmt = getFee(jo, "output.psn_cash_pay");
                    hospAmt = getFee(jo, "output.hosp_part_amt");
                    medFee = getFee(jo, "output.prm_yka055");
                    centerSumumt = getFee(jo, "output.prm_yka525");
                }
                if (funNO == "43")
                {
                    shifeiAmt = getFee(jo, "output.prm_yka248") + getFee(jo, "output.prm_yka062") + getFee(jo, "output.prm_yke030") + getFee(jo, "output.prm_ake032") +
                        getFee(jo, "output.prm_ake181") + getFee(jo, "output.prm_ake183") + getFee(jo, "output.prm_ake173") + getFee(jo, "output.prm_yka082") +
                        getFee(jo, "output.prm_yka083");
                    psnAcctAmt = getFee(jo, "output.prm_yka065");
                    psnCashAmt = getFee(jo, "output.psn_cash_pay");
                    hospAmt = getFee(jo, "output.hosp_part_amt");
                    medFee = getFee(jo, "output.prm_yka055");
                    centerSumumt = getFee(jo, "output.prm_yka525");
                }
                // The amounts balance when the total fee equals the fund, account, cash and
                // hospital parts combined. For example, 700 + 100 + 150 + 50 = 1000 matches a fee
                // of 1000.
                if (medFee != shifeiAmt + psnAcctAmt + psnCashAmt + hospAmt)
                {
                    // This is a second, looser check, in which centerSumumt plus the fee left
                    // after the fund must equal the four parts. For example, with a fee of 800 and
                    // a fund of 700, parts of 700 + 100 + 150 + 0 = 950 pass when centerSumumt is
                    // 850, because 850 + 100 = 950.
                    if ((centerSumumt + (medFee - shifeiAmt)) == shifeiAmt + psnAcctAmt + psnCashAmt + hospAmt)
                    {
                        errMsg = "该笔数据应该为单病种，中心返回金额= 医保基金+ 个人账户+ 现金支付（可能存在超限金额）; 医院承担(个别地区医院承担不包含超限金额)= 医保支付 - HIS实际总费用;";
                        errMsg = errMsg + "ybAmt(" + shifeiAmt + ")+psnAcctAmt(" + psnAcctAmt + ")+psnCashAmt(" + psnCashAmt + ")+hospAmt(" + hospAmt +
                            ")==centerSumumt(" + centerSumumt + ")medFee(" + medFee + ")-ybAmt(" + shifeiAmt + ")";
                        // In that case the hospital part is reduced by the cash part. In the
                        // example, 0 - 150 gives -150, so hospAmt can go negative.
                        hospAmt = hospAmt - psnCashAmt;
                    }
                    else
                    {
                        // Neither check passed. The method logs the mismatch and builds a
                        // per-field breakdown in errMsg, then returns -1 while joSumFee is still
                        // empty.
                        Global.writeLog("ybAmt(" + shifeiAmt + ")+psnAcctAmt(" + psnAcctAmt + ")+psnCashAmt(" + psnCashAmt + ")+hospAmt(" + hospAmt + ")!=centerSumumt(" + centerSumumt + ")");
                        errMsg = "ybAmt(" + shifeiAmt + ")+psnAcctAmt(" + psnAcctAmt + ")+psnCashAmt(" + psnCashAmt + ")+hospAmt(" + hospAmt + ")!=medFee(" + medFee + ")";
                        errMsg = errMsg + Environment.NewLine;
                        errMsg = errMsg + "ybAmt 为如下节点之和:prm_yka248(" + getFee(jo, "output.prm_yka248") + ")+";
                        errMsg = errMsg + "prm_yka062(" + getFee(jo, "output.prm_yka062") + ")+";
                        errMsg = errMsg + "prm_yke030(" + getFee(jo, "output.prm_yke030") + ")+";
                        errMsg = errMsg + "prm_ake032(" + getFee(jo, "output.prm_ake032") + ")+";
                        errMsg = errMsg + "prm_ake181(" + getFee(jo, "output.prm_ake181") + ")+";
                        errMsg = errMsg + "prm_ake183(" + getFee(jo, "output.prm_ake183") + ")+";
                        errMsg = errMsg + "prm_ake173(" + getFee(jo, "output.prm_ake173") + ")+";
                        errMsg = errMsg + "prm_yka082(" + getFee(jo, "output.prm_yka082") + ")+";
                        errMsg = errMsg + "prm_yka083(" + getFee(jo, "output.prm_yka083") + ")";
                        errMsg = errMsg + Environment.NewLine;
                        errMsg = errMsg + "psnAcctAmt 为如下节点之和:prm_yka065(" + getFee(jo, "output.prm_yka065") + ")";
                        errMsg = errMsg + Environment.NewLine;
                        errMsg = errMsg + "hospAmt 为如下节点之和:hosp_part_amt(" + getFee(jo, "output.hosp_part_amt") + ")";
                        errMsg = errMsg + Environment.NewLine;
                        errMsg = errMsg + "medFee 为如下节点之和:prm_yka055(" + getFee(jo,"output.prm_yka055") + ")";
                        return -1;
                    }
                }
                else
                {
                    // Even when the amounts balance, errMsg is filled with the same breakdown.
                    // Success therefore still yields a non-empty errMsg, which callers ignore
                    // because the return value is 0.
                    errMsg = "ybAmt(" + shifeiAmt + ")+psnAcctAmt(" + psnAcctAmt + ")+psnCashAmt(" + psnCashAmt + ")+hospAmt(" + hospAmt + ")!=medFee(" + medFee + ")";
                    errMsg = errMsg + Environment.NewLine;
                    errMsg = errMsg + "ybAmt 为如下节点之和:prm_yka248(" + getFee(jo, "output.prm_yka248") + ")+";
                    errMsg = errMsg + "prm_yka062(" + getFee(jo, "output.prm_yka062") + ")+";
                    errMsg = errMsg + "prm_yke030(" + getFee(jo, "output.prm_yke030") + ")+";
                    errMsg = errMsg + "prm_ake032(" + getFee(jo, "output.prm_ake032") + ")+";
                    errMsg = errMsg + "prm_ake181(" + getFee(jo, "output.prm_ake181") + ")+";
                    errMsg = errMsg + "prm_ake183(" + getFee(jo, "output.prm_ake183") + ")+";
                    errMsg = errMsg + "prm_ake173(" + getFee(jo, "output.prm_ake173") + ")+";
                    errMsg = errMsg + "prm_yka082(" + getFee(jo, "output.prm_yka082") + ")+";
                    errMsg = errMsg + "prm_yka083(" + getFee(jo, "output.prm_yka083") + ")";
                    errMsg = errMsg + Environment.NewLine;
                    errMsg = errMsg + "psnAcctAmt 为如下节点之和:prm_yka065(" + getFee(jo, "output.prm_yka065") + ")";
                    errMsg = errMsg + Environment.NewLine;
                    errMsg = errMsg + "hospAmt 为如下节点之和:hosp_part_amt(" + getFee(jo, "output.hosp_part_amt") + ")";
                    errMsg = errMsg + Environment.NewLine;
                    errMsg = errMsg + "medFee 为如下节点之和:prm_yka055(" + getFee(jo, "output.prm_yka055") + ")";
                }
                // Both surviving paths log errMsg, either the single-disease note or the
                // breakdown.
                Global.writeLog(errMsg);
                // Only four totals are sent. medFee and centerSumumt are used for the check and
                // not returned, and hospAmt may already be reduced by the cash part.
                joSumFee.Add("ybAmt", shifeiAmt);
                joSumFee.Add("psnAcctAmt", psnAcctAmt);
                joSumFee.Add("hospAmt", hospAmt);
                joSumFee.Add("psnCashAmt", psnCashAmt);
                return 0;
            }
            catch (Exception ex)
            {
                // An exception returns 1, not -1. Every caller treats any non-zero result as
                // failure.
                errMsg = ex.Message;
                return 1;
            }
        }

        /// <summary>
        /// Sends the outpatient settlement to HIS under code 05110018. The totals from joSetlinfo
        /// are checked with code "48" before the request is built, so a mismatch returns -1 without
        /// contacting HIS.
        /// </summary>
        public int returnOutpatSettlementInfo(JObject joSetlInpar, JObject joSetlinfo, out string outParam)
        {
            try
            {
                string value2 = "返回2207结算结果给HIS";
                JObject sumFee = new JObject();
                string msg;
                if (sumInsuRtnSettlInfo("48", joSetlinfo, out sumFee, out msg) != 0)
                {
                    outParam = "返回48结算结果给HIS失败，请联系管理员！" + msg;
                    return -1;
                }

                dynamic hisSettlInTO = new JObject();
                // joSetlInpar is placed under both settleInfo and regInfo.
                hisSettlInTO.settleInfo = joSetlInpar;
                hisSettlInTO.updateUserID = Global.user.ID;
                hisSettlInTO.regInfo = joSetlInpar;
                hisSettlInTO.middleSettleFlag = "";
                hisSettlInTO.interfaceDr = Global.inf.interfaceDr;
                dynamic joRegInfo = new JObject();
                joRegInfo.admID = Global.pat.adm_Dr;
                joRegInfo.billID = Global.pat.billID;
                joRegInfo.recordID = Global.pat.recordID;
                // hisInfo nests the HIS admission, bill and record ids taken from Global.pat.
                hisSettlInTO.hisInfo = joRegInfo;
                hisSettlInTO.psn_type = Global.pat.psn_type;
                hisSettlInTO.sumFeeObj = sumFee;

                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110018", hisSettlInTO).ToString(), value2);
                string result;
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    outParam = ("返回2207结算结果给HIS失败，请联系管理员！" + result);
                    return -1;
                }

                outParam = jo.ToString();
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("返回2207结算结果给HIS出现异常：！" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// Cancels the HIS settlement under code 05110008 using a deep clone of joParam, so the
        /// caller's object is not modified. On success it returns a fixed message, not the reply.
        /// </summary>
        public int cancleSettlementInfo(JObject joParam, out string outParam)
        {
            try
            {
                dynamic joCancleSettl = new JObject();
                joCancleSettl = joParam.DeepClone();
                joCancleSettl.updateUserID = Global.user.ID;
                joCancleSettl.middleSettleFlag = "";
                string value2 = "取消HIS医保结算信息";
                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110008", joCancleSettl).ToString(), value2);

                string result;
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    outParam = ("取消HIS医保结算信息失败，请联系管理员！" + result);
                    return -1;
                }

                outParam = "取消HIS医保结算信息成功";
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("取消HIS医保结算信息出现异常：！" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// 索引 05111002
        /// 查询HIS目录分页
        /// </summary>
        /// <param name="jaPagination"></param>
        /// <param name="jaParams"></param>
        /// <param name="joRtn"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int getHISDir(JArray jaPagination, JArray jaParams, out JObject joRtn, out string outParam)
        {
            // joRtn is assigned before the try so the out parameter is set even when an exception
            // is caught.
            joRtn = new JObject();
            try
            {
                string value2 = "查询HIS目录分页";
                JObject joIn = new JObject();
                // The caller supplies both pagination and params arrays, and the code and session
                // are placed directly in the envelope rather than through setIrisInpar.
                joIn.Add("pagination", jaPagination);
                joIn.Add("session", Global.curEvt.jaSession);
                joIn.Add("params", jaParams);
                joIn.Add("code", "05111002");

                // joRtn keeps the raw reply even on the failure paths, so callers get the reply
                // whatever the return value.
                joRtn = this.invoker.invokeHISService(joIn.ToString(), value2);
                string result;
                if (JsonHelper.parseIrisRtnValue(joRtn, out result) != 0)
                {
                    outParam = ("查询HIS目录分页失败，请联系管理员！" + result);
                    return -1;
                }

                // A reply without a result node makes the second indexer run on null and throw.
                // The catch then returns -1 with the exception message instead of the Data text.
                if (joRtn["result"]["Data"] == null)
                {
                    outParam = "Data节点不存在";
                    return -1;
                }

                outParam = "查询HIS目录分页成功";
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("查询HIS目录分页异常：！" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// 索引:05110015
        /// 获取医保事前事中服务报文
        /// </summary>
        /// <param name="TrigScen"></param>
        /// <param name="pat"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int GetInsuPatInfo(string TrigScen, Patients pat, out string outParam)
        {
            outParam = "";
            try
            {
                // The envelope has the same hand-built shape as in getHisFee. admID, billID and
                // recordID come from the pat argument, but psnNo, mdtrtId, insurance type, medical
                // type and area come from Global.pat, so both must refer to the same patient.
                dynamic joIn = new JObject();
                string value2 = "医保事前事中服务报文获取";
                JArray pars = new JArray();
                JObject par = new JObject();
                joIn.code = "05110015";
                joIn.session = Global.curEvt.jaSession;
                par.Add("admID", pat.adm_Dr);
                par.Add("billID", pat.billID);
                par.Add("recordID", pat.recordID);
                par.Add("userID", Global.user.ID);
                par.Add("hospID", Global.inf.hisHospitalDr);
                par.Add("psnNo", Global.pat.psn_no);
                par.Add("mdtrtId", Global.pat.mdtrtID);
                par.Add("InsuredType", Global.pat.insuType);
                par.Add("MedicalType", Global.pat.medType);
                par.Add("YBArea", Global.pat.insuplc_admdvs);
                // TrigScen is passed through unchanged, next to the interface id from Global.inf.
                par.Add("TrigScen", TrigScen);
                par.Add("InterfaceID", Global.inf.interfaceDr);
                pars.Add(par);
                joIn.Add("params", JArray.FromObject(pars));
                JObject jo = this.invoker.invokeHISService(joIn.ToString(), value2);
                string result;
                if (JsonHelper.parseIrisRtnValue(jo, out result) != 0)
                {
                    outParam = (result);
                    return -1;
                }

                outParam = jo.ToString();
                return 0;
            }
            catch (Exception strMsg)
            {
                outParam = ("GetInsuPatInfo医保事前事中服务报文获取 异常：" + strMsg.Message);
                return -1;
            }
        }

        /// <summary>
        /// 索引 05110021
        /// 获取HIS患者基本信息
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int GetHisPatBaseInfo(out string errMsg)
        {
            errMsg = "";
            try
            {
                // errMsg is the only output. It holds a message on failure and the serialized
                // reply on success.
                dynamic joParam = new JObject();
                joParam.admID = Global.pat.adm_Dr;
                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110021", joParam).ToString(), "获取HIS患者基本信息");
                // parseIrisRtnValue writes its message straight into errMsg, and the fixed prefix
                // is added to it afterwards.
                if (JsonHelper.parseIrisRtnValue(jo, out errMsg) != 0)
                {
                    errMsg = "获取HIS患者基本信息失败，请联系管理员！" + errMsg;
                    return -1;
                }

                errMsg = jo.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "GetHisPatBaseInfo异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 索引 05110022
        /// 获取事前分析内容
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int PreAnalysis(out string errMsg)
        {
            errMsg = "";
            try
            {
                // The pre-analysis request is keyed by billID and recordID from Global.pat, not by
                // admID.
                JObject joParam = new JObject();
                joParam.Add("billID", Global.pat.billID);
                joParam.Add("recordID", Global.pat.recordID);
                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110022", joParam).ToString(), "获取事前分析内容");
                if (JsonHelper.parseIrisRtnValue(jo, out errMsg) != 0)
                {
                    errMsg = "获取事前分析内容失败，请联系管理员！" + errMsg;
                    return -1;
                }

                errMsg = jo.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // Unlike most methods here, the exception message is returned with no prefix.
                errMsg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 索引 05110042
        /// 匹配His结算记录
        /// </summary>
        /// <param name="jaMiRecord"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int BatchHisRecord(JArray jaMiRecord, out string errMsg)
        {
            errMsg = "";
            try
            {
                // The array of records is handed to setIrisInpar as its parameter without being
                // wrapped in an object. On success errMsg carries the full reply JSON.
                JObject jo = this.invoker.invokeHISService(JsonHelper.setIrisInpar("05110042", jaMiRecord).ToString(), "匹配His结算记录");
                if (JsonHelper.parseIrisRtnValue(jo, out errMsg) != 0)
                {
                    errMsg = "获取事前分析内容失败，请联系管理员！" + errMsg;
                    return -1;
                }

                errMsg = jo.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
        }
    }
}
