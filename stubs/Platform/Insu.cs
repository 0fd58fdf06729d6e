// Stand-in for the insurance platform services (Iris, `[INSU]` in INSUConfigure.ini) that DordaVik calls
// through InvokeHelper.invokeInsuService: codes 0901xxxx. Its data lives in insu.db (SQLite) in the data dir;
// a new db gets insu-schema.sql and the rows of insu-seed.json. Writers store the Pascal-case column names the
// readers use (a value read under two names is stored under both); the SQL-runner codes are in InsuSql.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Platform
{
    public static partial class Insu
    {
        /// <summary>Request key → the other columns that hold the same value (the key itself is a column too when the table has it).</summary>
        private static readonly Dictionary<string, string[]> Alias = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["HospitalDr"] = new[] { "Hospital_Dr", "Hosp_Dr" }, ["InterfaceDr"] = new[] { "Interface_Dr" },
            ["AdmDr"] = new[] { "Adm_Dr", "AdmID" }, ["admID"] = new[] { "Adm_Dr" }, ["mdtrt_id"] = new[] { "MdtrtID" },
            ["insuplc_admdvs"] = new[] { "InsuranceAreaCode" }, ["InsuranceAreaCode"] = new[] { "insuplc_admdvs" }, ["InsuplcAdmdvs"] = new[] { "insuplc_admdvs" },
            ["PatientName"] = new[] { "Pat_Name" }, ["MedicalType"] = new[] { "med_type" }, ["PSNNO"] = new[] { "PersonnelNO" },
            ["HBDictionaryDr"] = new[] { "HBDictionary_Dr" }, ["aaa100"] = new[] { "InsuCode" }, ["aaa102"] = new[] { "Code" }, ["aaa103"] = new[] { "Descripts" },
            // settlement (09010051 names → BS_MedInsuSettlement columns, as MobilePay.updateSettlement pairs them)
            ["setl_id"] = new[] { "SettlementID" }, ["pay_ord_id"] = new[] { "PayOrdID" }, ["psn_no"] = new[] { "PersonnelNO" },
            ["psn_name"] = new[] { "PatientName" }, ["certno"] = new[] { "CertificateNO" }, ["gend"] = new[] { "Gender" }, ["naty"] = new[] { "Nation" },
            ["brdy"] = new[] { "BirthDay" }, ["insutype"] = new[] { "InsuranceType" }, ["psn_type"] = new[] { "PersonType" },
            ["cvlserv_flag"] = new[] { "CivilserviceFlag" }, ["setl_time"] = new[] { "SettlementDateTime", "SettlementTime" },
            ["SettlementDateTime"] = new[] { "SettlementTime" }, ["mdtrt_cert_type"] = new[] { "MdtrtCertType" }, ["med_type"] = new[] { "MedicalType" },
            ["medfee_sumamt"] = new[] { "Sumamt" }, ["fulamt_ownpay_amt"] = new[] { "OwnPayAmount" }, ["overlmt_selfpay"] = new[] { "OverLimitAmount" },
            ["preselfpay_amt"] = new[] { "PreSelfPayAmount" }, ["inscp_scp_amt"] = new[] { "InPolicyRangeAmount" }, ["act_pay_dedc"] = new[] { "ActualPayDeductible" },
            ["hifp_pay"] = new[] { "HealthInsurancePay" }, ["pool_prop_selfpay"] = new[] { "HealthInsuranceRatio" }, ["cvlserv_pay"] = new[] { "CivilserviceAllowancePay" },
            ["hifes_pay"] = new[] { "EnterpriseSupplementPay" }, ["hifmi_pay"] = new[] { "SeriousIllnessPay" }, ["hifob_pay"] = new[] { "LargeExpensesSupplementPay" },
            ["maf_pay"] = new[] { "MedicalAssistPay" }, ["hosp_part_amt"] = new[] { "HospitalPartAmount" }, ["oth_pay"] = new[] { "OtherPay" },
            ["fund_pay_sumamt"] = new[] { "FundPaySumamt" }, ["psn_part_amt"] = new[] { "PersonPaySumamt" }, ["acct_pay"] = new[] { "AccountPaySumamt" },
            ["psn_cash_pay"] = new[] { "PersonCashPay" }, ["balc"] = new[] { "Balance" }, ["acct_mulaid_pay"] = new[] { "AccountMutualAidAmount" },
            ["medins_setl_id"] = new[] { "OrganSettlementID" }, ["clr_optins"] = new[] { "ClearingOrgan" }, ["clr_way"] = new[] { "ClearingWay" }, ["clr_type"] = new[] { "ClearingType" }
        };

        /// <summary>Keys the mobile-pay fee rows (09010086) carry besides the HIS fee row.</summary>
        private static readonly string[] MobileFeeKeys = { "rxno", "rx_circ_flag", "sin_dos_dscr", "used_frqu_dscr", "prd_days", "medc_way_dscr", "tcmdrug_used_way",
            "etip_flag", "etip_hosp_code", "dscg_tkdrug_flag", "matn_fee_flag", "init_feedetl_sn", "drord_no", "expContent", "comb_no" };

        private static readonly Dictionary<string, Dictionary<string, string>> columns = new Dictionary<string, Dictionary<string, string>>();

        public static JObject Handle(JObject req)
        {
            string code = S(req, "code");
            try
            {
                JArray ps = req["params"] as JArray ?? new JArray();
                JObject p = ps.FirstOrDefault() as JObject ?? req;
                switch (code)
                {
                    case "09010014": return Ok("查询成功", Query(p));
                    case "09010059": case "09010060": case "09010062": case "09010069":
                        return Ok("查询成功", new JObject { ["data"] = Query(p) });
                    case "09010063": // dictionary records are answered with lowercase keys (name, code), as their readers take them
                        return Ok("查询成功", new JObject { ["data"] = new JArray(Query(p).Select(r => new JObject(((JObject)r).Properties().Select(c => new JProperty(c.Name.ToLowerInvariant(), c.Value))))) });
                    case "09010081":
                        JArray rows = Query(p);
                        return Ok("查询成功", new JObject { ["data"] = rows, ["total"] = rows.Count.ToString() });
                    case "09010082": return Ok("查询成功", new JObject { ["rows"] = Query(p) });
                }
                using (SqliteConnection c = Open())
                {
                    switch (code)
                    {
                        case "09010003":
                            return Ok("查询成功", new JObject { ["data"] = Db.Rows(c, "SELECT * FROM BS_MedInsuInterface WHERE HospitalDr=@p0 AND (@p1='' OR InterfaceID=@p1) ORDER BY ID", S(p, "HospitalDr"), S(p, "InterfaceID")) });
                        case "09010021": return SaveCenterLog(c, ps);
                        case "09010079":
                            JObject log = (JObject)p.DeepClone();
                            log["InfDate"] = S(p, "inf_time").Length >= 10 ? S(p, "inf_time").Substring(0, 10) : DateTime.Now.ToString("yyyy-MM-dd");
                            return Ok("保存日志成功", new JObject { ["ID"] = Insert(c, "BS_MedInsuTransactionLog", log) });
                        case "09010064": return SignInfo(c, p);
                        case "09010065":
                            if (S(p, "signNo") == "") return Fail("签到号(signNo)不能为空");
                            return Ok("保存签到信息成功", new JObject { ["ID"] = Insert(c, "BS_MedInsuSignIn", p) });
                        case "09010035": return SaveRows(c, req, ps, "BS_MedInsuDirectory", "Code", "HisType", "保存医保目录成功");
                        case "09010084": return SaveRows(c, req, ps, "BS_MedInsuLimitPrice", "Code", "RequiredID", "更新目录限价成功");
                        case "09010085": return SaveRows(c, req, ps, "BS_MedInsuSelfPayProp", "Code", "RequiredID", "更新自付比例成功");
                        case "09010037": return MaxVersion(c, p);
                        case "09010040": return SaveMapping(c, ps);
                        case "09010041": return CancelMapping(c, ps);
                        case "09010042": case "09010043": return DirectoryPage(c, req, p, code == "09010043");
                        case "09010044": return SaveRegister(c, p);
                        case "09010050": return QueryRegister(c, p);
                        case "09010045": case "09010086": return ConvertFees(c, req, code == "09010086");
                        case "09010077": return ConvertOrders(c, ps);
                        case "09010046": return SaveFees(c, req, ps);
                        case "09010047": return UpdateFees(c, req, ps);
                        case "09010048":
                            int n = Db.Exec(c, "DELETE FROM BS_MedInsuFeeDetail WHERE Hospital_Dr=@p0 AND Adm_Dr=@p1 AND MdtrtID=@p2", S(req, "HospitalDr"), S(req, "admID"), S(req, "mdtrt_id"));
                            return Ok("删除费用明细成功，共" + n + "条", null);
                        case "09010049":
                            JObject sum = Db.Row(c, "SELECT printf('%.2f',IFNULL(SUM(det_item_fee_sumamt),0)) Sumamt,COUNT(*) FeeCount FROM BS_MedInsuFeeDetail WHERE Hospital_Dr=@p0 AND Adm_Dr=@p1 AND MdtrtID=@p2", S(req, "HospitalDr"), S(req, "admID"), S(req, "mdtrt_id"));
                            return OkData("查询成功", sum);
                        case "09010051": return SaveSettlement(c, p);
                        case "09010052": return CancelSettlement(c, p);
                        case "09010080":
                            JObject main = new JObject { ["MainSettlementIDOfMutualAid"] = p["MainSettlementIDOfMutualAid"], ["MutualAidFlag"] = p["MutualAidFlag"], ["updateUserID"] = p["updateUserID"] };
                            return Update(c, "BS_MedInsuSettlement", main, "Hospital_Dr=@p0 AND SettlementID=@p1 AND BillType=1 AND ValidFlag=1", S(p, "HospitalDr"), S(p, "SettlementID")) == 0
                                ? Fail("未找到有效的结算信息(结算ID:" + S(p, "SettlementID") + ")") : Ok("更新共济主结算成功", null);
                        case "09010089":
                            return Update(c, "BS_MedInsuSettlement", p, "Hospital_Dr=@p0 AND Adm_Dr=@p1 AND PayOrdID=@p2 AND BillType=1 AND ValidFlag=1", S(p, "HospitalDr"), S(p, "AdmDr"), S(p, "PayOrdID")) == 0
                                ? Fail("未找到支付订单对应的结算信息(订单号:" + S(p, "PayOrdID") + ")") : Ok("更新结算信息成功", null);
                        case "09010054": return ConvertCard(c, p);
                        case "09010057": case "09010088": return MappingState(c, p, code == "09010088");
                        case "09010058": return MappedPage(c, req, p);
                        case "09010066": return SettlementSheet(c, p);
                        case "09010067": return SaveClearing(c, req, ps);
                        case "09010070":
                            long id = Upsert(c, "BS_MIPatCurrentInsuInfo", p, "Interface_Dr=@p0 AND AdmID=@p1 AND MdtrtID=@p2", S(p, "InterfaceDr"), S(p, "AdmID"), S(p, "MdtrtID"));
                            return Ok("保存患者参保信息成功", new JObject { ["ID"] = id });
                        case "09010073": return SaveDictionary(c, p);
                        case "09010074": return SaveDictionaryRows(c, ps);
                        default: return Fail("未知服务代码 " + code);
                    }
                }
            }
            catch (Exception ex)
            {
                return Fail("医保平台服务(" + code + ")处理异常：" + ex.Message);
            }
        }

        #region 日志、签到
        /// <summary>09010021 保存中心交易日志; infno and msgid come from the logged request.</summary>
        private static JObject SaveCenterLog(SqliteConnection c, JArray ps)
        {
            foreach (JObject r in ps.OfType<JObject>())
            {
                JObject log = (JObject)r.DeepClone();
                log["Infno"] = S(r, "inParam.infno");
                log["msgid"] = S(r, "inParam.msgid");
                log["CreateTime"] = Now();
                Insert(c, "BS_MedInsuCenterLog", log);
            }
            return Ok("保存日志成功", null);
        }

        /// <summary>09010064 查询签到信息: today's sign-in of the operator (IRIS compares text case-insensitively).</summary>
        private static JObject SignInfo(SqliteConnection c, JObject p)
        {
            JObject r = Db.Row(c, "SELECT signNo SignNo,operatorNO,operatorName,date,createTime FROM BS_MedInsuSignIn WHERE UPPER(operatorNO)=UPPER(@p0) AND hospitalDr=@p1 AND interfaceDr=@p2 AND date=@p3 ORDER BY ID DESC",
                S(p, "operatorNO"), S(p, "hospitalDr"), S(p, "interfaceDr"), S(p, "date"));
            return r == null ? Fail("未查询到签到信息") : Ok("查询成功", r);
        }
        #endregion

        #region 目录、对照、字典
        /// <summary>09010035 / 09010084 / 09010085: insert or update the rows (bare params[] or one row), keyed by interface and two columns.</summary>
        private static JObject SaveRows(SqliteConnection c, JObject req, JArray ps, string table, string key1, string key2, string msg)
        {
            foreach (JObject row in ps.OfType<JObject>())
            {
                JObject r = (JObject)row.DeepClone();
                if (S(r, key1) == "") return Fail(key1 + "不能为空");
                if (r["updateUserID"] == null) r["updateUserID"] = req["updateUserID"];
                r["UpdateTime"] = Now();
                Upsert(c, table, r, "Interface_Dr=@p0 AND " + key1 + "=@p1 AND " + key2 + "=@p2", S(r, "InterfaceDr"), S(r, key1), S(r, key2));
            }
            return Ok(msg + "，共" + ps.Count + "条", null);
        }

        /// <summary>09010037 获取最大版本号 of the directory, the limit prices or the self-pay ratios.</summary>
        private static JObject MaxVersion(SqliteConnection c, JObject p)
        {
            string type = S(p, "directoryType");
            object v = type == "LimitPrice" ? Db.Scalar(c, "SELECT MAX(RequiredID) FROM BS_MedInsuLimitPrice WHERE Interface_Dr=@p0", S(p, "InterfaceDr"))
                : type == "SelfpayProportion" ? Db.Scalar(c, "SELECT MAX(RequiredID) FROM BS_MedInsuSelfPayProp WHERE Interface_Dr=@p0", S(p, "InterfaceDr"))
                : Db.Scalar(c, "SELECT MAX(VersionNO) FROM BS_MedInsuDirectory WHERE Interface_Dr=@p0 AND (@p1='' OR HisType=@p1)", S(p, "InterfaceDr"), S(p, "HisType"));
            string max = v == null ? "" : v.ToString();
            return Ok("查询成功", new JObject { ["MaxVersionNO"] = max == "" ? "0" : max });
        }

        /// <summary>09010042 医保目录分页 / 09010043 字典分页: params[0] filters, pagination[0] paging → result.rows / result.total.</summary>
        private static JObject DirectoryPage(SqliteConnection c, JObject req, JObject p, bool dictionary)
        {
            JToken pg = (req["pagination"] as JArray)?.FirstOrDefault() ?? new JObject();
            int size = Int(S(pg, "pageSize"), 20), page = Math.Max(1, Int(S(pg, "currentPage"), 1));
            string from, cols;
            object[] args;
            if (dictionary)
            {
                from = " FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID=B.HBDictionary_Dr WHERE (@p0='' OR A.Interface_Dr=@p0) AND (@p1='' OR A.InsuCode=@p1) AND IFNULL(B.Descripts,'') LIKE @p2";
                cols = "SELECT B.ID,A.InsuCode insuCode,B.Code code,B.Descripts descripts,B.PinyinSearchCode pinyinSearchCode";
                args = new object[] { S(p, "InterfaceDr"), S(p, "Type"), "%" + S(p, "Name") + "%" };
            }
            else if (S(pg, "hisType") == "LimitPrice" || S(pg, "hisType") == "SelfpayProportion")
            {
                // LimitPriceAndSelfpayPropInfo: the limit prices (09010084) or self-pay ratios (09010085) of a catalogue code
                from = " FROM " + (S(pg, "hisType") == "LimitPrice" ? "BS_MedInsuLimitPrice" : "BS_MedInsuSelfPayProp") + " WHERE (@p0='' OR Interface_Dr=@p0) AND Code LIKE @p1";
                cols = "SELECT *";
                args = new object[] { S(p, "InterfaceDr"), "%" + S(p, "Code") + "%" };
            }
            else
            {
                from = " FROM BS_MedInsuDirectory WHERE (@p0='' OR Interface_Dr=@p0) AND (@p1='' OR HisType=@p1) AND Code LIKE @p2 AND IFNULL(Name,'') LIKE @p3"
                    + " AND (@p4='' OR VersionNO=@p4) AND IFNULL(ApprovalNO,'') LIKE @p5";
                cols = "SELECT ID medInsuDirectoryID,*";
                args = new object[] { S(p, "InterfaceDr"), S(pg, "hisType"), "%" + S(p, "Code") + "%", "%" + S(p, "Name") + "%", S(p, "VerNO"), "%" + S(p, "ApprovalNO") + "%" };
            }
            long total = (long)Db.Scalar(c, "SELECT COUNT(*)" + from, args);
            JArray rows = Db.Rows(c, cols + from + (dictionary ? " ORDER BY A.InsuCode,B.Code" : " ORDER BY Code") + " LIMIT " + size + " OFFSET " + (page - 1) * size, args);
            return Ok("查询成功", new JObject { ["rows"] = rows, ["total"] = total });
        }

        /// <summary>09010040 插入对照信息: a row with an ID updates that mapping, else the valid mapping of the HIS code, else a new one.</summary>
        private static JObject SaveMapping(SqliteConnection c, JArray ps)
        {
            JArray ids = new JArray();
            foreach (JObject r in ps.OfType<JObject>())
            {
                if (S(r, "HISCode") == "" || S(r, "InsuCode") == "") return Fail("HIS编码和医保编码不能为空");
                bool byID = S(r, "ID") != "" && Db.Scalar(c, "SELECT ID FROM BS_MedInsuMapping WHERE ID=@p0", S(r, "ID")) != null;
                ids.Add(byID ? Upsert(c, "BS_MedInsuMapping", r, "ID=@p0", S(r, "ID"))
                    : Upsert(c, "BS_MedInsuMapping", r, "Interface_Dr=@p0 AND HISCode=@p1 AND State=1", S(r, "InterfaceDr"), S(r, "HISCode")));
            }
            return Ok("对照成功", new JObject { ["ID"] = ids });
        }

        /// <summary>09010041 取消对照: the mapping (by ID, else by HIS code) gets State 0.</summary>
        private static JObject CancelMapping(SqliteConnection c, JArray ps)
        {
            foreach (JObject r in ps.OfType<JObject>())
            {
                int n = Db.Exec(c, "UPDATE BS_MedInsuMapping SET State=0,UpdateDate=@p3,updateUserID=@p4 WHERE State=1 AND Interface_Dr=@p0 AND (ID=@p1 OR (@p1 IN ('','0') AND HISCode=@p2))",
                    S(r, "InterfaceDr"), S(r, "ID"), S(r, "HISCode"), S(r, "UpdateDate") == "" ? Now() : S(r, "UpdateDate"), S(r, "updateUserID"));
                if (n == 0) return Fail("未找到有效的对照信息(HIS编码:" + S(r, "HISCode") + ")");
            }
            return Ok("取消对照成功", null);
        }

        private static JObject Mapping(SqliteConnection c, string hisCode)
        {
            return Db.Row(c, "SELECT m.ID,m.InsuCode,m.InsuName,d.Specification FROM BS_MedInsuMapping m LEFT JOIN BS_MedInsuDirectory d ON d.ID=m.DiretoryDr WHERE m.State=1 AND m.HISCode=@p0 ORDER BY m.ID DESC", hisCode);
        }

        /// <summary>09010057 HIS目录页加对照状态 / 09010088 只留未对照: result.Data / result.TotalCount.</summary>
        private static JObject MappingState(SqliteConnection c, JObject p, bool unmappedOnly)
        {
            JArray data = new JArray();
            foreach (JObject h in (p["Data"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject m = Mapping(c, S(h, "itemCode"));
                if (!unmappedOnly || m == null)
                {
                    JObject o = (JObject)h.DeepClone();
                    o.Remove("MapID");
                    o.AddFirst(new JProperty("MapID", m == null ? 0 : m["ID"]));
                    o["insuCode"] = S(m, "InsuCode");
                    o["insuName"] = S(m, "InsuName");
                    o["flag"] = m == null ? "未对照" : "已对照";
                    data.Add(o);
                }
            }
            return Ok("查询成功", new JObject { ["Data"] = data, ["TotalCount"] = unmappedOnly ? (JToken)data.Count : p["TotalCount"] ?? data.Count });
        }

        /// <summary>09010058 已对照目录分页: params[0]{alias, InsuAlias, InterfaceDr, hisType drugs|diagnosi|consumables}, pagination[0].</summary>
        private static JObject MappedPage(SqliteConnection c, JObject req, JObject p)
        {
            JToken pg = (req["pagination"] as JArray)?.FirstOrDefault() ?? new JObject();
            int size = Int(S(pg, "pageSize"), 50), page = Math.Max(1, Int(S(pg, "currentPage"), 1));
            int hisType = Array.IndexOf(new[] { "drugs", "diagnosi", "consumables" }, S(p, "hisType")) + 1;
            object[] args = { S(p, "InterfaceDr"), hisType == 0 ? "" : hisType.ToString(), "%" + S(p, "alias") + "%", "%" + S(p, "InsuAlias") + "%" };
            const string from = " FROM BS_MedInsuMapping WHERE State=1 AND (@p0='' OR Interface_Dr=@p0) AND (@p1='' OR HisType=@p1)"
                + " AND (HISCode LIKE @p2 OR IFNULL(HISName,'') LIKE @p2) AND (InsuCode LIKE @p3 OR IFNULL(InsuName,'') LIKE @p3)";
            long total = (long)Db.Scalar(c, "SELECT COUNT(*)" + from, args);
            JArray data = Db.Rows(c, "SELECT ID MapID,HISCode HisCode,HISName HisName,InsuCode,InsuName,HisType,HisTypeName,ChargeItemDr,DiretoryDr,UpdateDate" + from
                + " ORDER BY HISCode" + (S(pg, "sortOrder").ToLower() == "desc" ? " DESC" : "") + " LIMIT " + size + " OFFSET " + (page - 1) * size, args);
            return Ok("查询成功", new JObject { ["Data"] = data, ["TotalCount"] = total });
        }

        /// <summary>09010073 插入字典表 → data.HBDictionaryDr.</summary>
        private static JObject SaveDictionary(SqliteConnection c, JObject p)
        {
            if (S(p, "InsuCode") == "") return Fail("字典类型(InsuCode)不能为空");
            long id = Upsert(c, "HB_Dictionary", p, "Interface_Dr=@p0 AND InsuCode=@p1", S(p, "InterfaceDr"), S(p, "InsuCode"));
            return OkData("保存字典成功", new JObject { ["HBDictionaryDr"] = id });
        }

        /// <summary>09010074 插入字典明细: rows name their header by HBDictionaryDr, else by InsuCode (a new header is made for a new type).</summary>
        private static JObject SaveDictionaryRows(SqliteConnection c, JArray ps)
        {
            foreach (JObject row in ps.OfType<JObject>())
            {
                JObject r = (JObject)row.DeepClone();
                string type = First(S(r, "InsuCode"), S(r, "aaa100")), code = First(S(r, "Code"), S(r, "aaa102"));
                if (S(r, "HBDictionaryDr") == "")
                {
                    if (type == "") return Fail("字典明细缺少字典类型(InsuCode)");
                    object dr = Db.Scalar(c, "SELECT ID FROM HB_Dictionary WHERE Interface_Dr=@p0 AND InsuCode=@p1", S(r, "InterfaceDr"), type);
                    r["HBDictionaryDr"] = dr != null ? (long)dr : Insert(c, "HB_Dictionary", new JObject { ["HospitalDr"] = r["HospitalDr"], ["InterfaceDr"] = r["InterfaceDr"], ["InsuCode"] = type, ["UpdateTime"] = Now() });
                }
                if (code == "") return Fail("字典明细编码(Code)不能为空");
                r["UpdateTime"] = Now();
                Upsert(c, "HB_DictionaryDataDetail", r, "HBDictionary_Dr=@p0 AND Code=@p1", S(r, "HBDictionaryDr"), code);
            }
            return Ok("保存字典明细成功，共" + ps.Count + "条", null);
        }

        /// <summary>09010054 患者信息编码转换: the card's coded prm_* values as dictionary texts, flat at the top level (PatientInsuInfo reads them there) and under result.</summary>
        private static JObject ConvertCard(SqliteConnection c, JObject p)
        {
            JObject o = (JObject)(p["output"] as JObject ?? new JObject()).DeepClone();
            foreach (JProperty x in o.Properties().Where(x => x.Name.StartsWith("prm_") && x.Value.Type == JTokenType.String).ToList())
            {
                object name = Db.Scalar(c, "SELECT B.Descripts FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID=B.HBDictionary_Dr WHERE A.Interface_Dr=@p0 AND A.InsuCode=@p1 AND B.Code=@p2",
                    S(p, "interfaceDr"), x.Name.Substring(4), (string)x.Value);
                if (name != null) x.Value = name.ToString();
            }
            JObject r = Ok("转换成功", o);
            foreach (JProperty x in o.Properties()) r[x.Name] = x.Value.DeepClone();
            return r;
        }
        #endregion

        #region 登记、参保
        /// <summary>09010044 新增登记信息 (insert or update the valid one), or with ValidFlag -1 取消登记.</summary>
        private static JObject SaveRegister(SqliteConnection c, JObject p)
        {
            string reg = S(p, "InsuRegID"), type = S(p, "Type") == "" ? "1" : S(p, "Type");
            const string where = "Hospital_Dr=@p0 AND Adm_Dr=@p1 AND InsuRegID=@p2 AND Type=@p3 AND ValidFlag=1";
            object[] args = { S(p, "HospitalDr"), S(p, "AdmDr"), reg, type };
            if (S(p, "ValidFlag") == "-1")
            {
                JObject cancel = new JObject { ["ValidFlag"] = -1, ["RegState"] = "0", ["CancleRegDate"] = First(S(p, "CancleRegDate"), Now()), ["updateUserID"] = p["updateUserID"] };
                return Update(c, "BS_MedInsuRegisterInfo", cancel, where, args) == 0
                    ? Fail("未找到有效的医保登记信息(就诊ID:" + reg + ")") : Ok("取消医保登记信息成功", null);
            }
            if (reg == "") return Fail("医保登记ID(InsuRegID)不能为空");
            JObject r = (JObject)p.DeepClone();
            r["Type"] = type;
            return Ok("保存登记信息成功", new JObject { ["ID"] = Upsert(c, "BS_MedInsuRegisterInfo", r, where, args) });
        }

        /// <summary>09010050 查询云平台患者登记信息 → data.{MedicalType, InsuType, InsuranceAreaCode, ...} (the valid registration row).</summary>
        private static JObject QueryRegister(SqliteConnection c, JObject p)
        {
            JObject r = Db.Row(c, "SELECT * FROM BS_MedInsuRegisterInfo WHERE Hospital_Dr=@p0 AND Interface_Dr=@p1 AND Adm_Dr=@p2 AND (@p3='' OR InsuRegID=@p3) AND Type=@p4 AND ValidFlag=1 ORDER BY ID DESC",
                S(p, "HospitalDr"), S(p, "InterfaceDr"), S(p, "admID"), S(p, "mdtrt_id"), S(p, "type"));
            return r == null ? Fail("医保平台未查询到有效的登记信息(就诊ID:" + S(p, "mdtrt_id") + ")") : OkData("查询成功", r);
        }
        #endregion

        #region 费用
        /// <summary>09010045 / 09010086 HIS费用明细转医保编码: each HIS fee row with med_list_codg/_name of its mapping, validFlag Y (mapped) or N → top-level data[].</summary>
        private static JObject ConvertFees(SqliteConnection c, JObject req, bool mobile)
        {
            JArray data = new JArray();
            foreach (JObject f in (req["params"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject m = Mapping(c, S(f, "medins_list_codg"));
                JObject o = (JObject)f.DeepClone();
                o["med_list_codg"] = S(m, "InsuCode");
                o["med_list_name"] = S(m, "InsuName");
                o["validFlag"] = m == null ? "N" : "Y";
                o["mdtrt_id"] = S(req, "mdtrt_id");
                o["med_type"] = S(req, "med_type");
                o["psn_no"] = S(req, "psn_no");
                if (mobile)
                {
                    o["chrg_bchno"] = First(S(f, "billID"), S(f, "recordID"));
                    o["medins_list_name"] = S(f, "medins_list_desc");
                    o["med_list_spc"] = First(S(m, "Specification"), S(f, "spec"));
                    foreach (string k in MobileFeeKeys) if (o[k] == null) o[k] = "";
                }
                data.Add(o);
            }
            return OkData("转换成功", data);
        }

        /// <summary>09010077 转换事前事中处方信息: hilist_code/_name of each order from the mapping of hosplist_code → top-level data[].</summary>
        private static JObject ConvertOrders(SqliteConnection c, JArray ps)
        {
            JArray data = new JArray();
            foreach (JObject f in ps.OfType<JObject>())
            {
                JObject m = Mapping(c, S(f, "hosplist_code"));
                JObject o = (JObject)f.DeepClone();
                if (m != null)
                {
                    o["hilist_code"] = m["InsuCode"];
                    o["hilist_name"] = m["InsuName"];
                }
                data.Add(o);
            }
            return OkData("转换成功", data);
        }

        /// <summary>09010046 插入2301明细: the rows of the visit (a row sent again replaces the stored one).</summary>
        private static JObject SaveFees(SqliteConnection c, JObject req, JArray ps)
        {
            foreach (JObject row in ps.OfType<JObject>())
            {
                JObject r = (JObject)row.DeepClone();
                r["HospitalDr"] = req["HospitalDr"];
                r["admID"] = req["admID"];
                r["mdtrt_id"] = req["mdtrt_id"];
                r["updateUserID"] = req["updateUserID"];
                r["UpdateTime"] = Now();
                Db.Exec(c, "DELETE FROM BS_MedInsuFeeDetail WHERE Hospital_Dr=@p0 AND Adm_Dr=@p1 AND MdtrtID=@p2 AND feedetl_sn=@p3", S(req, "HospitalDr"), S(req, "admID"), S(req, "mdtrt_id"), S(r, "feedetl_sn"));
                Insert(c, "BS_MedInsuFeeDetail", r);
            }
            return Ok("插入费用明细成功，共" + ps.Count + "条", null);
        }

        /// <summary>09010047 更新2301明细 by feedetl_sn with the centre's amounts.</summary>
        private static JObject UpdateFees(SqliteConnection c, JObject req, JArray ps)
        {
            int n = 0;
            foreach (JObject r in ps.OfType<JObject>())
                n += Update(c, "BS_MedInsuFeeDetail", new JObject(r.Properties().Where(x => x.Name != "feedetl_sn")) { ["UpdateTime"] = Now() },
                    "Hospital_Dr=@p0 AND Adm_Dr=@p1 AND MdtrtID=@p2 AND feedetl_sn=@p3", S(req, "HospitalDr"), S(req, "admID"), S(req, "mdtrt_id"), S(r, "feedetl_sn"));
            return Ok("更新费用明细成功，共" + n + "条", null);
        }
        #endregion

        #region 结算、清算
        /// <summary>09010051 插入结算信息 (the settlement time defaults to OccurTime).</summary>
        private static JObject SaveSettlement(SqliteConnection c, JObject p)
        {
            string setl = S(p, "setl_id");
            if (setl != "" && Db.Scalar(c, "SELECT ID FROM BS_MedInsuSettlement WHERE Hospital_Dr=@p0 AND SettlementID=@p1 AND BillType=1 AND ValidFlag=1", S(p, "HospitalDr"), setl) != null)
                return Fail("医保平台已存在该结算信息(结算ID:" + setl + ")");
            JObject r = (JObject)p.DeepClone();
            if (S(r, "setl_time") == "") r["setl_time"] = First(S(r, "OccurTime"), Now());
            return Ok("保存结算信息成功", new JObject { ["ID"] = Insert(c, "BS_MedInsuSettlement", r) });
        }

        /// <summary>09010052 取消结算信息: the settlement gets ValidFlag -1 and a reversal row (BillType -1, SettlementID new_setl_id) is added.</summary>
        private static JObject CancelSettlement(SqliteConnection c, JObject p)
        {
            JObject o = Db.Row(c, "SELECT * FROM BS_MedInsuSettlement WHERE Hospital_Dr=@p0 AND Adm_Dr=@p1 AND SettlementID=@p2 AND (@p3='' OR MdtrtID=@p3) AND BillType=1 AND ValidFlag=1 ORDER BY ID DESC",
                S(p, "HospitalDr"), S(p, "admID"), S(p, "setl_id"), S(p, "mdtrt_id"));
            if (o == null) return Fail("医保平台未找到有效的结算信息(结算ID:" + S(p, "setl_id") + ")");
            string time = First(S(p, "OccurTime"), Now());
            Db.Exec(c, "UPDATE BS_MedInsuSettlement SET ValidFlag=-1,updateUserID=@p1 WHERE ID=@p0", S(o, "ID"), S(p, "updateUserID"));
            o.Remove("ID");
            o["SettlementID"] = First(S(p, "new_setl_id"), S(p, "setl_id"));
            o["BillType"] = -1;
            o["ValidFlag"] = -1;
            o["msgid"] = p["msgid"];
            o["OccurTime"] = time;
            o["SettlementDateTime"] = time;
            o["updateUserID"] = p["updateUserID"];
            return Ok("取消结算信息成功", new JObject { ["ID"] = Insert(c, "BS_MedInsuSettlement", o) });
        }

        /// <summary>09010066 获取结算单信息 → result.data.{classification, settlement, reginfo, patinsuinfo} (lists).</summary>
        private static JObject SettlementSheet(SqliteConnection c, JObject p)
        {
            JArray setl = Db.Rows(c, "SELECT * FROM BS_MedInsuSettlement WHERE Hospital_Dr=@p0 AND Adm_Dr=@p1 AND SettlementID=@p2 AND (@p3='' OR ValidFlag=@p3) ORDER BY ID DESC LIMIT 1",
                S(p, "HospitalDr"), S(p, "admID"), S(p, "SettlementID"), S(p, "ValidFlag"));
            if (setl.Count == 0) return Fail("医保平台未找到结算信息(结算ID:" + S(p, "SettlementID") + ")");
            string adm = S(p, "admID"), mdtrt = S(setl[0], "MdtrtID");
            return Ok("查询成功", new JObject
            {
                ["data"] = new JObject
                {
                    ["classification"] = Db.Rows(c, "SELECT IFNULL(d.HisTypeName,'其他') name,printf('%.2f',SUM(f.det_item_fee_sumamt)) sumamt FROM BS_MedInsuFeeDetail f LEFT JOIN BS_MedInsuDirectory d ON d.Code=f.med_list_codg"
                        + " WHERE f.Adm_Dr=@p0 AND f.MdtrtID=@p1 GROUP BY IFNULL(d.HisTypeName,'其他') ORDER BY 1", adm, mdtrt),
                    ["settlement"] = setl,
                    ["reginfo"] = Db.Rows(c, "SELECT * FROM BS_MedInsuRegisterInfo WHERE Adm_Dr=@p0 AND InsuRegID=@p1 ORDER BY ValidFlag DESC,ID DESC LIMIT 1", adm, mdtrt),
                    ["patinsuinfo"] = Db.Rows(c, "SELECT * FROM BS_MIPatCurrentInsuInfo WHERE AdmID=@p0 AND MdtrtID=@p1 ORDER BY ID DESC LIMIT 1", adm, mdtrt)
                }
            });
        }

        /// <summary>09010067 插入/更新清算记录, keyed by ApplyID and ClrType; a row with ValidFlag -1 only voids an existing record.</summary>
        private static JObject SaveClearing(SqliteConnection c, JObject req, JArray ps)
        {
            foreach (JObject row in ps.OfType<JObject>())
            {
                JObject r = (JObject)row.DeepClone();
                if (S(r, "HospitalDr") == "") r["HospitalDr"] = req["HospitalDr"];
                if (S(r, "InterfaceDr") == "") r["InterfaceDr"] = req["InterfaceDr"];
                if (S(r, "updateUserID") == "") r["updateUserID"] = req["updateUserID"];
                const string where = "Hosp_Dr=@p0 AND ApplyID=@p1 AND ClrType=@p2";
                if (S(r, "ValidFlag") == "-1")
                {
                    if (Update(c, "BS_MedInsuClearingRecord", r, where, S(r, "HospitalDr"), S(r, "ApplyID"), S(r, "ClrType")) == 0)
                        return Fail("未找到清算记录(清算申请号:" + S(r, "ApplyID") + ")");
                    continue;
                }
                if (S(r, "ApplyID") == "") return Fail("清算申请号(ApplyID)不能为空");
                r["SettlementDateTime"] = First(S(r, "OccurTime"), Now());
                Upsert(c, "BS_MedInsuClearingRecord", r, where, S(r, "HospitalDr"), S(r, "ApplyID"), S(r, "ClrType"));
            }
            return Ok("保存清算记录成功", null);
        }
        #endregion

        #region 数据库与工具
        private static SqliteConnection Open()
        {
            string path = Path.Combine(Db.Dir, "insu.db");
            bool isNew = !File.Exists(path);
            SqliteConnection c = Db.Open("insu.db");
            if (!isNew) return c;
            try
            {
                Seed(c);
                return c;
            }
            catch (Exception)
            {
                c.Dispose();
                File.Delete(path);
                throw;
            }
        }

        /// <summary>Creates the tables of a new insu.db and fills them from insu-seed.json ({table: [rows]}; a dictionary row lists its entries under "items").</summary>
        private static void Seed(SqliteConnection c)
        {
            string b = AppDomain.CurrentDomain.BaseDirectory;
            using (SqliteTransaction t = c.BeginTransaction())
            {
                Db.Exec(c, File.ReadAllText(Path.Combine(b, "insu-schema.sql")));
                foreach (JProperty table in Parse(File.ReadAllText(Path.Combine(b, "insu-seed.json"))).Properties())
                {
                    foreach (JObject r in ((JArray)table.Value).OfType<JObject>())
                    {
                        if (r["HospitalDr"] == null) r["HospitalDr"] = 1;
                        if (r["InterfaceDr"] == null) r["InterfaceDr"] = 1;
                        long id = Insert(c, table.Name, r);
                        foreach (JProperty item in (r["items"] as JObject ?? new JObject()).Properties())
                            Insert(c, "HB_DictionaryDataDetail", new JObject { ["HBDictionaryDr"] = id, ["Code"] = item.Name, ["Descripts"] = item.Value, ["HospitalDr"] = 1, ["InterfaceDr"] = 1 });
                    }
                }
                t.Commit();
            }
        }

        /// <summary>A JSON object read with dates kept as text.</summary>
        public static JObject Parse(string json)
        {
            return JsonConvert.DeserializeObject<JObject>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None })
                ?? throw new InvalidDataException("请求内容不是JSON对象");
        }

        /// <summary>Column name → declared type of a table (column names compare case-insensitively, as in SQL).</summary>
        private static Dictionary<string, string> Columns(SqliteConnection c, string table)
        {
            Dictionary<string, string> cols;
            if (!columns.TryGetValue(table, out cols))
            {
                cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (JObject r in Db.Rows(c, "PRAGMA table_info(" + table + ")")) cols[S(r, "name")] = S(r, "type").ToUpper();
                if (cols.Count == 0) throw new InvalidDataException("未知数据表 " + table);
                columns[table] = cols;
            }
            return cols;
        }

        /// <summary>The table's column values found in src (by key and Alias); an update never writes ID, and an empty number keeps the column's default.</summary>
        private static Dictionary<string, string> Values(SqliteConnection c, string table, JObject src, bool withID)
        {
            Dictionary<string, string> cols = Columns(c, table);
            Dictionary<string, string> res = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (JProperty x in src.Properties())
            {
                string[] more;
                string v = Str(x.Value), type;
                foreach (string col in (Alias.TryGetValue(x.Name, out more) ? more : new string[0]).Concat(new[] { x.Name }))
                    if ((withID || !col.Equals("ID", StringComparison.OrdinalIgnoreCase)) && cols.TryGetValue(col, out type) && (type == "TEXT" || v != ""))
                        res[col] = v;
            }
            return res;
        }

        private static long Insert(SqliteConnection c, string table, JObject src)
        {
            Dictionary<string, string> v = Values(c, table, src, true);
            Db.Exec(c, v.Count == 0 ? "INSERT INTO " + table + " DEFAULT VALUES"
                : "INSERT INTO " + table + "(" + string.Join(",", v.Keys) + ") VALUES(" + string.Join(",", v.Keys.Select((k, i) => "@p" + i)) + ")", v.Values.ToArray<object>());
            return (long)Db.Scalar(c, "SELECT last_insert_rowid()");
        }

        /// <summary>Updates the rows matching where (parameters @p0.. are args) with the values of src; returns the row count.</summary>
        private static int Update(SqliteConnection c, string table, JObject src, string where, params object[] args)
        {
            Dictionary<string, string> v = Values(c, table, src, false);
            string set = v.Count == 0 ? "ID=ID" : string.Join(",", v.Keys.Select((k, i) => k + "=@p" + (i + args.Length)));
            return Db.Exec(c, "UPDATE " + table + " SET " + set + " WHERE " + where, args.Concat(v.Values).ToArray());
        }

        /// <summary>Updates the newest row matching where, or inserts one; returns its ID.</summary>
        private static long Upsert(SqliteConnection c, string table, JObject src, string where, params object[] args)
        {
            object id = Db.Scalar(c, "SELECT ID FROM " + table + " WHERE " + where + " ORDER BY ID DESC LIMIT 1", args);
            if (id == null) return Insert(c, table, src);
            Update(c, table, src, "ID=@p0", id);
            return (long)id;
        }

        private static JObject Ok(string msg, JToken result)
        {
            return new JObject { ["errorCode"] = 0, ["errorMessage"] = msg, ["result"] = result };
        }

        /// <summary>Success with the data both under result and at the top level (callers read "data" there).</summary>
        private static JObject OkData(string msg, JToken data)
        {
            JObject r = Ok(msg, data);
            r["data"] = data.DeepClone();
            return r;
        }

        private static JObject Fail(string msg)
        {
            return new JObject { ["errorCode"] = -1, ["errorMessage"] = msg };
        }

        /// <summary>String value at a path; "" when absent or null.</summary>
        private static string S(JToken t, string path)
        {
            return Str(t == null ? null : t.SelectToken(path));
        }

        private static string Str(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null) return "";
            JValue v = t as JValue;
            return v != null ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : t.ToString(Formatting.None);
        }

        private static string First(params string[] values)
        {
            return values.FirstOrDefault(x => x != "") ?? "";
        }

        private static int Int(string s, int dflt)
        {
            int i;
            return int.TryParse(s, out i) && i > 0 ? i : dflt;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion
    }
}
