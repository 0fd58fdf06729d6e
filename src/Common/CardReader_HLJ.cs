/*
 * Drives a card-reader driver exposed as a COM class, found by its ProgID and invoked late-bound
 * through reflection. The constructor creates one shared instance. If the ProgID is not
 * registered, the type stays null and each method returns an error string instead of throwing.
 * Results and errors both come back as strings, so callers must tell them apart by content.
 */
using System;

namespace DordaVik.Common
{
    /// <summary>
    /// 用于黑龙江医保的读卡器API
    /// </summary>
    class CardReader_HLJ
    {
        private Type ComType;
        private Object ComInstance;
        private string progID = "SCardDriverHLJ.SCard";

        public CardReader_HLJ()
        {
            ComType = Type.GetTypeFromProgID(progID);
            if (ComType != null)
            {
                // CreateInstance is not guarded, so a registered class that fails to start throws
                // out of the constructor.
                ComInstance = Activator.CreateInstance(ComType);
            }
        }
        public string readCardBas(int type, string hospNO)
        {
            if (this.ComType == null) return "ComType为空！";
            if (this.ComInstance == null) return "ComInstance为空！";
            try
            {


                Object[] args_iReadCardBas = new Object[2];
                args_iReadCardBas[0] = type;
                args_iReadCardBas[1] = hospNO;
                // Both arguments are flagged by-reference so the COM method may write back into
                // the args array, but only its return value is used.
                System.Reflection.ParameterModifier[] mods = { new System.Reflection.ParameterModifier(2) };
                mods[0][0] = true;
                mods[0][1] = true;
                object outrst = this.ComType.InvokeMember("iReadCardBas", System.Reflection.BindingFlags.InvokeMethod, null, this.ComInstance, args_iReadCardBas, mods, null, null);
                return outrst.ToString();
            }
            catch (Exception ex)
            {
                return "异常:" + ex.Message;
            }
        }
        public string VerifyPIN(int type, string password, string hospNO)
        {
            // The driver receives the PIN twice, each followed by a bar: "1234" becomes
            // "1234|1234|".
            string pwd = password + "|" + password + "|";
            string rst = "";
            if (this.ComType == null) return "ComType为空！";
            if (this.ComInstance == null) return "ComInstance为空！";
            try
            {
                Object[] args_iReadCardBas = new Object[3];
                args_iReadCardBas[0] = type;
                args_iReadCardBas[1] = pwd;
                args_iReadCardBas[2] = hospNO;
                // No flags are set here, unlike readCardBas, so all three arguments go by value.
                System.Reflection.ParameterModifier[] mods = { new System.Reflection.ParameterModifier(3) };
                object outrst = this.ComType.InvokeMember("iVerifyPIN", System.Reflection.BindingFlags.InvokeMethod, null, this.ComInstance, args_iReadCardBas, mods, null, null);
                rst = outrst.ToString();
                return rst;
            }
            catch (Exception ex)
            {
                rst = "异常:" + ex.Message;
                return rst;
            }
            finally
            {
                // The PIN is masked in the log; the result or exception text is recorded on every
                // path.
                Variables.Global.writeLog("VerifyPIN", type.ToString() + ":" + "******" + ":" + hospNO, rst);
            }
        }

    }
}
