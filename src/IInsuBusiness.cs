using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;

namespace DordaVik
{
    /// <summary>
    /// Every operation takes one string and returns one string, so the payload layout is agreed
    /// between callers and implementations, not checked by the compiler. With no access modifier
    /// the interface is internal to this assembly, so only code in the same assembly can implement
    /// it.
    /// </summary>
    interface IInsuBusiness
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="InParam">入参</param>
        /// <returns>出参</returns>
        string Init(string InParam);

        /// <summary>
        /// 查询病人信息
        /// </summary>
        /// <param name="InParam">入参</param>
        /// <returns>出参</returns>
        string GetPatientInfo(string InParam);

        /// <summary>
        /// 住院登记
        /// </summary>
        /// <param name="InParam">入参</param>
        /// <returns>出参</returns>
        string Register(string InParam);

        /// <summary>
        /// 费用上传
        /// </summary>
        /// <param name="InParam">入参</param>
        /// <returns>出参</returns>
        string FeeUpload(string InParam);

        /// <summary>
        /// 费用结算
        /// </summary>
        /// <param name="InParam">入参</param>
        /// <returns>出参</returns>
        string Settlement(string InParam);

        /// <summary>
        /// 代理处理类 (重组业务编码为医保中心业务编码)
        /// </summary>
        /// <param name="InParam">入参</param>
        /// <returns>出参</returns>
        string AgentFun(string InParam);

        /// <summary>
        /// 平台直连  (接收交管接口发送的数据并调用对接医保中心服务)
        /// </summary>
        string PlatformDirectConnect(string InParam);
    }

}
