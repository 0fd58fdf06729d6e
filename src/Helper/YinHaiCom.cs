using System;
using System.Text;
using System.Reflection;

namespace DordaVik.Helper
{
    /// <summary>
    /// Late-bound access to the interface COM component by ProgID; every call goes through
    /// reflection, so method names and argument order must match the component exactly.
    /// </summary>
    class YinHaiCom
    {

        string progID1 = "yinhai.TAIYUAN.interface";
        Type YinHaiComType;
        object YinHaiComInstance;

        /// <summary>
        /// 框架对象初始化方法
        /// </summary>
        public int Init(out string appMsg)
        {
            appMsg = "";
            //通过命名加载COM组建
            YinHaiComType = ProgIdActivator.GetTypeFromProgID(progID1);
            if (YinHaiComType != null)
            {
                DordaVik.Variables.Global.writeLog("开始COM组件Init");
                //创建COM实例
                YinHaiComInstance = Activator.CreateInstance(YinHaiComType);
                if (YinHaiComInstance != null)
                {
                    DordaVik.Variables.Global.writeLog("Init实例创建成功");
                }


                //初始化COM组件的输出参数
                Object[] initParam = new Object[] { 0, "" };
                //多参数数组字段修改追踪
                ParameterModifier[] pms = new ParameterModifier[1];
                //手动指定参数修改集合（对应指定XXX.DLL下的接口方法的参数）
                //需要修改的参数个数
                pms[0] = new ParameterModifier(2);

                //替换初始化的Init参数
                pms[0][0] = true;
                // Both Init arguments are by-reference; without these flags the values written by
                // the component are not copied back into initParam.
                pms[0][1] = true;



                //反射调用方式
                YinHaiComType.InvokeMember("yh_interface_init", System.Reflection.BindingFlags.InvokeMethod, null, YinHaiComInstance, initParam, pms, null, null);

                appMsg = initParam[1].ToString();
                var actionStr = "加载成功：" + initParam[1].ToString();
                DordaVik.Variables.Global.writeLog(actionStr + "___" + initParam[0].ToString());
                // The component's own code is returned unchanged; YHComInvoker treats only values
                // above zero as success.
                return Convert.ToInt32(initParam[0]);
            }
            else
            {

                var actionStr = "YinHaiComType加载失败！";
                appMsg = actionStr;
                DordaVik.Variables.Global.writeLog(actionStr);
                return -1;
            }
        }

        public void Call(string jybh, string jysr, ref string jylsh, ref string jyyzm, ref string jysc, ref int appcode, ref string appmsg)
        {
            jylsh = "";
            jyyzm = "";
            jysc = "";
            appmsg = "";
            // All outputs are reset first, so any early return or caught exception yields appcode
            // -1 with empty serial number and check code.
            appcode = -1;
            try
            {
                if (YinHaiComType != null)
                {
                    if (YinHaiComInstance != null)
                    {
                    }
                    else
                    {
                        appmsg = "实例不存在！";
                        DordaVik.Variables.Global.writeLog("实例不存在");
                        return;
                    }

                    StringBuilder jyyzmsb = new StringBuilder();
                    // This replaces the empty builder on the line above; neither builder, jyfjg,
                    // jysrhex nor jysrbyte is passed to the component.
                    jyyzmsb = new StringBuilder(jysr);
                    var jyfjg = "";
                    jyfjg = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.Default.GetBytes(jybh));
                    var jysrhex = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.Default.GetBytes(jysr));


                    var jysrbyte = System.Text.Encoding.ASCII.GetBytes(jysr);

                    //组织调用的参数
                    Object[] paramArray = new Object[] { jybh, jysr, jylsh, jyyzm, jysc, appcode, appmsg };
                    //多参数数组字段修改追踪
                    ParameterModifier[] pmns = new ParameterModifier[1];
                    //手动指定参数修改集合（对应指定XXX.DLL下的接口方法的参数）
                    //需要修改的参数个数
                    pmns[0] = new ParameterModifier(7);

                    //替换方法参数init
                    pmns[0][0] = false;
                    pmns[0][1] = false;
                    // Slots 2 to 6 (serial number, check code, result, appcode, message) are
                    // written by the component and read back from paramArray after the call.
                    pmns[0][2] = true;
                    pmns[0][3] = true;
                    pmns[0][4] = true;
                    pmns[0][5] = true;
                    pmns[0][6] = true;
                    
                    //反射调用方式
                    YinHaiComType.InvokeMember("yh_interface_call", System.Reflection.BindingFlags.InvokeMethod, null, YinHaiComInstance, paramArray, pmns, null, null);

                    jylsh = paramArray[2].ToString();
                    jyyzm = paramArray[3].ToString();
                    jysc = paramArray[4].ToString();
                    // Goes through ToString because the component may return the code as a non-int
                    // variant.
                    appcode = Convert.ToInt32(paramArray[5].ToString());
                    appmsg = paramArray[6].ToString();
                }
                else
                {
                    appmsg = "COM加载失败！";
                    DordaVik.Variables.Global.writeLog("COM加载失败！");
                }
            }
            catch (Exception exp)
            {
                // Exceptions are only logged; appmsg stays empty, so the caller sees appcode -1
                // with no message.
                DordaVik.Variables.Global.writeLog("call异常：" + exp.Message);
            }
        }

        public void Confirm(string jylsh, string jyyzm, out int appcode, out string appmsg)
        {
            appmsg = "";
            appcode = -1;
                // Built before the try so the initial -1 and "" are the values sent in the
                // by-reference slots.
                Object[] paramArray = new Object[] { jylsh, jyyzm, appcode, appmsg };
            try
            {
                if (YinHaiComType != null)
                {
                    if (YinHaiComInstance != null)
                    {
                        DordaVik.Variables.Global.writeLog("实例创建成功,准备调用Confirm服务");
                    }
                    else
                    {
                        appmsg = "实例不存在！";
                        DordaVik.Variables.Global.writeLog("实例不存在");
                        return;
                    }

                    //多参数数组字段修改追踪
                    ParameterModifier[] pmqr = new ParameterModifier[1];
                    //手动指定参数修改集合（对应指定XXX.DLL下的接口方法的参数）
                    //需要修改的参数个数
                    pmqr[0] = new ParameterModifier(4);

                    //替换方法参数
                    pmqr[0][2] = true;
                    // Slots 0 and 1 stay unflagged because the serial number and check code are
                    // inputs only.
                    pmqr[0][3] = true;
                    //反射调用方式
                    YinHaiComType.InvokeMember("yh_interface_confirm", System.Reflection.BindingFlags.InvokeMethod, null, YinHaiComInstance, paramArray, pmqr, null, null);
                    appcode = Convert.ToInt32(paramArray[2].ToString());
                    appmsg = paramArray[3].ToString();
                }
                else
                {
                    appmsg = "COM加载失败！";
                    DordaVik.Variables.Global.writeLog("COM加载失败！");
                }
            }
            catch (Exception exp)
            {
                DordaVik.Variables.Global.writeLog("confirm异常：" + exp.Message);
            }
        }

        public void Cancel(string jylsh, out int appcode, out string appmsg)
        {
            appmsg = "";
            appcode = -1;
            try
            {
                if (YinHaiComType != null)
                {
                    if (YinHaiComInstance != null)
                    {
                        DordaVik.Variables.Global.writeLog("实例创建成功,准备调用Cancel服务");
                    }
                    else
                    {
                        appmsg = "实例不存在！";
                        DordaVik.Variables.Global.writeLog("实例不存在");
                        return;
                    }

                    Object[] paramArray = new Object[] { jylsh, appcode, appmsg };

                    //多参数数组字段修改追踪
                    ParameterModifier[] qx = new ParameterModifier[1];
                    //手动指定参数修改集合（对应指定XXX.DLL下的接口方法的参数）
                    //需要修改的参数个数
                    qx[0] = new ParameterModifier(3);

                    //替换方法参数
                    qx[0][1] = true;
                    // Slots 1 and 2 receive the component's code and message; slot 0, the serial
                    // number, is input only.
                    qx[0][2] = true;

                    //反射调用方式
                    YinHaiComType.InvokeMember("yh_interface_cancel", System.Reflection.BindingFlags.InvokeMethod, null, YinHaiComInstance, paramArray, qx, null, null);
                    appcode = Convert.ToInt32(paramArray[1].ToString());
                    appmsg = paramArray[2].ToString();
                }
                else
                {
                    appmsg = "COM加载失败！";
                    DordaVik.Variables.Global.writeLog("COM加载失败！");
                }
            }
            catch (Exception exp)
            {
                DordaVik.Variables.Global.writeLog("cancle异常：" + exp.Message);
            }
        }


        public void Destroy(out string output)
        {

            if (YinHaiComType != null)
            {


                // The instance made by Init is the one destroyed.
                if (YinHaiComInstance != null)
                {
                    DordaVik.Variables.Global.writeLog("实例创建成功,准备调用Call服务");
                }
                else
                {
                    output = "实例不存在！";
                    DordaVik.Variables.Global.writeLog("实例不存在");
                    return;
                }

                //组织调用的参数
                Object[] paramArray = new Object[] { };
                // An empty modifier array matches the empty argument list; any non-empty modifiers
                // would need the same count as the arguments.
                ParameterModifier[] pmn = new ParameterModifier[] { };

                //反射调用方式
                YinHaiComType.InvokeMember("yh_CHS_destroy", System.Reflection.BindingFlags.InvokeMethod, null, YinHaiComInstance, paramArray, pmn, null, null);


                output = "destroy成功！";
            }
            else
            {
                output = "COM加载失败！";
                DordaVik.Variables.Global.writeLog("COM加载失败！");
            }
        }

    }



}
