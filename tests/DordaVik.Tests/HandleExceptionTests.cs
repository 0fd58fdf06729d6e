/*
 * These tests drive the exception form end to end. Each test first builds its data with the same
 * service classes the program uses (centre calls, the platform save and the HIS return). It then
 * opens the form through the HIS AgentFun entry and clicks its handlers by method name. Finally it
 * checks the messages shown and the rows left in the centre, platform and HIS stores. Global.pat
 * and Global.curEvt are shared state: Patient must set Global.pat before any centre call, and
 * Saved reads Global.curEvt.msgid, so it must directly follow the settling centre call.
 */
using System;
using System.ComponentModel;
using System.Data;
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
using Xunit;

using static DordaVik.Tests.Ui;

namespace DordaVik.Tests
{
    /// <summary>Jobs 44-62: the form 异常处理 that AgentFun Exception opens (job 19).</summary>
    public class HandleExceptionTests
    {
        /// <summary>
        /// Person number used in every centre input and in the log filter of Job50, so all data
        /// built here belongs to one insured person.
        /// </summary>
        const string Psn = "520000000001";
        /// <summary>
        /// Counter raised by every Patient call for the whole run, so no two record numbers built
        /// in one run are the same.
        /// </summary>
        static int seq;
        /// <summary>
        /// One instance shared by every helper and test; Centre and the Job47 clean-up call it
        /// directly instead of going through the business classes.
        /// </summary>
        static readonly InvokeHelper yh = new InvokeHelper();

        /// <summary>
        /// Drains messages left by earlier tests, so each test's message asserts see only what its
        /// own form actions showed.
        /// </summary>
        public HandleExceptionTests() { Ui.TakeMessages(); }

        #region 准备数据：按程序的做法在中心和平台上办结算、登记
        /// <summary>Calls a centre function as the program does, confirms it when asked, and returns its reply as JSON.</summary>
        static JObject Centre(string fun, JObject input, bool confirm = false)
        {
            // A nonzero return fails the test with the function code and the raw output as its
            // text; the confirm runs only after the call itself has succeeded.
            Assert.True(yh.invokeYHCom(fun, input, out string output) == 0, fun + ": " + output);
            if (confirm) Assert.True(yh.confirmYHCom(out string msg) == 0, msg);
            // The centre replies in XML, which XmlHelper turns into JSON; callers index the result
            // under "output", e.g. ["output"]["prm_akc190"].
            return JObject.Parse(new XmlHelper().ToJSON(output));
        }

        /// <summary>Fee rows (阿莫西林 ×2, 血细胞分析 ×1) as the centre's dataset.</summary>
        static JObject Fees() => new JObject
        {
            ["row"] = new JArray(
                new JObject { ["yka105"] = "1", ["yka002"] = "XJ01CAA040A001010100001", ["akc226"] = "2", ["akc225"] = "12.50", ["yka315"] = "25.00" },
                new JObject { ["yka105"] = "2", ["yka002"] = "002503010010000", ["akc226"] = "1", ["akc225"] = "20.00", ["yka315"] = "20.00" })
        };

        /// <summary>
        /// Inits HIS for the business type and then replaces Global.pat, which the services read
        /// later, so it must run before the centre calls of a settlement.
        /// </summary>
        static void Patient(string businessType, int admID, int admType, string medType)
        {
            His.Call(His.Insu.Init, His.Request(businessType));
            // Worked example: admID 2001 on the third call of the run gives 2001*1000 + 900 + 3 =
            // 2001903, used as both bill and record id.
            string record = (admID * 1000 + 900 + ++seq).ToString(); // 本测试类自己的单据号，不占示例单据
            Global.pat = new Patients { adm_Dr = admID, billID = record, recordID = record, admType = admType, medType = medType, insuType = "310", insuplc_admdvs = "520100", name = "张三", psn_no = Psn };
            // Set on the patient extension as well, with the same value passed as prm_yabtch in
            // the centre inputs below.
            Global.pat.patExtend.prm_yabtch = "0100";
        }

        /// <summary>Saves the centre's settlement on the platform (09010051) as the program does; returns output + msgid.</summary>
        static JObject Saved(JObject setl)
        {
            // The platform reply is kept as a string; OutpatientSettlement parses it again to pass
            // it on to HIS.
            Assert.True(new MIIrisServices().saveSettlement(setl, out string saved) == 0, saved);
            // The output object is changed in place, so the returned object is the same one held
            // inside setl.
            JObject o = (JObject)setl["output"];
            // Takes whatever msgid Global.curEvt holds now; any centre call made between the
            // settlement and this line would attach the wrong msgid.
            o["msgid"] = Global.curEvt.msgid;
            o["saved"] = saved;
            return o;
        }

        /// <summary>Outpatient settlement of admID 2001 as 结算 (job 28) makes it: centre 48 confirmed, platform 09010051, HIS 05110018.</summary>
        static JObject OutpatientSettlement()
        {
            Patient("M5", 2001, 1, "11");
            // Only function 48 is confirmed here; its output supplies prm_akc190, prm_yka103 and,
            // through Saved, the msgid the tests assert on.
            JObject setl = Centre("48", new JObject { ["dataset"] = Fees(), ["prm_akc190"] = "", ["prm_aac001"] = Psn, ["prm_aka130"] = "11", ["prm_ykb065"] = "310", ["prm_yabtch"] = "0100" }, true);
            JObject o = Saved(setl);
            // HIS receives both the parsed platform reply and the untouched centre reply.
            Assert.True(new HisIrisServices().returnOutpatSettlementInfo(JObject.Parse((string)o["saved"]), setl, out string msg) == 0, msg);
            return o;
        }

        /// <summary>Inpatient settlement of admID 1001 as Z2, Z3 and Z5 make it: centre 21, 31, 25, 41, platform 09010051.</summary>
        static JObject InpatientSettlement()
        {
            Patient("Z5", 1001, 2, "21");
            // The confirmed 21 call yields the visit id prm_akc190, which every later call of the
            // stay carries in its input.
            string akc190 = (string)Centre("21", new JObject { ["prm_aac001"] = Psn, ["prm_ykb065"] = "310", ["prm_yabtch"] = "0100" }, true)["output"]["prm_akc190"];
            JObject visit = new JObject { ["prm_akc190"] = akc190, ["prm_aac001"] = Psn, ["prm_aka130"] = "21", ["prm_yabtch"] = "0100" };
            // new JObject(visit) copies the input, so the fee dataset is added only to the 31 call
            // and not to the 25 and 41 inputs.
            Centre("31", new JObject(visit) { ["dataset"] = Fees() });
            Centre("25", visit);
            // Only 41 is confirmed and saved, so the returned msgid belongs to the 41 call.
            return Saved(Centre("41", visit, true));
        }

        /// <summary>
        /// An outpatient visit saved on the platform as a type-3 registration (09010044) with its fee rows (09010046);
        /// unless <paramref name="settled"/>, its settlement is cancelled at the centre first (42 confirmed, as M5C does).
        /// </summary>
        static JObject OutpatientRegistration(bool settled)
        {
            JObject o = OutpatientSettlement();
            // The ids are put on Global.pat before the cancel, because cancleSettlement receives
            // no ids of its own.
            Global.pat.mdtrtID = (string)o["prm_akc190"];
            Global.pat.settlID = (string)o["prm_yka103"];
            if (!settled)
            {
                // The cancel and its confirm are checked separately, so either failing stops the
                // test before anything is written to the platform.
                Assert.True(new CenterBusiness().cancleSettlement(out string msg) == 0, msg);
                Assert.True(yh.confirmYHCom(out msg) == 0, msg);
            }
            MIIrisServices mIS = new MIIrisServices();
            // Saved with type "3" and validflag "1"; Job53 and the last test read the Type=3 row
            // by InsuRegID, which is the centre visit id put in mdtrt_id here.
            Assert.True(mIS.saveOutpatRegisterInfo(new JObject { ["mdtrtinfo"] = new JObject { ["begntime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["insutype"] = "310" } },
                new JObject { ["output"] = new JObject { ["data"] = new JObject { ["mdtrt_id"] = Global.pat.mdtrtID } }, ["regstate"] = "1", ["validflag"] = "1", ["type"] = "3" },
                new JObject { ["mdtrtinfo"] = new JObject { ["med_type"] = "11" } }, out string ret) == 0, ret);
            // Exactly one fee row is stored, so a count of 1 in BS_MedInsuFeeDetail means nothing
            // was removed and 0 means it was.
            Assert.True(mIS.insertFee(new JArray(new JObject { ["feedetl_sn"] = "1", ["medins_list_codg"] = "Y0001", ["det_item_fee_sumamt"] = 25.00 }), out ret) == 0, ret);
            return o;
        }
        #endregion

        #region 操作窗体
        /// <summary>Opens 异常处理 as AgentFun Exception does, lets the operator work on it, then closes it.</summary>
        static void OnForm(Action<HandleException> work)
        {
            // The answer is registered before AgentFun opens the form; the finally closes the form
            // even when work throws, so the call can return.
            Task answer = Ui.Answer<HandleException>(f => { try { work(f); } finally { f.Close(); } });
            // AgentFun must reply with empty text; Wait then surfaces any failure raised inside
            // work after the form is gone.
            Assert.Equal("", (string)His.Call(His.Insu.AgentFun, His.Request("Exception"))["text"]);
            answer.Wait();
        }

        /// <summary>
        /// Writes Text on any control found by its field name, including text boxes, rich text
        /// boxes and date pickers.
        /// </summary>
        static void Set(Form f, string name, string text) => Field<Control>(f, name).Text = text;

        /// <summary>Shows the grid's tab and makes the row whose column holds the value the current row.</summary>
        static void Pick(Form f, string grid, string column, string value)
        {
            // The grid must sit inside some TabPage; otherwise the parent walk reaches null and
            // throws.
            DataGridView g = Field<DataGridView>(f, grid);
            Control page = g;
            while (!(page is TabPage)) page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            // Matches on the bound DataRowView, not on the row index, so it still finds the right
            // row after sorting; First throws when no row holds the value.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)[column].ToString() == value).Cells[0];
        }

        /// <summary>Queries the settlement records for one settlement id (job 45) and picks it.</summary>
        static void QuerySettlement(Form f, string setlID)
        {
            // Filters by settlement id; the name and HIS number filters set before the call stay
            // in effect.
            Set(f, "tbPatSettlID", setlID);
            Click(f, "btnQuerySettleRec_Click");
            Pick(f, "dgvSettlRecord", "SettlementID", setlID);
        }

        /// <summary>Waits, keeping the form alive, for the message a job running on its own thread shows.</summary>
        static string[] WaitMessages()
        {
            // Polls every 100 ms for up to 60 seconds, pumping the form's messages so work
            // marshalled back to the UI can run; it returns as soon as any message arrives.
            for (DateTime until = DateTime.Now.AddSeconds(60); Ui.Messages.IsEmpty && DateTime.Now < until; Thread.Sleep(100)) Application.DoEvents();
            // On timeout this returns whatever was gathered, possibly an empty array, and the
            // caller's assert fails.
            return Ui.TakeMessages();
        }

        /// <summary>
        /// Reads the state column of one centre transaction; the letters compared in the tests are
        /// the values stored there.
        /// </summary>
        static string State(string msgid) => CentreDb("SELECT state FROM txn WHERE msgid=@p0", msgid);

        /// <summary>
        /// Rows[0] throws when the query yields no row, so queries that may match nothing use
        /// COUNT, SUM or IFNULL.
        /// </summary>
        static string InsuDb(string sql, params object[] args) => Store.Query("insu.db", sql, args).Rows[0][0].ToString();

        /// <summary>
        /// SUM over no rows yields NULL, and DBNull.ToString() gives an empty string.
        /// </summary>
        static string CentreDb(string sql, params object[] args) => Store.Query("center.db", sql, args).Rows[0][0].ToString();
        #endregion

        [Fact]
        public void Job44_load_sets_the_day_and_the_grid_headers()
        {
            OnForm(f =>
            {
                // The start picker must hold today's date at midnight.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00", Field<Control>(f, "dpST_Settl").Text);
                Assert.Equal("结算编号", Field<DataGridView>(f, "dgvSettlRecord").Columns[0].HeaderText);
                Assert.Equal("报文ID", Field<DataGridView>(f, "dgvLog").Columns[0].HeaderText);
                Assert.Equal("HIS就诊号", Field<DataGridView>(f, "dgvOutPatReg").Columns[0].HeaderText);
            });
        }

        [Fact]
        public void Job45_query_settlements_fills_the_grid_by_the_filters()
        {
            JObject s = OutpatientSettlement();
            // refunds starts at -1, so the assert fails if the second query never ran.
            int found = 0, refunds = -1;
            OnForm(f =>
            {
                Set(f, "tbName", "张三");
                Set(f, "tbHisNO", "2001");
                QuerySettlement(f, (string)s["prm_yka103"]);
                found = Field<DataGridView>(f, "dgvSettlRecord").Rows.Count;
                ((dynamic)Field<Control>(f, "rbgBillType")).SelectedIndex = 2;
                Click(f, "btnQuerySettleRec_Click");
                refunds = Field<DataGridView>(f, "dgvSettlRecord").Rows.Count;
            });
            Assert.Equal(1, found);
            Assert.Equal(0, refunds);
        }

        [Fact]
        public void Job46_reversal_voids_the_settlement_at_the_centre_and_on_the_platform()
        {
            JObject s = OutpatientSettlement();
            // Reversal shows its message on the UI thread, so TakeMessages is enough here; the
            // cancel jobs below need WaitMessages.
            OnForm(f => { QuerySettlement(f, (string)s["prm_yka103"]); Click(f, "btnReverseBySettl_Click"); });
            Assert.Equal(new[] { "冲正成功" }, Ui.TakeMessages());
            Assert.Equal("R", State((string)s["msgid"]));
            // The platform row with BillType 1 for this settlement must be voided, ValidFlag -1.
            Assert.Equal("-1", InsuDb("SELECT ValidFlag FROM BS_MedInsuSettlement WHERE SettlementID=@p0 AND BillType=1", (string)s["prm_yka103"]));
        }

        [Fact]
        public void Job46_reversal_from_a_sorted_grid_voids_the_picked_settlement()
        {
            // Two settlements for the same person; the second one's row comes first after the
            // descending sort, and only it may be reversed.
            JObject earlier = OutpatientSettlement(), s = OutpatientSettlement();
            OnForm(f =>
            {
                Set(f, "tbName", "张三");
                Click(f, "btnQuerySettleRec_Click");
                DataGridView g = Field<DataGridView>(f, "dgvSettlRecord");
                g.Sort(g.Columns["SettlementID"], ListSortDirection.Descending);
                Pick(f, "dgvSettlRecord", "SettlementID", (string)s["prm_yka103"]);
                Click(f, "btnReverseBySettl_Click");
            });
            Assert.Equal(new[] { "冲正成功" }, Ui.TakeMessages());
            Assert.Equal("R", State((string)s["msgid"]));
            // The earlier settlement's transaction must stay untouched, which proves the picked
            // row was used and not a row position.
            Assert.NotEqual("R", State((string)earlier["msgid"]));
        }

        [Fact]
        public void Job47_full_cancel_undoes_the_centre_settlement_the_platform_record_and_the_discharge()
        {
            JObject s = InpatientSettlement();
            string[] msgs = null;
            string akc190 = (string)s["prm_akc190"];
            try
            {
                // Full cancel runs on its own thread, so the messages are awaited inside the form
                // before it closes.
                OnForm(f => { QuerySettlement(f, (string)s["prm_yka103"]); Click(f, "btCancleSettl_Click"); msgs = WaitMessages(); });
            }
            finally
            {
                // 收尾：撤销住院登记（结算还在时先撤销结算），参保人才能再次住院登记
                JObject visit = new JObject { ["prm_akc190"] = akc190, ["prm_aac001"] = Psn, ["prm_yka103"] = s["prm_yka103"] };
                // Each clean-up call is confirmed only if it succeeded; 42 fails when the cancel
                // already went through, and that failure is ignored.
                foreach (string fun in new[] { "42", "22" })
                    if (yh.invokeYHCom(fun, visit, out _) == 0) yh.confirmYHCom(out _);
            }
            Assert.Equal(new[] { "退结算成功！" }, msgs);
            Assert.Equal("C", CentreDb("SELECT t.state FROM setl s JOIN txn t ON t.msgid=s.cancel_msgid WHERE s.yka103=@p0", (string)s["prm_yka103"]));
            // An empty discharge time means the discharge was undone at the centre.
            Assert.Equal("", CentreDb("SELECT IFNULL(dis_time,'') FROM visit WHERE akc190=@p0", akc190));
            Assert.Equal("-1", InsuDb("SELECT ValidFlag FROM BS_MedInsuSettlement WHERE SettlementID=@p0 AND BillType=1", (string)s["prm_yka103"]));
            // The cancel adds exactly one BillType -1 row for the visit on the platform.
            Assert.Equal("1", InsuDb("SELECT COUNT(*) FROM BS_MedInsuSettlement WHERE MdtrtID=@p0 AND BillType=-1", akc190));
        }

        [Fact]
        public void Job48_void_platform_settlement_leaves_the_centre_alone()
        {
            JObject s = OutpatientSettlement();
            string[] msgs = null;
            OnForm(f => { QuerySettlement(f, (string)s["prm_yka103"]); Click(f, "btSetInsuInvalid_Click"); msgs = WaitMessages(); });
            Assert.Equal(new[] { "医保平台结算信息取消成功！" }, msgs);
            Assert.Equal("-1", InsuDb("SELECT ValidFlag FROM BS_MedInsuSettlement WHERE SettlementID=@p0 AND BillType=1", (string)s["prm_yka103"]));
            // The centre transaction of the settlement keeps the state it had after the confirmed
            // 48 call.
            Assert.Equal("C", State((string)s["msgid"]));
        }

        [Fact]
        public void Job49_void_HIS_settlement()
        {
            JObject s = OutpatientSettlement();
            string[] msgs = null;
            OnForm(f => { QuerySettlement(f, (string)s["prm_yka103"]); Click(f, "btSetHisInvalid_Click"); msgs = WaitMessages(); });
            Assert.Equal(new[] { "取消HIS结算成功" }, msgs);
            // HIS marks its own settlement row with ValidFlag 0, not -1.
            Assert.Equal("0", Store.Query("his.db", "SELECT ValidFlag FROM HisSettlement WHERE SettlementID=@p0 AND BillType=1", (string)s["prm_yka103"]).Rows[0][0].ToString());
        }

        [Fact]
        public void Job50_query_log_lists_the_centre_calls_of_a_person()
        {
            JObject s = OutpatientSettlement();
            int listed = 0;
            OnForm(f =>
            {
                Set(f, "tbPsnNO", Psn);
                Set(f, "tbTransNO", "48");
                Click(f, "btnQueryLog_Click");
                // Counts only rows with this settlement's msgid, so earlier 48 calls for the same
                // person do not change the result.
                listed = ((DataTable)Field<DataGridView>(f, "dgvLog").DataSource).Select("msgid='" + s["msgid"] + "'").Length;
            });
            Assert.Equal(1, listed);
        }

        [Fact]
        public void Job51_reversal_from_a_log_row_voids_that_centre_call()
        {
            JObject s = OutpatientSettlement();
            OnForm(f =>
            {
                Set(f, "tbTransNO", "48");
                Click(f, "btnQueryLog_Click");
                Pick(f, "dgvLog", "msgid", (string)s["msgid"]);
                Click(f, "btnReverseByLog_Click");
            });
            Assert.Equal(new[] { "冲正成功" }, Ui.TakeMessages());
            Assert.Equal("R", State((string)s["msgid"]));
        }

        /// <summary>Queries the outpatient registrations (job 52) for one visit and picks it.</summary>
        static int QueryRegistration(Form f, string mdtrtID)
        {
            // Filters by name and visit id, picks the row and returns the row count; Pick throws
            // if the visit is absent.
            Set(f, "tbOutPatName", "张三");
            Set(f, "tbOutPatRegID", mdtrtID);
            Click(f, "btnQueryOutPatReg_Click");
            Pick(f, "dgvOutPatReg", "InsuRegID", mdtrtID);
            return Field<DataGridView>(f, "dgvOutPatReg").Rows.Count;
        }

        [Fact]
        public void Job52_query_outpatient_registrations()
        {
            JObject r = OutpatientRegistration(false);
            int rows = 0;
            OnForm(f => rows = QueryRegistration(f, (string)r["prm_akc190"]));
            Assert.Equal(1, rows);
        }

        [Fact]
        public void Job53_cancel_outpatient_registration_at_the_centre_and_on_the_platform()
        {
            string mdtrt = (string)OutpatientRegistration(false)["prm_akc190"];
            OnForm(f => { QueryRegistration(f, mdtrt); Click(f, "btnCancleOutPatReg_Click"); });
            Assert.Equal(new[] { "取消挂号成功" }, Ui.TakeMessages());
            Assert.Equal("C", CentreDb("SELECT t.state FROM visit v JOIN txn t ON t.msgid=v.cancel_msgid WHERE v.akc190=@p0", mdtrt));
            Assert.Equal("-1", InsuDb("SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID=@p0 AND Type=3", mdtrt));
        }

        [Fact]
        public void Job54_cancel_outpatient_fees_at_the_centre_and_on_the_platform()
        {
            string mdtrt = (string)OutpatientRegistration(false)["prm_akc190"];
            OnForm(f => { QueryRegistration(f, mdtrt); Click(f, "btnCancleOutPatFee_Click"); });
            Assert.Equal(new[] { "取消门诊费用成功" }, Ui.TakeMessages());
            Assert.Equal("0", CentreDb("SELECT SUM(valid) FROM fee WHERE akc190=@p0", mdtrt));
            Assert.Equal("0", InsuDb("SELECT COUNT(*) FROM BS_MedInsuFeeDetail WHERE MdtrtID=@p0", mdtrt));
        }

        [Fact]
        public void Job55_raw_HIS_call_shows_the_reply()
        {
            // Raw HIS request built by hand, reusing the session from His.Request and typed into
            // the input box as JSON.
            JObject req = new JObject { ["code"] = "05110014", ["session"] = His.Request("")["session"], ["params"] = new JArray(new JObject { ["admID"] = 2001 }) };
            string reply = null;
            OnForm(f => { Set(f, "rtbInparam", req.ToString()); Click(f, "uiButton1_Click"); reply = Field<Control>(f, "rtbOutparam").Text; });
            // The reply is parsed as JSON; errorCode 0 and the expected text show that the call
            // reached HIS.
            Assert.Equal(0, (int)JObject.Parse(reply)["errorCode"]);
            Assert.Contains("J18.900", reply);
        }

        [Fact]
        public void Job60_manual_settlement_cancel_then_job56_confirm_makes_it_effective()
        {
            JObject s = OutpatientSettlement();
            string serial = null;
            OnForm(f =>
            {
                Click(f, "btCancelSettlementEx_Click");
                // The template loaded by the Ex button holds placeholder labels that are replaced
                // with this settlement's visit and settlement ids.
                Set(f, "rtbInparam", Field<Control>(f, "rtbInparam").Text.Replace("就诊编号", (string)s["prm_akc190"]).Replace("结算编号", (string)s["prm_yka103"]));
                Click(f, "btCancelSettlement_Click");
                // The form shows the serial of the cancel call; its verification code is read from
                // the centre store and typed in before Confirm.
                serial = Field<Control>(f, "tbJYLSH").Text;
                Set(f, "tbJYYZM", CentreDb("SELECT jyyzm FROM txn WHERE msgid=@p0", serial));
                Click(f, "btConfirm_Click");
            });
            // One "成功" for the cancel and one for the confirm.
            Assert.Equal(new[] { "成功", "成功" }, Ui.TakeMessages());
            // The confirmed cancel's serial becomes the settlement's cancel_msgid.
            Assert.Equal(serial, CentreDb("SELECT cancel_msgid FROM setl WHERE yka103=@p0", (string)s["prm_yka103"]));
            Assert.Equal("C", State(serial));
        }

        [Fact]
        public void Job61_centre_function_by_number_then_job57_cancel_withdraws_it()
        {
            JObject s = OutpatientSettlement();
            string serial = null;
            OnForm(f =>
            {
                // Function 42 called by number with hand-written XML input, then withdrawn with
                // Cancel using the serial the form shows.
                Set(f, "rtbInparam", "<input><prm_yka103>" + s["prm_yka103"] + "</prm_yka103></input>");
                Set(f, "tbFunNO", "42");
                Click(f, "btInvokeCenterTransaction_Click");
                serial = Field<Control>(f, "tbJYLSH").Text;
                Click(f, "btCancel_Click");
            });
            Assert.Equal(new[] { "成功", "成功" }, Ui.TakeMessages());
            // The withdrawn call's state is X, while the settlement's own transaction keeps C.
            Assert.Equal("X", State(serial));
            Assert.Equal("C", State((string)s["msgid"]));
        }

        [Theory]
        [InlineData("btLocalReversal", "原发送方报文ID")] // job 58, H7103
        [InlineData("btOtherReversal", "发送方报文 ID")]   // job 59, H7106
        public void Job58_59_manual_reversal_from_the_template(string button, string label)
        {
            JObject s = OutpatientSettlement();
            OnForm(f =>
            {
                // The same test runs for both buttons: "Ex" loads the template, the label is
                // replaced by the msgid, and then the call is sent.
                Click(f, button + "Ex_Click");
                Set(f, "rtbInparam", Field<Control>(f, "rtbInparam").Text.Replace(label, (string)s["msgid"]));
                Click(f, button + "_Click");
            });
            Assert.Equal(new[] { "成功" }, Ui.TakeMessages());
            Assert.Equal("R", State((string)s["msgid"]));
        }

        [Fact]
        public void Job62_sign_out_ends_the_sign_in_and_forgets_its_number()
        {
            string signNo = null, after = null;
            // signno is read on the form thread just before and just after the click.
            OnForm(f => { signNo = Global.curEvt.signno; Click(f, "btSignOut_Click"); after = Global.curEvt.signno; });
            Assert.Equal(new[] { "签退成功" }, Ui.TakeMessages());
            // The sign-in row found by the old number must now have an out time.
            Assert.NotEqual("", CentreDb("SELECT IFNULL(out_time,'') FROM signin WHERE sign_no=@p0", signNo));
            Assert.Equal("", after);
        }

        [Fact]
        public void Refused_centre_calls_stop_before_the_platform_is_changed()
        {
            JObject s = OutpatientSettlement();
            // The settlement is reversed at the centre first, so each form action below must be
            // refused.
            Centre("H7103", new JObject { ["omsgid"] = s["msgid"] }); // 中心已冲正该结算
            string[] reverse = null, cancel = null, manual = null;
            OnForm(f =>
            {
                QuerySettlement(f, (string)s["prm_yka103"]);
                Click(f, "btnReverseBySettl_Click");
                reverse = Ui.TakeMessages();
                Click(f, "btCancleSettl_Click");
                cancel = WaitMessages();
                // A serial the centre does not know must make Confirm fail.
                Set(f, "tbJYLSH", "NOSUCH");
                Click(f, "btConfirm_Click");
                Set(f, "rtbInparam", "<input><prm_aac001>" + Psn + "</prm_aac001></input>");
                Set(f, "tbFunNO", "99");
                Click(f, "btInvokeCenterTransaction_Click");
                manual = Ui.TakeMessages();
            });
            Assert.StartsWith("冲正失败:", Assert.Single(reverse));
            Assert.Contains("结算编号不存在或已撤销", Assert.Single(cancel));
            // The platform row stays valid, ValidFlag 1, which shows the refused cancel stopped
            // before the platform was changed.
            Assert.Equal("1", InsuDb("SELECT ValidFlag FROM BS_MedInsuSettlement WHERE SettlementID=@p0 AND BillType=1", (string)s["prm_yka103"]));
            // manual[0] comes from the refused Confirm, and manual[1] from the unsupported
            // function 99.
            Assert.StartsWith("失败：交易流水号不存在", manual[0]);
            Assert.StartsWith("失败：中心不支持的交易编号", manual[1]);
        }

        [Fact]
        public void Outpatient_cancels_refused_by_the_centre_keep_the_platform_rows()
        {
            // settled is true, so the settlement is still in force and the centre refuses both
            // cancels.
            string mdtrt = (string)OutpatientRegistration(true)["prm_akc190"]; // 仍有有效结算
            string[] msgs = null;
            OnForm(f => { QueryRegistration(f, mdtrt); Click(f, "btnCancleOutPatReg_Click"); Click(f, "btnCancleOutPatFee_Click"); msgs = Ui.TakeMessages(); });
            Assert.StartsWith("取消挂号失败", msgs[0]);
            // The fee message must match exactly, while the registration message only has to start
            // with its text.
            Assert.Equal("取消门诊费用失败", msgs[1]);
            Assert.Equal("1", InsuDb("SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID=@p0 AND Type=3", mdtrt));
            Assert.Equal("1", InsuDb("SELECT COUNT(*) FROM BS_MedInsuFeeDetail WHERE MdtrtID=@p0", mdtrt));
        }
    }
}
