/*
 * Tests the reconciliation and clearing form. Outpatient settlements are first made through the
 * same centre, platform and HIS calls a real settlement uses; each test then opens the form
 * through AgentFun CheckAndClearing, sets its controls by field name and invokes its private
 * handlers on the form's thread. Three shared settlements are made lazily, once per run: one on
 * every side, one only on the platform, and one only at the centre, so the comparisons can show
 * each mismatch. Results are checked in the grids' DataTables, the messages collected by Ui, and
 * rows in insu.db, center.db and his.db. Every clearing apply made here is cancelled afterwards,
 * because the centre refuses a second apply for the same month and clearing type.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DordaVik.Business;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

using static DordaVik.Tests.Ui;

namespace DordaVik.Tests
{
    /// <summary>Jobs 63-85: the form 对账清算 that AgentFun CheckAndClearing opens (job 20).</summary>
    public class ClearingTests
    {
        /// <summary>
        /// Psn is settled as insured in 520100 and OthPsn in 110100 (see Settle); Organ is the
        /// clearing organ that the batch 9900 settles into.
        /// </summary>
        const string Psn = "520000000001", OthPsn = "110000000001", Organ = "529900";
        /// <summary>
        /// A counter shared by every Settle call in the run; it keeps record ids apart when two
        /// settlements fall in the same second.
        /// </summary>
        static int seq;
        /// <summary>
        /// One helper is used for all centre calls, including the confirm and cancel that follow
        /// each settlement.
        /// </summary>
        static readonly InvokeHelper yh = new InvokeHelper();

        /// <summary>
        /// Drains messages from earlier tests; xUnit creates a new instance for every test.
        /// </summary>
        public ClearingTests() { Ui.TakeMessages(); }

        #region 准备数据：按结算（job 28）的做法在中心、平台和 HIS 上办门诊结算
        /// <summary>
        /// An outpatient settlement of admID 2001 in batch <paramref name="yabtch"/>: centre 48, then (unless not) platform 09010051
        /// and HIS 05110018, then the centre confirm, or its cancel when <paramref name="confirm"/> is false. Returns the centre's output.
        /// </summary>
        static JObject Settle(string psn, string yabtch, string ykb065 = "310", bool confirm = true, bool saved = true)
        {
            His.Call(His.Insu.Init, His.Request("M5"));
            // Example: the third call at 10:15:30 gives "2001" + "101530" + "03" = "200110153003".
            // After 99 calls the counter part grows to three digits.
            string record = "2001" + DateTime.Now.ToString("HHmmss") + (++seq).ToString("00");
            // Global.pat is static state shared by everything in the process; it is set before the
            // first call that may read it.
            Global.pat = new Patients { adm_Dr = 2001, billID = record, recordID = record, admType = 1, medType = "11", insuType = ykb065, insuplc_admdvs = psn == Psn ? "520100" : "110100", psn_no = psn };
            Global.pat.patExtend.prm_yabtch = yabtch;
            // Two fee rows; their item codes are the Amoxil and Blood codes of the basic-data
            // tests.
            JObject fees = JObject.Parse(@"{row:[{yka105:'1',yka002:'XJ01CAA040A001010100001',akc226:'2',akc225:'12.50',yka315:'25.00'},
                {yka105:'2',yka002:'002503010010000',akc226:'1',akc225:'20.00',yka315:'20.00'}]}");
            // Centre function 48 with the fees. The centre's output becomes the failure text if
            // the call returns non-zero.
            Assert.True(yh.invokeYHCom("48", new JObject { ["dataset"] = fees, ["prm_akc190"] = "", ["prm_aac001"] = psn, ["prm_aka130"] = "11", ["prm_ykb065"] = ykb065, ["prm_yabtch"] = yabtch }, out string output) == 0, output);
            // The centre answers in XML, which is turned into JSON before the platform save reads
            // it.
            JObject setl = JObject.Parse(new XmlHelper().ToJSON(output));
            string msg;
            // With saved false the platform and HIS steps are skipped, which is how CentreOnly
            // exists only at the centre.
            if (saved)
            {
                Assert.True(new MIIrisServices().saveSettlement(setl, out msg) == 0, msg);
                Assert.True(new HisIrisServices().returnOutpatSettlementInfo(JObject.Parse(msg), setl, out msg) == 0, msg);
            }
            // Cancelling here, after a platform save, leaves PlatformOnly on the platform but not
            // at the centre.
            Assert.True((confirm ? yh.confirmYHCom(out msg) : yh.cancleYHCom(out msg)) == 0, msg);
            return (JObject)setl["output"];
        }

        /// <summary>Local settlement (省本级 9900 → organ 529900, 职工 → clearing type 99970), on the centre, the platform and the HIS.</summary>
        static readonly Lazy<JObject> Local = new Lazy<JObject>(() => Settle(Psn, "9900"));
        /// <summary>Saved on the platform but cancelled at the centre before its confirm (clearing type 99972).</summary>
        static readonly Lazy<JObject> PlatformOnly = new Lazy<JObject>(() => Settle(Psn, "9900", "510", confirm: false));
        /// <summary>Confirmed at the centre but never saved on the platform (居民 → clearing type 99971).</summary>
        static readonly Lazy<JObject> CentreOnly = new Lazy<JObject>(() => Settle(Psn, "9900", "390", saved: false));

        /// <summary>
        /// prm_yka103 from the centre output is the settlement id that the grids list as
        /// SettlementID, setl_id or yka103.
        /// </summary>
        static string Id(Lazy<JObject> s) => (string)s.Value["prm_yka103"];

        /// <summary>An out-of-area settlement (clearing type and organ 9902) of a person insured in 110100, whose card was read once.</summary>
        static JObject OtherPlace()
        {
            His.Call(His.Insu.Init, His.Request("M5"));
            // The card is read only the first time, while center.db does not yet know the person;
            // later calls go straight to the settlement.
            if (Store.Query("center.db", "SELECT 1 FROM person WHERE aac001=@p0", OthPsn).Rows.Count == 0)
            {
                string card = Path.Combine(Path.GetTempPath(), "dordavik-card-" + OthPsn + ".xml");
                File.WriteAllText(card, "<card><prm_aac001>" + OthPsn + "</prm_aac001><prm_aac002>110101199202021111</prm_aac002><prm_aac003>李四</prm_aac003>" +
                    "<prm_yab139>110100</prm_yab139><prm_yab003>110100</prm_yab003><prm_ykb065>310</prm_ykb065><prm_akc087>500.00</prm_akc087></card>");
                // The previous value of the variable is kept so the finally can restore it even
                // when the card read fails its assertion; later calls are not left reading this
                // temp card.
                string old = Environment.GetEnvironmentVariable("DORDAVIK_CARD");
                Environment.SetEnvironmentVariable("DORDAVIK_CARD", card);
                try { Assert.True(yh.invokeYHCom("03", new JObject { ["prm_payoptype"] = "01", ["prm_yabtch"] = "0100" }, out string o) == 0, o); }
                finally { Environment.SetEnvironmentVariable("DORDAVIK_CARD", old); }
            }
            return Settle(OthPsn, "0100");
        }
        #endregion

        #region 操作窗体
        /// <summary>
        /// Waits for 对账清算 to show and finish its Load (which may let other calls in on its thread before it ends by
        /// choosing 市本级), then runs the answer on the form's thread.
        /// </summary>
        static Task Answer(Action<Clearing> work) => Ui.Answer(work, 90, f => Field<UIRadioButtonGroup>(f, "rbgSettlOrgan").SelectedIndex == 1);

        /// <summary>Opens 对账清算 as AgentFun CheckAndClearing does, lets the operator work on it, closes it.</summary>
        static void OnForm(Action<Clearing> work)
        {
            Task answer = Answer(f => { try { work(f); } finally { f.Close(); } });
            // The call returns only after the form closes; an empty text is the success answer.
            Assert.Equal("", (string)His.Call(His.Insu.AgentFun, His.Request("CheckAndClearing"))["text"]);
            answer.Wait();
        }

        /// <summary>Shows the tab pages holding the control, then runs the handler the designer wired to it with (sender, EventArgs.Empty).</summary>
        static void Run(Clearing f, string handler, string control = null)
        {
            // Walks from the control up through its parents and selects every TabPage on the way,
            // so nested tabs show the page an operator would be on. With no control named, no tab
            // changes.
            for (Control c = control == null ? null : Field<Control>(f, control); c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            // The handler must be a non-public instance method taking (object, EventArgs); the
            // form itself is passed as sender.
            typeof(Clearing).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        /// <summary>
        /// The grids are bound to DataTables, and the tests read the table rather than the cells.
        /// </summary>
        static DataTable Table(Clearing f, string grid) => (DataTable)Field<DataGridView>(f, grid).DataSource;

        /// <summary>
        /// Values are trimmed before comparing. The result is null both when no row matches and
        /// when the grid has no table yet.
        /// </summary>
        static DataRow Row(Clearing f, string grid, string column, string value) =>
            Table(f, grid)?.Rows.Cast<DataRow>().FirstOrDefault(r => r[column].ToString().Trim() == value);

        /// <summary>Makes the row with that value the grid's current row, as a click on it does.</summary>
        static void Select(Clearing f, string grid, string column, string value)
        {
            DataRow r = Row(f, grid, column, value);
            Assert.True(r != null, value + " not in " + grid);
            // The row's index in the table is used as the grid index; this holds while the grid
            // shows rows in table order.
            Field<UIDataGridView>(f, grid).SelectedIndex = r.Table.Rows.IndexOf(r);
        }

        static void Today(Clearing f, params string[] pickers)
        {
            // Start pickers (dpST…) get today at 00:00; end pickers get tomorrow minus one second,
            // today at 23:59:59.
            foreach (string p in pickers) Field<UIDatetimePicker>(f, p).Value = p.StartsWith("dpST") ? DateTime.Today : DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        /// <summary>Lets the form's thread work (background jobs post their results to it) until done holds.</summary>
        static void Until(Func<bool> done, int seconds = 60)
        {
            // Pumps the form's thread every 50 ms, so results that background jobs post back can
            // arrive; after the limit, the final check fails with "timed out".
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; Thread.Sleep(50)) Application.DoEvents();
            Assert.True(done(), "timed out");
        }

        /// <summary>Job 63 for today's settlements of one clearing organ, with the insurance and clearing type filters emptied.</summary>
        static void Summary(Clearing f, string organ)
        {
            Today(f, "dpST", "dpED");
            Field<UITextBox>(f, "tbSettlOption").Text = organ;
            // Both the index and the text are cleared, so neither insurance type nor clearing type
            // narrows the summary.
            foreach (string c in new[] { "cbxInsuType", "cbxClrType" }) { Field<UIComboBox>(f, c).SelectedIndex = -1; Field<UIComboBox>(f, c).Text = ""; }
            Run(f, "uiButton1_Click", "dgvSettlSummary");
        }

        /// <summary>Job 66 for the organ 省本级 (529900).</summary>
        static void HisRecords(Clearing f)
        {
            // Index 0 is the 省本级 organ; the form's Load leaves index 1 chosen.
            Field<UIRadioButtonGroup>(f, "rbgSettlOrgan").SelectedIndex = 0;
            Run(f, "tsmHisRecord_Click", "dgvHisSettlRec");
        }

        /// <summary>Job 72 for today's 99970 settlements of 529900.</summary>
        static void ClearingSummary(Clearing f)
        {
            Today(f, "dpST_2", "dpED_2");
            Field<UITextBox>(f, "tbSettlOption_2").Text = Organ;
            Field<UIComboBox>(f, "cbClrType_2").SelectedValue = "99970";
            Run(f, "btnQueryClrSum_Click", "dgvClearingSum");
        }

        /// <summary>Jobs 72 and 73; returns the centre's clearing apply id.</summary>
        static string Apply(Clearing f)
        {
            ClearingSummary(f);
            // Needs the clearing summary loaded just before it; without it the apply is refused
            // with "汇总表中无数据".
            Run(f, "tmsClearing_2_Click");
            Assert.Equal(new[] { "清算成功" }, Ui.TakeMessages());
            // The newest valid 99970 record, by highest ID, is taken as the one just made.
            return Store.Query("insu.db", "SELECT ApplyID FROM BS_MedInsuClearingRecord WHERE ValidFlag=1 AND ClrType='99970' ORDER BY ID DESC").Rows[0][0].ToString();
        }

        /// <summary>Job 74, then the record made current.</summary>
        static void Records(Clearing f, string applyId)
        {
            Run(f, "btnQueryClearing_Click", "dgvClearingData");
            Select(f, "dgvClearingData", "ApplyID", applyId);
        }

        /// <summary>Job 75 on the record.</summary>
        static void Cancel(Clearing f, string applyId)
        {
            Records(f, applyId);
            Run(f, "btnCancleClearing_Click");
        }

        /// <summary>Applies for clearing, lets the operator work with the record, cancels the clearing.</summary>
        static void Cleared(Clearing f, Action<string> work)
        {
            string applyId = Apply(f);
            // The cancel runs even when work fails, so no live apply is left to block the next
            // apply for this month and clearing type.
            try { work(applyId); }
            finally { Cancel(f, applyId); }
        }
        #endregion

        /// <summary>The first cell of a query on a stand-in's store, as text.</summary>
        static string Cell(string db, string sql, params object[] args) => Store.Query(db, sql, args).Rows[0][0].ToString();

        /// <summary>
        /// Queries compare this text with SettlementDateTime as text, so any time of today sorts
        /// after it and yesterday's rows are left out.
        /// </summary>
        static string Day => DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// Forces the three shared settlements into existence before a test relies on them being
        /// there.
        /// </summary>
        static void Data() { _ = Local.Value; _ = PlatformOnly.Value; _ = CentreOnly.Value; }

        [Fact]
        public void Job63_summary_sums_todays_valid_settlements_per_clearing_type()
        {
            Data();
            OnForm(f =>
            {
                Summary(f, Organ);
                // The expected total and count come from insu.db with the same filters the summary
                // applies: organ, type 99970, valid, BillType 1, from today.
                DataRow sums = Store.Query("insu.db", "SELECT SUM(Sumamt), COUNT(*) FROM BS_MedInsuSettlement WHERE ClearingOrgan=@p0 AND ClearingType='99970' AND ValidFlag=1 AND BillType=1 AND SettlementDateTime>=@p1", Organ, Day).Rows[0];
                DataRow row = Row(f, "dgvSettlSummary", "clr_type", "99970");
                Assert.Equal(new[] { Convert.ToDecimal(sums[0]), Convert.ToDecimal(sums[1]) }, new[] { Convert.ToDecimal(row["medfee_sumamt"]), Convert.ToDecimal(row["fixmedins_setl_cnt"]) });
                Assert.Equal(Organ, row["setl_optins"].ToString());
                // CentreOnly (99971) was never saved on the platform, so the summary has no row
                // for its clearing type.
                Assert.Null(Row(f, "dgvSettlSummary", "clr_type", "99971"));
            });
        }

        [Fact]
        public void Job63_with_no_grouping_ticked_shows_the_periods_total()
        {
            Data();
            OnForm(f =>
            {
                // Unticking all five grouping options leaves a single row with the period's total.
                for (int i = 0; i < 5; i++) Field<UICheckBoxGroup>(f, "cbgGroupSet").SetItemCheckState(i, false);
                Summary(f, Organ);
                DataRow row = Assert.Single(Table(f, "dgvSettlSummary").Rows.Cast<DataRow>());
                Assert.Equal(Convert.ToDecimal(Cell("insu.db", "SELECT SUM(Sumamt) FROM BS_MedInsuSettlement WHERE ClearingOrgan=@p0 AND ValidFlag=1 AND BillType=1 AND SettlementDateTime>=@p1", Organ, Day)),
                    Convert.ToDecimal(row["medfee_sumamt"]));
            });
        }

        [Fact]
        public void Job64_reconciles_the_current_summary_row_with_the_centre()
        {
            Data();
            OnForm(f =>
            {
                Summary(f, Organ);
                Select(f, "dgvSettlSummary", "clr_type", "99970");
                Run(f, "tsmCheck_Single_Click");
                Assert.Equal(new[] { "对总账成功" }, Ui.TakeMessages());
            });
        }

        [Fact]
        public void Job65_batch_reconciliation_reports_only_the_rows_the_centre_disputes()
        {
            Data();
            OnForm(f =>
            {
                Summary(f, Organ);
                Run(f, "btnBatchCheck_Click");
                string report = Assert.Single(Ui.TakeMessages());
                // Only 99972 is reported. PlatformOnly counts on the platform but was cancelled at
                // the centre, so its total disagrees, while 99970 agrees on both sides.
                Assert.StartsWith("【清算机构：529900，清算类别：99972】对账失败：医疗费总额不符", report);
                Assert.DoesNotContain("99970", report);
            });
        }

        [Fact]
        public void Job64_work_injury_rows_need_the_insurance_type_grouping()
        {
            // A settlement in batch GS01, summarised on its own below.
            Settle(Psn, "GS01");
            OnForm(f =>
            {
                Summary(f, "GS01");
                // The first check runs without the insurance type grouping and is refused.
                Run(f, "tsmCheck_Single_Click");
                // Ticking grouping option 1 makes the next query and check succeed.
                Field<UICheckBoxGroup>(f, "cbgGroupSet").SetItemCheckState(1, true);
                Summary(f, "GS01");
                Run(f, "tsmCheck_Single_Click");
                Assert.Equal(new[] { "对总账失败：该条为工伤项目，请勾选左侧面板险种类型，点击查询后再进行对账", "对总账成功" }, Ui.TakeMessages());
            });
        }

        [Fact]
        public void Job66_lists_the_platforms_settlements_with_their_HIS_state()
        {
            Data();
            OnForm(f =>
            {
                HisRecords(f);
                Assert.Empty(Ui.TakeMessages());
                DataRow row = Row(f, "dgvHisSettlRec", "SettlementID", Id(Local));
                // Local is found in the HIS with status "N". PlatformOnly is listed too, while
                // CentreOnly is not, because it never reached the platform.
                Assert.Equal(new[] { "存在", "N" }, new[] { row["Exist"].ToString(), row["status"].ToString() });
                Assert.NotNull(Row(f, "dgvHisSettlRec", "SettlementID", Id(PlatformOnly)));
                Assert.Null(Row(f, "dgvHisSettlRec", "SettlementID", Id(CentreOnly)));
            });
        }

        [Fact]
        public void Job67_downloads_the_centres_detail_for_the_local_records()
        {
            Data();
            OnForm(f =>
            {
                HisRecords(f);
                Run(f, "tsmDownloadCenterDetail_Click", "dgvCenterSettlRec");
                Assert.Empty(Ui.TakeMessages());
                // Each side's gap is named in memo: "中心无此结算" for the platform-only record and
                // "医院无此结算" for the centre-only one.
                Assert.Equal("0", Row(f, "dgvCenterSettlRec", "setl_id", Id(Local))["stmt_rslt"].ToString());
                Assert.Equal("中心无此结算", Row(f, "dgvCenterSettlRec", "setl_id", Id(PlatformOnly))["memo"].ToString());
                Assert.Equal("医院无此结算", Row(f, "dgvCenterSettlRec", "setl_id", Id(CentreOnly))["memo"].ToString());
            });
        }

        [Fact]
        public void Job68_compare_marks_what_only_the_centre_has()
        {
            Data();
            OnForm(f =>
            {
                HisRecords(f);
                Run(f, "tsmDownloadCenterDetail_Click", "dgvCenterSettlRec");
                Run(f, "tsmAICompare_Click");
                // Only CentreOnly is missing from the HIS detail, so the log holds exactly one
                // line. \r is removed so either line ending compares equal.
                Assert.Equal("中心结算ID:" + Id(CentreOnly) + "在HIS明细中未找到数据！\n", Field<UIRichTextBox>(f, "rtbCheckDetailLog").Text.Replace("\r", ""));
                // The colour is read from the grid row at the table row's index, the same mapping
                // that Select uses.
                Func<string, Color> back = id => Field<DataGridView>(f, "dgvCenterSettlRec").Rows[Table(f, "dgvCenterSettlRec").Rows.IndexOf(Row(f, "dgvCenterSettlRec", "setl_id", id))].DefaultCellStyle.BackColor;
                Assert.Equal(Color.Red, back(Id(CentreOnly)));
                Assert.NotEqual(Color.Red, back(Id(Local)));
            });
        }

        [Fact]
        public void Job69_one_click_loads_both_sides_and_compares()
        {
            Data();
            OnForm(f =>
            {
                Field<UIRadioButtonGroup>(f, "rbgSettlOrgan").SelectedIndex = 0;
                // One handler loads the local records, downloads the centre detail and compares,
                // with no other click in between.
                Run(f, "btCheckLocalDetail_Click", "dgvHisSettlRec");
                Assert.NotNull(Row(f, "dgvHisSettlRec", "SettlementID", Id(Local)));
                Assert.NotNull(Row(f, "dgvCenterSettlRec", "setl_id", Id(Local)));
                Assert.Contains("中心结算ID:" + Id(CentreOnly), Field<UIRichTextBox>(f, "rtbCheckDetailLog").Text);
            });
        }

        [Fact]
        public void Job70_locates_a_settlement_id_in_the_local_records()
        {
            Data();
            OnForm(f =>
            {
                HisRecords(f);
                Field<UITextBox>(f, "tbSettlmentID").Text = Id(Local);
                Run(f, "tsmLocateBySetlID_Click");
                Assert.Equal(Id(Local), Field<DataGridView>(f, "dgvHisSettlRec").CurrentRow.Cells["SettlementID"].Value.ToString());
                Assert.Empty(Ui.TakeMessages());
            });
        }

        [Fact]
        public void Job71_reversal_undoes_a_settlement_only_when_confirmed()
        {
            // Made just for this test so the reversal leaves the shared settlements alone; msgid
            // identifies its centre transaction.
            string id = (string)Settle(Psn, "9900")["prm_yka103"], msgid = Cell("insu.db", "SELECT msgid FROM BS_MedInsuSettlement WHERE SettlementID=@p0", id);
            OnForm(f =>
            {
                HisRecords(f);
                Select(f, "dgvHisSettlRec", "SettlementID", id);
                try
                {
                    // Answering No to the confirmation leaves the centre transaction in state "C".
                    // MessageAnswer is restored to OK in the finally so later tests are not
                    // answered No or Yes.
                    Ui.MessageAnswer = DialogResult.No;
                    Run(f, "tsmReversal_Click");
                    Assert.Equal("C", Cell("center.db", "SELECT state FROM txn WHERE msgid=@p0", msgid));
                    Ui.MessageAnswer = DialogResult.Yes;
                    Run(f, "tsmReversal_Click");
                }
                finally { Ui.MessageAnswer = DialogResult.OK; }
                // Warning boxes starting with "注意" are left out; only the refusal and the success
                // are compared.
                Assert.Equal(new[] { "用户选择了取消操作！", "冲正成功" }, Ui.TakeMessages().Where(t => !t.StartsWith("注意")));
            });
            Assert.Equal("R", Cell("center.db", "SELECT state FROM txn WHERE msgid=@p0", msgid));
            // Reversal keeps the original row, now 1:-1, and adds a -1:-1 row after it in ID
            // order.
            Assert.Equal(new[] { "1:-1", "-1:-1" }, Store.Query("insu.db", "SELECT BillType||':'||ValidFlag FROM BS_MedInsuSettlement WHERE SettlementID=@p0 ORDER BY ID", id).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void Job72_clearing_summary_sums_todays_valid_settlements()
        {
            Data();
            OnForm(f =>
            {
                ClearingSummary(f);
                // One organ and one clearing type, with no grouping, give a single row.
                DataRow row = Assert.Single(Table(f, "dgvClearingSum").Rows.Cast<DataRow>());
                Assert.Equal(Convert.ToDecimal(Cell("insu.db", "SELECT SUM(Sumamt) FROM BS_MedInsuSettlement WHERE ClearingOrgan=@p0 AND ClearingType='99970' AND ValidFlag=1 AND SettlementDateTime>=@p1", Organ, Day)),
                    Convert.ToDecimal(row["Sumamt"]));
                Assert.Equal("99970", row["ClearingType"].ToString());
            });
        }

        [Fact]
        public void Job73_applies_for_clearing_at_the_centre_and_records_it()
        {
            Data();
            OnForm(f => Cleared(f, applyId =>
            {
                DataRow rec = Store.Query("insu.db", "SELECT * FROM BS_MedInsuClearingRecord WHERE ApplyID=@p0", applyId).Rows[0];
                // The record carries the organ, Local's insurance type 310 (Settle's default) and
                // the current month as yyyyMM.
                Assert.Equal(new[] { Organ, "310", DateTime.Today.ToString("yyyyMM") }, new[] { rec["ClearingOrgan"].ToString(), rec["InsuranceType"].ToString(), rec["ClearYearMonth"].ToString() });
                // The centre stores the apply under ykb053, equal to the platform's ApplyID.
                Assert.Equal("1", Cell("center.db", "SELECT valid FROM clearing WHERE ykb053=@p0", applyId));
            }));
        }

        [Fact]
        public void Job74_lists_the_clearing_records()
        {
            Data();
            OnForm(f => Cleared(f, applyId =>
            {
                Run(f, "btnQueryClearing_Click", "dgvClearingData");
                Assert.Equal("1", Row(f, "dgvClearingData", "ApplyID", applyId)["ValidFlag"].ToString());
            }));
        }

        [Fact]
        public void Job75_cancels_the_clearing_at_the_centre_and_on_the_platform()
        {
            Data();
            OnForm(f =>
            {
                string applyId = Apply(f);
                Cancel(f, applyId);
                Assert.Equal(new[] { "撤销清算成功" }, Ui.TakeMessages());
                Assert.Equal("-1", Cell("insu.db", "SELECT ValidFlag FROM BS_MedInsuClearingRecord WHERE ApplyID=@p0", applyId));
                Assert.Equal("0", Cell("center.db", "SELECT valid FROM clearing WHERE ykb053=@p0", applyId));
            });
        }

        [Fact]
        public void Job76_prints_the_clearing_through_the_centre()
        {
            Data();
            // Counts completed centre calls of function 75; printing must add exactly one.
            const string printed = "SELECT COUNT(*) FROM txn WHERE fun='75' AND state='C'";
            OnForm(f => Cleared(f, applyId =>
            {
                int before = int.Parse(Cell("center.db", printed));
                Records(f, applyId);
                Run(f, "btPrintClearingData_Click");
                Assert.Empty(Ui.TakeMessages());
                Assert.Equal(before + 1, int.Parse(Cell("center.db", printed)));
            }));
        }

        [Fact]
        public void Job77_shows_the_centres_settlement_file()
        {
            Data();
            OnForm(f =>
            {
                Today(f, "dpST_5", "dpET_5");
                Field<UIRadioButtonGroup>(f, "rbgPrmBatch").SelectedIndex = 0;
                Run(f, "btQueryCenterSettlData_Click", "dgvCenterSettlData");
                Assert.Empty(Ui.TakeMessages());
                DataRow row = Row(f, "dgvCenterSettlData", "yka103", Id(Local));
                // The centre's file must show the value Local's settlement returned as prm_yka055,
                // the organ, and the person's name.
                Assert.Equal(new[] { (string)Local.Value["prm_yka055"], Organ, "张三" }, new[] { row["yka055"].ToString(), row["ykb037"].ToString(), row["aac003"].ToString() });
            });
        }

        /// <summary>Job 78 for today.</summary>
        static void OtherPlaceRecords(Clearing f)
        {
            Today(f, "dpST_O", "dpED_O");
            Run(f, "uiButton3_Click", "dgvOthCheck");
        }

        [Fact]
        public void Job78_lists_todays_out_of_area_settlements()
        {
            // OtherPlace runs before Data, so the list holds both the out-of-area settlement and
            // the local ones, and only the former may appear.
            string id = (string)OtherPlace()["prm_yka103"];
            Data();
            OnForm(f =>
            {
                OtherPlaceRecords(f);
                Assert.Equal("存在", Row(f, "dgvOthCheck", "SettlementID", id)["Exist"].ToString());
                Assert.Null(Row(f, "dgvOthCheck", "SettlementID", Id(Local)));
            });
        }

        [Fact]
        public void Job79_checks_one_out_of_area_settlement()
        {
            string id = (string)OtherPlace()["prm_yka103"];
            OnForm(f =>
            {
                OtherPlaceRecords(f);
                Select(f, "dgvOthCheck", "SettlementID", id);
                Run(f, "tsmOthPlcCheck_Click");
                Assert.Equal(new[] { "对账成功" }, Ui.TakeMessages());
            });
            // The check is recorded at the centre as oth_chk = 1 on that settlement.
            Assert.Equal("1", Cell("center.db", "SELECT oth_chk FROM setl WHERE yka103=@p0", id));
        }

        [Fact]
        public void Job80_checks_all_out_of_area_settlements()
        {
            string id = (string)OtherPlace()["prm_yka103"];
            OnForm(f =>
            {
                OtherPlaceRecords(f);
                Run(f, "uiButton2_Click");
                UIRichTextBox log = Field<UIRichTextBox>(f, "rtbOthCheckResultRecord");
                // The check of all runs in the background and writes the log only when it is done,
                // so the thread is pumped until text appears.
                Until(() => log.Text != "");
                Assert.Equal("当前所有人员对账成功！", log.Text.Trim());
            });
            Assert.Equal("1", Cell("center.db", "SELECT oth_chk FROM setl WHERE yka103=@p0", id));
        }

        [Fact]
        public void Job81_downloads_the_unchecked_out_of_area_settlements()
        {
            string id = (string)OtherPlace()["prm_yka103"];
            OnForm(f =>
            {
                Today(f, "dpST_O", "dpED_O");
                Run(f, "btDownloadUnCheckData_Click", "dgvUnCheckData_O");
                // The download reports through a message box posted back from the background;
                // waiting for it makes sure the grid is filled first.
                Until(() => Ui.Messages.Count > 0);
                Assert.Equal(new[] { "查询完成" }, Ui.TakeMessages());
                Assert.NotNull(Row(f, "dgvUnCheckData_O", "yka103", id));
            });
        }

        /// <summary>Job 82 for today, no grouping, its row made current.</summary>
        static void HisAndInsu(Clearing f)
        {
            Today(f, "dpST_Local", "dpED_Local");
            Run(f, "btQueryHisAndInsuCheckData_Click", "dgvHisAndInsuCheck");
            // Selects the single row, which the detail handlers of Job83 and Job84 read.
            Field<UIDataGridView>(f, "dgvHisAndInsuCheck").SelectedIndex = 0;
        }

        [Fact]
        public void Job82_compares_the_HIS_and_insurance_totals()
        {
            Data();
            OnForm(f =>
            {
                HisAndInsu(f);
                DataRow row = Assert.Single(Table(f, "dgvHisAndInsuCheck").Rows.Cast<DataRow>());
                // The insurance side counts interface 1 only; the HIS side leaves out rows of Kind
                // "PRE".
                Assert.Equal(Convert.ToDecimal(Cell("insu.db", "SELECT SUM(Sumamt) FROM BS_MedInsuSettlement WHERE Interface_Dr=1 AND SettlementDateTime>@p0", Day)), Convert.ToDecimal(row["MISumamt"]));
                Assert.Equal(Convert.ToDecimal(Cell("his.db", "SELECT SUM(Sumamt) FROM HisSettlement WHERE Kind<>'PRE' AND SettlTime>@p0", Day)), Convert.ToDecimal(row["HISSumamt"]));
            });
        }

        [Fact]
        public void Job83_lists_the_insurance_settlements_of_the_comparison()
        {
            Data();
            OnForm(f =>
            {
                HisAndInsu(f);
                Run(f, "tsmLocalInsuSetlData_Click", "dgvInsuSettlData");
                Assert.NotNull(Row(f, "dgvInsuSettlData", "setlID", Id(Local)));
                // Every interface-1 settlement since today's start must be listed, not just the
                // shared ones.
                Assert.Equal(Cell("insu.db", "SELECT COUNT(*) FROM BS_MedInsuSettlement WHERE Interface_Dr=1 AND SettlementDateTime>@p0", Day), Table(f, "dgvInsuSettlData").Rows.Count.ToString());
            });
        }

        [Fact]
        public void Job84_lists_the_HIS_settlements_of_the_comparison()
        {
            Data();
            OnForm(f =>
            {
                HisAndInsu(f);
                Run(f, "tsmLocalHisSetlData_Click", "dgvHisSetlData");
                Assert.Empty(Ui.TakeMessages());
                Assert.NotNull(Row(f, "dgvHisSetlData", "setlID", Id(Local)));
            });
        }

        [Fact]
        public void Job85_date_buttons_shift_the_period_and_close_buttons_close_the_form()
        {
            OnForm(f =>
            {
                Func<string, DateTime> at = p => Field<UIDatetimePicker>(f, p).Value;
                // Each entry holds the forward button, the back button, and the start and end
                // pickers they move.
                foreach (string[] b in new[] { new[] { "btnAddOneDay_Click", "btnReduceOndDay_Click", "dpST", "dpED" },
                    new[] { "uiSymbolButton2_Click", "uiSymbolButton1_Click", "dpST_O", "dpED_O" }, new[] { "uiSymbolButton4_Click", "uiSymbolButton3_Click", "dpST_L", "dpED_L" } })
                {
                    DateTime st = at(b[2]), ed = at(b[3]);
                    Run(f, b[0]);
                    // One day forward moves both ends; one day back must restore the values taken
                    // before.
                    Assert.Equal(new[] { st.AddDays(1), ed.AddDays(1) }, new[] { at(b[2]), at(b[3]) });
                    Run(f, b[1]);
                    Assert.Equal(new[] { st, ed }, new[] { at(b[2]), at(b[3]) });
                }
                // Month buttons: a start on the 15th moves back one month and the end becomes the
                // last day of that month at 23:59:00, for example 28 in February; moving forward
                // again gives 31 in March.
                Field<UIDatetimePicker>(f, "dpST_2").Value = new DateTime(2026, 3, 15);
                Run(f, "btnReduceMonth_Click");
                Assert.Equal(new[] { new DateTime(2026, 2, 15), new DateTime(2026, 2, 28, 23, 59, 0) }, new[] { at("dpST_2"), at("dpED_2") });
                Run(f, "btnAddMonth_Click");
                Assert.Equal(new[] { new DateTime(2026, 3, 15), new DateTime(2026, 3, 31, 23, 59, 0) }, new[] { at("dpST_2"), at("dpED_2") });
            });
            foreach (string close in new[] { "btnClose_Click", "btnClose_2_Click", "btnClose_3_Click", "uiButton1_Click_1", "uiButton4_Click", "btExit_L_Click" })
            {
                // The call blocks until the form closes, so it runs on a worker; each close
                // handler must end it within 20 seconds.
                Task call = Task.Run(() => His.Call(His.Insu.AgentFun, His.Request("CheckAndClearing")));
                Answer(f => Run(f, close)).Wait();
                Assert.True(call.Wait(20000), close + " left the form open");
            }
        }

        [Fact]
        public void Clearing_refuses_detail_checks_and_clearings_the_rules_forbid()
        {
            Data();
            OnForm(f =>
            {
                // Without a local query first, the download is refused.
                Run(f, "tsmDownloadCenterDetail_Click", "dgvCenterSettlRec");
                HisRecords(f);
                // An end at the start of tomorrow makes the period longer than one day, which the
                // centre rule refuses.
                Field<UIDatetimePicker>(f, "dpED_L").Value = DateTime.Today.AddDays(1);
                Run(f, "tsmDownloadCenterDetail_Click", "dgvCenterSettlRec");
                Run(f, "tsmLocateBySetlID_Click");
                // The clearing summary was never queried, so the apply is refused for an empty
                // table.
                Run(f, "tmsClearing_2_Click", "dgvClearingSum");
                Assert.Equal(new[] { "下载中心数据需要先查询本地数据!", "中心规定对明细账的起止时间不能超过一天！", "请在左侧输入框输入结算ID!", "清算失败：汇总表中无数据" }, Ui.TakeMessages());

                string applyId = null;
                Cleared(f, id =>
                {
                    Run(f, "tmsClearing_2_Click");
                    // A second apply in the same month is refused, naming the existing apply. Its
                    // id is captured here for the second cancel below.
                    Assert.StartsWith("清算失败：该月该清算类别已申请清算（" + (applyId = id), Assert.Single(Ui.TakeMessages()));
                });
                Assert.Equal(new[] { "撤销清算成功" }, Ui.TakeMessages());
                // This apply was already cancelled by Cleared, so it is refused and ValidFlag
                // stays -1.
                Cancel(f, applyId);
                Assert.StartsWith("撤销清算失败：清算申请不存在或已撤销", Assert.Single(Ui.TakeMessages()));
                Assert.Equal("-1", Cell("insu.db", "SELECT ValidFlag FROM BS_MedInsuClearingRecord WHERE ApplyID=@p0", applyId));
            });
        }
    }
}
