/*
 * Builds the empty schema for the trading-interface table: ten string columns and no rows.
 * ComboxSetter calls it when an interface or dictionary query returns an empty array.
 */
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using System.Data;

namespace DordaVik.FormSetter
{
    /// <summary>
    /// 用于设置表格
    /// </summary>
    class DataTableSetter
    {
        /// <summary>
        /// 设置交易接口表格
        /// </summary>
        /// <returns></returns>
        public DataTable setDgvInterfaceDataTable()
        {
            // Every column is typed string, so any numeric or flag value a caller stores here is
            // kept as text; the returned table has no rows.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("HospitalDr", typeof(string)));
            dt.Columns.Add(new DataColumn("InterfaceID", typeof(string)));
            dt.Columns.Add(new DataColumn("InterfaceName", typeof(string)));
            dt.Columns.Add(new DataColumn("HospitalNO", typeof(string)));
            dt.Columns.Add(new DataColumn("HospitalLevel", typeof(string)));
            dt.Columns.Add(new DataColumn("CenterURL", typeof(string)));
            dt.Columns.Add(new DataColumn("CenterURL2", typeof(string)));
            dt.Columns.Add(new DataColumn("DLLName", typeof(string)));
            dt.Columns.Add(new DataColumn("AreaCode", typeof(string)));
            dt.Columns.Add(new DataColumn("UseFlag", typeof(string)));
            return dt;
        }

    }
}
