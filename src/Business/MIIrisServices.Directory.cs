/*
 * Builds request JSON for directory, price, proportion and dictionary operations and sends each
 * one through invoker.invokeInsuService, returning the service's reply unchanged. Some methods
 * wrap their payload with JsonHelper.setIrisInpar and a request code, while others build the
 * envelope by hand from params, code and updateUserID. The hospital and interface identifiers and
 * the user ID are read from global state at call time, so that state must be set before these
 * methods are called. Every method catches exceptions and returns a -1 error object from
 * JsonHelper.setExceptionJson, so callers get a JObject either way and must inspect it rather than
 * catch.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System;


namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        //获取最大版本号
        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            try
            {
                dynamic jo = new JObject();
                // Both identifiers are read from Global.inf on every call, so a change to that
                // state shows up in the next request.
                jo.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
                jo.InterfaceDr = DordaVik.Variables.Global.inf.interfaceDr;
                jo.HisType = "";
                // Separate checks map only 0, 6 and 7. For example, 7 sets "LimitPrice", and any
                // other value leaves directoryType off the request entirely.
                if (directoryType == 0)
                {
                    jo.directoryType = "Directory";
                }
                if (directoryType == 7)
                {
                    jo.directoryType = "LimitPrice";
                }
                if (directoryType == 6)
                {
                    jo.directoryType = "SelfpayProportion";
                }
                
                // setIrisInpar combines the request code with the payload, and the result is
                // serialized to a string because the invoker takes text.
                JObject joData = JsonHelper.setIrisInpar("09010037", jo);

                JObject joMaxVersionNO = invoker.invokeInsuService(joData.ToString(), "获取最大版本号");
                return joMaxVersionNO;
            }
            catch (Exception err)
            {
                // The exception message is passed along after a fixed prefix, so the caller sees
                // why the request failed.
                return JsonHelper.setExceptionJson(-1, "获取版本号异常：", err.Message);
            }
        }
        //插入医保目录
        public JObject insertDirectory(JArray jaParam)
        {
            JObject jaData = new JObject();
            JObject joRtnDir = new JObject();
            string rtnInfo = "";
            try
            {
                // The envelope is built by hand here: the array goes under "params", next to
                // "code" and the current user's ID as "updateUserID".
                jaData.Add(new JProperty("params", jaParam));
                jaData.Add("code", "09010035");

                jaData.Add("updateUserID", Variables.Global.user.ID);
                string ss = ((System.Object)jaData).ToString();
                // The second argument is a description sent alongside the JSON string, and the
                // method returns the reply without checking it.
                joRtnDir = invoker.invokeInsuService(ss, "插入医保目录");
                rtnInfo = ((System.Object)joRtnDir).ToString();
                return joRtnDir;
            }
            catch (Exception err)
            {
                // The error prefix is the method's qualified name rather than a descriptive phrase
                // like the setIrisInpar-based methods use.
                joRtnDir = JsonHelper.setExceptionJson(-1, "DordaVik.Services.MIIrisServices.insertDirectory", err.Message);
                rtnInfo = ((System.Object)joRtnDir).ToString();
                return joRtnDir;
            }
        }
        //插入字典
        public JObject insertDictionary(JObject joData)
        {
            try
            {
                // The caller's object is passed straight to setIrisInpar, so its shape decides the
                // request body.
                JObject jaDictionarys = JsonHelper.setIrisInpar("09010073", joData);

                JObject joResult = invoker.invokeInsuService(jaDictionarys.ToString(), "插入字典表");
                return joResult;
            }
            catch (Exception err)
            {
                return JsonHelper.setExceptionJson(-1, "插入字典表异常：", err.Message);
            }

        }
        //插入字典明细
        public JObject insertDictionaryDataDetail(JArray jaData)
        {
            try
            {
                dynamic jo = new JObject();
                jo.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
                jo.InterfaceDr = DordaVik.Variables.Global.inf.interfaceDr;

                JObject jaDictionaryDatas = JsonHelper.setIrisInpar("09010074", jaData);

                JObject joResult = invoker.invokeInsuService(jaDictionaryDatas.ToString(), "插入字典明细表");
                return joResult;
            }
            catch (Exception err)
            {

                return JsonHelper.setExceptionJson(-1, "插入字典明细表异常：", err.Message);
            }
        }
        /// <summary>
        /// This uses the same hand-built envelope as insertDirectory but with its own request code,
        /// sending the array as params.
        /// </summary>
        public JObject UpdateLimitPrice(JArray jaParam)
        {
            JObject jaData = new JObject();
            JObject joRtnDir = new JObject();
            string rtnInfo = "";
            try
            {
                jaData.Add(new JProperty("params", jaParam));
                jaData.Add("code", "09010084");

                jaData.Add("updateUserID", Variables.Global.user.ID);
                string ss = ((System.Object)jaData).ToString();
                joRtnDir = invoker.invokeInsuService(ss, "更新目录限价表");
                rtnInfo = ((System.Object)joRtnDir).ToString();
                return joRtnDir;
            }
            catch (Exception err)
            {
                joRtnDir = JsonHelper.setExceptionJson(-1, "UpdateLimitPrice", err.Message);
                rtnInfo = ((System.Object)joRtnDir).ToString();
                return joRtnDir;
            }
        }
        /// <summary>
        /// This has the same structure as UpdateLimitPrice and differs only in request code,
        /// description and error prefix.
        /// </summary>
        public JObject UpdateSelfPercent(JArray jaParam)
        {
            JObject jaData = new JObject();
            JObject joRtnDir = new JObject();
            string rtnInfo = "";
            try
            {
                jaData.Add(new JProperty("params", jaParam));
                jaData.Add("code", "09010085");

                jaData.Add("updateUserID", Variables.Global.user.ID);
                string ss = ((System.Object)jaData).ToString();
                joRtnDir = invoker.invokeInsuService(ss, "更新自付比例表");
                rtnInfo = ((System.Object)joRtnDir).ToString();
                return joRtnDir;
            }
            catch (Exception err)
            {
                joRtnDir = JsonHelper.setExceptionJson(-1, "UpdateSelfPercent", err.Message);
                rtnInfo = ((System.Object)joRtnDir).ToString();
                return joRtnDir;
            }
        }

        /// <summary>
        /// This sends the same request code and description as insertDictionaryDataDetail, but with
        /// an object payload instead of an array.
        /// </summary>
        public JObject insertDictionarys(JObject jaData)
        {
            try
            {
                JObject jaDictionaryDatas = JsonHelper.setIrisInpar("09010074", jaData);

                JObject joResult = invoker.invokeInsuService(jaDictionaryDatas.ToString(), "插入字典明细表");
                return joResult;
            }
            catch (Exception err)
            {

                return JsonHelper.setExceptionJson(-1, "插入字典明细表异常：", err.Message);
            }
        }
        //转换HIS目录分页
        public JObject ConvertHISDir(JObject joHisRtnDir)
        {
            try
            {
                dynamic jo = new JObject();
                // This assumes joHisRtnDir has result.TotalCount. If "result" is missing, the
                // indexer yields null and the next index throws, which the catch turns into a -1
                // error object.
                jo.TotalCount = joHisRtnDir["result"]["TotalCount"];
                jo.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
                jo.InterfaceDr = DordaVik.Variables.Global.inf.interfaceDr;
                // The HIS page data is forwarded as-is with its total count, without any
                // inspection here.
                jo.Data = joHisRtnDir["result"]["Data"];
                JObject joData = JsonHelper.setIrisInpar("09010057", jo);
                JObject joResult = invoker.invokeInsuService(joData.ToString(), "转换HIS目录分页，显示对照状态及对照的医保编码");
                return joResult;
            }
            catch (Exception err)
            {
                return JsonHelper.setExceptionJson(-1, "转换HIS目录分页异常：", err.Message);
            }
        }
    }
}
