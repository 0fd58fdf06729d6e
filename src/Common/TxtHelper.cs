using System.Data;
using System.IO;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// Reads the centre's tab-separated GB2312 text files.
    /// </summary>
    static class TxtHelper
    {
        /// <summary>
        /// 文本文件转DataTable: columns Column1..ColumnN (the names the BasicDatas.FormSetter
        /// headers bind to), one row per non-empty line. Missing fields stay empty and fields past
        /// columnCount are dropped.
        /// </summary>
        public static DataTable ToDataTable(string path, int columnCount)
        {
            DataTable dt = new DataTable();
            for (int i = 1; i <= columnCount; i++)
                dt.Columns.Add("Column" + i);
            foreach (string line in File.ReadAllLines(path, Encoding.GetEncoding("GB2312")))
            {
                if (line.Trim() == "")
                    continue;
                string[] fields = line.Split('\t');
                DataRow row = dt.NewRow();
                for (int i = 0; i < columnCount && i < fields.Length; i++)
                    row[i] = fields[i];
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
