/*
 * Wraps the YinHaiCom COM bridge in methods that return 0 on success, -1 when the component
 * reports a non-positive code or is absent, and -2 when an exception escapes, with the message or
 * payload in output. A transaction starts with invokeYHCom, which on success stores the serial
 * number and check code in Global.curEvt. confirmYHCom or cancleYHCom then read those fields back,
 * so they only act on the most recent successful invoke. Each public call except the last logs in
 * a finally block, whatever the outcome.
 */
using System;
using System.Collections.Generic;

namespace DordaVik.Helper
{
    class YHComInvoker
    {
        /// <summary>
        /// initYHCom must run on this before any invoke, confirm or cancel, because YinHaiCom needs
        /// the type and instance that its Init sets up.
        /// </summary>
        public YinHaiCom yhCom;

        InvokeHelper invoker = new InvokeHelper();

        public YHComInvoker()
        {
            yhCom = new YinHaiCom();
        }


        /// <summary>
        /// 初始化COM组件
        /// </summary>
        public int initYHCom(out string output)
        {
            output = "";
            try
            {
                // Init returns the component's own code, or -1 when the ProgID cannot be resolved;
                // any positive value counts as success, e.g. 1 gives 0 while 0 or -1 gives -1 with
                // the component's message in output.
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
        /// 交易无计算时加密算法
        /// </summary>
        public int invokeYHCom(string funNO, string input, out string output)
        {
            output = "";
            String prm_jylsh = "";
            String jyyzm = "";
            String jysc_base23 = "";
            string prm_appmsg = "";

            try
            {
                XmlHelper xhper = new Helper.XmlHelper();
                // input must be well-formed XML; XElement.Parse throws otherwise, which lands in
                // the catch and returns -2.
                String inputStr = xhper.setInput(System.Xml.Linq.XElement.Parse(input));

                if (yhCom != null)
                {
                    int prm_appcode = -1;
                    // Call resets its outputs and catches its own exceptions, so a failure inside
                    // it arrives here as prm_appcode -1, giving -1 with a possibly empty output
                    // rather than -2.
                    yhCom.Call(funNO, inputStr, ref prm_jylsh, ref jyyzm, ref jysc_base23, ref prm_appcode, ref prm_appmsg);

                    if (prm_appcode > 0)
                    {
                        output = jysc_base23;
                        // These two values identify the pending transaction for confirmYHCom and
                        // cancleYHCom; a later successful invoke overwrites them.
                        DordaVik.Variables.Global.curEvt.msgid = prm_jylsh;
                        DordaVik.Variables.Global.curEvt.jyyzm = jyyzm;
                        return 0;
                    }
                    else
                    {
                        output = prm_appmsg;
                        return -1;
                    }
                }
                {
                    // Reached only when yhCom is null, since both branches of the if above return.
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
                // This overload logs the caller's original input, not the converted inputStr.
                DordaVik.Variables.Global.writeLog(funNO+"(jylsh:"+prm_jylsh+"jyyzm;"+ jyyzm + ")", input, output);
            }
        }

        /// <summary>
        /// 交易无计算时加密算法
        /// </summary>
        public int invokeYHCom(string funNO, Newtonsoft.Json.Linq.JObject jo, out string output)
        {
            output = "";
            String prm_jylsh = "";
            String jyyzm = "";
            String jysc_base23 = "";
            string prm_appmsg = string.Empty;
            string inputStr = "";
            // Declared outside the try so the finally can pass it to saveYHLog; it stays -1 if
            // conversion throws before Call.
            int prm_appcode = -1;

            try
            {
                //XML参数形式传入
                Newtonsoft.Json.Linq.JObject j = new Newtonsoft.Json.Linq.JObject();
                // Puts the caller's fields under a single input key, e.g. {"a":1} becomes
                // {"input":{"a":1}}, before ToXML converts it.
                j.Add("input", jo);
                XmlHelper xhper = new Helper.XmlHelper();
                inputStr = xhper.ToXML(j.ToString());
                inputStr = xhper.setInput(System.Xml.Linq.XElement.Parse(inputStr));


                if (yhCom != null)
                {
                    yhCom.Call(funNO, inputStr, ref prm_jylsh, ref jyyzm, ref jysc_base23, ref prm_appcode, ref prm_appmsg);

                    if (prm_appcode > 0)
                    {
                        output = jysc_base23;
                        DordaVik.Variables.Global.curEvt.msgid = prm_jylsh;
                        DordaVik.Variables.Global.curEvt.jyyzm = jyyzm;
                        return 0;
                    }
                    else
                    {
                        output = prm_appmsg;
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
                // Logs the converted inputStr and hands every raw COM result to saveYHLog; if
                // conversion threw, inputStr holds the last value it reached.
                DordaVik.Variables.Global.writeLog(funNO + "(jylsh:" + prm_jylsh + "jyyzm;" + jyyzm + ")", inputStr, output);
                invoker.saveYHLog(funNO, inputStr, prm_jylsh, jyyzm, jysc_base23, prm_appcode, prm_appmsg);
            }
        }


        /// <summary>
        /// 确认交易
        /// </summary>
        public int confirmYHCom(out String output)
        {
            output = "";
            // Read before the try so the finally can log them even when the call throws.
            string ls_msgid = DordaVik.Variables.Global.curEvt.msgid;
            string ls_jyyzm = DordaVik.Variables.Global.curEvt.jyyzm;
            string prm_appmsg = String.Empty;

            try
            {   
                XmlHelper xhper = new Helper.XmlHelper();
                if (yhCom != null)
                {
                    int prm_appcode;
                    yhCom.Confirm(ls_msgid, ls_jyyzm, out prm_appcode, out prm_appmsg);                   
                    if (prm_appcode > 0)
                    {
                        output = prm_appmsg;
                        return 0;
                    }
                    else
                    {
                        output = prm_appmsg;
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
                DordaVik.Variables.Global.writeLog("confirm",
                    "jylsh:" + ls_msgid
                    + Environment.NewLine
                + "jyyzm:" + ls_jyyzm, output);
            }
        }

        /// <summary>
        /// 取消交易
        /// </summary>
        public int cancleYHCom(out String output)
        {
            output = "";
            string ls_msgid = DordaVik.Variables.Global.curEvt.msgid;
            string prm_appmsg = string.Empty;
            try
            {
                if (yhCom != null)
                {
                    int prm_appcode;
                    yhCom.Cancel(ls_msgid, out prm_appcode, out prm_appmsg);
                    if (prm_appcode > 0)
                    {
                        output = prm_appmsg;
                        return 0;
                    }
                    else
                    {
                        output = prm_appmsg;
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
                DordaVik.Variables.Global.writeLog("cancle", "jylsh:" + ls_msgid, output);
            }
        }



        /// <summary>
        /// 调用省互济中心微服务
        /// </summary>
        public Newtonsoft.Json.Linq.JObject InvokeCenterServiceOfMutualAid(string funNO, string data)
        {
            string com_in = "";
            string com_out = "";
            List<string> Base64List = new List<string>() {
                "1101", "2102", "2102", "2201" ,"2207", "2207A", "2401", "2601", "3201", "3202", "3203", "S2101", "2304", "S3501", "S3203"};

            Newtonsoft.Json.Linq.JObject jo = new Newtonsoft.Json.Linq.JObject();
            try
            {
                // The result depends only on com_out: on failure it holds an error message instead
                // of component output, and if ToJSON or Parse then throws, the catch returns
                // infcode -1 with err_msg.
                invokeYHCom(funNO, data, out com_out);
                XmlHelper xlper = new Helper.XmlHelper();
                jo = Newtonsoft.Json.Linq.JObject.Parse(xlper.ToJSON(com_out));

                return jo;
            }
            catch (Exception e)
            {
                // jo is still empty here, since it is reassigned only after Parse succeeds.
                jo.Add("infcode", -1);
                jo.Add("err_msg", e.Message);
                return jo;
            }

        }

    }
}
