/*
 * Builds JSON requests for reading the insurance directory's maximum version number and for
 * inserting directory and dictionary data, then sends each through one shared InvokeHelper and
 * returns the service's JObject reply. Two methods wrap their payload with JsonHelper.setIrisInpar
 * and a function code, while insertDirectory builds its own envelope. Every method catches
 * exceptions and returns a JObject made by JsonHelper.setExceptionJson with -1, so callers get a
 * result object rather than an exception. Global.inf and Global.user must be assigned before these
 * calls.
 */
using System;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DordaVik.Services
{
    class MIIrisServices
    {
        private InvokeHelper invoker = new InvokeHelper();

        /// <summary>
        /// 获取医保目录最大版本号
        /// </summary>
        /// <param name="directoryType">医保目录字典,0成人、1儿童</param>
        /// <returns></returns>
        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            try
            {
                dynamic jobVersion = new JObject();
                // If Global.inf is still null, this throws, and the catch turns it into the error
                // JSON.
                jobVersion.HospitalDr = Global.inf.hospitalDr;
                jobVersion.InterfaceDr = Global.inf.interfaceDr;
                // Shifts the 0/1 directory type to the service's numbering: 0 (adult) sends 1 and
                // 1 (child) sends 2.
                jobVersion.HisType = directoryType + 1;
                JObject jo = JsonHelper.setIrisInpar("09010037", jobVersion);
                // As in the insert methods, the full request text is passed first and a label
                // second.
                JObject joResult = invoker.invokeInsuService(jo.ToString(), "获取医保目录最大版本号");
                return joResult;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "获取版本号异常：", ex.Message);
            }

        }

        /// <summary>
        /// 插入医保目录接口
        /// </summary>
        /// <param name="jaParam">医保目录</param>
        /// <returns></returns>
        public JObject insertDirectory(JArray jaParam)
        {
            JObject data = new JObject();
            JObject joResult = new JObject();
            string erpResult = "";
            try
            {
                // The array goes in unchanged under "params", next to the code and user ID,
                // instead of being wrapped by setIrisInpar as in the other two methods.
                data.Add(new JProperty("params", jaParam));
                data.Add("code", "09010035");
                data.Add("updateUserID", Global.user.ID);
                string indata = data.ToString();
                joResult = invoker.invokeInsuService(indata, "插入医保目录");

                erpResult = joResult.ToString();

                return joResult;
            }
            catch (Exception ex)
            {
                // Here the second argument is the method's full name rather than a message prefix.
                joResult = JsonHelper.setExceptionJson(-1, "DordaVik.Services.MIIrisServices.insertDirectory", ex.Message);
                erpResult = joResult.ToString();

                return joResult;
            }
        }

        /// <summary>
        /// 插入医保字典
        /// </summary>
        /// <param name="joData"></param>
        /// <returns></returns>
        public JObject insertDictionarys(JObject joData)
        {
            try
            {
                JObject jo = JsonHelper.setIrisInpar("09010074", joData);
                JObject joResult = invoker.invokeInsuService(jo.ToString(), "插入字典表");
                return joResult;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "插入字典表异常：", ex.Message);
            }


        }

    }
}
