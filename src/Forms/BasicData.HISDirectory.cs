/*
 * Loads one page of hospital directory entries into the grid and the pager, in one of three modes
 * picked by radio buttons: all entries, mapped entries, or unmapped entries. The selected
 * directory type and the alias typed in the filter box become JSON condition and sort arrays that
 * are sent through hIS.getHISDir, and the reply is reshaped by an mIS helper. Every mode leaves
 * its reply in rtnJson, and a common tail turns that into a DataTable. The tail binds the table to
 * the grid, keeps it in dtExport and sets the page totals.
 */
using System;
using DordaVik.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using Newtonsoft.Json.Converters;
using System.IO.Compression;
using System.Data;
using FastReport.Data;
using System.Windows.Forms;
using FastReport;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using DordaVik.Properties;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        #region 709交易
		/// <summary>
		/// Returns 0 on success, or -1 with errMsg set by whichever call failed. currentPage and
		/// pageSize go into the sort object of each request.
		/// </summary>
		private int queryHISDirectory(int currentPage, int pageSize, out string errMsg)
        {
            errMsg = "";
            string dictype = string.Empty;
            // Index 0, 1 and 2 map to the type keywords sent to HIS. Any other index leaves
            // dictype empty, and the request is still sent.
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    dictype = "drugs";
                    break;
                case 1:
                    dictype = "diagnosi";
                    break;
                case 2:
                    dictype = "consumables";
                    break;
            }
            JObject retJson = new JObject();

            JObject rtnJson = new JObject();
            string flag = "";
            if (rbAll.Checked)
            {
                // All mode sends one condition with blank code and description and an empty
                // FindType. Only the alias, hospital, interface, type and flag narrow the query.
                JArray condsArr = new JArray();
                JArray orderByArr = new JArray();
                flag = "All";
                dynamic cond = new JObject();
                cond.code = "";
                cond.descripts = "";
                cond.FindType = new JArray();
                cond.TypeID = "";
                cond.alias = tbHISDirectoryFilter.Text;
                cond.include = "Hosp";
                cond.groupID = "324";
                cond.hospID = Global.inf.hisHospitalDr;
                cond.interfaceDr = Global.inf.interfaceDr;
                cond.type = dictype;
                cond.flag = flag;
                cond.specInput = "";
                condsArr.Add(cond);
                dynamic sortInfo = new JObject();
                sortInfo.pageSize = pageSize;
                sortInfo.currentPage = currentPage;
                sortInfo.sortColumn = "Code";
                sortInfo.sortOrder = "asc";
                orderByArr.Add(sortInfo);
                if (hIS.getHISDir(orderByArr, condsArr, out retJson, out errMsg) != 0)
                {
                    return -1;
                }

                // The raw HIS reply is reshaped by ConvertHISDir before its status is checked. A
                // nonzero status aborts with the message that parseIrisRtnValue reports.
                rtnJson = mIS.ConvertHISDir(retJson);
                if (JsonHelper.parseIrisRtnValue(rtnJson, out errMsg) != 0) return -1;
            }

            if (rbMaped.Checked)
            {
                // Mapped mode works in two steps. It first reads a page of mapping records
                // filtered by both alias boxes, then asks HIS for the entries those records refer
                // to.
                JArray mapCondsArr = new JArray();
                JArray mapOrderBy = new JArray();
                flag = "Maped";
                dynamic mapCond = new JObject();
                mapCond.alias = tbHISDirectoryFilter.Text;
                mapCond.InsuAlias = tbMappedInfo.Text;
                // The mapping query is keyed by hospitalDr, while the HIS queries use
                // hisHospitalDr.
                mapCond.HospitalDr = Global.inf.hospitalDr;
                mapCond.InterfaceDr = Global.inf.interfaceDr;
                mapCond.hisType = dictype;
                mapCondsArr.Add(mapCond);
                dynamic mapInfo = new JObject();
                mapInfo.pageSize = pageSize;
                mapInfo.currentPage = currentPage;
                mapInfo.sortColumn = "HisCode";
                mapInfo.sortOrder = "asc";
                mapOrderBy.Add(mapInfo);

                JObject mapRtnJson = mIS.GetMappedHISDir(mapOrderBy, mapCondsArr);
                if (JsonHelper.parseIrisRtnValue(mapRtnJson, out errMsg) != 0) return -1;
                JArray mapJArray = JArray.FromObject(mapRtnJson["result"]["Data"]);
                // With no mapping rows, the grid is cleared so old rows do not stay visible. The
                // pager is left as it was.
                if (mapJArray.Count < 1)
                {
                    errMsg = "未查询到对照数据！";
                    dgvHISDirectory.DataSource = null;
                    return -1;
                }

                // Despite its name, this is a single JObject. It carries the mapping page's
                // TotalCount and rows, in compareArr, and it is passed as the conditions argument.
                dynamic condsArr = new JObject();
                condsArr.TotalCount = mapRtnJson["result"]["TotalCount"];
                condsArr.type = dictype;
                condsArr.flag = flag;
                condsArr.hospID = Global.inf.hisHospitalDr;
                condsArr.interfaceDr = Global.inf.interfaceDr;
                condsArr.alias = tbHISDirectoryFilter.Text;
                condsArr.include = "Hosp";
                condsArr.groupID = "324";
                condsArr.compareArr = mapRtnJson["result"]["Data"];
                JArray orderByArray = new JArray();
                orderByArray.Add(condsArr);
                // mapOrderBy is reused, so this HIS request asks for the same page size, page and
                // HisCode sort as the mapping query.
                if (hIS.getHISDir(mapOrderBy, orderByArray, out rtnJson, out errMsg) != 0)
                {
                    return -1;
                }

                JArray arr = JArray.Parse(JsonHelper.getDestValue(rtnJson, "result.Data"));
                for (int i = 0; i < arr.Count; i++)
                {
                    // The empty object set here is replaced on the next line. Each row ends up
                    // with the flag text meaning "mapped".
                    arr[i]["flag"] = new JObject();
                    arr[i]["flag"] = "已对照";
                }

                // The tagged rows are written back, because the common tail reads result.Data from
                // rtnJson.
                rtnJson["result"]["Data"] = arr;
                Global.writeLog(rtnJson.ToString());
            }

            if (rbNoMaped.Checked)
            {
                // Unmapped mode sends the same request as All mode. GetNoMappHISDir then derives
                // the unmapped result from that reply.
                JArray condsArr = new JArray();
                JArray orderByArr = new JArray();
                flag = "All";
                dynamic cond = new JObject();
                cond.code = "";
                cond.descripts = "";
                cond.FindType = new JArray();
                cond.TypeID = "";
                cond.alias = tbHISDirectoryFilter.Text;
                cond.include = "Hosp";
                cond.groupID = "324";
                cond.hospID = Global.inf.hisHospitalDr;
                cond.interfaceDr = Global.inf.interfaceDr;
                cond.type = dictype;
                cond.flag = flag;
                cond.specInput = "";
                condsArr.Add(cond);
                dynamic sortInfo = new JObject();
                sortInfo.pageSize = pageSize;
                sortInfo.currentPage = currentPage;
                sortInfo.sortColumn = "Code";
                sortInfo.sortOrder = "asc";
                orderByArr.Add(sortInfo);
                if (hIS.getHISDir(orderByArr, condsArr, out retJson, out errMsg) != 0)
                {
                    return -1;
                }
                rtnJson = mIS.GetNoMappHISDir(retJson);
                if (JsonHelper.parseIrisRtnValue(rtnJson, out errMsg) != 0) return -1;
            }

            // Json.NET builds the table's columns from the row objects in result.Data.
            DataTable rtnTable = (DataTable)rtnJson["result"]["Data"].ToObject(typeof(DataTable));

            // The export keeps the same table instance that the grid displays.
            dtExport = rtnTable;

            // TotalCount must be an integer string, or int.Parse throws.
            int totalCount = int.Parse(rtnJson["result"]["TotalCount"].ToString());
            pgHISDirect.TotalCount = totalCount;
            pgHISDirect.PageSize = pageSize;
            // The old binding is cleared before the new table is bound.
            dgvHISDirectory.DataSource = null;
            dgvHISDirectory.DataSource = rtnTable;
            // This line needs the bound table to have at least one column, or indexing Columns[0]
            // throws.
            dgvHISDirectory.Columns[0].ReadOnly = true; 
            return 0;
        }
        #endregion
    }
}
