// Stand-in for the insurance centre's HTTP services (CenterServiceURL.ini [URL] PAIPA: 9001/9002
// sign-in and sign-out, 3101/3102 pre-/in-process analysis, 2202/2205 outpatient cancels) and the
// mobile-pay services ([GZSURL]/[GYSURL] MPDecode/MPOther: YH5281, YH6201, YH6202, YH6203, YH6301).
// It works on the centre store shared with the interface component stand-in (stubs/YinHai).
using System;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using YinHai;
using static YinHai.Centre;

namespace Platform
{
    public static class CenterHttp
    {
        /// <summary>
        /// /center：{infno, input, ...} → {infcode, err_msg, output}；/mp/*：{infno, input{data}, ...} → {code, message, encData(JSON 文本)}。
        /// </summary>
        public static string Handle(string path, string body)
        {
            bool mp = path.StartsWith("/mp");
            try
            {
                JObject req = JObject.Parse(body);
                string infno = (string)req["infno"] ?? "";
                JToken input = req["input"];
                JObject inp = input is JValue ? JObject.Parse((string)input) : (JObject)input ?? new JObject();
                using (Store db = new Store())
                {
                    JObject output;
                    if (mp) output = MobilePay(db, infno, inp["data"] as JObject ?? new JObject());
                    else if (path.TrimEnd('/') == "/center") output = Service(db, infno, inp);
                    else throw new InvalidOperationException("未知的服务地址：" + path);
                    db.Commit();
                    return (mp ? new JObject { ["code"] = 0, ["message"] = "", ["encData"] = output.ToString(Formatting.None) }
                               : new JObject { ["infcode"] = 0, ["err_msg"] = "", ["output"] = output }).ToString();
                }
            }
            catch (Exception ex)
            {
                return (mp ? new JObject { ["code"] = -1, ["message"] = ex.Message, ["encData"] = "" }
                           : new JObject { ["infcode"] = -1, ["err_msg"] = ex.Message, ["output"] = new JObject() }).ToString();
            }
        }

        static Exception Fail(string msg)
        {
            return new InvalidOperationException(msg);
        }

        static string S(JToken t, string path)
        {
            return (string)t?.SelectToken(path) ?? "";
        }

        static JObject Service(Store db, string infno, JObject input)
        {
            switch (infno)
            {
                case "9001":
                    {
                        JObject si = input["signIn"] as JObject;
                        if (S(si, "opter_no") == "") throw Fail("签到操作员编号为空");
                        string no = db.NextId("QD");
                        db.Exec("INSERT INTO signin(sign_no,opter_no,mac,ip,time) VALUES(@p0,@p1,@p2,@p3,@p4)", no, S(si, "opter_no"), S(si, "mac"), S(si, "ip"), Now);
                        JObject r = new JObject { ["sign_no"] = no, ["sign_time"] = Now };
                        return new JObject { ["signinoutb"] = r };
                    }
                case "9002":
                    {
                        int n = db.Exec("UPDATE signin SET out_time=@p0 WHERE sign_no=@p1 AND UPPER(opter_no)=UPPER(@p2) AND out_time IS NULL",
                            Now, S(input, "signOut.sign_no"), S(input, "signOut.opter_no"));
                        if (n == 0) throw Fail("签到记录不存在或已签退：" + S(input, "signOut.sign_no"));
                        return new JObject { ["signoutoutb"] = new JObject { ["sign_time"] = Now } };
                    }
                case "3101":
                case "3102":
                    return Analysis(db, input["data"] as JObject ?? new JObject());
                case "2202":
                    {
                        JObject v = OpenVisit(db, S(input, "mdtrtinfo.mdtrt_id"), S(input, "mdtrtinfo.psn_no"));
                        db.Exec("UPDATE visit SET cancel_msgid=@p0 WHERE akc190=@p1", db.Txn("2202", "C"), (string)v["akc190"]);
                        return new JObject { ["mdtrt_id"] = v["akc190"] };
                    }
                case "2205":
                    {
                        JObject v = OpenVisit(db, S(input, "data.mdtrt_id"), S(input, "data.psn_no"));
                        int n = db.Exec("UPDATE fee SET valid=0 WHERE akc190=@p0 AND valid=1", (string)v["akc190"]);
                        if (n == 0) throw Fail("该次就诊没有可撤销的费用明细");
                        db.Txn("2205", "C");
                        return new JObject { ["mdtrt_id"] = v["akc190"], ["cnt"] = n };
                    }
                default:
                    throw Fail("中心不支持的交易编号：" + infno);
            }
        }

        /// <summary>有效且未结算的就诊。</summary>
        static JObject OpenVisit(Store db, string akc190, string psnNo)
        {
            JObject v = db.Row("SELECT * FROM visit v WHERE akc190=@p0 AND " + Store.ValidVisit, akc190);
            if (v == null) throw Fail("就诊编号不存在或登记已撤销：" + akc190);
            if (psnNo != "" && psnNo != (string)v["aac001"]) throw Fail("人员编号与就诊不符：" + psnNo);
            if (db.Row("SELECT 1 FROM setl s WHERE akc190=@p0 AND " + Store.ValidSetl, akc190) != null) throw Fail("该次就诊已结算，请先撤销结算");
            return v;
        }

        /// <summary>
        /// 事前/事中审核：医嘱项目不在中心目录（含未对照）或单价超过中心限价的，各出一条违规结果。
        /// </summary>
        static JObject Analysis(Store db, JObject data)
        {
            JArray result = new JArray();
            foreach (JToken pat in data["patient_dtos"] ?? new JArray())
                foreach (JToken enc in pat["fsi_encounter_dtos"] ?? new JArray())
                    foreach (JToken ord in enc["fsi_order_dtos"] ?? new JArray())
                    {
                        string code = S(ord, "hilist_code");
                        decimal pric = Dec(S(ord, "pric")), cnt = Dec(S(ord, "cnt"));
                        decimal? limit = Limit(code);
                        string rule, cont;
                        decimal amt;
                        if (Item(code) == null)
                        {
                            rule = "医保目录外项目";
                            cont = S(ord, "hosplist_name") + "（" + S(ord, "hosplist_code") + "）未对照医保目录或不在医保目录内";
                            amt = S(ord, "sumamt") == "" ? pric * cnt : Dec(S(ord, "sumamt"));
                        }
                        else if (limit != null && pric > limit.Value)
                        {
                            rule = "超医保限价";
                            cont = Item(code)[2] + "单价" + Fmt(pric) + "超过限价" + Fmt(limit.Value);
                            amt = (pric - limit.Value) * cnt;
                        }
                        else continue;
                        string jrId = db.NextId("JR");
                        JObject detail = new JObject
                        {
                            ["jrd_id"] = jrId + "01", ["patn_id"] = pat["patn_id"], ["mdtrt_id"] = enc["mdtrt_id"],
                            ["rx_id"] = S(ord, "rx_id"), ["vola_item_type"] = "1", ["vola_amt"] = Fmt(amt),
                        };
                        result.Add(new JObject
                        {
                            ["jr_id"] = jrId, ["rule_id"] = rule == "超医保限价" ? "R002" : "R001", ["rule_name"] = rule, ["vola_cont"] = cont,
                            ["patn_id"] = pat["patn_id"], ["mdtrt_id"] = enc["mdtrt_id"], ["vola_amt"] = Fmt(amt), ["task_id"] = data["task_id"],
                            ["judge_result_detail_dtos"] = new JArray(detail),
                        });
                    }
            return new JObject { ["result"] = result };
        }

        /// <summary>结算结果的国家接口字段名（预结算 preSetl、确认 SETLINFO）与中心字段的对应。</summary>
        static readonly string[][] NationalNames =
        {
            new[] { "psn_no", "prm_aac001" }, new[] { "certno", "prm_aac002" }, new[] { "gend", "prm_aac004" }, new[] { "brdy", "prm_aac006" }, new[] { "naty", "prm_aac005" },
            new[] { "age", "prm_akc023" }, new[] { "psn_type", "prm_akc021" }, new[] { "mdtrt_cert_type", "mdtrt_cert_type" },
            new[] { "med_type", "prm_aka130" }, new[] { "medfee_sumamt", "prm_yka055" }, new[] { "fulamt_ownpay_amt", "prm_yka056" },
            new[] { "preselfpay_amt", "prm_yka057" }, new[] { "inscp_scp_amt", "prm_yka111" }, new[] { "act_pay_dedc", "prm_yka058" },
            new[] { "hifp_pay", "prm_yka248" }, new[] { "fund_pay_sumamt", "prm_yka248" }, new[] { "cvlserv_pay", "prm_yke030" },
            new[] { "hifes_pay", "prm_yka062" }, new[] { "hifmi_pay", "prm_yka082" }, new[] { "hifob_pay", "prm_yka083" },
            new[] { "maf_pay", "prm_ake181" }, new[] { "oth_pay", "prm_ake173" }, new[] { "hosp_part_amt", "hosp_part_amt" },
            new[] { "acct_pay", "prm_yka065" }, new[] { "psn_cash_pay", "psn_cash_pay" }, new[] { "balc", "prm_akc087" },
            new[] { "clr_optins", "prm_ykb037" }, new[] { "clr_type", "prm_yka316" }, new[] { "clr_way", "prm_yka054" },
        };

        static JObject National(JObject o)
        {
            JObject n = new JObject();
            foreach (string[] a in NationalNames) n[a[0]] = o[a[1]];
            n["overlmt_selfpay"] = "0.00";
            n["pool_prop_selfpay"] = "0.00";
            n["acct_mulaid_pay"] = "0.00";
            n["psn_part_amt"] = Fmt(Dec((string)o["prm_yka065"]) + Dec((string)o["psn_cash_pay"]));
            return n;
        }

        static JObject Order(Store db, JObject data)
        {
            JObject order = db.Row("SELECT * FROM mporder WHERE pay_ord_id=@p0", S(data, "payOrdId"));
            if (order == null) throw Fail("支付订单不存在：" + S(data, "payOrdId"));
            if (S(data, "payToken") != "" && S(data, "payToken") != (string)order["pay_token"]) throw Fail("支付令牌不符");
            return order;
        }

        /// <summary>移动支付：YH5281 查参保地，YH6201 下单（记费用），YH6202 结算，YH6203 退款，YH6301 查询确认。</summary>
        static JObject MobilePay(Store db, string infno, JObject data)
        {
            switch (infno)
            {
                case "YH5281":
                    {
                        XElement p = Person(db, null, S(data, "idNo"));
                        return new JObject
                        {
                            ["psn_no"] = V(p, "prm_aac001"), ["psn_name"] = V(p, "prm_aac003"), ["certno"] = V(p, "prm_aac002"),
                            ["insutype"] = V(p, "prm_ykb065"), ["psn_type"] = V(p, "prm_akc021"), ["insuplc_admdvs"] = V(p, "prm_yab139"),
                            ["balc"] = Fmt(Balance(db, p)),
                        };
                    }
                case "YH6201":
                    {
                        XElement p = Person(db, null, S(data, "idNo"));
                        if (S(data, "userName") != "" && S(data, "userName") != V(p, "prm_aac003")) throw Fail("姓名与证件号码不符");
                        JArray list = data["feedetailList"] as JArray ?? new JArray();
                        if (list.Count == 0) throw Fail("没有费用明细");
                        string mdtrtId = db.NextId("MZ");
                        db.Exec("INSERT INTO visit(akc190,aac001,kind,aka130,ykb065,msgid,time) VALUES(@p0,@p1,'3',@p2,@p3,@p4,@p5)",
                            mdtrtId, V(p, "prm_aac001"), S(data, "medType"), V(p, "prm_ykb065"), db.Txn("YH6201", "C"), Now);
                        decimal sum = list.Sum(f => SaveFee(db, mdtrtId, S(f, "feedetlSn"), S(f, "medListCodg"), S(f, "cnt"), S(f, "pric"), S(f, "detItemFeeSumamt")).Amount);
                        if (S(data, "medfeeSumamt") != "" && Dec(S(data, "medfeeSumamt")) != sum) throw Fail("医疗费总额与费用明细之和不符");
                        string payOrdId = db.NextId("ZF"), payToken = Guid.NewGuid().ToString("N");
                        db.Exec("INSERT INTO mporder(pay_ord_id,pay_token,akc190,aac001,acct_used,cert_type,yka103) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,'')",
                            payOrdId, payToken, mdtrtId, V(p, "prm_aac001"), S(data, "acctUsedFlag"), S(data, "mdtrtCertType"));
                        return new JObject
                        {
                            ["payOrdId"] = payOrdId, ["payToken"] = payToken, ["psn_no"] = V(p, "prm_aac001"),
                            ["insutype"] = V(p, "prm_ykb065"), ["insuplc_admdvs"] = V(p, "prm_yab139"), ["mdtrtId"] = mdtrtId,
                        };
                    }
                case "YH6202":
                    {
                        JObject order = Order(db, data);
                        if ((string)order["yka103"] != "") throw Fail("订单已结算：" + order["pay_ord_id"]);
                        JObject v = db.Row("SELECT * FROM visit WHERE akc190=@p0", (string)order["akc190"]);
                        XElement p = Person(db, (string)order["aac001"]);
                        JObject o = Settle(db, p, Fees(db, (string)v["akc190"]), (string)v["aka130"], (string)v["ykb065"],
                            V(p, "prm_yab139").StartsWith(Area + "01") ? "0100" : "9900", 0.50m, (string)order["acct_used"] != "0");
                        o["prm_akc190"] = v["akc190"];
                        o["prm_yka103"] = db.NextId("JS");
                        o["mdtrt_cert_type"] = order["cert_type"];
                        SaveSettlement(db, o, "M", db.Txn("YH6202", "C"));
                        db.Exec("UPDATE mporder SET yka103=@p0 WHERE pay_ord_id=@p1", (string)o["prm_yka103"], (string)order["pay_ord_id"]);
                        return new JObject
                        {
                            ["payOrdId"] = order["pay_ord_id"], ["ordStas"] = "1", ["feeSumamt"] = o["prm_yka055"], ["ownPayAmt"] = o["psn_cash_pay"],
                            ["psnAcctPay"] = o["prm_yka065"], ["fundPay"] = o["prm_yka248"], ["deposit"] = S(data, "deposit") == "" ? "0.00" : S(data, "deposit"),
                            ["extData"] = new JObject { ["preSetl"] = National(o) },
                        };
                    }
                case "YH6203":
                    {
                        JObject order = Order(db, data);
                        JObject s = db.Row("SELECT * FROM setl s WHERE yka103=@p0 AND " + Store.ValidSetl, (string)order["yka103"]);
                        if (s == null) throw Fail("订单未结算或已退款：" + order["pay_ord_id"]);
                        if (Dec(S(data, "totlRefdAmt")) != Dec((string)s["yka055"])) throw Fail("退款总额与结算金额不符");
                        string newId = db.NextId("JS");
                        db.Exec("UPDATE setl SET cancel_msgid=@p0, cancel_id=@p1, cancel_time=@p2 WHERE yka103=@p3", db.Txn("YH6203", "C"), newId, Now, (string)s["yka103"]);
                        return new JObject
                        {
                            ["payOrdId"] = order["pay_ord_id"], ["ordStas"] = "3",
                            ["extData"] = new JObject { ["setlInfo"] = new JObject { ["setl_id"] = newId } },
                        };
                    }
                case "YH6301":
                    {
                        JObject order = Order(db, data);
                        JObject s = db.Row("SELECT s.*, CASE WHEN " + Store.Eff("s.cancel_msgid") + " THEN 1 ELSE 0 END AS cancelled FROM setl s WHERE yka103=@p0",
                            (string)order["yka103"]);
                        if (s == null) throw Fail("订单未结算：" + order["pay_ord_id"]);
                        db.Exec("UPDATE mporder SET confirmed=1 WHERE pay_ord_id=@p0", (string)order["pay_ord_id"]);
                        JObject o = JObject.Parse((string)s["data"]);
                        JObject info = National(o);
                        info["setl_id"] = s["yka103"];
                        info["ordStas"] = (string)s["cancelled"] == "1" ? "3" : "2";
                        return new JObject { ["insutype"] = o["prm_ykb065"], ["extData"] = new JObject { ["SETLINFO"] = info } };
                    }
                default:
                    throw Fail("移动支付不支持的交易：" + infno);
            }
        }
    }
}
