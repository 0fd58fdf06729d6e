/*
 * Wraps a native card-reader library through P/Invoke so callers can initialize the reader, read a
 * social security card, verify or change its PIN, read an ID card, scan a QR code and call a
 * separate signing library. Each wrapper allocates 1024-character StringBuilder buffers and passes
 * them with their length to the matching native entry point. It then copies the filled text into
 * out strings and returns the native status. Init sends the URL and user stored by the
 * two-argument constructor. Init, ReadCardBas and NationEcTrans log in a finally block, so they
 * log on success and failure alike.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// 读卡器API（贵阳3307版本）
    /// </summary>
    class CardReader
    {
        /// <summary>
        /// Set only by the two-argument constructor; with the parameterless one both stay null and
        /// Init passes empty buffers, because a StringBuilder built from null is empty.
        /// </summary>
        private string URL;
        private string User;
        #region DLL Import

        /// <summary>
        /// Every import uses ANSI marshaling and stdcall; each StringBuilder is marshaled as a
        /// native character buffer for the library to fill, and the Int32 beside it tells the
        /// library that buffer's capacity.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("SSCard.dll", EntryPoint = "Init", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int Init(StringBuilder pURL, StringBuilder pUser);       // 初始化

        /// <summary>
        /// The C# name differs from the exported entry point; the public ReadCardBas below is told
        /// apart from this overload only by its out-string parameters.
        /// </summary>
        [DllImport("SSCard.dll", EntryPoint = "ReadCardBasGZ", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int ReadCardBas(StringBuilder pOutBuff, Int32 nOutBuffLen, StringBuilder pSignBuff, Int32 nSignBuffLen); // 读卡（基本信息）

        [DllImport("SSCard.dll", EntryPoint = "ReadMedicalCardGZ", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int ReadMedicalCardGZ(StringBuilder pOutBuff, Int32 nOutBuffLen, StringBuilder pSignBuff, Int32 nSignBuffLen);   // 读卡（全部信息）

        [DllImport("SSCard.dll", EntryPoint = "VerifyPIN", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern Int32 VerifyPIN(StringBuilder pOutBuff, int nOutBuffLen);  // PIN码验证

        [DllImport("SSCard.dll", EntryPoint = "ChangePIN", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern Int32 ChangePIN(StringBuilder pOutBuff, int nOutBuffLen);

        [System.Runtime.InteropServices.DllImport("SSCard.dll", EntryPoint = "ReadIDCardGZ", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern Int32 ReadSFZ(StringBuilder pOutBuff, int nOutBuffLen, StringBuilder pSignBuff, int nSignBuffLen);   // 读身份证

        /// <summary>
        /// Bound to the GetTwoBarCodes export; the timeout given to the public GetQRBase is passed
        /// through unchanged.
        /// </summary>
        [DllImport("SSCard.dll", EntryPoint = "GetTwoBarCodes", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int GetQRBase(int nTimeout, StringBuilder pOutBuff, Int32 nOutBuffLen, StringBuilder pSignBuff, Int32 nSignBuffLen); // 扫描QR码

        /// <summary>
        /// Lives in a second native library and returns a pointer to a native ANSI string instead
        /// of an int status, while OutData is the buffer it fills.
        /// </summary>
        [DllImport("NationECCode.dll", EntryPoint = "NationEcTrans", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern IntPtr NationEcTrans(StringBuilder strUrl, StringBuilder InData, StringBuilder OutData); //电子健康码签名库 

        #endregion


        public CardReader()
        {

        }
        public CardReader(string URL, string User)
        {
            this.URL = URL;
            this.User = User;
        }

        public int Init()
        {
            string outBuff = "";
            // Stays -1 if building the buffers or the native call throws, e.g. when the DLL or
            // entry point cannot be found, so a managed failure also reaches the caller as -1.
            int ret = -1;

            try
            {
                StringBuilder pURL = new StringBuilder(URL);
                StringBuilder pUser = new StringBuilder(User);
                ret = Init(pURL, pUser);
                return ret;
            }
            catch (Exception ex)
            {
                outBuff = ex.Message;
                return ret;
            }
            finally
            {
                // Runs on both paths and logs "URL:User" and "ret:message", so a successful call
                // logs the status followed by an empty message.
                DordaVik.Variables.Global.writeLog("初始化", this.URL + ":" + this.User, ret.ToString() + ":" + outBuff);
            }

        }
        public int ReadCardBas(out string basInfo, out string regInfo)
        {
            basInfo = "";
            regInfo = "";
            int ret = -1;

            try
            {
                // The 1024 capacity must match the length argument in the call, since the native
                // side is told it may write that many characters into each buffer.
                StringBuilder pOutBuff = new StringBuilder(1024);
                StringBuilder pSignBuff = new StringBuilder(1024);
                ret = ReadCardBas(pOutBuff, 1024, pSignBuff, 1024);
                basInfo = pOutBuff.ToString();
                regInfo = pSignBuff.ToString();
                return ret;

            }
            catch (Exception ex)
            {
                basInfo = "ReadCardBas异常:" + ex.Message;
                return ret;
            }
            finally
            {
                // If the call threw, regInfo is still empty and basInfo holds the exception text,
                // so the log records the failure.
                DordaVik.Variables.Global.writeLog("读社保卡(" + URL + ")", regInfo, basInfo);
            }
        }
        public int VerifyPIN(out string outBuff)
        {
            outBuff = "";
            int ret = -1;

            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                // No log entry is written for PIN verification or change; only the status and the
                // output buffer reach the caller.
                ret = VerifyPIN(pOutBuff, 1024);
                outBuff = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                outBuff = "VerifyPIN:" + ex.Message;
                return ret;
            }
        }
        public int ChangePIN(out string outBuff)
        {
            outBuff = "";
            int ret = -1;

            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                ret = ChangePIN(pOutBuff, 1024);
                outBuff = pOutBuff.ToString();
                return ret;
            }
            catch (Exception ex)
            {
                outBuff = "ChangePIN:" + ex.Message;
                return ret;
            }
        }

        public int ReadSFZ(out string OutBuff, out string SignBuff)
        {
            OutBuff = "";
            SignBuff = "";
            int ret = -1;

            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                StringBuilder pSignBuff = new StringBuilder(1024);
                // Same buffer pattern as ReadCardBas but without logging; if the call throws,
                // SignBuff stays empty and OutBuff carries the exception text.
                ret = ReadSFZ(pOutBuff, 1024, pSignBuff, 1024);
                OutBuff = pOutBuff.ToString();
                SignBuff = pSignBuff.ToString();
                return ret;

            }
            catch (Exception ex)
            {
                OutBuff = "ReadSFZ 异常:" + ex.Message;
                return ret;
            }
        }
        public int GetQRBase(int timeout, out string OutBuff, out string SignBuff)
        {
            OutBuff = "";
            SignBuff = "";
            int ret = -1;

            try
            {
                StringBuilder pOutBuff = new StringBuilder(1024);
                StringBuilder pSignBuff = new StringBuilder(1024);
                ret = GetQRBase(timeout, pOutBuff, 1024, pSignBuff, 1024);
                OutBuff = pOutBuff.ToString();
                SignBuff = pSignBuff.ToString();
                return ret;

            }
            catch (Exception ex)
            {
                OutBuff = "GetQRBase 异常:" + ex.Message;
                return ret;
            }
        }

        /// <summary>
        /// The URL parameter hides the URL field, so both the native call and the log label use the
        /// caller's argument, not the value given to the constructor.
        /// </summary>
        public string NationEcTrans(string URL, string InData, out string OutData)
        {
            OutData = "";

            try
            {
                StringBuilder pURL = new StringBuilder(URL);
                StringBuilder pInData = new StringBuilder(InData);
                StringBuilder pOutData = new StringBuilder(1024);
                IntPtr ret = NationEcTrans(pURL, pInData, pOutData);

                OutData = pOutData.ToString();
                // The status comes back as text: the returned native pointer is read as an ANSI
                // string, while the payload is in OutData.
                string rst = Marshal.PtrToStringAnsi(ret);
                return rst;
            }
            catch (Exception ex)
            {
                OutData = "NationEcTrans 异常:" + ex.Message;
                // The string "-1" mirrors the -1 status that the other wrappers return on a
                // managed failure.
                return "-1";
            }
            finally
            {
                // Logs input and output even when the call throws, with OutData then holding the
                // exception text.
                DordaVik.Variables.Global.writeLog("电子凭证(" + URL + ")", InData, OutData);
            }
        }
    }
}
