using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using DordaVik.Forms;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

using static DordaVik.Tests.Ui;

namespace DordaVik.Tests
{
    /// <summary>Jobs 10-17 and 27-33: settlements, their cancels and the forms they open, run from their start against the stand-ins.</summary>
    public class SettlementTests
    {
        static object Scalar(string db, string sql, params object[] args)
        {
            var t = Store.Query(db, sql, args);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        static long Count(string db, string from, params object[] args) => (long)Scalar(db, "SELECT COUNT(*) FROM " + from, args);

        static void Ok(JObject ret) => Assert.True(0 == (int?)ret["errorCode"], ret.ToString());

        sealed class Done : IDisposable
        {
            readonly Action act;
            public Done(Action act) { this.act = act; }
            public void Dispose() => act();
        }

        /// <summary>Answers every form of type T that opens until disposed.</summary>
        static IDisposable Always<T>(Action<T> answer) where T : Form
        {
            bool stop = false;
            var seen = new HashSet<T>();
            new Thread(() =>
            {
                while (!Volatile.Read(ref stop))
                {
                    T f = Ui.Open<T>();
                    if (f != null && seen.Add(f))
                    {
                        Thread.Sleep(300);
                        try { f.Invoke(new Action(() => answer(f))); } catch (Exception) { }
                    }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true }.Start();
            return new Done(() => Volatile.Write(ref stop, true));
        }

        /// <summary>The cashier's OK on the registration, pre-analysis and settlement-info dialogs.</summary>
        static IDisposable Dialogs(Action<SettlementInfo> settlementInfo = null)
        {
            var all = new[] { Always<OutpatientRegistration>(f => Click(f, "button1_Click_1")),
                Always<SettlementInfo>(f => { settlementInfo?.Invoke(f); Click(f, "btYes_Click"); }),
                Always<PreAndInProcessAnalysisForm>(f => Click(f, "btYes_Click")) };
            return new Done(() => { foreach (var d in all) d.Dispose(); });
        }

        // ---------------------------------------------------------------- inpatient (jobs 15-17)

        static JObject InBill => new JObject { ["recordID"] = "1001001", ["billID"] = "1001001" };

        static string RegisterAndUpload()
        {
            string mdtrtID = InsuBusinessTests.RegisterInpatient();
            using (Dialogs()) Ok(His.Call(His.Insu.FeeUpload, His.Request("Z3", new JObject { ["billID"] = "1001001" }, His.AdmObj(mdtrtID))));
            return mdtrtID;
        }

        static JObject Settle(string mdtrtID, string type = "Z5", Action<SettlementInfo> settlementInfo = null)
        {
            // the doctor has recorded the discharge diagnosis
            Store.Query("his.db", "INSERT INTO HisDiag(AdmID,DiagType,TypeCode,MainFlag,SrtNo,Code,Name,DiagTime,Cond) SELECT 1001,'1','DIS','1',1,'J18.900','肺炎','2026-12-04 09:00:00','' " +
                "WHERE NOT EXISTS(SELECT 1 FROM HisDiag WHERE AdmID=1001 AND TypeCode='DIS')");
            using (Dialogs(settlementInfo)) return His.Call(His.Insu.Settlement, His.Request(type, InBill, His.AdmObj(mdtrtID)));
        }

        static string SetlID(string mdtrtID) => (string)Scalar("insu.db", "SELECT SettlementID FROM BS_MedInsuSettlement WHERE MdtrtID=@p0 AND BillType=1", mdtrtID);

        static JObject CancelInpatient(string mdtrtID) => His.Call(His.Insu.Settlement, His.Request("Z5C", InBill, His.AdmObj(mdtrtID, SetlID(mdtrtID))));

        [Fact]
        public void Z4_pre_settles_at_the_centre_and_hands_the_figures_to_the_HIS()
        {
            string mdtrtID = RegisterAndUpload();
            try
            {
                Ok(Settle(mdtrtID, "Z4"));
                Assert.Equal(160.0, Convert.ToDouble(Scalar("his.db", "SELECT Sumamt FROM HisSettlement WHERE Kind='PRE' AND AdmID=1001 AND ValidFlag=1")));
                Assert.Null(Scalar("center.db", "SELECT yka103 FROM setl WHERE akc190=@p0", mdtrtID));
            }
            finally { His.CancelRegistration(mdtrtID); }
        }

        [Fact]
        public void Z5_settles_and_Z5C_cancels_the_settlement_and_the_discharge()
        {
            string mdtrtID = RegisterAndUpload();
            try
            {
                JObject ret = Settle(mdtrtID);
                Ok(ret);
                string setlID = SetlID(mdtrtID);
                Assert.Equal(setlID, (string)ret["result"]["output"]["prm_yka103"]);
                Assert.Equal("C", Scalar("center.db", "SELECT t.state FROM setl s JOIN txn t ON t.msgid=s.msgid WHERE s.yka103=@p0", setlID));
                Assert.Equal(1L, Count("his.db", "HisSettlement WHERE Kind='IP' AND SettlementID=@p0 AND ValidFlag=1", setlID));

                Ok(CancelInpatient(mdtrtID));
                Assert.NotNull(Scalar("center.db", "SELECT cancel_id FROM setl WHERE yka103=@p0", setlID));
                Assert.Equal("", Scalar("center.db", "SELECT IFNULL(dis_time,'') FROM visit WHERE akc190=@p0", mdtrtID));
                Assert.Equal(0L, Count("his.db", "HisSettlement WHERE Kind='IP' AND SettlementID=@p0 AND ValidFlag=1", setlID));
                Assert.Equal(0L, Count("insu.db", "BS_MedInsuSettlement WHERE SettlementID=@p0 AND ValidFlag=1", setlID));
            }
            finally { His.CancelRegistration(mdtrtID); }
        }

        // ---------------------------------------------------------------- outpatient (jobs 10, 11, 27, 28)

        static int visit = 3000;

        /// <summary>A new HIS outpatient visit made like visit 2001 (bill, diagnosis, fees Y0001 ×2 + J0001 ×1 or the items given); returns its id.</summary>
        static string NewBill(params string[] items)
        {
            // the HIS stand-in makes its store on its first request
            new System.Net.WebClient().UploadString("http://127.0.0.1:18765/his", "{\"code\":\"05110021\",\"params\":[{\"admID\":2001}]}");
            int adm = ++visit;
            string codes = string.Join(",", (items.Length == 0 ? new[] { "Y0001", "J0001" } : items).Select(i => "'" + i + "'"));
            Store.Query("his.db", "CREATE TEMP TABLE a AS SELECT * FROM HisAdm WHERE AdmID=2001; UPDATE a SET AdmID=@p0, BillID=@p0, RecordID=@p0; INSERT INTO HisAdm SELECT * FROM a;" +
                "CREATE TEMP TABLE d AS SELECT * FROM HisDiag WHERE AdmID=2001; UPDATE d SET ID=NULL, AdmID=@p0; INSERT INTO HisDiag SELECT * FROM d;" +
                "INSERT INTO HisFee(AdmID,BillID,RecordID,ItemCode,Qty,Price,Amount,FeeTime,ApprFlag) SELECT @p0,@p0,@p0,ItemCode,Qty,Price,Amount,FeeTime,ApprFlag " +
                "FROM HisFee WHERE FeeID IN (SELECT MAX(FeeID) FROM HisFee WHERE ItemCode IN (" + codes + ") GROUP BY ItemCode)", adm);
            return adm.ToString();
        }

        static JObject OutBill(string id) => new JObject { ["admID"] = int.Parse(id), ["recordID"] = id, ["billID"] = id };

        /// <summary>M5 with the cashier's 读卡, <paramref name="before"/>, 结算 in the form it opens.</summary>
        static JObject SettleOutpatient(string bill, Action<OutPatientIntegratedServices> before = null)
        {
            Task form = Ui.Answer<OutPatientIntegratedServices>(f =>
            {
                Click(f, "btReadCard_Click");
                before?.Invoke(f);
                Click(f, "btSettlement_Click");
                if (f.Visible) f.Close();
            });
            JObject ret;
            using (Dialogs()) ret = His.Call(His.Insu.Settlement, His.Request("M5", OutBill(bill)));
            form.Wait();
            return ret;
        }

        /// <summary>[visit id, settlement id] of the bill on the platform.</summary>
        static string[] OutRow(string bill) => Store.Query("insu.db", "SELECT MdtrtID, SettlementID FROM BS_MedInsuSettlement WHERE RecordID=@p0 AND BillType=1", bill)
            .Rows.Cast<System.Data.DataRow>().Select(r => new[] { r[0].ToString(), r[1].ToString() }).FirstOrDefault();

        static JObject CancelOutpatient(string bill)
        {
            string[] row = OutRow(bill);
            JObject p = OutBill(bill);
            p["setl_id"] = row[1];
            return His.Call(His.Insu.Settlement, His.Request("M5C", p,
                new JObject { ["psn_no"] = "520000000001", ["mdtrt_id"] = row[0], ["setl_id"] = row[1], ["insuplc_admdvs"] = "520100" }));
        }

        [Fact]
        public void M5_settles_the_outpatient_bill_and_M5C_cancels_it()
        {
            string bill = NewBill();
            Ok(SettleOutpatient(bill));
            string[] row = OutRow(bill);
            Assert.Equal("45.00", Scalar("center.db", "SELECT yka055 FROM setl WHERE yka103=@p0", row[1]));
            Assert.Equal(45.0, Convert.ToDouble(Scalar("his.db", "SELECT Sumamt FROM HisSettlement WHERE Kind='OP' AND RecordID=@p0 AND ValidFlag=1", bill)));
            Assert.Equal("310/11", Scalar("insu.db", "SELECT InsuType||'/'||MedicalType FROM BS_MedInsuRegisterInfo WHERE InsuRegID=@p0", row[0]));
            Assert.Equal(22.5, Convert.ToDouble(Scalar("insu.db", "SELECT PersonPaySumamt FROM BS_MedInsuSettlement WHERE SettlementID=@p0", row[1])));

            Ok(CancelOutpatient(bill));
            Assert.NotNull(Scalar("center.db", "SELECT cancel_id FROM setl WHERE yka103=@p0", row[1]));
            Assert.Equal(0L, Count("his.db", "HisSettlement WHERE RecordID=@p0 AND ValidFlag=1", bill));
            Assert.Equal(0L, Count("insu.db", "BS_MedInsuSettlement WHERE RecordID=@p0 AND ValidFlag=1", bill));
        }

        [Fact]
        public void M5_card_reading_shows_the_insured_and_exit_settles_nothing()
        {
            string bill = NewBill();
            string info = null;
            int[] rows = null;
            Task form = Ui.Answer<OutPatientIntegratedServices>(f =>
            {
                Click(f, "btReadCard_Click");
                info = Field<Control>(f, "rtbPatientInsuInfo").Text;
                rows = new[] { "dgvPersonType", "dgvSpeDise" }.Select(g => Field<DataGridView>(f, g).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)).ToArray();
                Click(f, "btExit_Click");
            });
            JObject ret = His.Call(His.Insu.Settlement, His.Request("M5", OutBill(bill)));
            form.Wait();
            Assert.Equal(-100, (int)ret["errorCode"]);
            Assert.Contains("07.姓名:张三", info);
            Assert.Equal(new[] { 1, 1 }, rows);
            Assert.Equal("520000000001", Global.pat.psn_no);
            Assert.Null(OutRow(bill));
        }

        // ---------------------------------------------------------------- mobile pay (jobs 12-14)

        static JObject MobilePay(string bill) => (JObject)His.Call(His.Insu.Settlement, His.Request("M6", OutBill(bill), JObject.Parse(@"{""medType"":""11"",""mdtrtCertType"":""01"",
            ""ecToken"":""EC-TOKEN-1"",""payAuthNo"":""AUTH-1"",""uldLatlnt"":""106.7,26.6"",""psnSetlway"":""01"",""initRxOrd"":""0"",""rxCircFlag"":""0"",""feeType"":""01"",
            ""acctUsedFlag"":""1"",""pubHospRfomFlag"":""0"",""expContent"":"""",""midSetlFlag"":""0"",""deposit"":""0""}")))["result"];

        /// <summary>M6C without onlineYBFalg: the refund reads the patient's e-certificate first.</summary>
        static JObject MpCancel(string bill, JObject paid) => His.Call(His.Insu.Settlement, His.Request("M6C", OutBill(bill), new JObject
        {
            ["payOrdId"] = paid["payOrdId"], ["ecToken"] = "EC-TOKEN-1", ["payAuthNo"] = "AUTH-1", ["psn_no"] = "520000000001",
            ["mdtrt_id"] = paid["mdtrtId"], ["setl_id"] = paid["payOrdId"], ["insuplc_admdvs"] = "520100"
        }));

        [Fact]
        public void M6_settles_by_mobile_pay_and_M6C_refunds()
        {
            string bill = NewBill();
            JObject paid = MobilePay(bill);
            string ord = (string)paid["payOrdId"];
            Assert.Equal(45m, (decimal)paid["sumamt"]);
            Assert.Equal(1L, Count("insu.db", "BS_MedInsuSettlement WHERE PayOrdID=@p0 AND ValidFlag=1", ord));
            Assert.Equal(1L, Count("his.db", "HisSettlement WHERE Kind='MP' AND RecordID=@p0 AND ValidFlag=1", bill));

            Ok(MpCancel(bill, paid));
            Assert.Equal(Scalar("center.db", "SELECT s.cancel_id FROM setl s JOIN mporder o ON o.yka103=s.yka103 WHERE o.pay_ord_id=@p0", ord),
                Scalar("insu.db", "SELECT SettlementID FROM BS_MedInsuSettlement WHERE PayOrdID=@p0 AND BillType=-1", ord));
            Assert.Equal(0L, Count("insu.db", "BS_MedInsuSettlement WHERE PayOrdID=@p0 AND ValidFlag=1", ord));
            Assert.Equal(0L, Count("his.db", "HisSettlement WHERE RecordID=@p0 AND ValidFlag=1", bill));
        }

        [Fact]
        public void M6Confirm_confirms_the_mobile_pay_settlement()
        {
            string bill = NewBill();
            JObject paid = MobilePay(bill);
            try
            {
                Ok(His.Call(His.Insu.Settlement, His.Request("M6Confirm", OutBill(bill), new JObject { ["mdtrt_id"] = paid["mdtrtId"], ["payOrdId"] = paid["payOrdId"] })));
                Assert.Equal("1", Scalar("insu.db", "SELECT ConfirmFlag FROM BS_MedInsuSettlement WHERE PayOrdID=@p0", (string)paid["payOrdId"]).ToString());
                Assert.Equal(1L, Scalar("center.db", "SELECT confirmed FROM mporder WHERE pay_ord_id=@p0", (string)paid["payOrdId"]));
            }
            finally { MpCancel(bill, paid); }
        }

        // ---------------------------------------------------------------- mutual aid (jobs 29-32)

        /// <summary>A card for the card reader: the sample card with the fields given.</summary>
        static string CardFile(params string[] nameValues)
        {
            XElement card = XElement.Load(Path.Combine(Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), "card.xml"));
            for (int i = 0; i < nameValues.Length; i += 2) card.SetElementValue(nameValues[i], nameValues[i + 1]);
            string path = Path.Combine(Path.GetTempPath(), "card_" + nameValues[1] + ".xml");
            card.Save(path);
            return path;
        }

        /// <summary>The patient's card with 10.00 on his account and 李四 (read by the centre once) as authoriser, in the reader until disposed.</summary>
        static IDisposable MutualAidCard()
        {
            Environment.SetEnvironmentVariable("DORDAVIK_CARD", CardFile("prm_aac001", "520000000002", "prm_aac002", "520102199202022222", "prm_aac003", "李四", "prm_aac004", "2"));
            string jylsh = "", jyyzm = "", jysc = "", msg = "";
            int code = 0;
            new YinHai.TaiyuanInterface().yh_interface_call("03", "<input><prm_payoptype>02</prm_payoptype></input>", ref jylsh, ref jyyzm, ref jysc, ref code, ref msg);
            Assert.True(code == 1, msg);
            // 10.00 left on the account, whatever other settlements of the run have taken from it.
            double paid = Convert.ToDouble(Scalar("center.db", "SELECT IFNULL(SUM(acct),0) FROM setl s WHERE aac001='520000000001' AND " + YinHai.Store.ValidSetl));
            Environment.SetEnvironmentVariable("DORDAVIK_CARD", CardFile("prm_aac001", "520000000001", "prm_akc087", (paid + 10).ToString("0.00"), "prm_auther_no", "520000000002",
                "prm_auther_certno", "520102199202022222", "prm_auther_name", "李四", "prm_auther_insu_admdvs", "0100"));
            return new Done(() => Environment.SetEnvironmentVariable("DORDAVIK_CARD", null));
        }

        /// <summary>M5 with 共济结算 ticked: 共济支付 of the cash part 12.50 (job 30), 确定 (job 32).</summary>
        static JObject SettleWithMutualAid(string bill)
        {
            Task aid = Ui.Answer<MutualAid>(m => { Click(m, "btMutualAid_Click"); Click(m, "btYes_Click"); });
            Task chooser = Ui.Answer<MutualAidChooser>(c => Click(c, "btYes_Click"));
            using (MutualAidCard())
            {
                JObject ret = SettleOutpatient(bill, f => Field<CheckBox>(f, "cbMutualAid").Checked = true);
                aid.Wait();
                chooser.Wait();
                return ret;
            }
        }

        /// <summary>M5C of a settlement with mutual aid: the cashier picks the payment, 撤销共济 (job 31), 确定.</summary>
        static JObject CancelWithMutualAid(string bill)
        {
            Task t = Ui.Answer<MutualAid>(m =>
            {
                Field<Sunny.UI.UIDataGridView>(m, "dgvSettlInfo").SelectedIndex =
                    Enumerable.Range(0, m.dtSettlInfo.Rows.Count).First(i => m.dtSettlInfo.Rows[i]["MutualAidFlag"].ToString() == "2");
                Click(m, "btCancleMutualAid_Click");
                Click(m, "btYes_Click");
            });
            JObject ret = CancelOutpatient(bill);
            t.Wait();
            return ret;
        }

        [Fact]
        public void MutualAid_query_shows_the_settlement()
        {
            string bill = NewBill();
            Ok(SettleOutpatient(bill));
            try
            {
                int rows = -1;
                Task t = Ui.Answer<MutualAid>(m =>
                {
                    Field<Control>(m, "tbMainSettlID").Text = OutRow(bill)[1];
                    Click(m, "btQuerySettlInfo_Click");
                    rows = Field<DataGridView>(m, "dgvSumamt").Rows.Count;
                    Click(m, "btNO_Click");
                });
                Ui.OnStaThread(() => new MutualAid().ShowDialog());
                t.Wait();
                Assert.Equal(1, rows);
            }
            finally { CancelOutpatient(bill); }
        }

        [Fact]
        public void MutualAid_pays_the_cash_part_and_its_reversal_lets_the_settlement_be_cancelled()
        {
            string bill = NewBill();
            Ok(SettleWithMutualAid(bill));
            string setlID = OutRow(bill)[1];
            Assert.Equal("12.50", Scalar("center.db", "SELECT acct FROM setl WHERE main_id=@p0 AND aac001='520000000002'", setlID));
            Assert.Equal("2", Scalar("insu.db", "SELECT MutualAidFlag FROM BS_MedInsuSettlement WHERE MainSettlementIDOfMutualAid=@p0 AND SettlementID<>@p0", setlID).ToString());
            var his = Store.Query("his.db", "SELECT PsnCashAmt, PsnAcctAmt FROM HisSettlement WHERE RecordID=@p0 AND ValidFlag=1", bill).Rows[0];
            Assert.Equal(new[] { 0.0, 22.5 }, new[] { Convert.ToDouble(his[0]), Convert.ToDouble(his[1]) });

            Ok(CancelWithMutualAid(bill));
            Assert.Equal(2L, Count("center.db", "setl s JOIN txn t ON t.msgid=s.cancel_msgid WHERE (s.main_id=@p0 OR s.yka103=@p0) AND t.state='C'", setlID));
            Assert.Equal(0L, Count("insu.db", "BS_MedInsuSettlement WHERE RecordID=@p0 AND ValidFlag=1", bill));
        }

        // ---------------------------------------------------------------- fee upload form (job 33)

        [Fact]
        public void FeeUpload_form_uploads_in_batches_and_keeps_the_centres_classification()
        {
            string mdtrtID = InsuBusinessTests.RegisterInpatient();
            try
            {
                Global.pat.billID = "1001001";
                string msg = null;
                int rtn = -1;
                // The worker thread may touch no control of the form: with the check on, such a touch throws and stops the run.
                bool check = Control.CheckForIllegalCrossThreadCalls;
                Control.CheckForIllegalCrossThreadCalls = true;
                Ui.Answer<FeeUpload>(f => Click(f, "btExit_Click"), 60, f => f.outParam != null);
                try { Ui.OnStaThread(() => rtn = new DordaVik.Business.HisMainBusiness().uploadFee("2301", 2, out msg)); }
                finally { Control.CheckForIllegalCrossThreadCalls = check; }
                Assert.True(rtn == 0, msg);
                var z = Store.Query("insu.db", "SELECT fulamt_ownpay_amt, inscp_scp_amt FROM BS_MedInsuFeeDetail WHERE MdtrtID=@p0 AND medins_list_codg='Z0001'", mdtrtID).Rows[0];
                Assert.Equal(new[] { 15.0, 75.0 }, new[] { Convert.ToDouble(z[0]), Convert.ToDouble(z[1]) });
                Assert.Equal(3L, Count("center.db", "fee WHERE akc190=@p0 AND valid=1", mdtrtID));
            }
            finally { His.CancelRegistration(mdtrtID); }
        }

        // ---------------------------------------------------------------- settlement sheet (job 89)

        [Fact]
        public void Job89_prints_the_settlement_of_the_listed_row_not_the_last_patients()
        {
            string bill = NewBill();
            Ok(SettleOutpatient(bill));
            string[] row = OutRow(bill);
            try
            {
                // another patient was handled since
                Global.pat.mdtrtID = "MZ-OTHER";
                Global.pat.settlID = "S-OTHER";
                Ui.TakeMessages();
                Ui.OnStaThread(() =>
                {
                    var form = new SettlementChecklist(new JObject { ["setl_id"] = row[1] });
                    form.Show();
                    Application.DoEvents();
                    Click(form, "btPrintYH_Click");
                    form.Close();
                });
                // the request handed to SettlList.exe is shown before it starts
                string shown = Ui.TakeMessages().Single();
                Assert.Contains(row[0], shown);
                Assert.Contains(row[1], shown);
            }
            finally { Ok(CancelOutpatient(bill)); }
        }

        // ---------------------------------------------------------------- rules and error paths

        [Theory]
        [InlineData("Z9", "传入的业务编码不对")]      // unknown business type
        [InlineData("Z5", "Settlement 交易")]        // no insuAdmObj
        [InlineData("M5C", "未查询到相关结算信息")]    // no such settlement
        [InlineData("M6", "MobilePay异常")]          // no insuAdmObj
        public void Settlement_stops_on_a_request_it_cannot_serve(string type, string message)
        {
            JObject p = new JObject { ["admID"] = 2001, ["recordID"] = "2001001", ["billID"] = "2001001", ["setl_id"] = "JS-NONE" };
            JObject ret = His.Call(His.Insu.Settlement, His.Request(type, p, type == "M5C" ? new JObject { ["psn_no"] = "520000000001", ["mdtrt_id"] = "MZ-NONE" } : null));
            Assert.Equal(-1, (int)ret["errorCode"]);
            Assert.Contains(message, ret.ToString());
        }

        [Fact]
        public void Z5_cancels_the_discharge_when_the_centre_refuses_the_settlement()
        {
            string mdtrtID = RegisterAndUpload();
            try
            {
                // while the pre-settlement is on screen, the fee upload is withdrawn at the centre
                JObject ret = Settle(mdtrtID, "Z5", f => Store.Query("center.db", "UPDATE fee SET valid=0 WHERE akc190=@p0", mdtrtID));
                Assert.Equal(-1, (int)ret["errorCode"]);
                Assert.Contains("结算失败", (string)ret["errorMessage"]);
                Assert.Equal("", Scalar("center.db", "SELECT IFNULL(dis_time,'') FROM visit WHERE akc190=@p0", mdtrtID));
                Assert.Null(SetlID(mdtrtID));
            }
            finally { His.CancelRegistration(mdtrtID); }
        }

        [Fact]
        public void M5_saves_nothing_when_the_centre_refuses_or_the_bill_is_settled()
        {
            string bill = NewBill("Y0001", "Y0002");   // Y0002 is not mapped to the catalogue
            Ui.TakeMessages();
            Assert.Equal(-100, (int)SettleOutpatient(bill)["errorCode"]);
            Assert.Contains(Ui.TakeMessages(), m => m.Contains("Y0002"));
            Assert.Null(OutRow(bill));
            Assert.Equal(0L, Count("his.db", "HisSettlement WHERE RecordID=@p0", bill));

            bill = NewBill();
            Ok(SettleOutpatient(bill));
            try
            {
                long settlements = Count("center.db", "setl");
                Assert.Equal(-100, (int)SettleOutpatient(bill)["errorCode"]);
                Assert.Contains(Ui.TakeMessages(), m => m.Contains("重复结算"));
                Assert.Equal(settlements, Count("center.db", "setl"));
            }
            finally { CancelOutpatient(bill); }
        }

        [Theory]
        [InlineData("100.00", "70.00", "20.00", "10.00", "0.00", "100.00", "0.00")]
        [InlineData("100.00", "70.00", "20.00", "20.00", "0.00", "100.00", null)]   // does not add up
        [InlineData("100.00", "90.00", "0.00", "10.00", "15.00", "105.00", "5.00")] // single disease: the cash part leaves the hospital's
        public void Settlement_amounts_must_balance(string sum, string fund, string acct, string cash, string hosp, string centreSum, string hospAmt)
        {
            JObject reply = new JObject { ["output"] = new JObject { ["prm_yka055"] = sum, ["prm_yka248"] = fund, ["prm_yka065"] = acct, ["psn_cash_pay"] = cash,
                ["hosp_part_amt"] = hosp, ["prm_yka525"] = centreSum } };
            JObject fee;
            string msg;
            int rtn = new DordaVik.Business.HisIrisServices().sumInsuRtnSettlInfo("41", reply, out fee, out msg);
            Assert.Equal(hospAmt == null ? -1 : 0, rtn);
            if (hospAmt != null) Assert.Equal(decimal.Parse(hospAmt), (decimal)fee["hospAmt"]);
        }
    }
}
