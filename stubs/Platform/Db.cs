// Helper of the platform stand-in: opens the SQLite files of the stand-ins in the data dir
// (env DORDAVIK_STUBDATA, else "stubdata" next to the assembly) and runs parameterised SQL (@p0, @p1, ...).
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace Platform
{
    public static class Db
    {
        /// <summary>The data dir; created when missing.</summary>
        public static string Dir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("DORDAVIK_STUBDATA");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubdata");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>Opens (and creates when new) the SQLite file of that name in the data dir.</summary>
        public static SqliteConnection Open(string file)
        {
            SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(Dir, file) + ";Version=3;");
            c.Open();
            return c;
        }

        private static SqliteCommand Command(SqliteConnection c, string sql, object[] a)
        {
            SqliteCommand k = new SqliteCommand(sql, c);
            for (int i = 0; i < a.Length; i++) k.Parameters.AddWithValue("@p" + i, a[i] ?? DBNull.Value);
            return k;
        }

        public static int Exec(SqliteConnection c, string sql, params object[] a)
        {
            using (SqliteCommand k = Command(c, sql, a)) return k.ExecuteNonQuery();
        }

        public static object Scalar(SqliteConnection c, string sql, params object[] a)
        {
            using (SqliteCommand k = Command(c, sql, a))
            {
                object o = k.ExecuteScalar();
                return o is DBNull ? null : o;
            }
        }

        /// <summary>The rows as JSON objects, keyed by the column names SQLite gives; NULL becomes "".</summary>
        public static JArray Rows(SqliteConnection c, string sql, params object[] a)
        {
            JArray res = new JArray();
            using (SqliteCommand k = Command(c, sql, a))
            using (SqliteDataReader r = k.ExecuteReader())
            {
                while (r.Read())
                {
                    JObject o = new JObject();
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        object v = r.IsDBNull(i) ? "" : r.GetValue(i);
                        o[r.GetName(i)] = v is string ? new JValue((string)v) : JToken.FromObject(v);
                    }
                    res.Add(o);
                }
            }
            return res;
        }

        public static JObject Row(SqliteConnection c, string sql, params object[] a)
        {
            return Rows(c, sql, a).FirstOrDefault() as JObject;
        }
    }
}
