/*
 * Holds process-wide static state that other classes read directly, such as the interface info and
 * current user that MIIrisServices puts into its requests. It also provides log writers that each
 * append to a per-day file in a Log folder under curEvt.path, where the file suffix picks the
 * stream: _YB, _tmp, _Encrypt or _iris. The fields start null and are public and unsynchronized,
 * so they must be assigned before use. Every writer needs curEvt to be set first. IsNeedEncrypt is
 * a plain membership test on a function number.
 */
using DordaVik.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DordaVik.Variables
{
    public static class Global//全局变量
    {
        /// <summary>
        /// his配置文件
        /// </summary>
        public static IrisConfigue hisConfig;
        /// <summary>
        /// 医保配置文件
        /// </summary>
        public static IrisConfigue insuConfig;
        /// <summary>
        /// 医保接口信息
        /// </summary>
        public static InterfaceInfo inf;
        public static Patients pat;
        /// <summary>
        /// 当前医院信息
        /// </summary>
        public static currentEnvironment curEvt;
        /// <summary>
        /// 当前用户
        /// </summary>
        public static User user;
        /// <summary>
        /// 业务类型
        /// </summary>
        public static string businessType;
        /// <summary>
        /// 交易类型
        /// </summary>
        public static OperationType operationType;
        /// <summary>
        /// 社保settlement表
        /// </summary>
        public static Settlements settl;
        /// <summary>
        /// 方法出入参日志
        /// </summary>
        /// <param name="content"></param>
        public static void writeLog(string content)
        {
            // Relies on curEvt being set; if curEvt.path is "C:\App", logs go to "C:\App\Log".
            string path = curEvt.path + "\\Log";
            // The current day is part of the name, so each day starts a new file.
            string file = DateTime.Now.ToString("yyyy-MM-dd") + "_YB.Log";
            Log log = new Log(path, file);
            // The header stamps the entry to four fractional-second digits so that entries written
            // close together can be told apart.
            string uniqueContent = "**********" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
            log.Write(uniqueContent + content);
        }

        /// <summary>
        /// 方法出入参日志
        /// </summary>
        /// <param name="content"></param>
        public static void writeLog_tmp(string content)
        {
            string path = curEvt.path + "\\Log";
            string file = DateTime.Now.ToString("yyyy-MM-dd") + "_tmp.Log";
            Log log = new Log(path, file);
            string uniqueContent = "**********" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
            log.Write(uniqueContent + content);
        }

        /// <summary>
        /// 加密解密日志
        /// </summary>
        /// <param name="content"></param>
        public static void writeLog_encrypt(string content)
        {
            string path = curEvt.path + "\\Log";
            string file = DateTime.Now.ToString("yyyy-MM-dd") + "_Encrypt.Log";
            Log log = new Log(path, file);
            string uniqueContent = "**********" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
            log.Write(uniqueContent + content);
        }

        public static bool IsNeedEncrypt(string funNO)
        {
            // The list is rebuilt on each call; only an exact, case-sensitive match returns true,
            // and null or any other value returns false.
            List<string> funNOList = new List<string>{ "10000" };
            if (funNOList.Contains(funNO))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 交易日志
        /// </summary>
        /// <param name="tradeName"></param>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        public static void writeLog(string tradeName, string inParam, string outParam)
        {
            // Writes to the same _YB file as the single-argument overload, so plain entries and
            // trade entries share one file in call order.
            string path = curEvt.path + "\\Log";
            string file = DateTime.Now.ToString("yyyy-MM-dd") + "_YB.Log";
            Log log = new Log(path, file);
            // Each trade entry begins with a banner line and then has one line each for name,
            // input and output.
            string content = "****************************交易开始(" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + ")****************************\r\n";
            content = content + "交易名称：" + tradeName + "\r\n";
            content = content + "交易入参：\t" + inParam + "\r\n";
            content = content + "交易出参：\t" + outParam + "\r\n";
            log.Write(content);
        }
        public static void writeLog_Iris(string content)
        {
            // The same format as writeLog(string), but in the _iris file.
            string path = curEvt.path + "\\Log";
            string file = DateTime.Now.ToString("yyyy-MM-dd") + "_iris.Log";
            Log log = new Log(path, file);
            string uniqueContent = "**********" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
            log.Write(uniqueContent + content);
        }
        /// <summary>
        /// The same three-part trade format as writeLog(tradeName, inParam, outParam), written to
        /// the _iris file instead.
        /// </summary>
        public static void writeLog_Iris(string tradeName, string inParam, string outParam)
        {
            string path = curEvt.path + "\\Log";
            string file = DateTime.Now.ToString("yyyy-MM-dd") + "_iris.Log";
            Log log = new Log(path, file);
            string content = "****************************交易开始(" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + ")****************************\r\n";
            content = content + "交易名称：" + tradeName + "\r\n";
            content = content + "交易入参：\t" + inParam + "\r\n";
            content = content + "交易出参：\t" + outParam + "\r\n";
            log.Write(content);
        }
    }
}
