/*
 * Builds insurance-service requests from fee or order data and sends each through
 * invoker.invokeInsuService. Every method reports its outcome the same way: it returns 0 with the
 * whole reply JSON in outParam, or -1 with an error text. The two convert methods take all their
 * data from their arguments. insertFee and updateFee read hospital, admission, visit and user IDs
 * from Global, so those must be set before either is called.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    internal partial class MIIrisServices
    {
        /// <summary>
        /// 处理移动支付时调用
        /// </summary>
        /// <param name="pat"></param>
        /// <param name="joHisFee"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int convertHisFeeWithInsuCodeOfMobilePay(Patients pat, JObject joHisFee, out string outParam)
        {
            outParam = "";
            try
            {
                string rtnValue;
                // Only the "result" member of the HIS fee object is sent. If it is missing or is
                // not array-like, the exception is caught below and the method returns -1.
                JArray jaFees = JArray.FromObject(joHisFee["result"]);

                JObject joPar = JsonHelper.setIrisInpar("09010086", jaFees);
                // The patient's visit ID, medical type and person number are added next to the fee
                // array. JObject.Add throws if a key of the same name already exists, which would
                // also end in the catch block.
                joPar.Add("mdtrt_id", pat.mdtrtID);
                joPar.Add("med_type", pat.medType);
                joPar.Add("psn_no", pat.psn_no);

                JObject joOut = invoker.invokeInsuService(joPar.ToString(),"根据HIS的费用明细获取对照关系");
                // A non-zero parse result means the service reported failure. Its message replaces
                // outParam and the raw reply is dropped.
                if (JsonHelper.parseIrisRtnValue(joOut, out rtnValue) != 0)
                {
                    outParam = rtnValue;
                    return -1;
                }

                // On success the caller receives the full serialized reply, not just a result
                // field, so it has to parse the JSON again.
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = " convertHisFeeWithInsuCodeOfMobilePay异常："+e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 转换事前事中处方参数
        /// </summary>
        /// <param name="fsiOrderDtos"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int convertFsiOrderDtos(JArray fsiOrderDtos, out string outParam)
        {
            outParam = "";
            try
            {
                string rtnValue;

                // The order array is forwarded unchanged, with no patient fields added, unlike the
                // mobile-pay conversion.
                JObject joPar = JsonHelper.setIrisInpar("09010077", fsiOrderDtos);
                JObject joOut = invoker.invokeInsuService(joPar.ToString(), "转换事前事中处方信息集合");
                if (JsonHelper.parseIrisRtnValue(joOut, out rtnValue) != 0)
                {
                    outParam = rtnValue;
                    return -1;
                }

                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "convertHisFeeWithInsuCode 异常："+e.Message;
                return -1;
            }
        }
        #region 上传费用数据
        /// <summary>
        /// 插入费用明细2301
        /// </summary>
        /// <param name="jaTmp"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int insertFee(JArray jaTmp, out string outParam)
        {
            try
            {
                outParam = "";
                string rtnValue;
                // Through JObject's dynamic support, each member assignment below creates a
                // top-level property holding the assigned value.
                dynamic jobj = new JObject();
                jobj = new JObject();
                jobj.code = "09010046";
                // If Global.inf, Global.pat or Global.user is null, the NullReferenceException is
                // caught and returned as -1 with its message.
                jobj.HospitalDr = Global.inf.hospitalDr;
                jobj.admID = Global.pat.adm_Dr;
                jobj.mdtrt_id = Global.pat.mdtrtID;
                jobj.updateUserID = Global.user.ID;
                // The caller's fee rows go under "params" exactly as given.
                jobj.Add("params", jaTmp);
                JObject joOut = invoker.invokeInsuService(jobj.ToString(), "插入2301明细");
                if (JsonHelper.parseIrisRtnValue(joOut, out rtnValue) != 0)
                {
                    outParam = rtnValue;
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "insertFee 异常："+e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 更新费用明细2302
        /// </summary>
        /// <param name="jaTmp"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int updateFee(JArray jaTmp,out string outParam)
        {
            try
            {
                outParam = "";
                string rtnValue;
                dynamic jobj = new JObject();
                jobj.code = "09010047";
                // The properties match insertFee's but are added in a different order. Only their
                // serialized position changes, not the key set.
                jobj.Add("params", jaTmp);
                jobj.HospitalDr = Global.inf.hospitalDr;
                jobj.admID = Global.pat.adm_Dr;
                jobj.mdtrt_id = Global.pat.mdtrtID;
                jobj.updateUserID = Global.user.ID;
                JObject joOut = invoker.invokeInsuService(jobj.ToString(), "更新2301明细");
                if (JsonHelper.parseIrisRtnValue(joOut, out rtnValue) != 0)
                {
                    outParam = rtnValue;
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception e)
            {
                // The method name is prefixed to the exception message so callers can tell which
                // request failed.
                outParam = "updateFee 异常："+e.Message;
                return -1;
            }
        }
        #endregion 费用数据
    }
}
