/*
 * Builds a paginated insurance-directory query from fields of the incoming JSON and sends it
 * through InvokeHelper.invokeInsuService, returning that call's JObject. The request carries the
 * service code as "code" and a one-element "params" array of search fields: hospital from
 * Global.inf.hospitalDr, interface, code or type, name, version and approval number. It also
 * carries a one-element "pagination" array with page size, current page, empty sort fields and the
 * directory type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    /// <summary>
    /// 医保介面服务类
    /// </summary>
    partial class MIIrisServices
    {
        /// <summary>
        /// 分页查询医保目录
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        public JObject getMIDirectoryByPagination(JObject jo)
        {
            // Reading the input, building the request and the remote call all sit inside this try,
            // so a failure in any of them returns an error object instead of throwing.
            try
            {
                //設定value
                string currentPage = JsonHelper.getDestValue(jo, "currentPage");
                // The page size and current page stay strings and are copied into the pagination
                // object unparsed, so no numeric range is checked here.
                string pageSize = JsonHelper.getDestValue(jo, "pageSize");
                String serviceCode = JsonHelper.getDestValue(jo, "serviceCode");
                String directoryType = JsonHelper.getDestValue(jo, "directoryType");
                String directoryCode = JsonHelper.getDestValue(jo, "directoryCode");
                String directoryName = JsonHelper.getDestValue(jo, "directoryName");
                String directoryDr = JsonHelper.getDestValue(jo, "directoryDr");
                String approvalNO = JsonHelper.getDestValue(jo, "approvalNO");
                String verNO = JsonHelper.getDestValue(jo, "verNO");

                //宣告InvokeHelper
                InvokeHelper ih = new InvokeHelper();

                //外部的JObject
                dynamic traninfoData = new JObject();

                //traninfoData==>code
                traninfoData.code = serviceCode;

                //traninfoData==>data
                dynamic data = new JObject();
                // This array holds exactly one search object and becomes the "params" entry.
                JArray param = new JArray();

                //data==>HospitalDr
                data.HospitalDr = Global.inf.hospitalDr;
                //data==>InterfaceDr
                data.InterfaceDr = directoryDr;

                // For service code "09010043" the directory code is sent under the key Type. Any
                // other service code sends it under Code.
                if (serviceCode == "09010043")
                {
                    //data==>Type
                    data.Type = directoryCode;
                }
                else
                {
                    //data==>Code
                    data.Code = directoryCode;
                }

                //data==>Name
                data.Name = directoryName;
                //data==>VerNO
                data.VerNO = verNO;
                //data==>ApprovalNO
                data.ApprovalNO = approvalNO;

                //data==>param[]
                param.Add(data);

                //traninfoData==>params[]
                traninfoData.Add("params", JArray.FromObject(param));

                // Reassigning data below gives the pagination fields an object separate from the
                // search object already added to params.
                JArray pagingParam = new JArray();

                //pagination==>JObject
                data = new JObject();

                //pagination==>pageSize
                data.pageSize = pageSize;

                //pagination==>currentPage
                data.currentPage = currentPage;

                //pagination==>sortColumn
                data.sortColumn = "";

                //pagination==>sortOrder
                data.sortOrder = "";

                //pagination==>hisType
                data.hisType = directoryType;

                //pagingParam[]
                pagingParam.Add(data);

                //traninfoData==>pagination[]
                traninfoData.Add("pagination", JArray.FromObject(pagingParam));

                //取得訊息
                return ih.invokeInsuService(traninfoData.ToString(), "查询医保目录分页");
            }
            catch (Exception err)
            {
                // On any exception, returns status -1 with the exception message, labelled
                // "getDirectoryByPagination".
                return JsonHelper.setExceptionJson(-1, "getDirectoryByPagination", err.Message);
            }
        }
    }
}
