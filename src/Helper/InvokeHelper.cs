/*
 * Sends JSON or XML requests to the hospital, insurance and center HTTP services and to the
 * YinHaiCom component, and turns every result or failure into a JObject or an int code that
 * callers can check. invokeHISService and invokeInsuService copy endpoint and credentials from
 * Global into the instance fields, then call invokeIrisService. The center, MP and download
 * methods read their URLs from CenterServiceURL.ini under Global.curEvt.path. Most calls write to
 * a local log in a finally block, and many also post a log record through invokeInsuService. The
 * YHCom methods share the static yhCom and Global.curEvt.msgid/jyyzm, so a successful invokeYHCom
 * must come before confirmYHCom or cancleYHCom.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using DordaVik.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;



namespace DordaVik.Helper
{
    /// <summary>
    /// Holds no connection of its own: every request is built from scratch, and only the two fields
    /// below carry state from a setter method to invokeIrisService.
    /// </summary>
    class InvokeHelper
    {
        /// <summary>
        /// Target URL for invokeIrisService. It is set only by invokeHISService and
        /// invokeInsuService just before they call it. Because calls on the same instance overwrite
        /// it, it holds whichever service was configured last.
        /// </summary>
        private string serviceURL;
        /// <summary>
        /// Raw value placed in the Authorization header of invokeIrisService. It is filled from the
        /// same config object as serviceURL.
        /// </summary>
        private string authorization;

        /// <summary>
        /// Static, so every InvokeHelper instance shares one component. It must be assigned before
        /// initYHCom or any YHCom call; the instance methods check for null, but initYHCom does
        /// not.
        /// </summary>
        public static YinHaiCom yhCom;


        /// <summary>
        /// 调用Iris发布的三方服务
        /// </summary>
        /// <param name="data"></param>
        /// <param name="serviceDesc"></param>
        /// <returns></returns>
        public JObject invokeIrisService(string data, string serviceDesc)
        {
            string str = "";//返回值
            string ref_url = "";//地址

            JObject jo = new JObject();

            try
            {
                ref_url = serviceURL;
                
                //设置HTTP验证方式
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                //设置HTTP的认证头
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ref_url);//请求路径
                // ContentLength must be the byte count, not the character count. For example, a
                // Chinese character is one char but three UTF-8 bytes, so "{\"a\":\"中\"}" is 10
                // chars and 12 bytes.
                byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(data);           //string->byte[]
                request.Method = "POST";                                               //请求方式－post
                request.ContentLength = bytes.Length;                                  //请求body字节长度
                request.ContentType = "application/json";
                // Adds the stored authorization value as-is, with no scheme added. If
                // invokeIrisService is called before a setter has run, this is null.
                request.Headers.Add("Authorization", authorization);
                // Allows the request to follow one redirect; a second hop raises an error that the
                // catch below turns into the -1 result.
                request.MaximumAutomaticRedirections = 1;
                request.AllowAutoRedirect = true;

                //传data数据
                Stream requetStream = request.GetRequestStream();
                // The body must be fully written and the stream closed before GetResponse, or the
                // request is not sent.
                requetStream.Write(bytes, 0, bytes.Length);
                requetStream.Close();

                // GetResponse throws a WebException for non-success HTTP statuses, so error bodies
                // are never parsed here; they reach the catch below.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader respnseStream = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                str = respnseStream.ReadToEnd();
                respnseStream.Close();
                response.Close();

                // The reply must be a JSON object. An array, plain text or an empty body makes
                // Parse throw, and that also ends in the catch.
                jo = JObject.Parse(str);
                return jo;
            }
            catch (Exception se)
            {
                // Every failure becomes an error object with code -1 and the service description,
                // so callers receive a JObject instead of an exception.
                jo = JsonHelper.setExceptionJson(-1, serviceDesc, se.Message);
                str = JsonConvert.SerializeObject(jo);
                return jo;
            }
        }


        /// <summary>
        /// 调用HIS服务
        /// </summary>
        /// <param name="data"></param>
        /// <param name="serviceDesc">服务描述</param>
        /// <returns></returns>
        public JObject invokeHISService(string data, string serviceDesc)
        {
            JObject jo = new JObject();
            try
            {
                // Joins host and path with one slash. For example, ip "A" and url "B" give "A/B",
                // so neither value should carry its own slash at the join.
                serviceURL = string.Format("{0}/{1}", Global.hisConfig.ip, Global.hisConfig.url);
                authorization = Global.hisConfig.authorization;
                // invokeIrisService catches its own exceptions, so the catch here only covers
                // failures while reading Global.hisConfig.
                jo = invokeIrisService(data, serviceDesc);

                return jo;
            }
            catch (Exception ex)
            {
                jo = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
                return jo;
            }
            finally
            {
                // Runs on every exit, so the log records the real reply or the error object,
                // together with the URL that was actually used.
                Global.writeLog_Iris(serviceDesc + "(" + serviceURL + ")", JsonHelper.Compress(data), JsonHelper.Compress(jo));

            }
        }


        /// <summary>
        /// 调用医保平台服务
        /// </summary>
        /// <param name="data"></param>
        /// <param name="serviceDesc">服务描述</param>
        /// <returns></returns>
        public JObject invokeInsuService(string data, string serviceDesc)
        {
            string str = "";//返回值
            JObject jo = new JObject();
            try
            {
            // Switches the shared fields to the insurance endpoint. This also happens when the
            // save-log methods post through this method.
            serviceURL = string.Format("{0}/{1}", Global.insuConfig.ip, Global.insuConfig.url);
            authorization = Global.insuConfig.authorization;
                jo = invokeIrisService(data, serviceDesc);
                // Kept as a string only for the finally log, which writes it uncompressed.
                str = JsonConvert.SerializeObject(jo);
                return jo;
            }
            catch (Exception ex)
            {
                jo = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
                str = JsonConvert.SerializeObject(jo);
                return jo;
            }
            finally
            {
                Global.writeLog_Iris(serviceDesc + "(" + serviceURL + ")", JsonHelper.Compress(data), str);

            }
        }



        /// <summary>
        /// Sets the fixed POST verb and JSON content type used by invokeHttpService; the body
        /// length is set by the caller afterward.
        /// </summary>
        private void setRequest(ref HttpWebRequest request)
        {
            request.Method = "POST";
            request.ContentType = "application/json";
        }


        /// <summary>
        /// 调用http服务
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private JObject invokeHttpService(string url, string data)
        {
            string str = "";//返回结果
            JObject jo = new JObject();
            try
            {

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                setRequest(ref request);
                string str1 = data;
                // UTF-8 byte count drives ContentLength, as in invokeIrisService.
                byte[] buffer = Encoding.UTF8.GetBytes(str1);
                request.ContentLength = buffer.Length;
                //传data数据
                Stream requetStream = request.GetRequestStream();
                requetStream.Write(buffer, 0, buffer.Length);
                requetStream.Close();


                HttpWebResponse response;
                // An inner try keeps HTTP-status failures apart from other errors, so the two
                // kinds return different descriptions under the same -99 code.
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {

                    response = ex.Response as HttpWebResponse;
                    // Returns at once with the WebException message. The body of an error response
                    // is not read.
                    return JsonHelper.setExceptionJson(-99, "centerServeiceInvok中获得响应流异常", ex.Message);

                }
                // The nested using statements dispose of the response and the reader even if
                // ReadToEnd fails.
                using (response)
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    str = sr.ReadToEnd();

                // A non-object reply makes Parse throw, which the outer catch reports as -99.
                return JObject.Parse(str);
            }
            catch (Exception ex)
            {
                jo = JsonHelper.setExceptionJson(-99, "调用中心服务异常", ex.Message);
                return jo;
            }
        }


        /// <summary>
        /// 调用中心服务 无撤销
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="data"></param>
        /// <returns></returns> 
        public JObject invokeCenterService(string funNO, JObject data)
        {

            JObject joOut = new JObject();
            string output = "";//yhCom返回值
            // Built outside the try, so a null data object throws to the caller instead of
            // becoming an error JObject.
            string inpar = JsonHelper.setCenterInpar(funNO, data.ToString());

            try
            {
                
                List<string> funs = new List<string>() { "9001", "9002", "3101", "3102" };
                
                    // Reads the URL from section "URL", key "PAIPA" on every call and stores it in
                    // Global.curEvt.URL. The finally block reads it back from there for the log.
                    IniFile iniFile = new IniFile(Global.curEvt.path + "\\CenterServiceURL.ini");
                    Global.curEvt.URL = iniFile.ReadValue("URL", "PAIPA");


                // invokeHttpService always returns a JObject, either the reply or a -99 error, so
                // joOut is never null here.
                joOut = invokeHttpService(Global.curEvt.URL, inpar);

                output = JsonHelper.Compress(joOut);
                return joOut;

            }
            catch (Exception ex)
            {
                joOut.Add("infcode", -1);
                joOut.Add("err_msg", "invokeCenterService(2):" + ex.Message);
                output = JsonHelper.Compress(joOut);
                return joOut;
            }
            finally
            {
                // The local log receives the raw joOut text, while saveCenterLog below receives
                // the compressed form.
                Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(inpar), joOut.ToString());
                // Passes the same request and reply strings as both the encoded and the plain
                // pair. Non-JSON text here makes saveCenterLog log an error instead of saving.
                saveCenterLog(JsonHelper.Compress(inpar), output, JsonHelper.Compress(inpar), output);
            }
            
        }



        /// <summary>
        /// 中心服务并转化为json 无撤销
        /// </summary>
        /// <param name="jybh"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public string getMsg(string jybh, string input)
        {
            JObject jo = new JObject();
            try
            {
                jo.Add("infno", jybh);
                jo.Add("input", JObject.Parse(input));
                jo.Add("yhappid", "");
                jo.Add("fixmedins_code", Global.inf.hospitalNO);
                return jo.ToString();
            }
            catch (Exception ex)
            {
                jo.Add("error", ex.Message);
                // On failure the caller receives the plain message text, not JSON.
                return ex.Message;
            }
        }

        /// <summary>
        /// 调用省医保服务
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public JObject invokeMPService(string funNO, string data)
        {
            JObject joOut = new JObject();
            string output = "";//yhCom返回值
            string ref_output = "";
            // Built before the try, from funNO and the caller's JSON text.
            string inpar = getMsg(funNO, data);
            try
            {
                
                IniFile iniFile = new IniFile(Global.curEvt.path + "\\CenterServiceURL.ini");
                // Returns an error object without sending anything. The finally still runs, with
                // ref_output and output both empty.
                if (!File.Exists(Global.curEvt.path + "\\CenterServiceURL.ini"))
                {
                    return JsonHelper.setExceptionJson(-1, "invokeMPService", "未找到CenterServiceURL.ini文件！");
                }
                // Picks the ini section. "YH5281" always uses GZSURL. Otherwise an empty
                // insuplc_admdvs keeps GZSURL, a value such as "520102" (prefix "5201") selects
                // GYSURL, and any other prefix stays GZSURL. A value shorter than four characters
                // makes Substring throw, which ends in the catch with infcode -1.
                string mpType = "GZSURL";
                if (funNO == "YH5281")
                {
                    //省平台经办机构解密无usid
                    mpType = "GZSURL";
                }
                else
                {
                    if (string.IsNullOrEmpty(Global.pat.insuplc_admdvs))
                    {
                        mpType = "GZSURL";
                    }
                    else if (Global.pat.insuplc_admdvs.Substring(0, 4) == "5201")//贵阳市:520100
                    {
                        mpType = "GYSURL";
                    }
                }
                // Within the chosen section, "YH6101" reads key MPDecode and every other function
                // reads MPOther.
                if (funNO == "YH6101") ref_output = iniFile.ReadValue(mpType, "MPDecode");
                else ref_output = iniFile.ReadValue(mpType, "MPOther");

                // ref_output is the target URL here, which is also why the log below prints it
                // next to funNO.
                joOut = invokeHttpService(ref_output, inpar);

                output = JsonHelper.Compress(joOut);
                return joOut;

            }
            catch (Exception ex)
            {
                joOut.Add("infcode", -1);
                joOut.Add("err_msg", "invokeMPService:" + ex.Message);
                output = JsonHelper.Compress(joOut);
                return joOut;
            }
            finally
            {
                // Logs on every exit, including the missing-ini return.
                Global.writeLog(funNO + "(" + ref_output + ")", JsonHelper.Compress(inpar), output);
                // saveYHMPLog parses both strings as JSON. After the early return, output is
                // empty, so its catch logs an error instead of saving.
                saveYHMPLog(funNO, inpar, output);
            }

        }



        /// <summary>
        /// 调用中心服务 无撤销
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="data"></param>
        /// <returns></returns> 
        public JObject invokeCenterService(string funNO, string data)
        {

            JObject joOut = new JObject();
            string output = "";//yhCom返回值
            // Sent exactly as given, unlike the JObject overload, which wraps the data with
            // setCenterInpar first.
            string inpar = data;

            try
            {
                List<string> funs = new List<string>() { "9001", "3101", "3102" };
                
                    IniFile iniFile = new IniFile(Global.curEvt.path + "\\CenterServiceURL.ini");
                    // Same ini lookup as the other overload; Global.curEvt.URL is reused by the
                    // finally block below.
                    Global.curEvt.URL = iniFile.ReadValue("URL", "PAIPA");


                // The reply or a -99 error object; this method's own catch only covers ini and
                // logging setup.
                joOut = invokeHttpService(Global.curEvt.URL, inpar);

                output = JsonHelper.Compress(joOut);
                return joOut;

            }
            catch (Exception ex)
            {
                joOut.Add("infcode", -1);
                joOut.Add("err_msg", "invokeCenterService(3):" + ex.Message);
                output = JsonHelper.Compress(joOut);
                return joOut;
            }
            finally
            {
                Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(inpar), output);
                // Same double-pair call as the other overload, so inpar must be JSON object text
                // for the database log to be saved.
                saveCenterLog(JsonHelper.Compress(inpar), output, JsonHelper.Compress(inpar), output);
            }

        }

        /// <summary>
        /// 下载中心文件到本地
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public JObject DownloadCenterFile(string data)
        {

            string errorMessage = string.Empty;
            int errorCode = 0;
            string log2 = "";
            dynamic joOut = new JObject();
            try
            {
                JObject jo1 = JObject.Parse(data);
                // Expects data shaped as {"input":{"fsDownloadIn":{"filename":...}}}. A missing
                // "input" or "fsDownloadIn" makes the indexer chain throw, which ends in the -100
                // catch.
                string fileName = (string)jo1["input"]["fsDownloadIn"]["filename"];
                string fn = Global.curEvt.path + "\\Download\\" + fileName;

                // The trailing backslash makes the prefix test match only paths inside the folder.
                // With path "C:\\app", "a.zip" resolves to "C:\\app\\Download\\a.zip" and passes,
                // while "..\\a.zip" resolves to "C:\\app\\a.zip" and is rejected, as is a sibling
                // folder such as "Download2".
                string downloadDir = Path.GetFullPath(Global.curEvt.path + "\\Download").TrimEnd('\\') + "\\";
                if (!Path.GetFullPath(fn).StartsWith(downloadDir, StringComparison.OrdinalIgnoreCase))
                {
                    errorCode = -100;
                    errorMessage = "文件名无效!";
                    joOut = new JObject();
                    joOut.errorCode = errorCode;
                    joOut.errorMessage = errorMessage;
                    log2 = joOut.ToString();
                    return joOut;
                }

                // Creates the folder on first use, so the FileStream below can open the target.
                if (!Directory.Exists(Global.curEvt.path + "\\Download"))
                {
                    DirectoryInfo di = Directory.CreateDirectory(Global.curEvt.path + "\\Download");
                }
                //如果存在此文件则删除
                if (File.Exists(fn))
                {
                    // Deletes any old copy first because the stream below opens in Append mode,
                    // which would otherwise add to the old bytes.
                    File.Delete(fn);
                }

                FileStream fs = new FileStream(fn, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                IniFile iniFile = new IniFile(Global.curEvt.path + "\\CenterServiceURL.ini");
                // The download endpoint is read from key "9102" of section "URL" and kept in
                // Global.curEvt.URL for the final log.
                Global.curEvt.URL = iniFile.ReadValue("URL", "9102");


                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
                request.Method = "POST";
                request.ContentType = "application/json";
                //设置请求头
                string stamp = TimeStamp.get10().ToString();
                string nonce = JAVASHA256.getRandomString(32);
                string sTemp = stamp + Global.inf.SK + nonce + stamp;
                byte[] bts = Encrypt.SHA256Encrypt(sTemp);
                string signature = JAVASHA256.byte2Hex(bts);
                Global.writeLog("signature:" + signature);
                Global.writeLog("stamp:" + stamp);
                Global.writeLog("radom:" + nonce);


                // These four headers travel together; the signature, timestamp and nonce values
                // come from the step above.
                request.Headers.Add("x-tif-paasid", "PAAS_ID_PLACEHOLDER");
                request.Headers.Add("x-tif-signature", signature);
                request.Headers.Add("x-tif-timestamp", stamp);
                request.Headers.Add("x-tif-nonce", nonce);

                string strSource = data;
                byte[] bytes = Encoding.UTF8.GetBytes(strSource);

                request.ContentLength = bytes.Length; // 设置要发送的数据的大小  
                Stream requetStream;
                // A failure to open the request stream is reported as a connection failure with
                // code -100, separate from the general catch.
                try
                {
                    requetStream = request.GetRequestStream();
                }
                catch (Exception)
                {
                    requetStream = null;
                    errorCode = -100;
                    errorMessage = "连接服务器失败!";
                    joOut = new JObject();
                    joOut.errorCode = errorCode;
                    joOut.errorMessage = errorMessage;
                    log2 = joOut.ToString();
                    return joOut;
                }
                requetStream.Write(bytes, 0, bytes.Length);
                requetStream.Close();
                // A non-success status throws here, and the outer catch reports it with code -100
                // and the exception message.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream respnseStream = response.GetResponseStream();
                byte[] buffer = new byte[1024];
                long total = 0;
                int c;
                // Copies the body in 1024-byte chunks until Read returns 0. For example, a
                // 2500-byte reply arrives as 1024 + 1024 + 452.
                while ((c = respnseStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    total += c;
                    fs.Write(buffer, 0, c);
                }
                fs.Close();
                respnseStream.Close();
                // A success reply has errorCode 0, an empty errorMessage and filePath. Every
                // failure path instead sets errorCode -100 and leaves out filePath.
                joOut = new JObject();
                joOut.errorCode = errorCode;
                joOut.errorMessage = errorMessage;
                joOut.filePath = fn;
                log2 = joOut.ToString();
                return joOut;
            }
            catch (Exception ex)
            {
                errorCode = -100;
                errorMessage = ex.Message;
                joOut = new JObject();
                joOut.errorCode = errorCode;
                joOut.errorMessage = errorMessage;
                log2 = joOut.ToString();
                return joOut;
            }
            finally
            {
                // Logs the raw request data and the final result text. log2 is set on every path,
                // including the rejected-name and connection-failure returns.
                Global.writeLog("DownloadCenterFile(" + Global.curEvt.URL + ")", data, log2);
            }
        }


        /// <summary>
        /// 保存中心服务日志
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        private void saveCenterLog(string inParam, string outParam, string inParamPlain, string outParamPlain)
        {
            // Wraps one exchange, with hospital, interface, user and patient identifiers, into a
            // one-element "params" array and posts it with code "09010021" through
            // invokeInsuService. All four strings must be JSON object text, or Parse throws and
            // only an error line is logged.
            dynamic jo = new JObject();
            string resp = "";
            try
            {
                // Parsing and then copying gives each field its own JObject instance, separate
                // from the parsed original.
                JObject inPar = new JObject(JObject.Parse(inParam));
                JObject outPar = new JObject(JObject.Parse(outParam));
                JObject inParPlain = new JObject(JObject.Parse(inParamPlain));
                JObject outParPlain = new JObject(JObject.Parse(outParamPlain));
                JArray ja = new JArray();
                JObject j = new JObject();
                j.Add("inParam", JObject.FromObject(inPar));
                j.Add("outParam", JObject.FromObject(outPar));
                j.Add("inParamPlain", JObject.FromObject(inParPlain));
                j.Add("outParamPlain", JObject.FromObject(outParPlain));
                j.Add("HospitalDr", Global.inf.hospitalDr);
                j.Add("InterfaceDr", Global.inf.interfaceDr);
                j.Add("updateUserID", Global.user.ID);
                j.Add("psn_no", Global.pat.psn_no);
                ja.Add(j);

                // Setting a member on the dynamic JObject adds a "code" property, so the object
                // sent is {"code":..., "params":[...]}.
                jo.code = "09010021";
                jo.Add("params", ja);
                // The reply is kept only in resp, so a failed save shows up only in the
                // invokeInsuService log.
                resp = invokeInsuService(jo.ToString(), "保存日志到数据库").ToString();
            }
            catch (Exception e)
            {
                // Catches parse and Global lookup failures, so logging never throws back into the
                // service call being logged.
                resp = JsonHelper.setExceptionJson(-100, "保存日志异常", e.Message).ToString();
                Global.writeLog_Iris("保存日志异常:" + resp.ToString());

            }
        }


        /// <summary>
        /// 保存日志无撤销
        /// </summary> 
        /// <param name="jysr">交易返回</param>
        /// <param name="jysc"></param>
        /// <returns></returns>
        public void saveYHLog(string funNO, string jysr, string jylsh, string jyyzm, string jysc, int appcode, string appmsg)
        {
            // Builds one flat log record for a YHCom exchange and posts it with code "09010079"
            // through setIrisInpar and invokeInsuService. Failures are logged locally and never
            // rethrown.
            dynamic jo = new JObject();
            string resp = "";
            try
            {
                JObject jo1 = new JObject();
                jo1.Add("HospitalDr", Global.inf.hospitalDr);
                jo1.Add("InterfaceDr", Global.inf.interfaceDr);
                jo1.Add("Infno", funNO);
                if (string.IsNullOrEmpty(jylsh))
                {
                    // A missing transaction id is replaced by "HIS" followed by an 18-digit
                    // timestamp down to tenths of milliseconds, so the MSGID field is never empty.
                    jylsh = "HIS" + DateTime.Now.ToString("yyyyMMddHHmmssffff");
                }
                jo1.Add("MSGID", jylsh);
                jo1.Add("Mdtrtareaadmvs", Global.inf.areaCode);
                jo1.Add("InsuplcAdmdvs", Global.pat.insuplc_admdvs);
                jo1.Add("PSNNO", Global.pat.psn_no);
                jo1.Add("inf_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                jo1.Add("RecerSyscode", "");
                jo1.Add("DevNo", "");
                jo1.Add("Opter", Global.user.ID);
                jo1.Add("OpterName", Global.user.name);
                jo1.Add("FixMedinsCode", Global.inf.hospitalNO);
                jo1.Add("FixMedinsName", Global.inf.hospitalName);
                jo1.Add("Inparam", jysr);
                // appcode above 0 means success, so the reply (jysc) is stored. Otherwise the
                // component's error text (appmsg) is stored. The -1 default from a call that never
                // ran takes the error branch.
                if (appcode > 0)
                    jo1.Add("Outparam", jysc);
                else
                    jo1.Add("Outparam", appmsg);
                // Stores the numeric appcode as text in InparamPlain, so a failed call is visible
                // in the record.
                jo1.Add("InparamPlain", appcode.ToString());
                jo1.Add("OutparamPlain", "");
                jo1.Add("Validflag", 1);
                jo1.Add("updateUserID", Global.user.ID);

                // setIrisInpar wraps the record with the code, and invokeInsuService sends it to
                // the configured insurance endpoint.
                jo = JsonHelper.setIrisInpar("09010079", jo1);
                resp = invokeInsuService(jo.ToString(), "保存日志到数据库(通用)").ToString();

            }
            catch (Exception e)
            {
                resp = JsonHelper.setExceptionJson(-100, "保存日志异常", e.Message).ToString();
                Global.writeLog_Iris("保存日志异常:" + resp.ToString());

            }


        }


        /// <summary>
        /// 保存日志无撤销
        /// </summary>
        /// <param name="funNO">功能编号</param>
        /// <param name="inpar">交易入参</param>
        /// <param name="outpar">交易返回</param>
        public void saveYHMPLog(string funNO, string inpar, string outpar )
        {
            dynamic jo = new JObject();            
            JObject jo1 = new JObject();
            string resp = "";
            try
            {                
                jo1.Add("HospitalDr", Global.inf.hospitalDr);
                jo1.Add("InterfaceDr", Global.inf.interfaceDr);
                jo1.Add("Infno", funNO);
                // MSGID is always generated here, as "MPay" plus an 18-digit timestamp.
                jo1.Add("MSGID", "MPay" + DateTime.Now.ToString("yyyyMMddHHmmssffff"));
                jo1.Add("Mdtrtareaadmvs", Global.inf.areaCode);
                jo1.Add("InsuplcAdmdvs", Global.pat.insuplc_admdvs);
                jo1.Add("PSNNO", Global.pat.psn_no);
                jo1.Add("inf_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                jo1.Add("RecerSyscode", "");
                jo1.Add("DevNo", "");
                jo1.Add("Opter", Global.user.ID);
                jo1.Add("OpterName", Global.user.name);
                jo1.Add("FixMedinsCode", Global.inf.hospitalNO);
                jo1.Add("FixMedinsName", Global.inf.hospitalName);
                // Both strings must be JSON object text. Empty or non-JSON text makes Parse throw,
                // and the catch logs the partial record instead.
                jo1.Add("Inparam", JObject.Parse(inpar));
                jo1.Add("Outparam", JObject.Parse(outpar));
                jo1.Add("InparamPlain", "");
                jo1.Add("OutparamPlain", "");
                jo1.Add("Validflag", 1);
                jo1.Add("updateUserID", Global.user.ID);

                jo = JsonHelper.setIrisInpar("09010079", jo1);
                resp = invokeInsuService(jo.ToString(), "保存日志到数据库(通用)").ToString();

            }
            catch (Exception e)
            {
                resp = JsonHelper.setExceptionJson(-100, "保存日志异常", e.Message).ToString();
                // Logs jo1 as built so far, which shows the field where parsing stopped.
                Global.writeLog_Iris("saveYHMPLog", jo1.ToString(), "保存日志异常:" + resp.ToString());

            }


        }

        /// <summary>
        /// 初始化YHCom的部件
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        static public int initYHCom(out string output)
        {
            // Maps Init's result to 0 when it is above 0 and to -1 otherwise. If yhCom is still
            // null, the call throws, and the catch returns -2 with the exception message.
            output = "";

            try
            {
                if (yhCom.Init(out output) > 0)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception e)
            {
                output = e.Message;
                return -2;

            }
        }

        /// <summary>
        /// YHCom交易 无撤销
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public int invokeYHCom(string funNO, string input, out string output)
        {
            output = "";
            string buf = ""; //eg:jylsh
            string jyyzm = "";
            string appOut = "";
            string icOut = string.Empty;
            try
            {
                XmlHelper conster = new XmlHelper();
                // The input must be well-formed XML; malformed text throws and returns -2.
                System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(input);
                string strInput = conster.setInput(root);


                if (yhCom != null)
                {
                    int appcode = -1;
                    // buf receives the transaction id, jyyzm the validation code, appOut the reply
                    // and icOut the error text. appcode starts at -1 so that a value left unset
                    // counts as a failure.
                    yhCom.Call(funNO, strInput, ref buf, ref jyyzm, ref appOut, ref appcode, ref icOut);
                    if (appcode > 0)
                    {
                        output = appOut;
                        // Saves the id and code that confirmYHCom and cancleYHCom read later; they
                        // are updated only on success.
                        Global.curEvt.msgid = buf;
                        Global.curEvt.jyyzm = jyyzm;                       
                        return 0;
                    }

                    else
                    {
                        output = icOut;
                        // -1 covers both component failure and a missing yhCom; -2 is kept for
                        // exceptions.
                        return -1;
                    }
                }
                else
                {
                    output = "未检测到YHCom实例";
                    return -1;
                }


            }
            catch (Exception e)
            {
                output = e.Message;
                return -2;
            }
            finally
            {
                // Logs the raw XML input, not the converted strInput. buf and jyyzm stay empty if
                // the call never ran.
                Global.writeLog(funNO+ "(jylsh:" + buf + "jyyzm;" + jyyzm + ")" , input, output);
            }

        }


        /// <summary>
        /// YHCom交易 带撤销
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="jo"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public int invokeYHCom(string funNO, Newtonsoft.Json.Linq.JObject jo, out string output)
        {
            output = "";
            string jysr = "";
            string jylsh = ""; //eg:jylsh
            string jyyzm = "";
            string appOut = "";
            string icOut = string.Empty;
            string xml = "";
            // Declared outside the try so that the finally block can pass it to saveYHLog; it
            // stays -1 if an exception comes before Call.
            int appcode = -1;

            try
            {
                JObject jo1 = new JObject();
                // Wraps the caller's object under "input" before converting it, so the XML has a
                // single root for XElement.Parse.
                jo1.Add("input", jo);
                XmlHelper conster = new XmlHelper();
                xml = conster.ToXML(jo1.ToString());
                System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(xml);
                jysr = conster.setInput(root);


                if (yhCom != null)
                {
                    // Same call and result handling as the string overload, but this overload also
                    // stores a database log record in the finally block.
                    yhCom.Call(funNO, jysr, ref jylsh, ref jyyzm, ref appOut, ref appcode, ref icOut);
                    if (appcode > 0)
                    {
                        output = appOut;
                        Global.curEvt.msgid = jylsh;
                        Global.curEvt.jyyzm = jyyzm;
                        return 0;
                    }

                    else
                    {
                        output = icOut;
                        return -1;
                    }
                }
                else
                {
                    output = "未检测到YHCom实例";
                    return -1;
                }


            }
            catch (Exception e)
            {
                output = e.Message;
                return -2;
            }
            finally
            {
                Global.writeLog(funNO + "(jylsh:" + jylsh + ";" + "jyyzm:" + jyyzm + ")", jysr, output);
                // Runs on every exit, including the missing-instance and exception paths, so each
                // attempt gets a database record.
                saveYHLog(funNO, jysr, jylsh, jyyzm, appOut, appcode, icOut);


            }

        }



        /// <summary>
        /// YHCom确认交易
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public int confirmYHCom(out string output)
        {
            output = "";
            // Reads the values stored by the last successful invokeYHCom; they are empty or stale
            // if none has run.
            string jylsh = DordaVik.Variables.Global.curEvt.msgid;
            string jyyzm = DordaVik.Variables.Global.curEvt.jyyzm;
            string ER = string.Empty;
            try
            {
                XmlHelper conster = new XmlHelper();


                if (yhCom != null)
                {
                    int appcode;
                    // Confirm returns its message in ER on both success and failure, so output
                    // always carries the component's text.
                    yhCom.Confirm(jylsh, jyyzm, out appcode, out ER);
                    if (appcode > 0)
                    {
                        output = ER;
                        return 0;
                    }

                    else
                    {
                        output = ER;
                        return -1;
                    }
                }
                else
                {
                    output = "未检测到YHCom实例";
                    return -1;
                }


            }
            catch (Exception e)
            {
                output = e.Message;
                return -2;
            }
            finally
            {
                Global.writeLog("confirm", "jylsh:" + jylsh + Environment.NewLine + "jyyzm:" + jyyzm, output);
            }

        }



        /// <summary>
        /// YHCom撤销交易
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public int cancleYHCom(out string output)
        {
            output = "";
            // Only the transaction id is needed to cancel; the validation code is not sent.
            string jylsh = DordaVik.Variables.Global.curEvt.msgid;
            string ER = string.Empty;

            try
            {
                if (yhCom != null)
                {
                    int appcode;
                    // appcode above 0 means the cancel succeeded and the method returns 0;
                    // otherwise it returns -1 with the component's message.
                    yhCom.Cancel(jylsh, out appcode, out ER);
                    if (appcode > 0)
                    {
                        output = ER;
                        return 0;
                    }

                    else
                    {
                        output = ER;
                        return -1;
                    }
                }
                else
                {
                    output = "未检测到YHCom实例";
                    return -1;
                }


            }
            catch (Exception e)
            {
                output = e.Message;
                return -2;
            }
            finally
            {
                Global.writeLog("cancle", "jylsh:" + jylsh, output);
            }
        }


        /// <summary>
        /// 中心服务（包含互联互通服务）
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public JObject InvokeCenterServiceOfMutualAid(string funNO, string data)
        {
            string err = "";
            string output = "";
            List<string> funs = new List<string>() { "1101", "2102", "2102", "2201", "2207", "2207A", "2401", "2601", "3201", "3202", "3203", "S2101", "2304", "S3501", "S3203" };

            JObject jo = new JObject();
            try
            {
                // The int result is not checked. On failure, output holds error text or an
                // exception message instead of XML reply data.
                invokeYHCom(funNO, data, out output);
                XmlHelper conster = new XmlHelper();
                // Converts the XML reply to JSON text and parses it. Error text that does not
                // convert to a JSON object throws, and the catch returns infcode -1.
                return JObject.Parse(conster.ToJSON(output));
            }
            catch (Exception ex)
            {

                jo.Add("infcode", -1);
                jo.Add("err_msg", ex.Message);
                return jo;
            }
        }
    }
}
