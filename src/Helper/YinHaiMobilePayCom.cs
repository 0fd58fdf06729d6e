/*
 * Late-binds to a second COM component by ProgID and forwards a transaction to its yh_pwdmod
 * function as a JSON envelope built by getMsg. The constructor resolves and creates the instance
 * once; yh_pwdmod returns a text message instead of calling when either step failed. Every
 * outcome, errors included, comes back as a plain string and is logged.
 */
using System;

namespace DordaVik.Helper
{
   class YinHaiMobilePayCom
    {

        Type YinHaiComType;
        object YinHaiComInstance;

        string progID = "YhPwdInterface.yh_pwdinterface";



        public YinHaiMobilePayCom()
        {
            try
            {
                YinHaiComType = ProgIdActivator.GetTypeFromProgID(progID);
                if (YinHaiComType == null)
                    Variables.Global.writeLog("银海移动支付Com对象创建失败");
                else
                    Variables.Global.writeLog("银海移动支付Com对象已存在");

                //创建COM实例
                YinHaiComInstance = Activator.CreateInstance(YinHaiComType);
                // If the ProgID did not resolve, CreateInstance(null) throws
                // ArgumentNullException, caught below, and the instance stays null.
                if (YinHaiComInstance != null)
                    Variables.Global.writeLog("银海移动支付实例创建成功");                
                else
                    Variables.Global.writeLog("银海移动支付实例创建失败！");

            }
            catch (Exception ex)
            {
                Variables.Global.writeLog("YinHaiMobilePayCom:"+ex.Message);
            }
        }


        public string getMsg(string jybh,string input)
        {
            Newtonsoft.Json.Linq.JObject jo = new Newtonsoft.Json.Linq.JObject();
            try
            {
                jo.Add("infno", jybh);
                jo.Add("input", Newtonsoft.Json.Linq.JObject.Parse(input));
                jo.Add("yhappid", "");
                jo.Add("fixmedins_code", Variables.Global.inf.hospitalNO);


                return jo.ToString();
            }
            catch (Exception ex)
            {
                jo.Add("error", ex.Message);
                return ex.Message;
            }
        }



        public string yh_pwdmod(string prm_url, String prm_jybh, string input)
        {
            string output = "";
            // Starts as the raw input so the finally log has a value when getMsg is never reached.
            string inputall=input;
            try
            {

                if (YinHaiComType != null)
                {
                    if (YinHaiComInstance == null)
                    {                        
                        output = "银海移动支付实例为空";
                        return output;
                    }


                    inputall = getMsg(prm_jybh, input);
                    //组织调用的参数
                    object[] paramArray = new object[] { prm_url, prm_jybh, inputall };

                    //多参数数组字段修改追踪
                    System.Reflection.ParameterModifier[] pmns = new System.Reflection.ParameterModifier[1];
                    //手动指定参数修改集合（对应指定XXX.DLL下的接口方法的参数）
                    //需要修改的参数个数
                    pmns[0] = new System.Reflection.ParameterModifier(3);

                    //反射调用方式
                    output = (string)YinHaiComType.InvokeMember("yh_pwdmod", System.Reflection.BindingFlags.InvokeMethod, null, YinHaiComInstance, paramArray, pmns, null, null);

                    // No slot is flagged, so all three arguments pass by value and the result is
                    // the function's return value cast to string.
                    return output;
                }
                else
                {
                    output = "YinHaiComType加载失败！";                    
                }
                return output;
            }
            catch (Exception ex)
            {
                output = ex.Message;

                return output;
            }
            finally
            {
                Variables.Global.writeLog("yh_pwdmod:"+ prm_jybh+"("+ prm_url+")", inputall, output);
            }
        }

    }
}
