// Part of the insurance-platform stand-in (Insu.cs): the services that run params[0].sqlStr as given
// (09010014, 09010059, 09010060, 09010062, 09010063, 09010069, 09010081, 09010082) on insu.db.
// The project's SQL is written for InterSystems IRIS; what SQLite lacks of it is supplied here:
// Convert(type, value) with the types decimal(p,s) and VARCHAR(n) as SQL functions, the schema SQLUser as
// the same file attached again, and ISNULL(a,b) (a keyword in SQLite, so no function can take that name)
// is run as SQLite's IFNULL(a,b).
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace Platform
{
    public static partial class Insu
    {
        static Insu()
        {
            SqliteFunction.RegisterFunction(typeof(SqlConvert));
            SqliteFunction.RegisterFunction(typeof(SqlDecimal));
            SqliteFunction.RegisterFunction(typeof(SqlVarchar));
        }

        /// <summary>Runs params[0].sqlStr and returns its rows.</summary>
        private static JArray Query(JObject p)
        {
            string sql = S(p, "sqlStr");
            if (sql.Trim() == "") throw new ArgumentException("查询语句(sqlStr)不能为空");
            using (SqliteConnection c = Open())
            {
                Db.Exec(c, "ATTACH DATABASE @p0 AS SQLUser", Path.Combine(Db.Dir, "insu.db"));
                return Db.Rows(c, Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase));
            }
        }

        /// <summary>Convert(type, value): decimal(p,s) rounds to s places, VARCHAR(n) gives text.</summary>
        [SqliteFunction(Name = "Convert", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class SqlConvert : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string type = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                object v = args[1];
                if (v == null || v is DBNull) return DBNull.Value;
                if (type.StartsWith("decimal,"))
                    return (double)Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), int.Parse(type.Substring(8)), MidpointRounding.AwayFromZero);
                return type == "varchar" ? Convert.ToString(v, CultureInfo.InvariantCulture) : v;
            }
        }

        /// <summary>The type decimal(p,s) as Convert's first argument.</summary>
        [SqliteFunction(Name = "decimal", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class SqlDecimal : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return "decimal," + Convert.ToString(args[1], CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The type VARCHAR(n) as Convert's first argument.</summary>
        [SqliteFunction(Name = "VARCHAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class SqlVarchar : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return "varchar";
            }
        }
    }
}
