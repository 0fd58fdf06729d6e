/*
 * Queries a paged directory listing through service code 09010012 and shows it in a grid. It picks
 * a directory type from the radio group and builds one request object holding a single-element
 * params array, a single-element session array with empty fields, and a single-element pagination
 * array. It sends that object as a string through invoker.invokeInsuService and parses the reply.
 * It then fills the grid from result.Data and sets the pager's total from result.TotalCount.
 */
using DordaVik.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 基础数据下载，上传
    /// </summary>
    public partial class BasicData : Form
    {
        //中心目录下载查询
        void queryCenterDirectory_09010012(int currentPage, int pageSize)
        {
            // Only indexes 0 to 2 map to a type; any other index, such as -1 when nothing is
            // selected, leaves type empty and it is sent that way.
            string type = string.Empty;
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    type = "drugs";
                    break;
                case 1:
                    type = "diagnosi";
                    break;
                case 2:
                    type = "consumables";
                    break;
            }

            dynamic obj1 = new JObject();
            obj1.pagination = new JArray();
            obj1.session = new JArray();

            JArray recordarray = new JArray();

            dynamic record = new JObject();
            record.code = "";
            record.descripts = "";
            record.FindType = new JArray();
            record.TypeID = "";
            record.alias = "";
            record.include = "Hosp";
            record.groupID = "324";
            record.hospID = "25";
            record.type = type;
            record.specInput = "";

            recordarray.Add(record);
            obj1.Add("params", JArray.FromObject(recordarray));
            dynamic data = new JObject();
            data.userID = "";
            data.locID = "";
            data.groupID = "";
            data.hospID = "";
            data.sessionID = "";
            data.hospCode = "";
            data.language = "";
            data.hostName = "";
            data.ipv4 = "";
            data.ipv6 = "";
            data.mac = "";
            obj1.session.Add(data);

            dynamic queryform = new JObject();
            queryform.pageSize = pageSize;
            // The caller's currentPage and pageSize go into the request unchanged, sorted
            // ascending by Code.
            queryform.currentPage = currentPage;
            queryform.sortColumn = "Code";
            queryform.sortOrder = "asc";
            obj1.pagination.Add(queryform);

            obj1.code = "09010012";
            String outputstring = invoker.invokeInsuService(obj1.ToString(), "");
            JObject json_parse = JObject.Parse(outputstring);

            // A reply without result.Data shows a message and returns early, so the grid and pager
            // keep their previous contents.
            if (json_parse["result"]["Data"] == null)
            {
                MessageBox.Show("该节点不存在");
                return;
            }

            JObject outputjson = JObject.Parse(outputstring);
            DataTable dt = (DataTable)outputjson["result"]["Data"].ToObject(typeof(DataTable));
            // TotalCount goes through int.Parse, so a non-integer value throws instead of being
            // skipped.
            int total = int.Parse(outputjson["result"]["TotalCount"].ToString());

            //分页数据加载
            pgCenterDirect.TotalCount = total;
            // The pager page size is fixed at 50 here, whatever pageSize was sent in the request.
            pgCenterDirect.PageSize = 50;
            dgvCenterDirectory.DataSource = dt;
        }
    }
}
