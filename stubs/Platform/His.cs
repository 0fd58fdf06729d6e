// Stand-in for the HIS platform services (Iris, `[HIS]` in INSUConfigure.ini) that DordaVik calls
// through InvokeHelper.invokeHISService: codes 0511xxxx and 09030053/09030054.
// The HIS data (patients, admissions, bills and fee rows, diagnoses, visit info, catalogue) lives in
// his.db (SQLite) in the data dir; a new db is filled from his-seed.json. Registrations and
// settlement results handed back by DordaVik are recorded in HisInsuReg / HisSettlement.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Platform
{
    public static class His
    {
        private static readonly object gate = new object();
        private static bool seeded;

        private const string Schema = @"
CREATE TABLE HisPatient(PatID INTEGER PRIMARY KEY, Name TEXT, Sex TEXT, BirthDate TEXT, CredNo TEXT, CredCode TEXT, Naty TEXT);
CREATE TABLE HisAdm(AdmID INTEGER PRIMARY KEY, PatID INTEGER, HospID INTEGER, AdmType TEXT, BillID TEXT, RecordID TEXT,
  DeptCode TEXT, DeptName TEXT, DeptStandCode TEXT, Ward TEXT, Bed TEXT, BeginTime TEXT, EndTime TEXT,
  DoctorID TEXT, DoctorNo TEXT, DoctorName TEXT, MainCond TEXT);
CREATE TABLE HisDiag(ID INTEGER PRIMARY KEY AUTOINCREMENT, AdmID INTEGER, DiagType TEXT, TypeCode TEXT, MainFlag TEXT,
  SrtNo INTEGER, Code TEXT, Name TEXT, DiagTime TEXT, Cond TEXT);
CREATE TABLE HisItem(ID INTEGER PRIMARY KEY, Code TEXT, Descripts TEXT, Type TEXT, Price REAL, Spec TEXT, Unit TEXT, Alias TEXT, ApprovalNO TEXT);
CREATE TABLE HisFee(FeeID INTEGER PRIMARY KEY, AdmID INTEGER, BillID TEXT, RecordID TEXT, ItemCode TEXT, Qty REAL, Price REAL,
  Amount REAL, FeeTime TEXT, ApprFlag TEXT);
CREATE TABLE HisInsuReg(ID INTEGER PRIMARY KEY AUTOINCREMENT, AdmID INTEGER, BillID TEXT, InterfaceDr TEXT, MdtrtID TEXT, PsnNo TEXT,
  PsnType TEXT, InsuType TEXT, MedType TEXT, InsuplcAdmdvs TEXT, FixmedinsCode TEXT, Input TEXT, ValidFlag INTEGER,
  RegTime TEXT, CancelTime TEXT, UserID TEXT);
CREATE TABLE HisSettlement(ID INTEGER PRIMARY KEY AUTOINCREMENT, Kind TEXT, AdmID INTEGER, BillID TEXT, RecordID TEXT,
  SettlementID TEXT, MdtrtID TEXT, PsnNo TEXT, InterfaceDr TEXT, AdmType TEXT, InsuplcAdmdvs TEXT, Sumamt REAL, YbAmt REAL,
  PsnAcctAmt REAL, HospAmt REAL, PsnCashAmt REAL, BillType INTEGER, ValidFlag INTEGER, SettlTime TEXT, CancelTime TEXT,
  UserID TEXT, PayInfo TEXT, OrigID INTEGER);";

        public static JObject Handle(JObject request)
        {
            string code = v(request, "code");
            try
            {
                lock (gate)
                {
                    using (SqliteConnection c = open())
                    {
                        JObject p = request["params"] is JArray && ((JArray)request["params"]).Count > 0 ? request["params"][0] as JObject : null;
                        if (p == null) p = new JObject();
                        switch (code)
                        {
                            case "05110002": return register(c, p);
                            case "05110003": return fees(c, p);
                            case "05110004": return cancelRegister(c, p);
                            case "05110008": return cancelSettlement(c, p);
                            case "05110014": return diagnoses(c, p);
                            case "05110017": return saveSettlement(c, "IP", p);
                            case "05110018": return saveSettlement(c, v(p, "mobilePayFlag") == "Y" ? "MP" : "OP", p);
                            case "05110020": return saveSettlement(c, "PRE", p);
                            case "05110021": return patient(c, p);
                            case "05110022": return analysisData(c, p);
                            case "05110042": return matchSettlements(c, request["params"] as JArray ?? new JArray());
                            case "05111002": return catalogue(c, request, p);
                            case "09030053": return totals(c, p, v(request, "hisHospID"));
                            case "09030054": return ok("查询成功", new JArray(settlRows(c, p, v(request, "hisHospID"))));
                            default: return fail("未知服务代码 " + code);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return fail("HIS服务(" + code + ")处理异常：" + ex.Message);
            }
        }

        #region 登记
        /// <summary>05110002 将登记信息返回给HIS</summary>
        private static JObject register(SqliteConnection c, JObject p)
        {
            string adm = v(p, "admID"), mdtrt = v(p, "mdtrt_id");
            if (Db.Row(c, "SELECT AdmID FROM HisAdm WHERE AdmID=@p0", adm) == null) return fail("HIS未找到就诊记录(admID:" + adm + ")");
            if (mdtrt == "") return fail("就诊ID(mdtrt_id)不能为空");
            JObject old = Db.Row(c, "SELECT MdtrtID FROM HisInsuReg WHERE AdmID=@p0 AND ValidFlag=1", adm);
            if (old != null && v(old, "MdtrtID") != mdtrt) return fail("该就诊已存在有效医保登记(就诊ID:" + v(old, "MdtrtID") + ")，请先取消登记");
            if (old == null)
                Db.Exec(c, "INSERT INTO HisInsuReg(AdmID,BillID,InterfaceDr,MdtrtID,PsnNo,PsnType,InsuType,MedType,InsuplcAdmdvs,FixmedinsCode,Input,ValidFlag,RegTime,UserID) VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,1,@p11,@p12)",
                    adm, v(p, "billID"), v(p, "interfaceDr"), mdtrt, v(p, "psn_no"), v(p, "psn_type"), v(p, "insutype"), v(p, "med_type"),
                    v(p, "insuplc_admdvs"), v(p, "fixmedins_code"), v(p, "input"), now(), v(p, "updateUserID"));
            return ok("HIS保存登记信息成功", new JObject { ["admID"] = adm, ["mdtrt_id"] = mdtrt });
        }

        /// <summary>05110004 取消登记</summary>
        private static JObject cancelRegister(SqliteConnection c, JObject p)
        {
            string adm = v(p, "admID");
            if (Db.Row(c, "SELECT ID FROM HisSettlement WHERE AdmID=@p0 AND Kind<>'PRE' AND BillType=1 AND ValidFlag=1", adm) != null)
                return fail("该就诊存在有效的医保结算，不能取消登记(admID:" + adm + ")");
            int n = Db.Exec(c, "UPDATE HisInsuReg SET ValidFlag=0,CancelTime=@p1 WHERE AdmID=@p0 AND ValidFlag=1 AND (@p2='' OR InterfaceDr=@p2)", adm, now(), v(p, "interfaceDr"));
            if (n == 0) return fail("HIS未找到该就诊的有效医保登记(admID:" + adm + ")");
            return ok("HIS取消登记成功", new JObject { ["admID"] = adm });
        }
        #endregion

        #region 患者、诊断、费用
        /// <summary>05110021 获取HIS患者基本信息</summary>
        private static JObject patient(SqliteConnection c, JObject p)
        {
            JObject r = Db.Row(c, "SELECT p.Name patName,p.BirthDate patBirthdate,p.Sex patSex,p.Naty naty,p.CredNo credNo,p.CredCode credCode,a.AdmID admID FROM HisAdm a JOIN HisPatient p ON p.PatID=a.PatID WHERE a.AdmID=@p0", v(p, "admID"));
            if (r == null) return fail("HIS未找到就诊记录(admID:" + v(p, "admID") + ")");
            r["Age"] = age(v(r, "patBirthdate")).ToString();
            return ok("查询成功", r);
        }

        /// <summary>05110014 获取诊断信息：顶层 diseinfo[] 与 mdtrtinfo{}</summary>
        private static JObject diagnoses(SqliteConnection c, JObject p)
        {
            string adm = v(p, "admID");
            JObject a = admission(c, adm);
            if (a == null) return fail("HIS未找到就诊记录(admID:" + adm + ")");
            JArray dise = Db.Rows(c, "SELECT d.DiagType diag_type,d.TypeCode diaTypeCode,d.MainFlag maindiag_flag,d.SrtNo diag_srt_no,d.Code diag_code,d.Name diag_name,a.DeptName diag_dept,a.DoctorNo dise_dor_no,a.DoctorName dise_dor_name,d.DiagTime diag_time,d.Cond adm_cond FROM HisDiag d JOIN HisAdm a ON a.AdmID=d.AdmID WHERE d.AdmID=@p0 ORDER BY d.TypeCode,d.SrtNo", adm);
            JObject main = mainDiag(c, adm);
            JObject m = new JObject();
            m["begntime"] = a["BeginTime"]; m["endtime"] = a["EndTime"];
            m["ipt_no"] = adm; m["medrcdno"] = a["RecordID"]; m["invono"] = "";
            m["adm_bed"] = a["Bed"]; m["adm_dept_stand_code"] = a["DeptStandCode"]; m["adm_dept_codg"] = a["DeptCode"]; m["adm_dept_name"] = a["DeptName"];
            m["atddr_no"] = a["DoctorNo"]; m["chfpdr_name"] = a["DoctorName"]; m["main_cond_dscr"] = a["MainCond"];
            m["dscg_maindiag_code"] = v(main, "Code"); m["dscg_maindiag_name"] = v(main, "Name");
            m["birctrl_type"] = ""; m["birctrl_matn_date"] = ""; m["matn_type"] = ""; m["geso_val"] = "";
            // camelCase names read by the mobile-pay request (MobilePay.GetYH6201Inpar)
            m["mainCondDscr"] = a["MainCond"]; m["diseCodg"] = v(main, "Code"); m["diseName"] = v(main, "Name");
            m["admDiagDscr"] = v(main, "Name"); m["admDeptCodg"] = a["DeptCode"]; m["admDeptName"] = a["DeptName"]; m["admBed"] = a["Bed"];
            m["fulamtOwnpayAmt"] = "0";
            return new JObject { ["errorCode"] = 0, ["errorMessage"] = "查询成功", ["diseinfo"] = dise, ["mdtrtinfo"] = m };
        }

        /// <summary>05110003 获取HIS费用（按 admID，billID/recordID 可为逗号分隔的多个）</summary>
        private static JObject fees(SqliteConnection c, JObject p)
        {
            string adm = v(p, "admID");
            if (admission(c, adm) == null) return fail("HIS未找到就诊记录(admID:" + adm + ")");
            return ok("查询成功", feeRows(c, adm, v(p, "billID"), v(p, "recordID")));
        }

        private static JArray feeRows(SqliteConnection c, string adm, string billID, string recordID)
        {
            List<object> args = new List<object> { adm };
            string sql = "SELECT CAST(f.FeeID AS TEXT) feedetl_sn,f.AdmID admID,f.BillID billID,f.RecordID recordID,f.ItemCode medins_list_codg,i.Descripts medins_list_desc,"
                + "i.Type itemType,i.Spec spec,i.Unit unit,printf('%.2f',f.Qty) cnt,printf('%.2f',f.Price) pric,printf('%.2f',f.Amount) det_item_fee_sumamt,"
                + "a.DeptCode bilg_dept_codg,a.DeptName bilg_dept_name,a.DoctorID bilg_dr_ID,a.DoctorNo bilg_dr_codg,a.DoctorName bilg_dr_name,"
                + "a.DeptCode acord_dept_codg,a.DeptName acord_dept_name,a.DoctorID orders_dr_ID,a.DoctorNo orders_dr_code,a.DoctorName orders_dr_name,"
                + "f.FeeTime fee_ocur_time,f.ApprFlag hosp_appr_flag FROM HisFee f JOIN HisAdm a ON a.AdmID=f.AdmID LEFT JOIN HisItem i ON i.Code=f.ItemCode WHERE f.AdmID=@p0";
            if (billID != "") sql += " AND " + inList("f.BillID", billID, args);
            if (recordID != "") sql += " AND " + inList("f.RecordID", recordID, args);
            return Db.Rows(c, sql + " ORDER BY f.FeeID", args.ToArray());
        }

        /// <summary>05110022 事前/事中分析数据，按 billID/recordID 找到就诊</summary>
        private static JObject analysisData(SqliteConnection c, JObject p)
        {
            string billID = v(p, "billID"), recordID = v(p, "recordID");
            List<object> args = new List<object>();
            List<string> conds = new List<string>();
            if (billID != "") conds.Add(inList("BillID", billID, args));
            if (recordID != "") conds.Add(inList("RecordID", recordID, args));
            JObject a = conds.Count == 0 ? null : Db.Row(c, "SELECT AdmID FROM HisAdm WHERE " + string.Join(" OR ", conds), args.ToArray());
            if (a == null) return fail("HIS未找到单据对应的就诊记录(billID:" + billID + ",recordID:" + recordID + ")");
            string adm = v(a, "AdmID");
            a = admission(c, adm);
            JObject pat = Db.Row(c, "SELECT * FROM HisPatient WHERE PatID=@p0", v(a, "PatID"));
            JObject reg = Db.Row(c, "SELECT * FROM HisInsuReg WHERE AdmID=@p0 AND ValidFlag=1", adm) ?? new JObject();
            JObject main = mainDiag(c, adm);
            JArray fee = feeRows(c, adm, billID, recordID);
            string mdtrt = v(reg, "MdtrtID") == "" ? adm : v(reg, "MdtrtID");

            JArray orders = new JArray();
            decimal sum = 0;
            foreach (JObject f in fee)
            {
                sum += dec(v(f, "det_item_fee_sumamt"));
                orders.Add(new JObject
                {
                    ["rx_id"] = f["feedetl_sn"], ["rxno"] = f["feedetl_sn"], ["long_drord_flag"] = "0",
                    ["hosplist_code"] = f["medins_list_codg"], ["hosplist_name"] = f["medins_list_desc"], ["hilist_code"] = "", ["hilist_name"] = "",
                    ["cnt"] = f["cnt"], ["pric"] = f["pric"], ["sumamt"] = f["det_item_fee_sumamt"], ["ownpay_amt"] = "0", ["selfpay_amt"] = "0",
                    ["spec"] = f["spec"], ["spec_unt"] = f["unit"], ["drord_begn_date"] = f["fee_ocur_time"],
                    ["drord_dept_codg"] = f["bilg_dept_codg"], ["drord_dept_name"] = f["bilg_dept_name"],
                    ["drord_dr_codg"] = f["bilg_dr_codg"], ["drord_dr_name"] = f["bilg_dr_name"], ["curr_drord_flag"] = "1"
                });
            }
            JArray diags = new JArray();
            foreach (JObject d in Db.Rows(c, "SELECT ID,TypeCode,MainFlag,SrtNo,Code,Name,DiagTime FROM HisDiag WHERE AdmID=@p0 ORDER BY TypeCode,SrtNo", adm))
                diags.Add(new JObject
                {
                    ["dise_id"] = d["ID"], ["inout_dise_type"] = v(d, "TypeCode") == "DIS" ? "2" : "1", ["maindise_flag"] = d["MainFlag"],
                    ["dias_srt_no"] = d["SrtNo"], ["dise_codg"] = d["Code"], ["dise_name"] = d["Name"], ["dise_date"] = d["DiagTime"]
                });
            JObject enc = new JObject
            {
                ["mdtrt_id"] = mdtrt, ["wardarea_codg"] = a["Ward"], ["wardno"] = a["Ward"], ["bedno"] = a["Bed"],
                ["adm_date"] = a["BeginTime"], ["dscg_date"] = a["EndTime"],
                ["dscg_main_dise_codg"] = v(main, "Code"), ["dscg_main_dise_name"] = v(main, "Name"), ["dr_codg"] = a["DoctorNo"],
                ["adm_dept_codg"] = a["DeptCode"], ["adm_dept_name"] = a["DeptName"], ["dscg_dept_codg"] = a["DeptCode"], ["dscg_dept_name"] = a["DeptName"],
                ["med_mdtrt_type"] = v(a, "AdmType") == "I" ? "2" : "1", ["med_type"] = v(reg, "MedType"), ["matn_stas"] = "0",
                ["medfee_sumamt"] = sum.ToString("0.00"), ["ownpay_amt"] = "0", ["selfpay_amt"] = "0", ["acct_payamt"] = "0", ["ma_amt"] = "0", ["hifp_payamt"] = "0",
                ["setl_totlnum"] = Db.Rows(c, "SELECT ID FROM HisSettlement WHERE AdmID=@p0 AND Kind<>'PRE' AND BillType=1 AND ValidFlag=1", adm).Count.ToString(),
                ["insutype"] = v(reg, "InsuType"), ["reim_flag"] = "0", ["out_setl_flag"] = "0",
                ["fsi_diagnose_dtos"] = diags, ["fsi_order_dtos"] = orders, ["fsi_operation_dtos"] = new JArray()
            };
            JObject pd = new JObject
            {
                ["patn_id"] = v(reg, "PsnNo") == "" ? v(pat, "PatID") : v(reg, "PsnNo"), ["patn_name"] = pat["Name"],
                ["gend"] = v(pat, "Sex") == "女" ? "2" : "1", ["brdy"] = pat["BirthDate"], ["poolarea"] = v(reg, "InsuplcAdmdvs"),
                ["curr_mdtrt_id"] = mdtrt, ["fsi_encounter_dtos"] = new JArray(enc)
            };
            return ok("查询成功", new JObject { ["patient_dtos"] = new JArray(pd) });
        }

        private static JObject admission(SqliteConnection c, string adm)
        {
            return adm == "" ? null : Db.Row(c, "SELECT * FROM HisAdm WHERE AdmID=@p0", adm);
        }

        /// <summary>The main diagnosis: discharge first, then admission, then outpatient.</summary>
        private static JObject mainDiag(SqliteConnection c, string adm)
        {
            return Db.Row(c, "SELECT Code,Name FROM HisDiag WHERE AdmID=@p0 AND MainFlag='1' ORDER BY CASE TypeCode WHEN 'DIS' THEN 0 WHEN 'ADD' THEN 1 ELSE 2 END", adm);
        }
        #endregion

        #region 结算
        /// <summary>
        /// 05110017 (IP) / 05110018 (OP, MP = mobile pay) / 05110020 (PRE): record the settlement result in HIS.
        /// 05110018 carries its HIS ids in hisInfo and the settlement in settleInfo/regInfo.
        /// </summary>
        private static JObject saveSettlement(SqliteConnection c, string kind, JObject p)
        {
            JObject ids = kind == "OP" || kind == "MP" ? p["hisInfo"] as JObject ?? new JObject() : p;
            JObject pay = (p["insuPayInfo"] ?? p["settleInfo"]) as JObject ?? new JObject();
            JObject reg = p["regInfo"] as JObject ?? new JObject();
            JObject sum = p["sumFeeObj"] as JObject ?? new JObject();
            string adm = v(ids, "admID"), setlID = v(pay, "setl_id");
            if (admission(c, adm) == null) return fail("HIS未找到就诊记录(admID:" + adm + ")");
            if (kind != "PRE" && setlID != "" && Db.Row(c, "SELECT ID FROM HisSettlement WHERE SettlementID=@p0 AND Kind<>'PRE' AND BillType=1 AND ValidFlag=1", setlID) != null)
                return fail("HIS已存在该医保结算(结算ID:" + setlID + ")");
            decimal yb = dec(v(sum, "ybAmt")), acct = dec(v(sum, "psnAcctAmt")), hosp = dec(v(sum, "hospAmt")), cash = dec(v(sum, "psnCashAmt"));
            decimal total = v(pay, "medfee_sumamt") != "" ? dec(v(pay, "medfee_sumamt")) : yb + acct + hosp + cash;
            string mdtrt = first(v(pay, "mdtrt_id"), v(reg, "mdtrt_id"), v(p, "mdtrtinfo"));
            string interfaceDr = first(v(p, "interfaceDr"), v(pay, "interfaceDr"));
            string insuplc = first(v(pay, "insuplc_admdvs"), v(reg, "insuplc_admdvs"));
            string psn = first(v(pay, "psn_no"), v(reg, "psn_no"));
            JObject r = Db.Row(c, "SELECT * FROM HisInsuReg WHERE AdmID=@p0 AND ValidFlag=1", adm) ?? new JObject();
            if (kind == "PRE") Db.Exec(c, "UPDATE HisSettlement SET ValidFlag=0 WHERE AdmID=@p0 AND Kind='PRE' AND ValidFlag=1", adm);
            string time = now();
            Db.Exec(c, "INSERT INTO HisSettlement(Kind,AdmID,BillID,RecordID,SettlementID,MdtrtID,PsnNo,InterfaceDr,AdmType,InsuplcAdmdvs,Sumamt,YbAmt,PsnAcctAmt,HospAmt,PsnCashAmt,BillType,ValidFlag,SettlTime,UserID,PayInfo) "
                + "VALUES(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,1,1,@p15,@p16,@p17)",
                kind, adm, v(ids, "billID"), v(ids, "recordID"), setlID, first(mdtrt, v(r, "MdtrtID")), first(psn, v(r, "PsnNo")),
                first(interfaceDr, v(r, "InterfaceDr")), first(v(pay, "admType"), kind == "OP" ? "1" : kind == "MP" ? "3" : "2"), first(insuplc, v(r, "InsuplcAdmdvs")),
                total, yb, acct, hosp, cash, time, v(p, "updateUserID"), p.ToString(Formatting.None));
            return ok("HIS保存结算信息成功", new JObject
            {
                ["hisSetlID"] = Db.Scalar(c, "SELECT last_insert_rowid()").ToString(), ["admID"] = adm, ["billID"] = v(ids, "billID"), ["recordID"] = v(ids, "recordID"),
                ["sumamt"] = total.ToString("0.00"), ["ybAmt"] = yb.ToString("0.00"), ["psnAcctAmt"] = acct.ToString("0.00"),
                ["hospAmt"] = hosp.ToString("0.00"), ["psnCashAmt"] = cash.ToString("0.00"), ["setlTime"] = time
            });
        }

        /// <summary>05110008 取消HIS医保结算：原结算作废，并记一条 BillType -1 的冲销记录</summary>
        private static JObject cancelSettlement(SqliteConnection c, JObject p)
        {
            List<object> args = new List<object>();
            List<string> conds = new List<string>();
            if (v(p, "setl_id") != "") { args.Add(v(p, "setl_id")); conds.Add("SettlementID=@p" + (args.Count - 1)); }
            if (v(p, "admID") != "") { args.Add(v(p, "admID")); conds.Add("AdmID=@p" + (args.Count - 1)); }
            if (v(p, "billID") != "") conds.Add(inList("BillID", v(p, "billID"), args));
            if (v(p, "recordID") != "") conds.Add(inList("RecordID", v(p, "recordID"), args));
            if (conds.Count == 0) return fail("取消结算缺少admID/billID/recordID/setl_id");
            JObject s = Db.Row(c, "SELECT * FROM HisSettlement WHERE Kind<>'PRE' AND BillType=1 AND ValidFlag=1 AND " + string.Join(" AND ", conds) + " ORDER BY ID DESC", args.ToArray());
            if (s == null) return fail("HIS未找到有效的医保结算记录");
            string time = now();
            Db.Exec(c, "UPDATE HisSettlement SET ValidFlag=0,CancelTime=@p1 WHERE ID=@p0", v(s, "ID"), time);
            Db.Exec(c, "INSERT INTO HisSettlement(Kind,AdmID,BillID,RecordID,SettlementID,MdtrtID,PsnNo,InterfaceDr,AdmType,InsuplcAdmdvs,Sumamt,YbAmt,PsnAcctAmt,HospAmt,PsnCashAmt,BillType,ValidFlag,SettlTime,UserID,OrigID) "
                + "SELECT Kind,AdmID,BillID,RecordID,SettlementID,MdtrtID,PsnNo,InterfaceDr,AdmType,InsuplcAdmdvs,Sumamt,YbAmt,PsnAcctAmt,HospAmt,PsnCashAmt,-1,0,@p1,@p2,ID FROM HisSettlement WHERE ID=@p0",
                v(s, "ID"), time, v(p, "updateUserID"));
            return ok("HIS取消结算成功", new JObject { ["hisSetlID"] = v(s, "ID"), ["SettlementID"] = s["SettlementID"], ["admID"] = s["AdmID"] });
        }

        /// <summary>05110042 匹配His结算记录: params = [{SettlementID, RecordID, ValidFlag, BillType}]</summary>
        private static JObject matchSettlements(SqliteConnection c, JArray list)
        {
            JArray res = new JArray();
            foreach (JToken t in list)
            {
                string sid = v(t, "SettlementID"), rid = v(t, "RecordID"), bt = v(t, "BillType");
                // a reversal (-1) row may carry another settlement id on the insurance side: match it by record id too
                JObject s = Db.Row(c, "SELECT ID,ValidFlag FROM HisSettlement WHERE Kind<>'PRE' AND BillType=@p2 AND (SettlementID=@p0 OR (@p3=1 AND RecordID=@p1)) ORDER BY SettlementID=@p0 DESC,ID DESC", sid, rid, bt, bt.StartsWith("-") ? 1 : 0);
                res.Add(new JObject
                {
                    ["RecordID"] = rid, ["SettlementID"] = sid, ["BillType"] = bt,
                    ["Exist"] = s == null ? "不存在" : "存在", ["status"] = s == null ? "" : v(s, "ValidFlag") == "1" ? "N" : "C", ["hisSetlID"] = v(s, "ID")
                });
            }
            return ok("查询成功", res);
        }

        /// <summary>HIS settlement rows for 09030053/09030054 filtered by the request's condition.</summary>
        private static List<JObject> settlRows(SqliteConnection c, JObject cond, string hospID)
        {
            List<object> args = new List<object> { hospID, v(cond, "beginDate"), v(cond, "endDate"), v(cond, "interfaceDr"), v(cond, "admType"), v(cond, "validFlag"), v(cond, "billType") };
            JArray all = Db.Rows(c, "SELECT s.RecordID recordID,s.BillID billID,s.SettlementID setlID,printf('%.2f',s.Sumamt) sumamt,printf('%.2f',s.YbAmt) fundPay,"
                + "printf('%.2f',s.PsnAcctAmt) accountPay,printf('%.2f',s.PsnCashAmt) cashPay,printf('%.2f',s.HospAmt) hospitalPartAmount,s.AdmType admType,"
                + "s.InterfaceDr interfaceDr,s.ValidFlag,s.BillType,s.SettlTime setlTime,s.InsuplcAdmdvs insuplc_admdvs FROM HisSettlement s JOIN HisAdm a ON a.AdmID=s.AdmID "
                + "WHERE s.Kind<>'PRE' AND (@p0='' OR a.HospID=@p0) AND (@p1='' OR s.SettlTime>@p1) AND (@p2='' OR s.SettlTime<@p2) AND (@p3='' OR s.InterfaceDr=@p3) "
                + "AND (@p4='' OR s.AdmType=@p4) AND (@p5='' OR s.ValidFlag=@p5) AND (@p6='' OR s.BillType=@p6) ORDER BY s.ID", args.ToArray());
            string area = v(cond, "areaCode"), divCode = v(cond, "divCode");
            List<JObject> res = new List<JObject>();
            foreach (JObject r in all)
            {
                r["divCode"] = division(v(r, "insuplc_admdvs"), area);
                if (divCode == "" || v(r, "divCode") == divCode) res.Add(r);
            }
            return res;
        }

        /// <summary>09030053 HIS与医保结算数据比对: params[0] = {condition, data[]} (data = the insurance-side grouped sums)</summary>
        private static JObject totals(SqliteConnection c, JObject p, string hospID)
        {
            JObject cond = p["condition"] as JObject ?? new JObject();
            List<string> keys = new List<string>();
            if (v(cond, "groupByInterfaceDr") == "Y") keys.Add("interfaceDr");
            if (v(cond, "groupByAdmType") == "Y") keys.Add("admType");
            if (v(cond, "groupByDivision") == "Y") keys.Add("divCode");
            string[] mi = { "MISumamt", "MIFundPay", "MIAccountPay", "MICashPay", "MIHospitalPartAmount" };
            string[] his = { "sumamt", "fundPay", "accountPay", "cashPay", "hospitalPartAmount" };
            string[] hisOut = { "HISSumamt", "HISFundPay", "HISAccountPay", "HISCashPay", "HISHospitalPartAmount" };
            Dictionary<string, JObject> groups = new Dictionary<string, JObject>();
            Func<JObject, JObject> group = src =>
            {
                string k = string.Join("|", keys.Select(x => prop(src, x)));
                JObject g;
                if (!groups.TryGetValue(k, out g))
                {
                    g = new JObject();
                    foreach (string x in keys) g[x] = prop(src, x);
                    foreach (string x in mi.Concat(hisOut)) g[x] = 0m;
                    groups[k] = g;
                }
                return g;
            };
            foreach (JObject r in settlRows(c, cond, hospID))
            {
                JObject g = group(r);
                for (int i = 0; i < his.Length; i++) g[hisOut[i]] = (decimal)g[hisOut[i]] + dec(v(r, his[i]));
            }
            foreach (JObject d in (p["data"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject g = group(d);
                foreach (string x in mi) g[x] = (decimal)g[x] + dec(prop(d, x));
            }
            JArray res = new JArray();
            foreach (JObject g in groups.Values)
            {
                decimal diff = (decimal)g["MISumamt"] - (decimal)g["HISSumamt"];
                foreach (JProperty x in g.Properties().ToList())
                    if (x.Value.Type == JTokenType.Float) x.Value = ((decimal)x.Value).ToString("0.00");
                g["DiffSumamt"] = diff.ToString("0.00");
                g["checkResult"] = diff == 0 ? "一致" : "不一致";
                res.Add(g);
            }
            return ok("查询成功", res);
        }

        /// <summary>Division of an insured place relative to the hospital's area (CityBJ/ProBJ/OtherCity/OtherPro).</summary>
        private static string division(string insuplc, string area)
        {
            if (area.Length < 4) area = "520100";
            if (insuplc.StartsWith(area.Substring(0, 4))) return "CityBJ";
            if (insuplc.StartsWith(area.Substring(0, 2) + "99")) return "ProBJ";
            return insuplc.StartsWith(area.Substring(0, 2)) ? "OtherCity" : "OtherPro";
        }
        #endregion

        #region 目录
        /// <summary>05111002 查询HIS目录分页: pagination[0]{pageSize,currentPage,sortColumn,sortOrder}, params[0]{type,alias,code,descripts[,compareArr,TotalCount]}</summary>
        private static JObject catalogue(SqliteConnection c, JObject request, JObject p)
        {
            const string cols = "SELECT ID,Code itemCode,Descripts itemDesc,Type itemType,printf('%.2f',Price) price,Spec spec,Unit unit,ApprovalNO pprovalNo FROM HisItem";
            JArray data = new JArray();
            JArray compare = p["compareArr"] as JArray;
            if (compare != null)
            {
                // The mapped rows of one page: return the HIS item of each with its mapping.
                foreach (JObject m in compare.OfType<JObject>())
                {
                    JObject item = Db.Row(c, cols + " WHERE Code=@p0", first(prop(m, "HisCode"), prop(m, "itemCode")));
                    if (item == null) continue;
                    item.AddFirst(new JProperty("MapID", first(prop(m, "MapID"), prop(m, "ID"))));
                    item["insuCode"] = prop(m, "InsuCode"); item["insuName"] = prop(m, "InsuName"); item["flag"] = "已对照";
                    data.Add(item);
                }
                return ok("查询成功", new JObject { ["Data"] = data, ["TotalCount"] = v(p, "TotalCount") == "" ? data.Count : (int)dec(v(p, "TotalCount")) });
            }
            List<object> args = new List<object> { v(p, "type"), "%" + v(p, "alias") + "%", v(p, "code"), "%" + v(p, "descripts") + "%" };
            string where = " WHERE (@p0='' OR Type=@p0) AND (Code LIKE @p1 OR Descripts LIKE @p1 OR Alias LIKE @p1) AND (@p2='' OR Code=@p2) AND Descripts LIKE @p3";
            long total = (long)Db.Scalar(c, "SELECT COUNT(*) FROM HisItem" + where, args.ToArray());
            JToken pg = request["pagination"] is JArray && ((JArray)request["pagination"]).Count > 0 ? request["pagination"][0] : new JObject();
            int size = (int)dec(v(pg, "pageSize")), page = Math.Max(1, (int)dec(v(pg, "currentPage")));
            if (size <= 0) size = 50;
            string order = v(pg, "sortColumn").ToLower().StartsWith("desc") ? "Descripts" : "Code";
            order += v(pg, "sortOrder").ToLower() == "desc" ? " DESC" : " ASC";
            args.Add(size); args.Add((page - 1) * size);
            data = Db.Rows(c, cols + where + " ORDER BY " + order + " LIMIT @p4 OFFSET @p5", args.ToArray());
            return ok("查询成功", new JObject { ["Data"] = data, ["TotalCount"] = total });
        }
        #endregion

        #region 数据库与工具
        private static SqliteConnection open()
        {
            if (!seeded)
            {
                if (!File.Exists(Path.Combine(Db.Dir, "his.db"))) seed();
                seeded = true;
            }
            return Db.Open("his.db");
        }

        /// <summary>Creates his.db and fills it from his-seed.json ({table: [rows]}).</summary>
        private static void seed()
        {
            string b = AppDomain.CurrentDomain.BaseDirectory;
            string file = new[] { Path.Combine(b, "his-seed.json"), Path.Combine(b, "..", "..", "..", "his-seed.json") }.FirstOrDefault(File.Exists);
            if (file == null) throw new FileNotFoundException("未找到HIS种子文件 his-seed.json");
            JObject data = JObject.Parse(File.ReadAllText(file));
            using (SqliteConnection c = Db.Open("his.db"))
            {
                using (SqliteTransaction tr = c.BeginTransaction())
                {
                    Db.Exec(c, Schema);
                    foreach (JProperty table in data.Properties())
                    {
                        foreach (JObject r in (JArray)table.Value)
                        {
                            string[] names = r.Properties().Select(x => x.Name).ToArray();
                            if (!Regex.IsMatch(table.Name, "^His[A-Za-z]+$") || names.Any(n => !Regex.IsMatch(n, "^[A-Za-z]+$")))
                                throw new InvalidDataException("种子文件字段名无效: " + table.Name);
                            Db.Exec(c, "INSERT INTO " + table.Name + "(" + string.Join(",", names) + ") VALUES(" + string.Join(",", names.Select((n, i) => "@p" + i)) + ")",
                                names.Select(n => (object)v(r, n)).ToArray());
                        }
                    }
                    tr.Commit();
                }
            }
        }

        /// <summary>"col IN (@pN,...)" for a comma-separated value list; the values go into args.</summary>
        private static string inList(string col, string csv, List<object> args)
        {
            List<string> names = new List<string>();
            foreach (string x in csv.Split(','))
            {
                args.Add(x.Trim());
                names.Add("@p" + (args.Count - 1));
            }
            return col + " IN (" + string.Join(",", names) + ")";
        }

        /// <summary>String value at a path; "" when absent or null.</summary>
        private static string v(JToken jo, string path)
        {
            return str(jo == null ? null : jo.SelectToken(path));
        }

        /// <summary>Property value by name, ignoring case (DataTable-style column names).</summary>
        private static string prop(JObject jo, string name)
        {
            return str(jo.GetValue(name, StringComparison.OrdinalIgnoreCase));
        }

        private static string str(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null) return "";
            return t is JValue ? Convert.ToString(((JValue)t).Value, CultureInfo.InvariantCulture) : t.ToString(Formatting.None);
        }

        private static string first(params string[] values)
        {
            return values.FirstOrDefault(x => !string.IsNullOrEmpty(x)) ?? "";
        }

        private static decimal dec(string s)
        {
            decimal d;
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        private static int age(string birth)
        {
            DateTime b;
            if (!DateTime.TryParse(birth, CultureInfo.InvariantCulture, DateTimeStyles.None, out b)) return 0;
            int n = DateTime.Today.Year - b.Year;
            return b.AddYears(n) > DateTime.Today ? n - 1 : n;
        }

        private static string now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static JObject ok(string msg, JToken result)
        {
            return new JObject { ["errorCode"] = 0, ["errorMessage"] = msg, ["result"] = result };
        }

        private static JObject fail(string msg)
        {
            return new JObject { ["errorCode"] = -1, ["errorMessage"] = msg };
        }
        #endregion
    }
}
