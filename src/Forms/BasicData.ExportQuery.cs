/*
 * Builds the export table for the basic-data form by querying the HIS directory for drugs,
 * diagnoses or consumables, within the scope picked by three radio buttons: all rows, mapped rows
 * or unmapped rows. Each scope first asks for one page of 50 rows only to learn the total count,
 * then repeats the query with the page size raised to that total so one response holds every row.
 * The all-rows scope converts HIS data through mIS.ConvertHISDir, in batches of 200 when the total
 * exceeds 200. The mapped scope reads mapped rows from mIS and passes them to hIS as a comparison
 * list, and the unmapped scope sends the full HIS list through mIS.GetNoMappHISDir. The result is
 * stored in dtExport; the method returns 0, or -1 with errMsg set by whichever call failed.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System.Data;
using OfficeOpenXml;
using DordaVik.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form{

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private int queryExportData(out string errMsg)
        {
            errMsg = "";
            int CurrentPage = 1;       // 当前页数
            int PageSize = 50;         // 每页最大行数
            string dirctype = string.Empty;      // 查询的类型名称
            // Indexes 0, 1 and 2 map to the three type names; any other index leaves dirctype
            // empty, and the requests go out with an empty type.
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    dirctype = "drugs";
                    break;
                case 1:
                    dirctype = "diagnosi";
                    break;
                case 2:
                    dirctype = "consumables";
                    break;
            }

            JObject IS_RtnAlldata = new JObject();
            JObject IRIS_RtnAlldata = new JObject();

            string flag = "";

            // 查询his全部
            if (rbAll.Checked)
            {
                // getHISDir takes two arrays: REQUESTs holds the paging and sort object, and
                // HISRequest holds the filter object.
                JArray REQUESTs = new JArray();
                JArray HISRequest = new JArray();
                flag = "All";

                dynamic JRequestVar = new JObject();
                JRequestVar.code = "";
                JRequestVar.descripts = "";
                JRequestVar.FindType = new JArray();
                JRequestVar.TypeID = "";
                JRequestVar.alias = tbHISDirectoryFilter.Text;
                JRequestVar.include = "Hosp";
                JRequestVar.groupID = "324";
                JRequestVar.hospID = Global.inf.hisHospitalDr;
                JRequestVar.interfaceDr = Global.inf.interfaceDr;
                JRequestVar.type = dirctype;
                JRequestVar.flag = flag;
            

                HISRequest.Add(JRequestVar);

                dynamic last = new JObject();
                last.pageSize = PageSize;
                last.currentPage = CurrentPage;
                last.sortColumn = "Code";
                last.sortOrder = "asc";

                REQUESTs.Add(last);

                // This first call asks for page 1 with 50 rows, mainly to read result.TotalCount;
                // a nonzero status returns -1 with errMsg filled by getHISDir.
                if (hIS.getHISDir(REQUESTs, HISRequest, out IS_RtnAlldata, out errMsg) != 0)
                {
                    return -1;
                }
                // int.Parse throws a FormatException if the returned string is not an integer.
                int maxHISTotalCount = int.Parse(JsonHelper.getDestValue(IS_RtnAlldata, "result.TotalCount"));
                // Example: a total of 130 exceeds 50, so pageSize becomes 130 and page 1 is
                // fetched again with all 130 rows; a total of 50 or less means the first response
                // already holds them all.
                if (maxHISTotalCount > PageSize)
                {
                    last["pageSize"] = maxHISTotalCount;
                    // The same last object, already changed in place, is wrapped in a fresh array
                    // for the second call.
                    REQUESTs = new JArray();
                    REQUESTs.Add(last);
                    if (hIS.getHISDir(REQUESTs, HISRequest, out IS_RtnAlldata, out errMsg) != 0)
                    {
                        return -1;
                    }
                }


                int Limit = 200;
                // Cleared so that the first converted batch below defines the table's columns.
                dtExport = null;
                // Totals above 200 are converted in batches of 200; smaller totals are converted
                // in one call in the else branch.
                if (maxHISTotalCount > Limit)
                {
                    JArray dataList = JArray.Parse(JsonHelper.getDestValue(IS_RtnAlldata, "result.Data"));

                    int i = 0;
                    JArray batchList = new JArray();
                    for (i = 0; i < maxHISTotalCount; i++)
                    {
                        JObject destJob = (JObject)dataList[i];
                        foreach (JProperty jp in destJob.Properties())
                        {
                            // Integer and float values are replaced with their string form before
                            // conversion; tokens of other types are left unchanged.
                            if (jp.Value.Type == JTokenType.Integer || jp.Value.Type == JTokenType.Float)
                            {
                                jp.Value = new JValue(jp.Value.ToString());
                            }
                        }

                        // 往数组中添加Json结构
                        batchList.Add(destJob);
                        // 每200条，执行一次添加
                        if ((i + 1) % Limit == 0 || i + 1 == maxHISTotalCount)
                        {
                            // Each batch is wrapped in an envelope with errorCode, errorMessage
                            // and result.TotalCount/Data, the same shape that getHISDir returns,
                            // so that ConvertHISDir gets its usual input.
                            JObject res = new JObject();
                            res.Add("errorCode", 0);
                            res.Add("errorMessage", "查询成功");

                            JObject result = new JObject();
                            // Worked example for a total of 450: batches close at i=199 and i=399
                            // with a count of 200, and at i=449, where 450 % 200 = 50, with a
                            // count of 50; a total of 400 ends at i=399 with a count of 200.
                            if ((i + 1) % Limit == 0)
                            {
                                result.Add("TotalCount", Limit);
                            }
                            else
                            {
                                result.Add("TotalCount", (i + 1) % Limit);
                            }
                            result.Add("Data", batchList);
                            res.Add("result", result);

                            IRIS_RtnAlldata = mIS.ConvertHISDir(res);
                            // A failing batch stops the whole export with -1, and dtExport keeps
                            // whatever batches were merged before it.
                            if (JsonHelper.parseIrisRtnValue(IRIS_RtnAlldata, out errMsg) != 0)
                            {
                                return -1;
                            }
                            DataTable subdata1 = (DataTable)IRIS_RtnAlldata["result"]["Data"].ToObject(typeof(DataTable));

                            // For the first batch, Clone copies only the columns and Merge then
                            // adds the rows; later batches are merged into that table.
                            if (dtExport == null)
                            {
                                dtExport = subdata1.Clone();
                                dtExport.Merge(subdata1);
                            }
                            else
                            {
                                dtExport.Merge(subdata1);
                            }

                            // A new array starts the next batch; the finished one stays referenced
                            // by the envelope already converted.
                            batchList = new JArray();
                        }
                    }
                }
                else
                {
                    // 解析返回数据转成DataSet
                    IRIS_RtnAlldata = mIS.ConvertHISDir(IS_RtnAlldata);
                    if (JsonHelper.parseIrisRtnValue(IRIS_RtnAlldata, out errMsg) != 0)
                    {
                        return -1;
                    }
                    // In this case the whole response is converted at once, and result.Data
                    // becomes the table through Newtonsoft's DataTable conversion.
                    dtExport = (DataTable)IRIS_RtnAlldata["result"]["Data"].ToObject(typeof(DataTable));
                }
            }

            // 查询已对码
            if (rbMaped.Checked)
            {
                JArray REQUESTs1 = new JArray();
                JArray HISRequest1 = new JArray();
                flag = "Maped";

                dynamic JRequestVar = new JObject();
                JRequestVar.alias = tbHISDirectoryFilter.Text;
                // This mIS query uses hospitalDr and the key names HospitalDr, InterfaceDr and
                // hisType, unlike the HIS request's hisHospitalDr, hospID and type.
                JRequestVar.HospitalDr = Global.inf.hospitalDr;
                JRequestVar.InterfaceDr = Global.inf.interfaceDr;
                JRequestVar.hisType = dirctype;
                HISRequest1.Add(JRequestVar);

                dynamic last = new JObject();
                last.pageSize = PageSize;
                last.currentPage = CurrentPage;
                last.sortColumn = "HisCode";
                last.sortOrder = "asc";

                REQUESTs1.Add(last);

                // Here the response is returned directly rather than through an out parameter, so
                // parseIrisRtnValue alone decides success.
                JObject Response = mIS.GetMappedHISDir(REQUESTs1, HISRequest1);
                if (JsonHelper.parseIrisRtnValue(Response, out errMsg) != 0)
                {
                    return -1;
                }
                // The same two-step paging as above, sorted by HisCode; a total above 50
                // re-queries with pageSize set to the total.
                int maxMappedTotalCount = int.Parse(JsonHelper.getDestValue(Response, "result.TotalCount"));
                if (maxMappedTotalCount > PageSize)
                {
                    last["pageSize"] = maxMappedTotalCount;
                    REQUESTs1 = new JArray();
                    REQUESTs1.Add(last);
                    Response = mIS.GetMappedHISDir(REQUESTs1, HISRequest1);
                    if (JsonHelper.parseIrisRtnValue(Response, out errMsg) != 0)
                    {
                        return -1;
                    }
                }
                // JRequestVar is rebuilt to carry the mapped rows as compareArr, together with
                // their count, into the HIS query.
                JRequestVar = new JObject();
                JRequestVar.TotalCount = Response["result"]["TotalCount"];
                JRequestVar.type = dirctype;
                JRequestVar.flag = flag;
                JRequestVar.hospID = Global.inf.hisHospitalDr;
                JRequestVar.interfaceDr = Global.inf.interfaceDr;
                JRequestVar.alias = tbHISDirectoryFilter.Text;
                JRequestVar.include = "Hosp";
                JRequestVar.groupID = "324";
                JRequestVar.compareArr = Response["result"]["Data"];

                // REQUESTs1 is reused as is, so the HIS query keeps the pageSize from the mapped
                // step (50, or the mapped total).
                HISRequest1 = new JArray();
                HISRequest1.Add(JRequestVar);
                // IRIS获取HIS数据
                if (hIS.getHISDir(REQUESTs1, HISRequest1, out IRIS_RtnAlldata, out errMsg) != 0)
                {
                    return -1;
                }
                // The table comes straight from getHISDir's result.Data once its status is 0, with
                // no parseIrisRtnValue check here.
                dtExport = (DataTable)IRIS_RtnAlldata["result"]["Data"].ToObject(typeof(DataTable));
            }

            // 查询未对码
            if (rbNoMaped.Checked)
            {
                JArray REQUESTs1 = new JArray();
                JArray HISRequest1 = new JArray();
                // Unmapped rows start from the full HIS list, so the flag is "All" and specInput
                // is sent empty.
                flag = "All";


                dynamic JRequestVar = new JObject();
                JRequestVar.code = "";
                JRequestVar.descripts = "";
                JRequestVar.FindType = new JArray();
                JRequestVar.TypeID = "";
                JRequestVar.alias = tbHISDirectoryFilter.Text;
                JRequestVar.include = "Hosp";
                JRequestVar.groupID = "324";
                JRequestVar.hospID = Global.inf.hisHospitalDr;
                JRequestVar.interfaceDr = Global.inf.interfaceDr;
                JRequestVar.type = dirctype;
                JRequestVar.flag = flag;
                JRequestVar.specInput = "";
                HISRequest1.Add(JRequestVar);

                dynamic last = new JObject();
                last.pageSize = PageSize;
                last.currentPage = CurrentPage;
                last.sortColumn = "Code";
                last.sortOrder = "asc";

                REQUESTs1.Add(last);

                if (hIS.getHISDir(REQUESTs1, HISRequest1, out IS_RtnAlldata, out errMsg) != 0)
                {
                    return -1;
                }
                int maxHISTotalCount = int.Parse(JsonHelper.getDestValue(IS_RtnAlldata, "result.TotalCount"));
                if (maxHISTotalCount > PageSize)
                {
                    last["pageSize"] = maxHISTotalCount;
                    REQUESTs1 = new JArray();
                    REQUESTs1.Add(last);
                    if (hIS.getHISDir(REQUESTs1, HISRequest1, out IS_RtnAlldata, out errMsg) != 0)
                    {
                        return -1;
                    }
                }

                // The complete HIS response, all rows after the paging step, is handed to mIS,
                // which returns the unmapped subset in the same envelope.
                IRIS_RtnAlldata = mIS.GetNoMappHISDir(IS_RtnAlldata);

                if (JsonHelper.parseIrisRtnValue(IRIS_RtnAlldata, out errMsg) != 0)
                {
                    return -1;
                }
                dtExport = (DataTable)IRIS_RtnAlldata["result"]["Data"].ToObject(typeof(DataTable));


            }
            // If no scope button is checked, the method returns 0 and dtExport keeps its previous
            // value.
            return 0;
        }
    }
}
