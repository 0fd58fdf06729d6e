using System.Collections.Generic;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算单信息（09010066）的返回：result.data 下的四个数据源，名称与 frx 模板中的数据源一致
    /// </summary>
    public class Root
    {
        public ResultInfo result { get; set; }

        public class ResultInfo
        {
            public DataInfo data { get; set; }
        }

        public class DataInfo
        {
            public List<Row> classification { get; set; }
            public List<Row> settlement { get; set; }
            public List<Row> reginfo { get; set; }
            public List<Row> patinsuinfo { get; set; }
        }

        /// <summary>
        /// One row keeps every field of the reply by name, since the fields are defined by the
        /// template rather than by this code.
        /// </summary>
        public class Row : Dictionary<string, object>
        {
        }
    }
}
