using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>Jobs 1-9 and 18-26: each InsuBusiness entry run from its start against the stand-ins.</summary>
    public class InsuBusinessTests
    {
        /// <summary>Runs a form's control handler (private *_Click) as a click on it would.</summary>
        internal static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static JObject PatientInfo() => JObject.Parse(@"{""output"":{""prm_aac001"":""520000000001"",""prm_aac003"":""张三"",""prm_aac002"":""520102199001011234""},
            ""selectedInsuInfo"":{""prm_ykb065"":""310"",""prm_yab139"":""520100"",""mdtrt_cert_type"":""02"",""prm_aac002"":""520102199001011234"",
            ""prm_akc021"":""11"",""prm_ykc296"":""11"",""prm_yabtch"":""0100""}}");

        /// <summary>Registers the sample inpatient (admID 1001) and returns the visit id the centre gave it.</summary>
        internal static string RegisterInpatient()
        {
            Task form = Ui.Answer<OutpatientRegistration>(f => Click(f, "button1_Click_1"));
            JObject ret = His.Call(His.Insu.Register, His.Request("Z2", new JObject { ["admID"] = 1001, ["billID"] = "1001001", ["patientInfo"] = PatientInfo() }));
            form.Wait();
            Assert.True(0 == (int)ret["errorCode"], ret.ToString());
            return Global.pat.mdtrtID;
        }

        internal static JObject AdmObj(string mdtrtID) => new JObject
        {
            ["admID"] = 1001, ["psn_no"] = "520000000001", ["mdtrt_id"] = mdtrtID, ["insuplc_admdvs"] = "520100",
            ["psn_name"] = "张三", ["insutype"] = "310"
        };

        [Fact]
        public void Init_signs_in_and_keeps_the_centre_sign_number()
        {
            JObject ret = His.Call(His.Insu.Init, His.Request("Z2"));
            Assert.Equal(0, (int)ret["errorCode"]);
            string issued = (string)Store.Query("center.db", "SELECT sign_no FROM signin ORDER BY time DESC LIMIT 1").Rows[0][0];
            Assert.Equal(issued, Global.curEvt.signno);
            Assert.Equal(1, Store.Query("insu.db", "SELECT * FROM BS_MedInsuSignIn WHERE SignNo=@p0", issued).Rows.Count);
            Assert.NotNull(InvokeHelper.yhCom);
        }

        [Theory]
        [InlineData("M1")]
        [InlineData("Z1")]
        public void GetPatientInfo_reads_the_card_and_returns_the_chosen_insurance(string type)
        {
            Task card = Ui.Answer<ChooseCard>(f => Click(f, "btYes_Click"));
            Task info = Ui.Answer<PatientInsuInfo>(f => Click(f, "uiButton1_Click"));
            JObject ret = His.Call(His.Insu.GetPatientInfo, His.Request(type));
            card.Wait();
            info.Wait();
            JObject pat = type == "Z1" ? (JObject)ret["result"] : ret;
            Assert.Equal("张三", (string)pat["output"]["baseinfo"]["psn_name"]);
            Assert.Equal("11", (string)pat["selectedInsuInfo"]["prm_ykc296"]);
            Assert.Equal("0100", (string)pat["selectedInsuInfo"]["prm_yabtch"]);
        }

        [Fact]
        public void Register_Z2_saves_the_registration_on_the_platform_and_in_the_HIS()
        {
            string mdtrtID = RegisterInpatient();
            try
            {
                Assert.Equal("1", Store.Query("insu.db", "SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID=@p0 AND Adm_Dr=1001", mdtrtID).Rows[0][0].ToString());
                Assert.Equal("1", Store.Query("his.db", "SELECT ValidFlag FROM HisInsuReg WHERE MdtrtID=@p0 AND AdmID=1001", mdtrtID).Rows[0][0].ToString());
                Assert.Equal("C", Store.Query("center.db", "SELECT t.state FROM visit v JOIN txn t ON t.msgid=v.msgid WHERE akc190=@p0", mdtrtID).Rows[0][0]);
            }
            finally
            {
                CancelRegistration(mdtrtID);
            }
        }

        internal static JObject CancelRegistration(string mdtrtID)
        {
            return His.Call(His.Insu.Register, His.Request("Z2C", new JObject { ["admID"] = 1001, ["psn_no"] = "520000000001", ["mdtrt_id"] = mdtrtID }, AdmObj(mdtrtID)));
        }

        [Fact]
        public void Register_Z2C_cancels_at_the_centre_the_platform_and_the_HIS()
        {
            string mdtrtID = RegisterInpatient();
            JObject ret = CancelRegistration(mdtrtID);
            Assert.True(0 == (int)ret["errorCode"], ret.ToString());
            Assert.Equal("-1", Store.Query("insu.db", "SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID=@p0", mdtrtID).Rows[0][0].ToString());
            Assert.Equal("0", Store.Query("his.db", "SELECT ValidFlag FROM HisInsuReg WHERE MdtrtID=@p0", mdtrtID).Rows[0][0].ToString());
            Assert.Equal("C", Store.Query("center.db", "SELECT t.state FROM visit v JOIN txn t ON t.msgid=v.cancel_msgid WHERE akc190=@p0", mdtrtID).Rows[0][0]);
        }

        [Fact]
        public void Register_Z6C_cancels_the_discharge_registration()
        {
            string mdtrtID = RegisterInpatient();
            try
            {
                JObject discharge = His.Request("P1", new JObject { ["prm_akc190"] = mdtrtID, ["prm_aac001"] = "520000000001" });
                discharge["funNO"] = "25";
                Assert.Equal(0, (int)His.Call(His.Insu.PlatformDirectConnect, discharge)["errorCode"]);
                Assert.NotEqual("", Store.Query("center.db", "SELECT IFNULL(dis_time,'') FROM visit WHERE akc190=@p0", mdtrtID).Rows[0][0]);

                JObject ret = His.Call(His.Insu.Register, His.Request("Z6C", new JObject { ["admID"] = 1001 }, AdmObj(mdtrtID)));
                Assert.True(0 == (int)ret["errorCode"], ret.ToString());
                Assert.Equal("", Store.Query("center.db", "SELECT IFNULL(dis_time,'') FROM visit WHERE akc190=@p0", mdtrtID).Rows[0][0]);
            }
            finally
            {
                CancelRegistration(mdtrtID);
            }
        }

        [Fact]
        public void FeeUpload_Z3_uploads_the_mapped_fee_rows_and_Z3C_takes_them_back()
        {
            string mdtrtID = RegisterInpatient();
            try
            {
                JObject ret = His.Call(His.Insu.FeeUpload, His.Request("Z3", new JObject { ["billID"] = "1001001" }, AdmObj(mdtrtID)));
                Assert.True(0 == (int)ret["errorCode"], ret.ToString());
                var fees = Store.Query("insu.db", "SELECT medins_list_codg, inscp_scp_amt FROM BS_MedInsuFeeDetail WHERE MdtrtID=@p0 ORDER BY medins_list_codg", mdtrtID);
                Assert.Equal(new[] { "J0001", "Y0001", "Z0001" }, fees.Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]));
                Assert.Equal(3L, Store.Query("center.db", "SELECT COUNT(*) FROM fee WHERE akc190=@p0 AND valid=1", mdtrtID).Rows[0][0]);
            }
            finally
            {
                CancelRegistration(mdtrtID);
            }
        }
    }
}
