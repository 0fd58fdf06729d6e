using System;
using System.Globalization;
using DordaVik.Variables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DordaVik.Helper
{
    /// <summary>
    /// JSON helpers shared by every job: reading values by path, and building and reading the
    /// platform envelope {errorCode, errorMessage, result} and the centre request/reply.
    /// </summary>
    public static class JsonHelper
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// 按路径取值，如 "output.sqldata.row[0].PRMMSG"。A missing path, a null object or a null
        /// value gives "". A string comes back as is, a number or boolean as JSON prints it, and
        /// an object or array as compact JSON text, so callers can parse it again. Index [0] on an
        /// object gives the object itself: XML converted to JSON holds a single row as an object.
        /// </summary>
        public static string getDestValue(JObject jo, string path)
        {
            JToken token = jo;
            foreach (string part in path.Split('.'))
            {
                string[] segs = part.Split('[');
                if (segs[0] != "")
                    token = token is JObject obj ? obj[segs[0]] : null;
                for (int i = 1; i < segs.Length && token != null; i++)
                {
                    int index = int.Parse(segs[i].TrimEnd(']'));
                    if (token is JArray ja)
                        token = index < ja.Count ? ja[index] : null;
                    else if (index != 0)
                        token = null;
                }
                if (token == null)
                    return "";
            }
            if (token.Type == JTokenType.Null || token.Type == JTokenType.Undefined)
                return "";
            if (token.Type == JTokenType.String)
                return (string)token;
            // Dates and the like print quoted; the quotes are dropped.
            return token.ToString(Formatting.None).Trim('"');
        }

        /// <summary>
        /// 平台入参 {"code":code,"session":[...],"params":[data]}
        /// </summary>
        public static JObject setIrisInpar(string code, JObject data)
        {
            return setIrisInpar(code, new JArray(data));
        }

        /// <summary>
        /// 平台入参，params 即为传入的数组
        /// </summary>
        public static JObject setIrisInpar(string code, JArray data)
        {
            JObject jo = new JObject();
            jo.Add("code", code);
            jo.Add("session", Global.curEvt.jaSession ?? new JArray());
            jo.Add("params", data);
            return jo;
        }

        /// <summary>
        /// 返回值 {"errorCode":code,"errorMessage":msg,"result":data}
        /// </summary>
        public static JObject setIrisReturnValue(int code, string msg, JObject data)
        {
            JObject jo = new JObject();
            jo.Add("errorCode", code);
            jo.Add("errorMessage", msg);
            jo.Add("result", data);
            return jo;
        }

        /// <summary>
        /// 异常返回值: the same envelope with "title:msg" as the message and no result.
        /// </summary>
        public static JObject setExceptionJson(int code, string title, string msg)
        {
            string text = title;
            if (!string.IsNullOrEmpty(msg))
                text = title == "" ? msg : title.TrimEnd(':', '：') + "：" + msg;
            return setIrisReturnValue(code, text, null);
        }

        /// <summary>
        /// 解析平台返回值: errorCode (0 = success), msg = errorMessage. No errorCode gives -1.
        /// </summary>
        public static int parseIrisRtnValue(JObject jo, out string msg)
        {
            return parseRtnValue(jo, "errorCode", "errorMessage", out msg);
        }

        /// <summary>
        /// 解析中心返回值: infcode (0 = success), msg = err_msg.
        /// </summary>
        public static int parseCenterRtnValue(JObject jo, out string msg)
        {
            return parseRtnValue(jo, "infcode", "err_msg", out msg);
        }

        /// <summary>
        /// 解析移动支付返回值: code (0 = success), msg = message. An {infcode, err_msg} error
        /// object has no code, so it counts as a failure.
        /// </summary>
        public static int parseMPRtnValue(JObject jo, out string msg)
        {
            return parseRtnValue(jo, "code", "message", out msg);
        }

        /// <summary>
        /// A missing or non-numeric code gives -1; an empty message falls back to the message of
        /// the other reply shapes, so error objects built by InvokeHelper still explain themselves.
        /// </summary>
        private static int parseRtnValue(JObject jo, string codeKey, string msgKey, out string msg)
        {
            msg = "";
            if (jo == null)
                return -1;
            msg = getDestValue(jo, msgKey);
            if (msg == "")
                msg = getDestValue(jo, "err_msg") + getDestValue(jo, "errorMessage");
            int code;
            return int.TryParse(getDestValue(jo, codeKey), out code) ? code : -1;
        }

        /// <summary>
        /// 中心服务入参: the centre message header around the input object.
        /// </summary>
        public static string setCenterInpar(string funNO, string inputJson)
        {
            DateTime now = DateTime.Now;
            JObject jo = new JObject();
            jo.Add("infno", funNO);
            jo.Add("msgid", Global.inf.hospitalNO + now.ToString("yyyyMMddHHmmss") + random.Next(10000).ToString("D4"));
            jo.Add("inf_time", now.ToString("yyyy-MM-dd HH:mm:ss"));
            jo.Add("opter", Global.user.ID);
            jo.Add("opter_name", Global.user.name);
            jo.Add("fixmedins_code", Global.inf.hospitalNO);
            jo.Add("fixmedins_name", Global.inf.hospitalName);
            jo.Add("sign_no", Global.curEvt.signno);
            jo.Add("input", JToken.Parse(inputJson));
            return jo.ToString(Formatting.None);
        }

        /// <summary>
        /// 取金额: a missing, empty or non-numeric value gives 0.
        /// </summary>
        public static decimal getDecimalFee(JObject jo, string key)
        {
            decimal fee;
            return decimal.TryParse(getDestValue(jo, key), NumberStyles.Number, CultureInfo.InvariantCulture, out fee) ? fee : 0M;
        }

        /// <summary>
        /// 压缩JSON为一行; text that is not JSON comes back unchanged.
        /// </summary>
        public static string Compress(string json)
        {
            try
            {
                return JToken.Parse(json).ToString(Formatting.None);
            }
            catch (Exception)
            {
                return json;
            }
        }

        /// <summary>
        /// 压缩JSON为一行
        /// </summary>
        public static string Compress(JObject jo)
        {
            return jo == null ? "" : jo.ToString(Formatting.None);
        }
    }
}
