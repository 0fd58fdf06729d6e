// Stand-in for the insurance centre's business rules and its own catalogue: the card in the card
// reader (card file), persons, fee classification and the split of a settlement into fund,
// personal account and cash. Used by the interface component and by the centre HTTP services.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace YinHai
{
    /// <summary>一条费用明细及中心的分类结果（全自费 yka317、先行自付 yka318、符合范围 yka319）。</summary>
    public class Fee
    {
        public string Sn, Code;
        public decimal Cnt, Price, Amount, Own, Pre, Inscp, Prop;
    }

    public static class Centre
    {
        /// <summary>本中心的统筹区（省）前缀：参保地不以此开头的为异地（清算类别、机构 9902）。</summary>
        public const string Area = "52";

        /// <summary>清算机构(ykb037)：四位数字的批次(9900省本级、0100贵阳)前加省码，六位区划码和其他批次(GS01)照用。</summary>
        public static string Organ(string yabtch)
        {
            return yabtch.Length == 4 && yabtch.All(char.IsDigit) ? Area + yabtch : yabtch;
        }

        // 中心医保目录：版本号、编码、名称、项目类别(101西药/201诊疗)、收费等级(01甲/02乙)、收费类别、规格、剂型、厂家、批准文号
        public static readonly string[][] Items =
        {
            new[] { "1", "XJ01CAA040A001010100001", "阿莫西林胶囊", "101", "01", "09", "0.25g*24粒", "胶囊剂", "示例制药有限公司", "国药准字H52000001" },
            new[] { "2", "XJ01CAA040A001010100002", "布洛芬缓释胶囊", "101", "02", "09", "0.3g*20粒", "胶囊剂", "示例制药有限公司", "国药准字H52000002" },
            new[] { "3", "001102000010000", "普通病房床位费", "201", "01", "02", "", "", "", "" },
            new[] { "4", "002503010010000", "血细胞分析", "201", "01", "04", "", "", "", "" },
        };
        // 疾病诊断（ICD10）：版本号、编码、名称、拼音码、类目
        public static readonly string[][] Icd =
        {
            new[] { "1", "J18.900", "肺炎", "FY", "J18" },
            new[] { "2", "I10.x00", "高血压", "GXY", "I10" },
        };
        // 自付比例：版本号、编码、比例；限价：版本号、编码、单价上限
        public static readonly string[][] SelfPayProps = { new[] { "1", "XJ01CAA040A001010100002", "0.10" } };
        public static readonly string[][] LimitPrices = { new[] { "1", "001102000010000", "25.00" } };
        // 字典：类别、代码、名称
        public static readonly string[][] Dicts =
        {
            new[] { "aac004", "1", "男" }, new[] { "aac004", "2", "女" },
            new[] { "akc021", "11", "在职" }, new[] { "akc021", "21", "退休" },
            new[] { "ykb065", "310", "职工基本医疗保险" }, new[] { "ykb065", "390", "城乡居民基本医疗保险" },
            new[] { "aka130", "11", "普通门诊" }, new[] { "aka130", "21", "普通住院" },
            new[] { "ykc296", "11", "在职" }, new[] { "ykc296", "21", "退休" },
        };
        // 定点机构的医生、护士：机构编码、人员编码、姓名、性别、证件号、科室编码、科室名称、职称
        public static readonly string[][] Doctors = { new[] { "H52010000001", "D0001", "李医生", "1", "520102198001011111", "0301", "内科", "主治医师" } };
        public static readonly string[][] Nurses = { new[] { "H52010000001", "N0001", "王护士", "2", "520102199201012222", "0301", "内科", "护师" } };
        // 定点机构：编码、名称、区划、等级、类别、地址、电话
        public static readonly string[][] Hospitals = { new[] { "H52010000001", "示例医院", "520100", "04", "A", "贵阳市示例路100号", "0851-00000000" } };

        public static string Now { get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); } }

        public static string Fmt(decimal d)
        {
            return d.ToString("0.00", CultureInfo.InvariantCulture);
        }

        public static decimal Dec(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        public static string V(XElement e, string name)
        {
            return e == null ? "" : ((string)e.Element(name) ?? "").Trim();
        }

        public static string[] Item(string code)
        {
            return Items.FirstOrDefault(a => a[1] == code);
        }

        public static decimal? Limit(string code)
        {
            string[] a = LimitPrices.FirstOrDefault(l => l[1] == code);
            return a == null ? (decimal?)null : Dec(a[2]);
        }

        /// <summary>读卡器里的卡：环境变量 DORDAVIK_CARD 指的文件，否则 YinHai.dll 旁的 card.xml。</summary>
        static string CardPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("DORDAVIK_CARD");
                return string.IsNullOrEmpty(path) ? Path.Combine(Path.GetDirectoryName(typeof(Centre).Assembly.Location), "card.xml") : path;
            }
        }

        public static XElement Card()
        {
            if (!File.Exists(CardPath)) throw new InvalidOperationException("读卡失败：未检测到卡片（" + CardPath + "）");
            return XDocument.Load(CardPath).Root;
        }

        /// <summary>记下读到的卡，后面的交易按个人编号或证件号找人。</summary>
        public static void SavePerson(Store db, XElement card)
        {
            db.Exec("INSERT OR REPLACE INTO person(aac001,aac002,card) VALUES(@p0,@p1,@p2)",
                V(card, "prm_aac001"), V(card, "prm_aac002"), card.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>按个人编号（或证件号）找人：读卡器里的卡优先，其次读过的卡。</summary>
        public static XElement Person(Store db, string aac001, string certNo = null)
        {
            XElement card = File.Exists(CardPath) ? Card() : null;
            if (card != null && (certNo == null ? V(card, "prm_aac001") == aac001 : V(card, "prm_aac002") == certNo)) return card;
            JObject row = certNo == null ? db.Row("SELECT card FROM person WHERE aac001=@p0", aac001)
                                         : db.Row("SELECT card FROM person WHERE aac002=@p0", certNo);
            if (row == null) throw new InvalidOperationException("参保人不存在（" + (certNo ?? aac001) + "），请先读卡");
            return XElement.Parse((string)row["card"]);
        }

        /// <summary>个人账户余额：卡上余额减去有效结算的账户支付。</summary>
        public static decimal Balance(Store db, XElement person)
        {
            decimal paid = db.Rows("SELECT acct FROM setl s WHERE aac001=@p0 AND " + Store.ValidSetl, V(person, "prm_aac001"))
                .Sum(r => Dec((string)r["acct"]));
            return Dec(V(person, "prm_akc087")) - paid;
        }

        /// <summary>
        /// 按中心目录分类一条费用：目录外全自费；超限价部分全自费；其余按自付比例先行自付，剩下的符合范围。
        /// </summary>
        public static Fee Classify(string sn, string code, string cnt, string price, string amount)
        {
            Fee f = new Fee { Sn = sn, Code = code, Cnt = Dec(cnt), Price = Dec(price) };
            f.Amount = amount == "" ? Math.Round(f.Cnt * f.Price, 2) : Dec(amount);
            if (Item(code) == null)
            {
                f.Own = f.Amount;
                f.Prop = 1m;
            }
            else
            {
                decimal? limit = Limit(code);
                if (limit != null && f.Price > limit.Value) f.Own = Math.Min(f.Amount, Math.Round((f.Price - limit.Value) * f.Cnt, 2));
                string[] prop = SelfPayProps.FirstOrDefault(a => a[1] == code);
                f.Prop = prop == null ? 0m : Dec(prop[2]);
                f.Pre = Math.Round((f.Amount - f.Own) * f.Prop, 2);
            }
            f.Inscp = f.Amount - f.Own - f.Pre;
            return f;
        }

        public static List<Fee> Fees(Store db, string akc190)
        {
            return db.Rows("SELECT * FROM fee WHERE akc190=@p0 AND valid=1 ORDER BY yka105", akc190)
                .Select(r => Classify((string)r["yka105"], (string)r["yka002"], (string)r["cnt"], (string)r["price"], (string)r["amount"]))
                .ToList();
        }

        /// <summary>记下上传的一条费用（同一就诊同一流水号再传则替换）。</summary>
        public static Fee SaveFee(Store db, string akc190, string sn, string code, string cnt, string price, string amount)
        {
            Fee f = Classify(sn, code, cnt, price, amount);
            db.Exec("INSERT OR REPLACE INTO fee(akc190,yka105,yka002,cnt,price,amount,valid) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,1)",
                akc190, sn, code, Fmt(f.Cnt), f.Price.ToString(CultureInfo.InvariantCulture), Fmt(f.Amount));
            return f;
        }

        /// <summary>
        /// 结算（或预结算）：统筹基金支付符合范围部分的 rate，个人负担先由个人账户（以余额为限）、再由现金支付，
        /// 使 yka055 = 基金各项 + yka065 + psn_cash_pay + hosp_part_amt。
        /// </summary>
        public static JObject Settle(Store db, XElement person, List<Fee> fees, string aka130, string ykb065, string yabtch, decimal rate, bool useAcct)
        {
            decimal sum = fees.Sum(f => f.Amount), inscp = fees.Sum(f => f.Inscp);
            decimal fund = Math.Round(inscp * rate, 2);
            decimal balance = Balance(db, person);
            decimal acct = useAcct ? Math.Max(0m, Math.Min(sum - fund, balance)) : 0m;
            string area = V(person, "prm_yab139");
            bool other = !area.StartsWith(Area);
            string ykb = ykb065 == "" ? V(person, "prm_ykb065") : ykb065;
            JObject o = new JObject
            {
                ["prm_akc190"] = "", ["prm_yka103"] = "",
                ["prm_aac001"] = V(person, "prm_aac001"), ["prm_aac002"] = V(person, "prm_aac002"),
                ["prm_aac003"] = V(person, "prm_aac003"), ["prm_aac004"] = V(person, "prm_aac004"),
                ["prm_aac006"] = V(person, "prm_aac006"), ["prm_aac005"] = V(person, "prm_aac005"), ["prm_akc021"] = V(person, "prm_akc021"),
                ["prm_akc023"] = V(person, "prm_akc023"), ["prm_akc087"] = Fmt(balance - acct),
                ["prm_aae036"] = Now, ["mdtrt_cert_type"] = "", ["prm_aka130"] = aka130, ["prm_ykb065"] = ykb,
                ["prm_yab003"] = V(person, "prm_yab003"), ["prm_yab139"] = area,
                ["prm_yka055"] = Fmt(sum), ["prm_yka056"] = Fmt(fees.Sum(f => f.Own)), ["prm_yka057"] = Fmt(fees.Sum(f => f.Pre)),
                ["prm_yka111"] = Fmt(inscp), ["prm_yka058"] = "0.00", ["prm_yka248"] = Fmt(fund),
                ["prm_yka065"] = Fmt(acct), ["psn_cash_pay"] = Fmt(sum - fund - acct), ["psn_part_amt"] = Fmt(sum - fund), ["hosp_part_amt"] = "0.00",
                ["prm_yka525"] = Fmt(sum),
                ["prm_ykb037"] = other ? "9902" : Organ(yabtch),
                ["prm_yka316"] = other ? "9902" : yabtch == "GS01" ? "03" : ykb == "390" ? "99971" : ykb == "310" ? "99970" : "99972",
                ["prm_yka054"] = "1",
            };
            foreach (string zero in new[] { "prm_yka062", "prm_yke030", "prm_ake032", "prm_ake173", "prm_ake181", "prm_ake183", "prm_yka082", "prm_yka083" })
                o[zero] = "0.00";
            return o;
        }

        /// <summary>记下一笔结算（o 为 Settle 的结果，已填就诊编号和结算编号）。</summary>
        public static void SaveSettlement(Store db, JObject o, string kind, string msgid, string mainId = "")
        {
            db.Exec("INSERT INTO setl(yka103,akc190,aac001,kind,clr_type,clr_optins,time,yka055,fund,acct,cash,main_id,msgid,data) " +
                "VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13)",
                (string)o["prm_yka103"], (string)o["prm_akc190"], (string)o["prm_aac001"], kind, (string)o["prm_yka316"],
                (string)o["prm_ykb037"], (string)o["prm_aae036"], (string)o["prm_yka055"], (string)o["prm_yka248"],
                (string)o["prm_yka065"], (string)o["psn_cash_pay"], mainId, msgid, o.ToString(Newtonsoft.Json.Formatting.None));
        }
    }
}
