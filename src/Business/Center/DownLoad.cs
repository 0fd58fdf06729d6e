/*
 * Sends a request built from an XElement to the YinHaiCom component and wraps the reply as a JSON
 * result object. Both methods follow the same order. They turn the XElement into an XML string
 * with the shared XmlHelper, create a new component and Init it, then Call it with the function
 * number. A positive return code gives a status-0 result and any other code a status -1 result. A
 * thrown exception becomes a -100 result, and every path is logged in finally.
 */
using System;
using DordaVik.Business.Center;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using DordaVik.Helper;

namespace DordaVik.Business.Center
{
    class DownLoad
    {
        /// <summary>
        /// Shared by both methods: it turns the XElement into the XML string sent to Call and
        /// converts XML back to JSON.
        /// </summary>
        private XmlHelper xh=new XmlHelper();
        /// <summary>
        /// 下載目錄信息
        /// </summary>
        public Newtonsoft.Json.Linq.JObject DownloadDirectory(string funNO, XElement inParam)
        {
           string strServerInfo = "";
           Newtonsoft.Json.Linq.JObject joDirectory = new Newtonsoft.Json.Linq.JObject();
            try
            {
                string inParam_xml = xh.setInput(inParam);
              
                YinHaiCom com = new Helper.YinHaiCom();
                com.Init(out strServerInfo);
                string strOutputXml = "";
                string strMsg = "";
                string strNo = "";
                string inParam_json = "";
                int iReturn = -1;
                com.Call(funNO, inParam_xml, ref strMsg, ref strNo, ref strOutputXml, ref iReturn, ref inParam_json);
                // Only a positive iReturn counts as success. On zero or a negative code, the error
                // message is taken from inParam_json, the last ref argument filled by Call, not
                // from strMsg.
                if (iReturn > 0)
                {
                    // On success the result carries the request XML converted to JSON, not
                    // strOutputXml, so the caller reads request values such as
                    // result.input.prm_outputfile from it.
                    joDirectory = JsonHelper.setIrisReturnValue(0, "", JObject.Parse(xh.ToJSON(inParam_xml)));
                }
                else
                {
                    joDirectory = JsonHelper.setIrisReturnValue(-1, inParam_json, null);
                }
                return joDirectory;
              
            }
            catch (Exception ex)
           {
                joDirectory = JsonHelper.setExceptionJson(-100, "下载中心目录",ex.Message);
                return joDirectory;
            }
            finally
            {
                // Runs after either return and logs the original input with the result already
                // assigned on that path.
                Variables.Global.writeLog("DordaVik.Business.Center.DownLoad.DownloadDirectory", inParam.ToString(), joDirectory.ToString());
            }
        }
        /// <summary>
        /// 下载目录接口[字典]
        /// </summary>
        public Newtonsoft.Json.Linq.JObject DownloadDictionary(string funNO, XElement inParam)
        {
            
            string strServerInfo = "";

            Newtonsoft.Json.Linq.JObject joDirectory = new Newtonsoft.Json.Linq.JObject();
           
            try
            {
                string inParam_xml = xh.setInput(inParam);

                YinHaiCom com = new Helper.YinHaiCom();

                com.Init(out strServerInfo);
                
                string strOutputXml = "";
                string strMsg = "";
                string strNo = "";
                string inParam_json = "";
                int iReturn = -1;
                com.Call(funNO, inParam_xml, ref strMsg, ref strNo, ref strOutputXml, ref iReturn, ref inParam_json);


                if (iReturn > 0)
                {
                    // Unlike DownloadDirectory, the data here comes from strOutputXml, the
                    // component's output, which is where the caller reads the dictionary rows
                    // from.
                    joDirectory = JsonHelper.setIrisReturnValue(0, "", JObject.Parse(xh.ToJSON(strOutputXml)));
                }
                else
                {
                    joDirectory = JsonHelper.setIrisReturnValue(-1, inParam_json, null);
                }
                return joDirectory;
               
            }
            catch (Exception ex)
            {
                joDirectory = JsonHelper.setExceptionJson(-100, "下载中心字典", ex.Message);
                return joDirectory;
            }
            finally
            {
                Variables.Global.writeLog("DordaVik.Business.Center.DownLoad.DownloadDictionary", inParam.ToString(), joDirectory.ToString());

            }
        }
    }
}
