/*
 * Drives each InsuBusiness entry point as the HIS calls it: requests are built with His.Request
 * and sent through His.Call or straight to the string entry point, and then the rows left in
 * insu.db, his.db and center.db are checked. Windows that a call opens are answered by handlers
 * set up with Ui.Answer before the call, and Done blocks until each handler's task has finished.
 * Tests that need admission 1001 registered share RegisterInpatient and undo it in a finally block
 * with His.CancelRegistration, so the next test finds no open registration for that admission.
 * Values a call leaves in Global, such as the visit id and the sign number, are read back to find
 * the rows to check.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

using static DordaVik.Tests.Ui;

namespace DordaVik.Tests
{
    /// <summary>Jobs 1-9 and 18-26: each InsuBusiness entry run from its start against the stand-ins.</summary>
    public class InsuBusinessTests
    {
        /// <summary>
        /// Builds the patient block that Register Z2 reads: output holds the card fields and
        /// selectedInsuInfo holds the insurance the cashier chose. Each call parses a fresh
        /// JObject, so a test can change a field, as the name check below does, without affecting
        /// other tests.
        /// </summary>
        static JObject PatientInfo() => JObject.Parse(@"{""output"":{""prm_aac001"":""520000000001"",""prm_aac003"":""张三"",""prm_aac002"":""520102199001011234"",""prm_aac006"":""1990-01-01"",""prm_akc023"":""36""},
            ""selectedInsuInfo"":{""prm_ykb065"":""310"",""prm_yab139"":""520100"",""mdtrt_cert_type"":""02"",""prm_aac002"":""520102199001011234"",
            ""prm_akc021"":""11"",""prm_ykc296"":""11"",""prm_yabtch"":""0100""}}");

        /// <summary>
        /// Waits for the answer to a window. Tests stay synchronous: once a form was created on the test
        /// thread, an await there would resume through that thread's WinForms queue, which nothing pumps.
        /// </summary>
        internal static void Done(Task answer)
        {
            // Task.Wait rethrows a failure inside the answer wrapped in an AggregateException, so
            // an exception thrown in a window handler fails the test here instead of being lost.
            answer.Wait();
        }

        /// <summary>Registers the sample inpatient (admID 1001) and returns the visit id the centre gave it.</summary>
        internal static string RegisterInpatient()
        {
            // The answer is set up before the call because Register opens OutpatientRegistration
            // while it runs; the handler presses its OK button so that the call can go on.
            Task form = Ui.Answer<OutpatientRegistration>(f => Click(f, "button1_Click_1"));
            // The reply's text is used as the assertion message, so a nonzero errorCode shows the
            // reason in the test output.
            JObject ret = His.Call(His.Insu.Register, His.Request("Z2", new JObject { ["admID"] = 1001, ["billID"] = "1001001", ["patientInfo"] = PatientInfo() }));
            Done(form);
            Assert.True(0 == (int)ret["errorCode"], ret.ToString());
            // The id is read from Global.pat, where the registration leaves the centre's visit id.
            // Callers pass it to His.CancelRegistration in their finally blocks.
            return Global.pat.mdtrtID;
        }

        [Fact]
        public void Init_signs_in_and_keeps_the_centre_sign_number()
        {
            // Init is sent with only the business type. Afterwards InvokeHelper.yhCom must be set
            // and the sign number must be in Global.curEvt.
            JObject ret = His.Call(His.Insu.Init, His.Request("Z2"));
            Assert.Equal(0, (int)ret["errorCode"]);
            Assert.NotNull(InvokeHelper.yhCom);
            // The number is one the centre issued, and the platform keeps it for later calls.
            Assert.Equal(1L, Store.Query("center.db", "SELECT COUNT(*) FROM signin WHERE sign_no=@p0", Global.curEvt.signno).Rows[0][0]);
            // Exactly one platform row with that number is expected, so the number is saved once
            // per sign-in.
            Assert.Equal(1, Store.Query("insu.db", "SELECT * FROM BS_MedInsuSignIn WHERE SignNo=@p0", Global.curEvt.signno).Rows.Count);

            // The centre's sign-in keeps the number under the name Init reads.
            Assert.Equal(0, new Business.CenterBusiness().signIn(out _));
            // Calling signIn directly afterwards must leave Global.curEvt.signno equal to the
            // highest number in the centre's table. The global therefore follows the latest
            // sign-in rather than the first one.
            Assert.Equal(Store.Query("center.db", "SELECT MAX(sign_no) FROM signin").Rows[0][0], Global.curEvt.signno);
        }

        /// <summary>
        /// Runs once for M1 and once for Z1. Both types read the card through ChooseCard and then
        /// the insurance choice through PatientInsuInfo, so two answers are set up before the
        /// single call.
        /// </summary>
        [Theory]
        [InlineData("M1")]
        [InlineData("Z1")]
        public void GetPatientInfo_reads_the_card_and_returns_the_chosen_insurance(string type)
        {
            Task card = Ui.Answer<ChooseCard>(f => Click(f, "btYes_Click"));
            Task info = Ui.Answer<PatientInsuInfo>(f => Click(f, "uiButton1_Click"));
            JObject ret = His.Call(His.Insu.GetPatientInfo, His.Request(type));
            Done(card);
            Done(info);
            // Z1 returns the patient object under result, while M1 returns it at the top level;
            // the same three fields are then checked on either shape.
            JObject pat = type == "Z1" ? (JObject)ret["result"] : ret;
            Assert.Equal("张三", (string)pat["output"]["baseinfo"]["psn_name"]);
            Assert.Equal("11", (string)pat["selectedInsuInfo"]["prm_ykc296"]);
            Assert.Equal("0100", (string)pat["selectedInsuInfo"]["prm_yabtch"]);
        }

        [Fact]
        public void Register_Z2_saves_the_registration_on_the_platform_and_in_the_HIS()
        {
            string mdtrtID = RegisterInpatient();
            // The try starts only after registration succeeded, so a failed registration leaves no
            // visit id for the finally block to cancel.
            try
            {
                // ValidFlag is compared as text through ToString, so the check holds whatever
                // numeric type the store returns for the column.
                Assert.Equal("1", Store.Query("insu.db", "SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID=@p0 AND Adm_Dr=1001", mdtrtID).Rows[0][0].ToString());
                Assert.Equal("1", Store.Query("his.db", "SELECT ValidFlag FROM HisInsuReg WHERE MdtrtID=@p0 AND AdmID=1001", mdtrtID).Rows[0][0].ToString());
                // The centre's visit row points to its transaction by msgid, and that transaction
                // must be in state C.
                Assert.Equal("C", Store.Query("center.db", "SELECT t.state FROM visit v JOIN txn t ON t.msgid=v.msgid WHERE akc190=@p0", mdtrtID).Rows[0][0]);
                // Brdy and Age are joined with a slash, so a single value checks that both the
                // birth date 1990-01-01 and the age 36 from PatientInfo were stored.
                Assert.Equal("1990-01-01/36", Store.Query("insu.db", "SELECT Brdy||'/'||Age FROM BS_MIPatCurrentInsuInfo WHERE MdtrtID=@p0", mdtrtID).Rows[0][0]);
            }
            finally
            {
                His.CancelRegistration(mdtrtID);
            }
        }

        [Fact]
        public void Register_Z2C_cancels_at_the_centre_the_platform_and_the_HIS()
        {
            string mdtrtID = RegisterInpatient();
            // The call under test is the same undo the other tests run in finally, so this test
            // has no finally block of its own.
            JObject ret = His.CancelRegistration(mdtrtID);
            Assert.True(0 == (int)ret["errorCode"], ret.ToString());
            // After the cancel, the platform marks the registration -1 and the HIS marks it 0; the
            // two stores use different flags for a registration that is no longer valid.
            Assert.Equal("-1", Store.Query("insu.db", "SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID=@p0", mdtrtID).Rows[0][0].ToString());
            Assert.Equal("0", Store.Query("his.db", "SELECT ValidFlag FROM HisInsuReg WHERE MdtrtID=@p0", mdtrtID).Rows[0][0].ToString());
            // The cancel's own transaction is found through cancel_msgid, which is separate from
            // the msgid of the registration.
            Assert.Equal("C", Store.Query("center.db", "SELECT t.state FROM visit v JOIN txn t ON t.msgid=v.cancel_msgid WHERE akc190=@p0", mdtrtID).Rows[0][0]);
        }

        [Fact]
        public void Register_Z6C_cancels_the_discharge_registration()
        {
            string mdtrtID = RegisterInpatient();
            try
            {
                // Function 25 is sent through PlatformDirectConnect first, and the visit must then
                // have a dis_time, which is the state that Z6C is checked to undo.
                Assert.Equal(0, (int)DirectConnect("25", new JObject { ["prm_akc190"] = mdtrtID, ["prm_aac001"] = "520000000001" })["errorCode"]);
                // IFNULL turns a missing time into an empty string, so null and empty both read as
                // no discharge time.
                Assert.NotEqual("", Store.Query("center.db", "SELECT IFNULL(dis_time,'') FROM visit WHERE akc190=@p0", mdtrtID).Rows[0][0]);

                // Z6C takes the visit from the insuAdmObj built by His.AdmObj rather than from
                // params.
                JObject ret = His.Call(His.Insu.Register, His.Request("Z6C", new JObject { ["admID"] = 1001 }, His.AdmObj(mdtrtID)));
                Assert.True(0 == (int)ret["errorCode"], ret.ToString());
                Assert.Equal("", Store.Query("center.db", "SELECT IFNULL(dis_time,'') FROM visit WHERE akc190=@p0", mdtrtID).Rows[0][0]);
            }
            finally
            {
                His.CancelRegistration(mdtrtID);
            }
        }

        [Fact]
        public void FeeUpload_Z3_uploads_the_mapped_fee_rows()
        {
            string mdtrtID = RegisterInpatient();
            try
            {
                // The bed fee is over the centre's price limit, so pre-analysis shows its finding first.
                Task analysis = Ui.Answer<PreAndInProcessAnalysisForm>(f => Click(f, "btYes_Click"));
                // UploadFees sends billID 1001001, the same bill the registration used.
                JObject ret = UploadFees(mdtrtID);
                Done(analysis);
                Assert.True(0 == (int)ret["errorCode"], ret.ToString());
                // The rows are ordered by code so that the three mapped rows compare as one fixed
                // sequence.
                var fees = Store.Query("insu.db", "SELECT medins_list_codg FROM BS_MedInsuFeeDetail WHERE MdtrtID=@p0 ORDER BY medins_list_codg", mdtrtID);
                Assert.Equal(new[] { "J0001", "Y0001", "Z0001" }, fees.Rows.Cast<DataRow>().Select(r => (string)r[0]));
                // Only rows with valid=1 are counted, because a withdrawn fee row stays in the
                // centre's table with valid cleared.
                Assert.Equal(3L, Store.Query("center.db", "SELECT COUNT(*) FROM fee WHERE akc190=@p0 AND valid=1", mdtrtID).Rows[0][0]);
            }
            finally
            {
                His.CancelRegistration(mdtrtID);
            }
        }

        /// <summary>
        /// The type parameter lets the same request go out as Z3 to upload the fees or as Z3C to
        /// take them back.
        /// </summary>
        static JObject UploadFees(string mdtrtID, string type = "Z3")
        {
            return His.Call(His.Insu.FeeUpload, His.Request(type, new JObject { ["billID"] = "1001001" }, His.AdmObj(mdtrtID)));
        }

        [Fact]
        public void FeeUpload_Z3C_takes_the_fees_back_at_the_centre_and_the_platform()
        {
            string mdtrtID = RegisterInpatient();
            try
            {
                // Only the upload opens the analysis form, so that answer is awaited before Z3C is
                // sent.
                Task analysis = Ui.Answer<PreAndInProcessAnalysisForm>(f => Click(f, "btYes_Click"));
                UploadFees(mdtrtID);
                Done(analysis);
                JObject ret = UploadFees(mdtrtID, "Z3C");
                Assert.True(0 == (int)ret["errorCode"], ret.ToString());
                // On the platform no fee rows of the visit remain at all, while at the centre the
                // rows remain but none of them is still valid.
                Assert.Equal(0L, Store.Query("insu.db", "SELECT COUNT(*) FROM BS_MedInsuFeeDetail WHERE MdtrtID=@p0", mdtrtID).Rows[0][0]);
                Assert.Equal(0L, Store.Query("center.db", "SELECT COUNT(*) FROM fee WHERE akc190=@p0 AND valid=1", mdtrtID).Rows[0][0]);
            }
            finally
            {
                His.CancelRegistration(mdtrtID);
            }
        }

        [Fact]
        public void Accepted_types_without_work_return_nothing()
        {
            // These business types are accepted but do no work, so the string entry points return
            // an empty string instead of a JSON reply.
            foreach (string type in new[] { "M2", "M2C", "Z0", "Z6" })
                Assert.Equal("", His.Insu.Register(His.Request(type).ToString()));
            foreach (string type in new[] { "M3", "M3C" })
                Assert.Equal("", His.Insu.FeeUpload(His.Request(type).ToString()));
            Assert.Equal("", His.Insu.Settlement(His.Request("M4C").ToString()));
            // Z4C with only admID answers with errorCode -100. TakeMessages then drains any
            // messages raised so far, so the next check sees only AgentFun's messages.
            Assert.Equal(-100, (int)His.Call(His.Insu.Settlement, His.Request("Z4C", new JObject { ["admID"] = 1001 }))["errorCode"]);
            Ui.TakeMessages();
            foreach (string type in new[] { "Log", "RecordUpload", "HospitalRegister", "CenterQuery1" })
                Assert.Equal("", His.Insu.AgentFun(His.Request(type).ToString()));
            // Three of the four AgentFun types each raise one message named after the type;
            // CenterQuery1 raises none.
            Assert.Equal(new[] { "Log", "RecordUpload", "HospitalRegister" }, Ui.TakeMessages());
            Assert.Equal("", His.Insu.Download(His.Request("Z2").ToString()));
        }

        [Fact]
        public void Settlement_M4_shows_the_registration_window()
        {
            // M4 opens the registration window and returns a fixed end-of-call text rather than
            // JSON.
            Task form = Ui.Answer<OutpatientRegistration>(f => Click(f, "button1_Click_1"));
            string ret = His.Insu.Settlement(His.Request("M4").ToString());
            Done(form);
            Assert.Equal("调用结束", ret);
        }

        [Theory]
        [InlineData("BasicData", typeof(BasicData))]
        [InlineData("Exception", typeof(HandleException))]
        [InlineData("CheckAndClearing", typeof(Clearing))]
        [InlineData("MaternityInsuranceRegist", typeof(MaternityInsuranceRegist))]
        [InlineData("SettlementWithNopwdApply", typeof(Forms.SettlementWithNopwdApplys.SettlementWithNopwdApply))]
        public void AgentFun_opens_its_window_until_the_operator_closes_it(string type, Type formType)
        {
            // Each form is closed as soon as it is answered, and closing it is what lets the
            // AgentFun call return.
            Action<Form> close = f => f.Close();
            // Answer is generic, so reflection builds Answer for the InlineData form type. The
            // arguments are the handler, 30 and null, in the order Answer declares its parameters.
            Task form = (Task)typeof(Ui).GetMethod("Answer").MakeGenericMethod(formType).Invoke(null, new object[] { close, 30, null });
            string ret = His.Insu.AgentFun(His.Request(type).ToString());
            Done(form);
            Assert.Equal("", ret);
        }

        [Fact]
        public void AgentFun_Print_hands_the_request_to_the_settlement_list_printer()
        {
            // A new GUID marks this request, so the log line that is found belongs to this call
            // and not to an earlier one.
            string marker = Guid.NewGuid().ToString("N");
            JObject ret = His.Call(His.Insu.AgentFun, His.Request("Print", new JObject { ["admID"] = 1001, ["setl_id"] = marker }));
            Assert.Equal(0, (int)ret["errorCode"]);
            // The printer's requests are read from SettlList.requests.log in the folder of the
            // InsuBusiness assembly.
            string log = Path.Combine(Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), "SettlList.requests.log");
            string line = null;
            // The log is polled up to 50 times, 200 ms apart, which is about 10 seconds. If no
            // line with the marker appears, line stays null and Assert.Contains fails.
            for (int i = 0; i < 50 && line == null; i++, Thread.Sleep(200))
                line = File.Exists(log) ? File.ReadAllLines(log).LastOrDefault(l => l.Contains(marker)) : null;
            Assert.Contains(@"""businessType"": ""Print""", line);
        }

        [Fact]
        public void AgentFun_MutualAid_opens_the_fixed_settlement_and_reports_the_cancel()
        {
            string settlID = null;
            // The handler records settlementID before pressing the no button, so the test can
            // check which settlement the window was opened on.
            Task form = Ui.Answer<MutualAid>(f => { settlID = f.settlementID; Click(f, "btNO_Click"); });
            JObject ret = His.Call(His.Insu.AgentFun, His.Request("MutualAid"));
            Done(form);
            Assert.Equal("123456", settlID);
            Assert.Equal(-1, (int)ret["errorCode"]);
            Assert.Equal("收款员取消共济支付撤销！", (string)ret["errorMessage"]);
        }

        [Fact]
        public void AgentFun_PreAndInProcessAnalysis_shows_the_centre_findings()
        {
            // insuData carries one encounter with one main diagnosis and a bed fee for Z0001 of 3
            // × 30 = 90, which is the shape the pre-analysis reads.
            JObject insuData = JObject.Parse(@"{""patient_dtos"":[{""fsi_encounter_dtos"":[{""fsi_diagnose_dtos"":[{""dise_codg"":""J18.900"",""dise_name"":""肺炎"",""maindiag_flag"":""1""}],
                ""fsi_order_dtos"":[{""hosplist_code"":""Z0001"",""hosplist_name"":""普通病房床位费"",""cnt"":3,""pric"":30,""sumamt"":90,""ownpay_amt"":0,""selfpay_amt"":0}],""fsi_operation_dtos"":[]}]}]}");
            string finding = null;
            Task form = Ui.Answer<PreAndInProcessAnalysisForm>(f =>
            {
                // The first finding is read inside try, so the no button is still pressed when the
                // grid or its column is missing, and the call can return.
                try { finding = (string)((DataTable)((DataGridView)f.Controls.Find("dgvVolaItem", true)[0]).DataSource).Rows[0]["rule_name"]; }
                finally { Click(f, "btNO_Click"); }
            });
            // Messages left by earlier tests are drained, so the refusal message checked at the
            // end comes from this call.
            Ui.TakeMessages();
            // The visit id given to His.AdmObj has no registration behind it. The analysis still
            // runs, and the rejected analysis returns an empty string and leaves its text among
            // the messages.
            string ret = His.Insu.AgentFun(His.Request("PreAndInProcessAnalysis", new JObject { ["admID"] = 1001, ["billID"] = "1001001", ["insuData"] = insuData },
                His.AdmObj("ZY-none")).ToString());
            Done(form);
            Assert.Equal("", ret);
            Assert.Equal("超医保限价", finding);
            Assert.Contains("事前事中审核不通过，操作员取消!", Ui.TakeMessages());
        }

        /// <summary>PlatformDirectConnect as the HIS sends it: P1 with its own interfaceinfo field names.</summary>
        static JObject DirectConnect(string funNO, JObject input)
        {
            // Builds a P1 request and then replaces its interfaceinfo with the field names the HIS
            // uses for direct calls, adding the function number and the insured area.
            JObject req = His.Request("P1", input);
            req["interfaceinfo"] = JObject.Parse(@"{""hospitalID"":1,""hospitalName"":""示例医院"",""medInsuInterfaceID"":1,""insuRegionInterfaceDr"":""1"",
                ""interfaceNO"":""1"",""centerURL"":"""",""CenterURL2"":"""",""areaCode"":""520100"",""dLLName"":""DordaVik.dll"",""hospitalNO"":""H52010000001""}");
            req["funNO"] = funNO;
            req["insuplc_admdvs"] = "520100";
            return His.Call(His.Insu.PlatformDirectConnect, req);
        }

        [Fact]
        public void PlatformDirectConnect_P1_passes_the_function_through_and_later_calls_still_initialise()
        {
            // Function 03 is passed through with the payment option and batch, and the centre's
            // XML reply comes back as a string under result.result.
            JObject ret = DirectConnect("03", new JObject { ["prm_payoptype"] = "03", ["prm_yabtch"] = "0100" });
            Assert.True(0 == (int)ret["errorCode"], ret.ToString());
            Assert.Contains("<prm_aac001>520000000001</prm_aac001>", (string)ret["result"]["result"]);

            // The next request is read with its own business type's field names.
            Assert.Equal(0, (int)His.Call(His.Insu.Init, His.Request("Z2"))["errorCode"]);
            // After the P1 call, Init must still read the hospital number from its own request's
            // interfaceinfo.
            Assert.Equal("H52010000001", Global.inf.hospitalNO);
        }

        static JObject Refused(Func<string, string> method, JObject req)
        {
            JObject ret = His.Call(method, req);
            // Any negative errorCode counts as a refusal. The request and the reply are joined
            // into the failure message so that a call which was served shows both.
            Assert.True((int)ret["errorCode"] < 0, req + " => " + ret);
            return ret;
        }

        [Fact]
        public void Requests_the_code_cannot_serve_are_refused()
        {
            // Z9 is not a type that any of the three entry points accepts, and each of them
            // answers with the same wrong-code text.
            Assert.Contains("传入的业务编码不对", (string)Refused(His.Insu.Register, His.Request("Z9"))["errorMessage"]);
            Assert.Contains("传入的业务编码不对", (string)Refused(His.Insu.FeeUpload, His.Request("Z9"))["errorMessage"]);
            Assert.Contains("传入的业务编码不对", (string)Refused(His.Insu.AgentFun, His.Request("Z9"))["errorMessage"]);
            JObject noParams = His.Request("Z2");
            // Without params Init has nothing to read, and only the negative code is checked.
            noParams.Remove("params");
            Refused(His.Insu.Init, noParams);

            // FeeUpload and pre-analysis read the visit from insuAdmObj.
            JObject noAdm = His.Request("Z3", new JObject { ["billID"] = "1001001" });
            Assert.Contains("查询患者云平台登记信息", (string)Refused(His.Insu.FeeUpload, noAdm)["errorMessage"]);
            Refused(His.Insu.AgentFun, His.Request("PreAndInProcessAnalysis", new JObject { ["admID"] = 1001, ["insuData"] = new JObject() }));

            // A card name that differs from the HIS patient's stops registration before the centre
            // (the check's text comes back as it is).
            JObject info = PatientInfo();
            // Only the card name is changed, so the name check is the only thing that can stop
            // this registration.
            info["output"]["prm_aac003"] = "李四";
            // The visit count is taken before the call and compared after it, which shows the
            // centre received no registration.
            object visits = Store.Query("center.db", "SELECT COUNT(*) FROM visit").Rows[0][0];
            // The string entry point is used because the check's text comes back as it is, not as
            // JSON with an errorCode.
            string other = His.Insu.Register(His.Request("Z2", new JObject { ["admID"] = 1001, ["billID"] = "1001001", ["patientInfo"] = info }).ToString());
            Assert.Contains("不一致", other);
            Assert.Equal(visits, Store.Query("center.db", "SELECT COUNT(*) FROM visit").Rows[0][0]);
        }

        [Fact]
        public void Register_Z2_cancels_the_centre_registration_when_the_HIS_refuses_it()
        {
            // A valid HIS registration of admission 1001 under another visit id makes the HIS
            // refuse the new registration.
            Store.Query("his.db", "INSERT INTO HisInsuReg(AdmID,MdtrtID,ValidFlag) VALUES(1001,'ZY-OTHER',1)");
            try
            {
                Task form = Ui.Answer<OutpatientRegistration>(f => Click(f, "button1_Click_1"));
                JObject ret = His.Call(His.Insu.Register, His.Request("Z2", new JObject { ["admID"] = 1001, ["billID"] = "1001001", ["patientInfo"] = PatientInfo() }));
                Done(form);
                // The refusal text names the HIS save step, and the centre's transaction for the
                // new visit must end in state X, which shows the code withdrew the centre
                // registration.
                Assert.Contains("HIS平台保存登记信息", (string)ret["errorMessage"]);
                Assert.Equal("X", Store.Query("center.db", "SELECT t.state FROM visit v JOIN txn t ON t.msgid=v.msgid WHERE akc190=@p0", Global.pat.mdtrtID).Rows[0][0]);
            }
            finally
            {
                // The platform keeps the registration the code saved before the HIS refused it.
                Store.Query("insu.db", "UPDATE BS_MedInsuRegisterInfo SET ValidFlag=-1 WHERE InsuRegID=@p0", Global.pat.mdtrtID);
                // Removing the conflicting row lets later tests register admission 1001 again.
                Store.Query("his.db", "DELETE FROM HisInsuReg WHERE MdtrtID='ZY-OTHER'");
            }
        }
    }
}
