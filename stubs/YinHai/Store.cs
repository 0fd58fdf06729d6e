// Stand-in for the insurance centre's own database: keeps what the hospital sends (transactions,
// persons read from cards, registrations, fee rows, settlements, clearings, sign-ins, mobile-pay
// orders) in the SQLite file center.db of the data dir. The interface component (in the DordaVik
// process) and the centre HTTP services (in the platform stand-in) share the file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace YinHai
{
    /// <summary>
    /// 中心库：每次交易开一个连接和一个事务，Commit 之前出错则整笔回滚。
    /// </summary>
    public class Store : IDisposable
    {
        const string Schema = @"
CREATE TABLE IF NOT EXISTS seq(name TEXT PRIMARY KEY, val INTEGER);
CREATE TABLE IF NOT EXISTS txn(msgid TEXT PRIMARY KEY, jyyzm TEXT, fun TEXT, state TEXT, time TEXT);
CREATE TABLE IF NOT EXISTS person(aac001 TEXT PRIMARY KEY, aac002 TEXT, card TEXT);
CREATE TABLE IF NOT EXISTS visit(akc190 TEXT PRIMARY KEY, aac001 TEXT, kind TEXT, aka130 TEXT, ykb065 TEXT, yabtch TEXT,
  msgid TEXT, cancel_msgid TEXT, dis_time TEXT, dis_diag TEXT, time TEXT);
CREATE TABLE IF NOT EXISTS fee(akc190 TEXT, yka105 TEXT, yka002 TEXT, cnt TEXT, price TEXT, amount TEXT, valid INTEGER,
  PRIMARY KEY(akc190, yka105));
CREATE TABLE IF NOT EXISTS setl(yka103 TEXT PRIMARY KEY, akc190 TEXT, aac001 TEXT, kind TEXT, clr_type TEXT, clr_optins TEXT,
  time TEXT, yka055 TEXT, fund TEXT, acct TEXT, cash TEXT, main_id TEXT, msgid TEXT, cancel_msgid TEXT, cancel_id TEXT,
  cancel_time TEXT, oth_chk INTEGER DEFAULT 0, data TEXT);
CREATE TABLE IF NOT EXISTS clearing(ykb053 TEXT PRIMARY KEY, yae366 TEXT, clr_type TEXT, ykb037 TEXT, ykb065 TEXT,
  yka055 TEXT, time TEXT, valid INTEGER);
CREATE TABLE IF NOT EXISTS signin(sign_no TEXT PRIMARY KEY, opter_no TEXT, mac TEXT, ip TEXT, time TEXT, out_time TEXT);
CREATE TABLE IF NOT EXISTS mporder(pay_ord_id TEXT PRIMARY KEY, pay_token TEXT, akc190 TEXT, aac001 TEXT, acct_used TEXT,
  cert_type TEXT, yka103 TEXT, confirmed INTEGER DEFAULT 0);";

        /// <summary>
        /// 只有状态为 C（已确认或无需确认）的交易才生效；P 待确认、X 已撤销、R 已冲正的都不算。
        /// </summary>
        public static string Eff(string msgidColumn)
        {
            return "IFNULL((SELECT state FROM txn WHERE msgid=" + msgidColumn + "),'')='C'";
        }

        /// <summary>有效登记（别名 v）与有效结算（别名 s）：本身生效且撤销交易未生效。</summary>
        public static readonly string ValidVisit = Eff("v.msgid") + " AND NOT " + Eff("v.cancel_msgid");
        public static readonly string ValidSetl = Eff("s.msgid") + " AND NOT " + Eff("s.cancel_msgid");

        readonly SqliteConnection cn;
        SqliteTransaction tx;

        /// <summary>数据目录：环境变量 DORDAVIK_STUBDATA，其次命令行 --data，否则程序集旁的 stubdata。</summary>
        public static string Dir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("DORDAVIK_STUBDATA");
                if (!string.IsNullOrEmpty(dir)) return dir;
                string[] args = Environment.GetCommandLineArgs();
                int i = Array.IndexOf(args, "--data");
                if (i > 0 && i + 1 < args.Length) return args[i + 1];
                return Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "stubdata");
            }
        }

        public Store()
        {
            Directory.CreateDirectory(Dir);
            cn = new SqliteConnection("Data Source=" + Path.Combine(Dir, "center.db") + ";Version=3;Default Timeout=30");
            cn.Open();
            Exec("PRAGMA busy_timeout=30000");
            tx = cn.BeginTransaction();
            Exec(Schema);
        }

        SqliteCommand Cmd(string sql, object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, cn, tx);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public int Exec(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Cmd(sql, args)) return cmd.ExecuteNonQuery();
        }

        /// <summary>查询结果每行一个 JObject，值都是字符串（NULL 为 ""）。</summary>
        public List<JObject> Rows(string sql, params object[] args)
        {
            List<JObject> rows = new List<JObject>();
            using (SqliteCommand cmd = Cmd(sql, args))
            using (SqliteDataReader rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    JObject row = new JObject();
                    for (int i = 0; i < rd.FieldCount; i++)
                        row[rd.GetName(i)] = rd.IsDBNull(i) ? "" : Convert.ToString(rd.GetValue(i), CultureInfo.InvariantCulture);
                    rows.Add(row);
                }
            }
            return rows;
        }

        public JObject Row(string sql, params object[] args)
        {
            return Rows(sql, args).FirstOrDefault();
        }

        /// <summary>新编号：前缀 + 日期 + 6 位流水，流水按前缀各自递增。</summary>
        public string NextId(string prefix)
        {
            Exec("INSERT OR IGNORE INTO seq(name,val) VALUES(@p0,0)", prefix);
            Exec("UPDATE seq SET val=val+1 WHERE name=@p0", prefix);
            return prefix + DateTime.Now.ToString("yyyyMMdd") + ((string)Row("SELECT val FROM seq WHERE name=@p0", prefix)["val"]).PadLeft(6, '0');
        }

        /// <summary>记一笔交易，返回其流水号；state 为 P 的要等确认才生效。</summary>
        public string Txn(string fun, string state, string jyyzm = "")
        {
            string msgid = NextId("YH");
            Exec("INSERT INTO txn(msgid,jyyzm,fun,state,time) VALUES(@p0,@p1,@p2,@p3,@p4)", msgid, jyyzm, fun, state, Centre.Now);
            return msgid;
        }

        public void Commit()
        {
            tx.Commit();
            tx = null;
        }

        public void Dispose()
        {
            if (tx != null) tx.Rollback();
            cn.Dispose();
        }
    }
}
