// Stand-in for the insurance centre's interface component, COM ProgID "yinhai.TAIYUAN.interface"
// (called late-bound by src/Helper/YinHaiCom.cs). Each function number the code calls is answered
// from the centre store (Store.cs) and the <input> it is sent; replies are <output> XML documents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using static YinHai.Centre;

namespace YinHai
{
    [ComVisible(true)]
    [ProgId("yinhai.TAIYUAN.interface")]
    public class TaiyuanInterface
    {
        /// <summary>要由 yh_interface_confirm 确认才生效的交易；其余交易调用成功即生效。</summary>
        static readonly string[] NeedConfirm = { "21", "22", "41", "41d", "48", "48g", "42" };
        static readonly XNamespace J = "http://james.newtonking.com/projects/json";

        public void yh_interface_init(ref int appcode, ref string appmsg)
        {
            try
            {
                using (new Store()) { }
                appcode = 1;
                appmsg = "初始化成功";
            }
            catch (Exception ex)
            {
                appcode = -1;
                appmsg = "初始化失败：" + ex.Message;
            }
        }

        public void yh_interface_call(string jybh, string jysr, ref string jylsh, ref string jyyzm, ref string jysc, ref int appcode, ref string appmsg)
        {
            jylsh = "";
            jyyzm = "";
            jysc = "";
            try
            {
                XElement root = XDocument.Parse(jysr).Root;
                XElement input = root.Name.LocalName == "input" ? root : root.Descendants("input").FirstOrDefault() ?? root;
                using (Store db = new Store())
                {
                    string code = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                    string msgid = db.Txn(jybh, NeedConfirm.Contains(jybh) ? "P" : "C", code);
                    XElement output = Call(db, jybh, input, msgid);
                    db.Commit();
                    jylsh = msgid;
                    jyyzm = code;
                    jysc = output.ToString(SaveOptions.DisableFormatting);
                    appcode = 1;
                    appmsg = "交易成功";
                }
            }
            catch (Exception ex)
            {
                appcode = -1;
                appmsg = ex.Message;
            }
        }

        /// <summary>确认交易：待确认的交易从此生效。</summary>
        public void yh_interface_confirm(string jylsh, string jyyzm, ref int appcode, ref string appmsg)
        {
            appcode = -1;
            try
            {
                using (Store db = new Store())
                {
                    JObject t = db.Row("SELECT * FROM txn WHERE msgid=@p0", jylsh);
                    if (t == null) appmsg = "交易流水号不存在：" + jylsh;
                    else if ((string)t["jyyzm"] != jyyzm) appmsg = "交易验证码不符";
                    else if ((string)t["state"] == "C") { appcode = 1; appmsg = "交易已确认"; }
                    else if ((string)t["state"] != "P") appmsg = "交易已撤销或已冲正，不能确认";
                    else
                    {
                        db.Exec("UPDATE txn SET state='C' WHERE msgid=@p0", jylsh);
                        db.Commit();
                        appcode = 1;
                        appmsg = "确认成功";
                    }
                }
            }
            catch (Exception ex)
            {
                appmsg = ex.Message;
            }
        }

        /// <summary>撤销交易：只能撤销尚未确认的交易，撤销后它不生效。</summary>
        public void yh_interface_cancel(string jylsh, ref int appcode, ref string appmsg)
        {
            appcode = -1;
            try
            {
                using (Store db = new Store())
                {
                    JObject t = db.Row("SELECT * FROM txn WHERE msgid=@p0", jylsh);
                    if (t == null) appmsg = "交易流水号不存在：" + jylsh;
                    else if ((string)t["state"] == "C") appmsg = "交易已生效，不能撤销：" + jylsh;
                    else if ((string)t["state"] != "P") appmsg = "交易已撤销或已冲正：" + jylsh;
                    else
                    {
                        db.Exec("UPDATE txn SET state='X' WHERE msgid=@p0", jylsh);
                        db.Commit();
                        appcode = 1;
                        appmsg = "撤销成功";
                    }
                }
            }
            catch (Exception ex)
            {
                appmsg = ex.Message;
            }
        }

        public void yh_CHS_destroy()
        {
        }

        static Exception Fail(string msg)
        {
            return new InvalidOperationException(msg);
        }

        static XElement Out(params object[] content)
        {
            return new XElement("output", new XAttribute(XNamespace.Xmlns + "json", J.NamespaceName), content);
        }

        /// <summary>结果集：每个 row 都标成数组，只有一行时转成 JSON 也是数组。</summary>
        static XElement SqlData(IEnumerable<XElement> rows)
        {
            return new XElement("sqldata", rows.Select(r => { r.SetAttributeValue(J + "Array", "true"); return r; }));
        }

        static XElement Row(params string[] nameValues)
        {
            XElement row = new XElement("row");
            for (int i = 0; i + 1 < nameValues.Length; i += 2) row.Add(new XElement(nameValues[i], nameValues[i + 1]));
            return row;
        }

        static IEnumerable<XElement> Fields(JObject o)
        {
            return o.Properties().Select(p => new XElement(p.Name, (string)p.Value));
        }

        static string First(XElement input, params string[] names)
        {
            return names.Select(n => V(input, n)).FirstOrDefault(v => v != "") ?? "";
        }

        static XElement Call(Store db, string fun, XElement i, string msgid)
        {
            switch (fun)
            {
                case "03": return ReadCard(db);
                case "21": return Register(db, i, msgid);
                case "22": return CancelRegister(db, i, msgid);
                case "25": return Discharge(db, i, true);
                case "26": return Discharge(db, i, false);
                case "31": return UploadFees(db, i);
                case "33": return CancelFees(db, i);
                case "41": case "41d": case "43": return InpatientSettle(db, i, fun, msgid);
                case "48": return OutpatientSettle(db, i, msgid);
                case "48f": return Out(new XElement("prm_aac001", Person(db, V(i, "prm_aac001")).Element("prm_aac001").Value));
                case "48g": return MutualAid(db, i, msgid);
                case "42": return CancelSettlement(db, i, msgid);
                case "44": return Out(new XElement("prm_yka103", (string)ValidSettlement(db, First(i, "prm_yka103", "yka103"))["yka103"]));
                case "46": return SettlementFile(db, i);
                case "57": return Out(SqlData(Dicts.Select(d => Row("aaa100", d[0], "aaa102", d[1], "aaa103", d[2]))));
                case "61": case "91A": case "91B": case "91C": return CatalogueFile(i, fun);
                case "GB001": case "GB002": case "GB003": return StaffFile(i, fun);
                case "71": case "73": case "75": return Clearing(db, i, fun);
                case "H7101": return TotalCheck(db, i);
                case "H7102": return DetailCheck(db, i);
                case "H7103": case "H7106": return Reversal(db, i);
                case "H7104": return OtherPlaceCheck(db, i);
                case "H7105": return OtherPlaceUnchecked(db, i);
                default: throw Fail("中心不支持的交易编号：" + fun);
            }
        }

        static XElement ReadCard(Store db)
        {
            XElement card = Card();
            if (V(card, "prm_aac001") == "") throw Fail("读卡失败：卡片没有个人编号");
            SavePerson(db, card);
            XElement o = Out(card.Elements());
            o.SetElementValue("prm_akc087", Fmt(Balance(db, card)));
            foreach (XElement row in o.Descendants("row").ToList()) row.SetAttributeValue(J + "Array", "true");
            return o;
        }

        /// <summary>有效登记（未撤销），否则报错；aac001 非空时还要与登记的人一致。</summary>
        static JObject Visit(Store db, string akc190, string aac001 = "")
        {
            JObject v = db.Row("SELECT * FROM visit v WHERE akc190=@p0 AND " + Store.ValidVisit, akc190);
            if (v == null) throw Fail("就诊编号不存在或登记已撤销：" + akc190);
            if (aac001 != "" && aac001 != (string)v["aac001"]) throw Fail("个人编号与登记不符：" + aac001);
            return v;
        }

        static void NotSettled(Store db, string akc190)
        {
            JObject s = db.Row("SELECT yka103 FROM setl s WHERE akc190=@p0 AND kind<>'G' AND " + Store.ValidSetl, akc190);
            if (s != null) throw Fail("该次就诊已结算（结算编号" + s["yka103"] + "）");
        }

        static JObject ValidSettlement(Store db, string yka103)
        {
            JObject s = db.Row("SELECT * FROM setl s WHERE yka103=@p0 AND " + Store.ValidSetl, yka103);
            if (s == null) throw Fail("结算编号不存在或已撤销：" + yka103);
            return s;
        }

        static XElement Register(Store db, XElement i, string msgid)
        {
            XElement p = Person(db, V(i, "prm_aac001"));
            string aac001 = V(p, "prm_aac001");
            JObject open = db.Row("SELECT akc190 FROM visit v WHERE aac001=@p0 AND kind='1' AND " + Store.ValidVisit +
                " AND NOT EXISTS(SELECT 1 FROM setl s WHERE s.akc190=v.akc190 AND " + Store.ValidSetl + ")", aac001);
            if (open != null) throw Fail("该参保人已有未结算的住院登记（就诊编号" + open["akc190"] + "）");
            string akc190 = db.NextId("ZY");
            string ykb065 = V(i, "prm_ykb065") == "" ? V(p, "prm_ykb065") : V(i, "prm_ykb065");
            db.Exec("INSERT INTO visit(akc190,aac001,kind,aka130,ykb065,yabtch,msgid,time) VALUES(@p0,@p1,'1','21',@p2,@p3,@p4,@p5)",
                akc190, aac001, ykb065, V(i, "prm_yabtch"), msgid, Now);
            return Out(new XElement("prm_akc190", akc190), new XElement("prm_aac001", aac001), new XElement("prm_aac002", V(p, "prm_aac002")),
                new XElement("prm_aac003", V(p, "prm_aac003")), new XElement("prm_yab003", V(p, "prm_yab003")),
                new XElement("prm_ykb065", ykb065), new XElement("prm_aka130", "21"));
        }

        static XElement CancelRegister(Store db, XElement i, string msgid)
        {
            JObject v = Visit(db, V(i, "prm_akc190"), V(i, "prm_aac001"));
            NotSettled(db, (string)v["akc190"]);
            if (db.Row("SELECT 1 FROM txn WHERE msgid=@p0 AND state='P'", (string)v["cancel_msgid"]) != null) throw Fail("该登记的撤销交易尚未确认");
            db.Exec("UPDATE visit SET cancel_msgid=@p0 WHERE akc190=@p1", msgid, (string)v["akc190"]);
            return Out(new XElement("prm_akc190", (string)v["akc190"]));
        }

        /// <summary>25 出院登记 / 26 取消出院登记。</summary>
        static XElement Discharge(Store db, XElement i, bool discharge)
        {
            JObject v = Visit(db, V(i, "prm_akc190"), V(i, "prm_aac001"));
            NotSettled(db, (string)v["akc190"]);
            if (discharge == ((string)v["dis_time"] != "")) throw Fail(discharge ? "已办理出院登记" : "未办理出院登记");
            db.Exec("UPDATE visit SET dis_time=@p0, dis_diag=@p1 WHERE akc190=@p2",
                discharge ? (V(i, "prm_akc194") == "" ? Now : V(i, "prm_akc194")) : null, discharge ? V(i, "prm_ykd065") : null, (string)v["akc190"]);
            return Out(new XElement("prm_akc190", (string)v["akc190"]));
        }

        static XElement UploadFees(Store db, XElement i)
        {
            JObject v = Visit(db, First(i, "akc190", "prm_akc190"), First(i, "aac001", "prm_aac001"));
            NotSettled(db, (string)v["akc190"]);
            List<XElement> rows = i.Element("dataset")?.Elements("row").ToList() ?? new List<XElement>();
            if (rows.Count == 0) throw Fail("没有费用明细");
            return Out(SqlData(rows.Select(r =>
            {
                if (V(r, "yka105") == "") throw Fail("费用明细流水号(yka105)为空");
                Fee f = SaveFee(db, (string)v["akc190"], V(r, "yka105"), V(r, "yka002"), V(r, "akc226"), V(r, "akc225"), V(r, "yka315"));
                return Row("yka105", f.Sn, "yka317", Fmt(f.Own), "yka318", Fmt(f.Pre), "yka319", Fmt(f.Inscp), "SELFPAY_PROP", Fmt(f.Prop));
            }).ToList()));
        }

        static XElement CancelFees(Store db, XElement i)
        {
            JObject v = Visit(db, V(i, "prm_akc190"));
            NotSettled(db, (string)v["akc190"]);
            int n = db.Exec("UPDATE fee SET valid=0 WHERE akc190=@p0 AND valid=1", (string)v["akc190"]);
            if (n == 0) throw Fail("该次就诊没有已上传的费用明细");
            return Out(new XElement("prm_akc190", (string)v["akc190"]), new XElement("prm_count", n));
        }

        /// <summary>43 出院预结算（不记账），41/41d 出院结算：金额来自已上传的费用。</summary>
        static XElement InpatientSettle(Store db, XElement i, string fun, string msgid)
        {
            JObject v = Visit(db, V(i, "prm_akc190"), V(i, "prm_aac001"));
            string akc190 = (string)v["akc190"];
            NotSettled(db, akc190);
            if (fun != "43" && (string)v["dis_time"] == "") throw Fail("未办理出院登记，不能出院结算");
            List<Fee> fees = Fees(db, akc190);
            if (fees.Count == 0) throw Fail("该次就诊没有已上传的费用明细");
            string aka130 = V(i, "prm_aka130") == "" ? (string)v["aka130"] : V(i, "prm_aka130");
            JObject o = Settle(db, Person(db, (string)v["aac001"]), fees, aka130, (string)v["ykb065"], V(i, "prm_yabtch"), 0.80m, true);
            o["prm_akc190"] = akc190;
            if (fun != "43")
            {
                o["prm_yka103"] = db.NextId("JS");
                SaveSettlement(db, o, "1", msgid);
            }
            return Out(Fields(o));
        }

        /// <summary>48 门诊结算：费用来自入参 dataset，没有就诊编号时中心新建门诊就诊。</summary>
        static XElement OutpatientSettle(Store db, XElement i, string msgid)
        {
            XElement p = Person(db, V(i, "prm_aac001"));
            List<XElement> rows = i.Element("dataset")?.Elements("row").ToList() ?? new List<XElement>();
            if (rows.Count == 0) throw Fail("没有费用明细");
            string akc190 = V(i, "prm_akc190");
            if (akc190 == "")
            {
                akc190 = db.NextId("MZ");
                db.Exec("INSERT INTO visit(akc190,aac001,kind,aka130,ykb065,yabtch,msgid,time) VALUES(@p0,@p1,'2',@p2,@p3,@p4,@p5,@p6)",
                    akc190, V(p, "prm_aac001"), V(i, "prm_aka130"), V(i, "prm_ykb065"), V(i, "prm_yabtch"), msgid, Now);
            }
            else
            {
                Visit(db, akc190, V(p, "prm_aac001"));
                NotSettled(db, akc190);
            }
            XElement unmapped = rows.FirstOrDefault(r => V(r, "yka002") == "");
            if (unmapped != null) throw Fail("费用明细" + V(unmapped, "ykd125") + "未对照医保目录(yka002为空)，不能结算");
            List<Fee> fees = rows.Select(r => SaveFee(db, akc190, V(r, "yka105"), V(r, "yka002"), V(r, "akc226"), V(r, "akc225"), V(r, "yka315"))).ToList();
            JObject o = Settle(db, p, fees, V(i, "prm_aka130"), V(i, "prm_ykb065"), V(i, "prm_yabtch"), 0.50m, true);
            o["prm_akc190"] = akc190;
            o["prm_yka103"] = db.NextId("JS");
            SaveSettlement(db, o, "2", msgid);
            return Out(Fields(o));
        }

        /// <summary>48g 共济支付：授权人账户替主结算的个人现金部分付款。</summary>
        static XElement MutualAid(Store db, XElement i, string msgid)
        {
            // 主结算可以尚未确认：门诊/住院结算在共济支付之后才确认
            JObject main = db.Row("SELECT * FROM setl s WHERE yka103=@p0 AND IFNULL((SELECT state FROM txn WHERE msgid=s.msgid),'') IN ('P','C') AND NOT " +
                Store.Eff("s.cancel_msgid"), V(i, "prm_ima_setl_id"));
            if (main == null) throw Fail("结算编号不存在或已撤销：" + V(i, "prm_ima_setl_id"));
            XElement p = Person(db, V(i, "prm_aac001"));
            decimal amount = Dec(V(i, "prm_yka065"));
            decimal paid = db.Rows("SELECT acct FROM setl s WHERE main_id=@p0 AND " + Store.ValidSetl, (string)main["yka103"]).Sum(r => Dec((string)r["acct"]));
            if (amount <= 0 || amount > Dec((string)main["cash"]) - paid) throw Fail("共济支付金额超出主结算的个人现金支付");
            if (amount > Balance(db, p)) throw Fail("授权人个人账户余额不足");
            JObject o = Settle(db, p, new List<Fee>(), V(i, "prm_aka130"), V(i, "prm_ykb065"), V(i, "prm_yabtch"), 0m, false);
            foreach (string k in new[] { "prm_yka055", "prm_yka111", "prm_yka065", "prm_yka525" }) o[k] = Fmt(amount);
            o["prm_akc087"] = Fmt(Balance(db, p) - amount);
            o["prm_akc190"] = (string)main["akc190"];
            o["prm_yka103"] = db.NextId("JS");
            SaveSettlement(db, o, "G", msgid, (string)main["yka103"]);
            return Out(Fields(o));
        }

        static XElement CancelSettlement(Store db, XElement i, string msgid)
        {
            JObject s = ValidSettlement(db, First(i, "prm_yka103", "yka103"));
            string akc190 = First(i, "prm_akc190", "akc190");
            if (akc190 != "" && akc190 != (string)s["akc190"]) throw Fail("就诊编号与结算不符：" + akc190);
            if (db.Row("SELECT 1 FROM txn WHERE msgid=@p0 AND state='P'", (string)s["cancel_msgid"]) != null) throw Fail("该结算的撤销交易尚未确认");
            if (db.Row("SELECT 1 FROM setl s WHERE main_id=@p0 AND " + Store.ValidSetl, (string)s["yka103"]) != null) throw Fail("该结算有共济支付，请先撤销共济支付");
            string newId = db.NextId("JS");
            db.Exec("UPDATE setl SET cancel_msgid=@p0, cancel_id=@p1, cancel_time=@p2 WHERE yka103=@p3", msgid, newId, Now, (string)s["yka103"]);
            return Out(new XElement("prm_yka198", newId), new XElement("prm_yka103", (string)s["yka103"]),
                new XElement("prm_akc190", (string)s["akc190"]), new XElement("prm_aac001", (string)s["aac001"]));
        }

        /// <summary>H7103/H7106 冲正：按原交易流水号（omsgid，异地冲正模板里为 sender_msg_id）使该交易不再生效。</summary>
        static XElement Reversal(Store db, XElement i)
        {
            string omsgid = First(i, "omsgid", "sender_msg_id");
            JObject t = db.Row("SELECT * FROM txn WHERE msgid=@p0", omsgid);
            if (t == null) throw Fail("原交易流水号不存在：" + omsgid);
            if (!NeedConfirm.Contains((string)t["fun"])) throw Fail("交易" + t["fun"] + "不能冲正");
            if ((string)t["state"] == "X" || (string)t["state"] == "R") throw Fail("原交易已撤销或已冲正");
            db.Exec("UPDATE txn SET state='R' WHERE msgid=@p0", omsgid);
            return Out(new XElement("omsgid", omsgid), new XElement("prm_yka103", V(i, "prm_yka103")));
        }

        /// <summary>
        /// 期间内（按日期）中心记下的结算；withRefunds 时已撤销的结算也算，并另加一条负数的撤销记录。
        /// </summary>
        static List<JObject> Entries(Store db, string begin, string end, bool withRefunds)
        {
            List<JObject> list = new List<JObject>();
            string cancelled = "CASE WHEN " + Store.Eff("s.cancel_msgid") + " THEN 1 ELSE 0 END";
            foreach (JObject s in db.Rows("SELECT s.*, " + cancelled + " AS cancelled FROM setl s WHERE " + Store.Eff("s.msgid") + " ORDER BY time"))
            {
                bool isCancelled = (string)s["cancelled"] == "1";
                if (InPeriod((string)s["time"], begin, end) && (withRefunds || !isCancelled)) list.Add(s);
                if (isCancelled && withRefunds && InPeriod((string)s["cancel_time"], begin, end))
                {
                    JObject r = (JObject)s.DeepClone();
                    r["orig_id"] = s["yka103"];
                    r["yka103"] = s["cancel_id"];
                    r["time"] = s["cancel_time"];
                    foreach (string k in new[] { "yka055", "fund", "acct", "cash" }) r[k] = Fmt(-Dec((string)s[k]));
                    list.Add(r);
                }
            }
            return list;
        }

        static bool InPeriod(string time, string begin, string end)
        {
            string day = time.Length >= 10 ? time.Substring(0, 10) : time;
            return string.CompareOrdinal(day, begin) >= 0 && string.CompareOrdinal(day, end) <= 0;
        }

        /// <summary>H7101 总额对账：医院报的总额与中心同险种/清算类别/期间的结算比对。</summary>
        static XElement TotalCheck(Store db, XElement i)
        {
            string yabtch = V(i, "prm_yabtch");
            List<JObject> list = Entries(db, V(i, "stmt_begndate"), V(i, "stmt_enddate"), V(i, "is_cont_refd_rcd") != "0")
                .Where(s => (string)s["clr_type"] == V(i, "clr_type") && (yabtch == "" || (string)s["clr_optins"] == Organ(yabtch))).ToList();
            string[][] items =
            {
                new[] { "医疗费总额", "medfee_sumamt", Fmt(list.Sum(s => Dec((string)s["yka055"]))) },
                new[] { "基金支付总额", "fund_pay_sumamt", Fmt(list.Sum(s => Dec((string)s["fund"]))) },
                new[] { "个人账户支付", "acct_pay", Fmt(list.Sum(s => Dec((string)s["acct"]))) },
                new[] { "结算笔数", "fixmedins_setl_cnt", list.Count.ToString() },
            };
            string dscr = string.Join("；", items.Where(a => Dec(V(i, a[1])) != Dec(a[2]))
                .Select(a => a[0] + "不符：医院" + V(i, a[1]) + "，中心" + a[2]));
            return Out(new XElement("stmt_rslt", dscr == "" ? "0" : "1"), new XElement("stmt_rslt_dscr", dscr == "" ? "对账一致" : dscr),
                items.Select(a => new XElement(a[1], a[2])));
        }

        /// <summary>H7102 明细对账：读医院的明细文件（结算编号、就诊编号、个人编号、总额、基金、账户、有效标志），写出比对结果文件。</summary>
        static XElement DetailCheck(Store db, XElement i)
        {
            string dir = V(i, "prm_filepath");
            string yabtch = V(i, "prm_yabtch");
            string[][] his = ReadLines(dir + "\\" + V(i, "prm_inputfile"), Encoding.UTF8)
                .Where(l => l.Trim() != "").Select(l => (l + "\t\t\t\t\t\t").Split('\t')).ToArray();
            List<string> lines = new List<string>();
            HashSet<string> seen = new HashSet<string>();
            foreach (JObject s in Entries(db, V(i, "stmt_begndate"), V(i, "stmt_enddate"), V(i, "is_cont_refd_rcd") != "0")
                .Where(s => s["orig_id"] == null && (yabtch == "" || (string)s["clr_optins"] == Organ(yabtch))))
            {
                string id = (string)s["yka103"];
                bool refunded = (string)s["cancelled"] == "1";
                string[] h = his.FirstOrDefault(a => a[0] == id);
                seen.Add(id);
                string memo = h == null ? "医院无此结算"
                    : Math.Abs(Dec(h[3])) != Dec((string)s["yka055"]) ? "医疗费总额不符"
                    : Math.Abs(Dec(h[4])) != Dec((string)s["fund"]) ? "基金支付总额不符"
                    : Math.Abs(Dec(h[5])) != Dec((string)s["acct"]) ? "个人账户支付不符"
                    : (h[6] == "1") != refunded ? "结算有效状态不符" : "";
                lines.Add(string.Join("\t", (string)s["aac001"], (string)s["akc190"], id, (string)s["msgid"], memo == "" ? "0" : "1",
                    refunded ? "1" : "0", memo, (string)s["yka055"], (string)s["fund"], (string)s["acct"]));
            }
            foreach (string[] h in his.Where(a => !seen.Contains(a[0])))
            {
                seen.Add(h[0]);
                lines.Add(string.Join("\t", h[2], h[1], h[0], "", "1", h[6] == "1" ? "1" : "0", "中心无此结算", h[3], h[4], h[5]));
            }
            string outFile = dir + "\\OUT" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            WriteLines(outFile, lines, new UTF8Encoding(false));
            return Out(new XElement("prm_outputfile", outFile), new XElement("prm_count", lines.Count));
        }

        /// <summary>H7104 异地结算对账：核对一笔异地结算的金额，核对过的不再出现在 H7105 里。</summary>
        static XElement OtherPlaceCheck(Store db, XElement i)
        {
            XElement r = i.Element("dataset")?.Element("row");
            JObject s = db.Row("SELECT * FROM setl s WHERE yka103=@p0 AND " + Store.Eff("s.msgid"), V(r, "prm_yka103"));
            string msg = s == null ? "中心无此结算：" + V(r, "prm_yka103")
                : Dec(V(r, "prm_yka055")) != Dec((string)s["yka055"]) ? "医疗费总额不符：医院" + V(r, "prm_yka055") + "，中心" + s["yka055"]
                : "";
            if (msg == "") db.Exec("UPDATE setl SET oth_chk=1 WHERE yka103=@p0", (string)s["yka103"]);
            return Out(SqlData(new[] { Row("SUCC_FLAG", msg == "" ? "1" : "0", "PRMMSG", msg, "prm_yka103", V(r, "prm_yka103")) }));
        }

        /// <summary>H7105 某日尚未对账的异地结算。</summary>
        static XElement OtherPlaceUnchecked(Store db, XElement i)
        {
            string day = V(i, "prm_date");
            return Out(SqlData(Entries(db, day, day, false).Where(s => (string)s["clr_type"] == "9902" && (string)s["oth_chk"] != "1").Select(s =>
            {
                JObject d = JObject.Parse((string)s["data"]);
                return Row("akc190", (string)s["akc190"], "yka103", (string)s["yka103"], "aac001", (string)s["aac001"], "aka130", (string)d["prm_aka130"],
                    "yka055", (string)s["yka055"], "aae036", (string)s["time"], "mdtrtarea_admdvs", Area + "0100", "insuplc_admdvs", (string)d["prm_yab139"],
                    "sender_msg_id", (string)s["msgid"]);
            }).ToList()));
        }

        /// <summary>46 中心结算数据：期间内的结算（含撤销的负数记录）写成 33 列的文件。</summary>
        static XElement SettlementFile(Store db, XElement i)
        {
            string yabtch = V(i, "prm_yabtch");
            List<string> lines = Entries(db, V(i, "prm_begindate"), V(i, "prm_enddate"), true)
                .Where(s => yabtch == "" || (string)s["clr_optins"] == Organ(yabtch)).Select(s =>
                {
                    JObject d = JObject.Parse((string)s["data"]);
                    int sign = s["orig_id"] == null ? 1 : -1;
                    Func<string, string> amt = k => Fmt(sign * Dec((string)d[k]));
                    return string.Join("\t", (string)s["aac001"], amt("prm_yka065"), amt("prm_yka055"), amt("prm_yka056"), amt("prm_yka057"),
                        amt("prm_yka111"), amt("prm_yka058"), amt("prm_yka248"), amt("prm_yka062"), amt("prm_yke030"), "",
                        (string)s["clr_optins"], (string)s["clr_type"], (string)d["prm_yka054"], ((string)s["time"]).Replace("-", "").Substring(0, 6),
                        (string)d["prm_akc021"], "", "", "", (string)s["time"], (string)s["akc190"], (string)d["prm_aac003"], (string)s["yka103"],
                        (string)d["prm_ykb065"], (string)d["prm_aka130"], (string)d["prm_yab003"], "", "", "0.00", "0.00", amt("prm_ake183"),
                        amt("prm_ake173"), (string)d["prm_yab139"]);
                }).ToList();
            WriteLines(V(i, "prm_outputfile"), lines, Gb2312);
            return Out(new XElement("prm_outputfile", V(i, "prm_outputfile")), new XElement("prm_count", lines.Count));
        }

        /// <summary>71 申请清算、73 撤销清算、75 打印清算单。</summary>
        static XElement Clearing(Store db, XElement i, string fun)
        {
            if (fun == "71")
            {
                JObject dup = db.Row("SELECT ykb053 FROM clearing WHERE valid=1 AND yae366=@p0 AND clr_type=@p1 AND ykb037=@p2 AND ykb065=@p3",
                    V(i, "prm_yae366"), V(i, "prm_yka316"), V(i, "prm_ykb037"), V(i, "prm_ykb065"));
                if (dup != null) throw Fail("该月该清算类别已申请清算（" + dup["ykb053"] + "），请先撤销");
                string id = db.NextId("QS");
                db.Exec("INSERT INTO clearing(ykb053,yae366,clr_type,ykb037,ykb065,yka055,time,valid) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,1)",
                    id, V(i, "prm_yae366"), V(i, "prm_yka316"), V(i, "prm_ykb037"), V(i, "prm_ykb065"), V(i, "prm_yka055"), Now);
                return Out(new XElement("prm_ykb053", id));
            }
            JObject c = db.Row("SELECT * FROM clearing WHERE ykb053=@p0 AND valid=1", V(i, "prm_ykb053"));
            if (c == null) throw Fail("清算申请不存在或已撤销：" + V(i, "prm_ykb053"));
            if (fun == "73") db.Exec("UPDATE clearing SET valid=0 WHERE ykb053=@p0", V(i, "prm_ykb053"));
            return Out(new XElement("prm_ykb053", (string)c["ykb053"]), new XElement("prm_yae366", (string)c["yae366"]),
                new XElement("prm_yka055", (string)c["yka055"]));
        }

        /// <summary>91A 医保目录、61 疾病诊断、91C 自付比例、91B 限价：版本号大于 prm_aaalsh 的写成文件。</summary>
        static XElement CatalogueFile(XElement i, string fun)
        {
            decimal ver = Dec(V(i, "prm_aaalsh"));
            string[][] src = fun == "91A" ? Items : fun == "61" ? Icd : fun == "91C" ? SelfPayProps : LimitPrices;
            List<string[]> rows = src.Where(a => Dec(a[0]) > ver).OrderBy(a => Dec(a[0])).Take(500).ToList();
            if (rows.Count == 0) throw Fail("没有版本号大于" + V(i, "prm_aaalsh") + "的数据");
            WriteLines(V(i, "prm_outputfile"), rows.Select(a =>
            {
                if (fun == "61") return string.Join("\t", a[1], a[0], a[2], a[3], "", a[4]);
                if (fun != "91A") return string.Join("\t", a[0], a[1], fun == "91C" ? "11" : "1", "2020-01-01", Area + "0100", "1", "2099-12-31", a[2]);
                string[] c = Enumerable.Repeat("", 31).ToArray();
                c[0] = a[0]; c[1] = a[1]; c[2] = a[2]; c[4] = a[5]; c[5] = a[4]; c[8] = a[6]; c[9] = a[7]; c[12] = a[8]; c[13] = a[8];
                c[15] = a[9]; c[21] = "2020-01-01"; c[22] = "null"; c[23] = a[3];
                return string.Join("\t", c);
            }), Gb2312);
            return Out(new XElement("prm_outputfile", V(i, "prm_outputfile")), new XElement("prm_aaalsh", rows.Last()[0]), new XElement("prm_count", rows.Count));
        }

        /// <summary>GB001 医生、GB002 护士（分页），GB003 定点机构：本机构的写成文件（16、14、32 列）。</summary>
        static XElement StaffFile(XElement i, string fun)
        {
            string akb020 = V(i, "prm_akb020");
            int cols = fun == "GB001" ? 16 : fun == "GB002" ? 14 : 32;
            int size = (int)Dec(V(i, "page_size")), page = Math.Max(1, (int)Dec(V(i, "page_num")));
            IEnumerable<string[]> rows = (fun == "GB001" ? Doctors : fun == "GB002" ? Nurses : Hospitals).Where(a => a[0] == akb020);
            if (size > 0) rows = rows.Skip((page - 1) * size).Take(size);
            List<string> lines = rows.Select(a => string.Join("\t", a.Concat(Enumerable.Repeat("", cols - a.Length)))).ToList();
            if (lines.Count == 0) throw Fail("没有该定点机构的数据：" + akb020);
            WriteLines(V(i, "prm_outputfile"), lines, Gb2312);
            return Out(new XElement("prm_outputfile", V(i, "prm_outputfile")), new XElement("prm_count", lines.Count));
        }

        static Encoding Gb2312 { get { return Encoding.GetEncoding("GB2312"); } }

        /// <summary>代码给的是 Windows 路径：把 \ 换成 / 再写，目录不存在就建。</summary>
        static void WriteLines(string path, IEnumerable<string> lines, Encoding enc)
        {
            if (path == "") throw Fail("没有输出文件名(prm_outputfile)");
            path = path.Replace('\\', '/');
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, string.Join("\r\n", lines), enc);
        }

        static string[] ReadLines(string path, Encoding enc)
        {
            string unix = path.Replace('\\', '/');
            if (File.Exists(unix)) return File.ReadAllLines(unix, enc);
            if (File.Exists(path)) return File.ReadAllLines(path, enc);
            throw Fail("找不到输入文件：" + path);
        }
    }

    /// <summary>
    /// Stand-in for the mobile-pay password component, COM ProgID "YhPwdInterface.yh_pwdinterface"
    /// (src/Helper/YinHaiMobilePayCom.cs): YH6101 reads the electronic certificate, answered with the
    /// person on the card in the card file.
    /// </summary>
    [ComVisible(true)]
    [ProgId("YhPwdInterface.yh_pwdinterface")]
    public class PwdInterface
    {
        public string yh_pwdmod(string prm_url, string prm_jybh, string input)
        {
            try
            {
                if (prm_jybh != "YH6101") throw new InvalidOperationException("不支持的交易：" + prm_jybh);
                JObject req = JObject.Parse(input);
                XElement card = Card();
                using (Store db = new Store())
                {
                    SavePerson(db, card);
                    db.Commit();
                }
                JObject enc = new JObject
                {
                    ["userName"] = V(card, "prm_aac003"), ["idNo"] = V(card, "prm_aac002"), ["idType"] = V(card, "prm_aac058"),
                    ["ecToken"] = "EC" + Guid.NewGuid().ToString("N").ToUpper(), ["insuOrg"] = V(card, "prm_yab139"),
                    ["authNo"] = (string)req["fixmedins_code"] + DateTime.Now.ToString("yyyyMMddHHmmss"),
                    ["gender"] = V(card, "prm_aac004"), ["birthday"] = V(card, "prm_aac006"), ["nationality"] = V(card, "prm_aac005"),
                };
                return new JObject { ["code"] = 0, ["message"] = "", ["encData"] = enc.ToString(Newtonsoft.Json.Formatting.None) }.ToString();
            }
            catch (Exception ex)
            {
                return new JObject { ["code"] = -1, ["message"] = ex.Message, ["encData"] = "" }.ToString();
            }
        }
    }
}
