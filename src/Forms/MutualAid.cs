/*
 * Drives mutual-aid settlement on top of an existing main settlement, where an authoriser's
 * account pays part of the patient's cash share. getSettlInfo loads every record linked to the
 * main settlement ID into dtSettlInfo. getSumamtInfo then loads the main record into dtSumumt and
 * folds the linked amounts into it, so it must run after getSettlInfo. The pay button collects the
 * authoriser's details and an amount, then calls the service and confirms (mutualAid), saves the
 * new record (saveMutualAidSettlementToCloudPlatform), marks the main record
 * (updateMainSettlementInfo) and reloads. The cancel path is cancleMutualAid then
 * cancleMutualAidOfCloudPlatform. btYes_Click turns the adjusted dtSumumt row into
 * finalSettlementInfo and closes with OK.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using static DordaVik.Variables.Global;

namespace DordaVik.Forms
{
    public partial class MutualAid : Form
    {
        /// <summary>
        /// Summary of the main settlement, read from row 0 only. getSumamtInfo overwrites its
        /// amount columns with the totals adjusted for mutual aid, and mutualAid and btYes_Click
        /// then read those adjusted values.
        /// </summary>
        public DataTable dtSumumt;
        /// <summary>
        /// Every record whose MainSettlementIDOfMutualAid equals settlementID. It is bound to
        /// dgvSettlInfo, so its row indexes line up with the grid's SelectedIndex.
        /// </summary>
        public DataTable dtSettlInfo;
        /// <summary>
        /// Main settlement ID used as the filter by both load queries. It is set by a constructor
        /// or by btQuerySettlInfo_Click before any load.
        /// </summary>
        public String settlementID;

        /// <summary>
        /// JSON built by btYes_Click for the code that opens this form, to read after the dialog
        /// returns OK.
        /// </summary>
        public String finalSettlementInfo;
        /// <summary>
        /// Only the JObject constructor sets this, so it stays null otherwise. btYes_Click writes
        /// the adjusted account and cash amounts into its output node.
        /// </summary>
        public JObject joMainSettlInfo;

        /// <summary>
        /// Limit shown in MutualAidChooser. It stays "0" unless the JObject constructor supplies
        /// psnCashPay.
        /// </summary>
        private String psnCashPay = "0";
        /// <summary>
        /// Amount chosen in MutualAidChooser, sent as prm_yka065 by mutualAid.
        /// </summary>
        public String mutualAidPay;

        /// <summary>
        /// Starts at 1 and goes up by one for each BillType 1 linked row counted in getSumamtInfo
        /// and for each saved record. getFinalSettlementInfo sends it as MutualAidFlag.
        /// </summary>
        int serialNOofMutualAid = 1;
        MIIrisServices iris = new MIIrisServices();
        InvokeHelper invoker = new InvokeHelper();
        HisMainBusiness hBus = new HisMainBusiness();
        XmlHelper xmler = new XmlHelper();

        /// <summary>
        /// Opens from a prior settlement result. It takes setl_id, psnCashPay and a MainSettlInfo
        /// string that must hold JSON text, or JObject.Parse throws out of the constructor.
        /// </summary>
        public MutualAid(JObject jo)
        {
            InitializeComponent();

            //数据显示格式设置类
            GridViewSetter gvS = new GridViewSetter();
            //DataTable格式设置
            gvS.SetHeaderTextOfDgvMutualAidSettleInfo(dgvSettlInfo);
            gvS.SetHeaderTextOfDgvMutualAidSumamtInfo(dgvSumamt);

            // The settlement ID must be set before the loads below, because both queries filter on
            // it.
            this.tbMainSettlID.Text =  this.settlementID = JsonHelper.getDestValue(jo, "setl_id");
            this.psnCashPay = JsonHelper.getDestValue(jo, "psnCashPay");
            this.tbMainSettlID.Text = this.settlementID;

            // The parsed copy is kept so btYes_Click can write the adjusted amounts back into it.
            this.joMainSettlInfo = JObject.Parse(JsonHelper.getDestValue(jo, "MainSettlInfo"));
            String errMsg;
            // getSettlInfo must run before getSumamtInfo, which reads dtSettlInfo. Load errors are
            // put in errMsg and not shown here.
            getSettlInfo(out errMsg);
            getSumamtInfo(out errMsg);

        }
        /// <summary>
        /// Opens for a known main settlement ID, runs both loads in the required order and leaves
        /// joMainSettlInfo null.
        /// </summary>
        public MutualAid(String settlId)
        {
            InitializeComponent();

            //数据显示格式设置类
            GridViewSetter gvS = new GridViewSetter();
            //DataTable格式设置
            gvS.SetHeaderTextOfDgvMutualAidSettleInfo(dgvSettlInfo);
            gvS.SetHeaderTextOfDgvMutualAidSumamtInfo(dgvSumamt);

            this.settlementID = settlId;
            this.tbMainSettlID.Text = settlementID;
            String errMsg;
            getSettlInfo(out errMsg);
            getSumamtInfo(out errMsg);

        }

        /// <summary>
        /// Opens empty. The user types an ID and presses the query button; until then dtSumumt is
        /// null, and btYes_Click refuses to go on.
        /// </summary>
        public MutualAid()
        {
            InitializeComponent();
            //数据显示格式设置类
            GridViewSetter gvS = new GridViewSetter();
            //DataTable格式设置
            gvS.SetHeaderTextOfDgvMutualAidSettleInfo(dgvSettlInfo);
            gvS.SetHeaderTextOfDgvMutualAidSumamtInfo(dgvSumamt);
        }
        /// <summary>
        /// Reads the authoriser's card and stores their certificate number, insurance area, name
        /// and number in Global.pat.patExtend for mutualAid to use. On success, readCard returns 0
        /// and errMsg carries the card data, which xmler.ToJSON converts before the fields are read
        /// under output. On a non-zero return the message is shown and the fields stay as they
        /// were.
        /// </summary>
        [STAThread]
        public void ReadCard_MutualAid()
        {
            String errMsg;
            int ret = hBus.readCard(out errMsg);
            if (ret != 0) //未读到卡  
            {
                MessageBox.Show(errMsg);
                return;
            }
            String output = xmler.ToJSON(errMsg);
            JObject jo = JObject.Parse(output);

            Global.pat.patExtend.prm_auther_certno = JsonHelper.getDestValue(jo, "output.prm_auther_certno");
            Global.pat.patExtend.prm_auther_insu_admdvs = JsonHelper.getDestValue(jo, "output.prm_auther_insu_admdvs");
            Global.pat.patExtend.prm_auther_name = JsonHelper.getDestValue(jo, "output.prm_auther_name");
            Global.pat.patExtend.prm_auther_no = JsonHelper.getDestValue(jo, "output.prm_auther_no");


        }
        /// <summary>
        /// Loads the main settlement row into dtSumumt and adds the linked records' amounts to it.
        /// Returns 0 on success, or 1 with the exception message on any failure. That includes an
        /// empty result, where Rows[0] throws, and dtSettlInfo not yet loaded.
        /// </summary>
        int getSumamtInfo(out String errMsg)
        {
            errMsg = "";
            try
            {
                // Single quotes in the ID are doubled so the value stays inside the SQL string
                // literal. A null ID becomes an empty string.
                String sqlStr = "SELECT * FROM  BS_MedInsuSettlement WHERE ValidFlag=1 and Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " AND SettlementID='" + (this.settlementID ?? "").Replace("'", "''") + "'";
                JObject sqlParam = new JObject();
                sqlParam.Add("sqlStr", sqlStr);
                JObject jo = iris.QuerySettlementInfo(sqlParam);
                // The service returns the rows as JSON under result.data, and Newtonsoft.Json
                // turns them into a DataTable.
                this.dtSumumt = JsonConvert.DeserializeObject<DataTable>(jo["result"]["data"].ToString());

                decimal mutualAidSumamt = 0;
                decimal mutualAidPayment = 0;
                decimal mutualAidAmount = 0;
                // The loop starts at 1, so row 0 of dtSettlInfo, the first returned record, is
                // left out of the totals. The loop also indexes dgvSettlInfo.Rows with the same i,
                // which relies on the grid being bound to dtSettlInfo with no extra new-row line.
                for (int i = 1; i < this.dtSettlInfo.Rows.Count; i++)
                {
                    int billType = int.Parse(this.dtSettlInfo.Rows[i]["BillType"].ToString());
                    // BillType is used as a sign. Example: linked rows of 30 with BillType 1 and
                    // 30 with BillType -1 add up to 0, so a reversed record cancels the one it
                    // reverses.
                    mutualAidSumamt = mutualAidSumamt + decimal.Parse(dtSettlInfo.Rows[i]["AccountPaySumamt"].ToString()) * (decimal)billType;
                    mutualAidAmount = mutualAidAmount + decimal.Parse(dtSettlInfo.Rows[i]["AccountMutualAidAmount"].ToString()) * (decimal)billType;
                    // Only BillType 1 rows raise the counter. Rows of any other type are shown in
                    // red in the detail grid.
                    if (billType == 1)
                    {
                        this.serialNOofMutualAid++;
                    }
                    else
                    {
                        this.dgvSettlInfo.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                this.dgvSettlInfo.Refresh();


                // Example: the main row has AccountPaySumamt 100 and PersonCashPay 200, and the
                // linked rows total 50. The row becomes 150 and 150, because each amount paid from
                // the account is moved off the cash share.
                this.dtSumumt.Rows[0]["AccountPaySumamt"] = decimal.Parse(this.dtSumumt.Rows[0]["AccountPaySumamt"].ToString()) + mutualAidSumamt ;
                this.dtSumumt.Rows[0]["PersonCashPay"] = decimal.Parse(this.dtSumumt.Rows[0]["PersonCashPay"].ToString()) - mutualAidSumamt;
                // The mutual-aid column holds only the linked total, 50 in the example, and
                // replaces the stored value.
                this.dtSumumt.Rows[0]["AccountMutualAidAmount"] = mutualAidSumamt;
                this.dgvSumamt.DataSource = this.dtSumumt;
                // Selects the last row, which with AllowUserToAddRows off is the last record
                // returned.
                this.dgvSettlInfo.SelectedIndex = this.dgvSettlInfo.Rows.Count - 1;
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return 1;
            }
        }
        /// <summary>
        /// Loads every record pointing at settlementID as its main settlement, the main record
        /// included once updateMainSettlementInfo has marked it, and binds them to the detail grid.
        /// Returns 0, or 1 with the exception message.
        /// </summary>
        int getSettlInfo(out String errMsg)
        {
            errMsg = "";
            try
            {
                // Same quote doubling as getSumamtInfo, but the filter is
                // MainSettlementIDOfMutualAid instead of SettlementID.
                String sqlStr = "SELECT * FROM  BS_MedInsuSettlement WHERE ValidFlag=1 and Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " AND MainSettlementIDOfMutualAid='" + (this.settlementID ?? "").Replace("'", "''") + "'";
                JObject sqlParam = new JObject();
                sqlParam.Add("sqlStr", sqlStr);
                JObject jo = iris.QuerySettlementInfo(sqlParam);
                this.dtSettlInfo = JsonConvert.DeserializeObject<DataTable>(jo["result"]["data"].ToString());

              
                    // Binding replaces the grid's rows. getSumamtInfo then colours rows and sets
                    // the selection on these new rows.
                    this.dgvSettlInfo.DataSource = this.dtSettlInfo;
                
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return 1;
            }
        }
        /// <summary>
        /// Sends one mutual-aid payment to the insurance center and confirms it. Returns 0 with the
        /// center's reply in output, which the caller passes to xmler.ToJSON. Returns -1 on a
        /// failed call or confirmation and 1 on an exception, with the message in output.
        /// </summary>
        int mutualAid(out String output)
        {
            output = "";
            try
            {
                #region 组装入参
                JObject inputParam = new JObject();
                /*1	prm_aac001	个人编号	aac001	String	36	医保	是		
				2	prm_ykc173	共济医保机构	ykc173	String	6	参保地医保	是		透传
				3	prm_yka065	使用个人账户支付金额	yka065	N	16,2	参保地医保	是		透传
				4	prm_aka130	医疗类别	aka130	String	6	参保地医保	是		
				5	prm_yka110	住院号	yka110	String	20	参保地医保	是		
				6	prm_aae013	备注	aae013	String	255	参保地医保	否		
				7	prm_aae011	经办人员姓名	aae011	String	20	参保地医保	是		制卡人姓名 
				8	prm_ykc141	操作员姓名	ykc141	String	20	参保地医保	是		经办人姓名
				9	prm_ima_mdtrt_id	本次就诊门诊半院登记号	mdtrt_id	String	30	his	是		
				10	prm_ima_setl_id	本次结算记录生成的社保登记号	setl_id	String	30	his	是		
				11	prm_ima_certno	证件号码	certno	String	18	his	是		
				12	prm_ima_med_type	本次就诊的医疗类别	med_type	String	6	his	是		
				13	prm_ima_medfee_sumamt	医疗费总额	medfee_sumamt	N	16,2	his	是		
				14	prm_ima_fund_pay_sumamt	基本医疗统筹基金支出合计	hifp_pay+maf_pay+oth_pay		16,2	form	是		
				15	prm_ima_acct_pay	个人账户支付总额	acct_pay	N	16,2	his	是		
				16	prm_ima_psn_cash_pay	个人现金支付额	psn_cash_pay	N	16,2	his	是		
				17	prm_ima_psn_no	个人编号	psn_no	String	30	his	是		
				18	prm_ima_psn_name	个人姓名	psn_name	String	50	his	是		
				19	prm_user_insu_admdvs	经办人医保区划 	参保地医保区划	String	20	his	否		No
				20	prm_yabtch	医保区划	Insuplc_admdvs	String	6	his	是		

                 */
                inputParam.Add("prm_aac001", Global.pat.patExtend.prm_auther_no);
                // The authoriser's personal number is prm_auther_no, filled by ReadCard_MutualAid
                // or by the stored insurance info lookup in btMutualAid_Click.
                inputParam.Add("prm_ykc173", "");
                // mutualAidPay is only set once the chooser dialog returns OK, which
                // btMutualAid_Click checks before calling here.
                inputParam.Add("prm_yka065", this.mutualAidPay);
                // The same fixed medical-type code is sent again by cancleMutualAid.
                inputParam.Add("prm_aka130", "110102");
                inputParam.Add("prm_yka110", "");
                inputParam.Add("prm_aae013", "");
                inputParam.Add("prm_aae011", Global.user.ID);
                inputParam.Add("prm_ykc141", Global.user.name);
                // All the patient and amount fields come from dtSumumt row 0, so the account and
                // cash amounts sent are the adjusted ones from getSumamtInfo.
                inputParam.Add("prm_ima_mdtrt_id", this.dtSumumt.Rows[0]["MdtrtID"].ToString());
                inputParam.Add("prm_ima_setl_id", this.dtSumumt.Rows[0]["SettlementID"].ToString());
                inputParam.Add("prm_ima_certno", this.dtSumumt.Rows[0]["CertificateNO"].ToString());
                inputParam.Add("prm_ima_med_type", this.dtSumumt.Rows[0]["MedicalType"].ToString());
                inputParam.Add("prm_ima_medfee_sumamt", this.dtSumumt.Rows[0]["Sumamt"].ToString());
                inputParam.Add("prm_ima_fund_pay_sumamt", this.dtSumumt.Rows[0]["FundPaySumamt"].ToString());
                inputParam.Add("prm_ima_acct_pay", this.dtSumumt.Rows[0]["AccountPaySumamt"].ToString());
                inputParam.Add("prm_ima_psn_cash_pay", this.dtSumumt.Rows[0]["PersonCashPay"].ToString());
                inputParam.Add("prm_ima_psn_no", this.dtSumumt.Rows[0]["PersonnelNO"].ToString());
                inputParam.Add("prm_ima_psn_name", this.dtSumumt.Rows[0]["PatientName"].ToString());
                inputParam.Add("prm_user_insu_admdvs", this.dtSumumt.Rows[0]["insuplc_admdvs"].ToString());
                inputParam.Add("prm_yabtch", Global.pat.patExtend.prm_auther_insu_admdvs);


                #endregion
                #region 调用医保中心服务
                // On failure, output keeps whatever invokeYHCom wrote, and the caller shows it as
                // the error.
                int ret = invoker.invokeYHCom("48g", inputParam, out output);
                if (ret != 0)
                {
                    return -1;
                }
                #endregion
                #region 确认
                String errMsg = "";
                // The confirmation runs only after the service call succeeds. A failed
                // confirmation puts its message in output and returns -1.
                if (invoker.confirmYHCom(out errMsg) != 0)
                {
                    output = errMsg;
                    return -1;
                }

                #endregion

                return 0;
            }
            catch (Exception e)
            {
                output = e.Message;
                return 1;
            }

        }
        /// <summary>
        /// Reverses the mutual-aid record selected in the grid at the insurance center. On success,
        /// errMsg holds the center's reply, which btCancleMutualAid_Click hands to
        /// cancleMutualAidOfCloudPlatform. Any exception, such as no row selected (index -1) or a
        /// non-numeric flag, returns -1 with its message.
        /// </summary>
        int cancleMutualAid(out String errMsg)
        {
            errMsg = "";

            try
            {
                // The selected grid index is used directly as a dtSettlInfo row index.
                int rowIdx = this.dgvSettlInfo.SelectedIndex;
                #region 执行前的判定与提醒
                // An empty or "0" flag means the row takes no part in mutual aid, so there is
                // nothing to reverse.
                if (this.dtSettlInfo.Rows[rowIdx]["MutualAidFlag"].ToString() == "" ||
                    this.dtSettlInfo.Rows[rowIdx]["MutualAidFlag"].ToString() == "0")
                {

                    errMsg = "当前结算无共济支付信息！";
                    return -1;
                }
                // Flag 1 marks the main record, as written by updateMainSettlementInfo. Only other
                // values, such as the 2 written by saveMutualAidSettlementToCloudPlatform, get
                // past this check.
                if (int.Parse(this.dtSettlInfo.Rows[rowIdx]["MutualAidFlag"].ToString()) == 1)
                {
                    errMsg = "当前结算为主结算，请选择正确的共济支付结算！";
                    return -1;
                }
                #endregion
                #region 组装入参
                JObject inputParam = new JObject();
                // Every identifier comes from the selected linked record, not from dtSumumt.
                inputParam.Add("prm_akc190", this.dtSettlInfo.Rows[rowIdx]["MdtrtID"].ToString());
                inputParam.Add("prm_aac001", this.dtSettlInfo.Rows[rowIdx]["PersonnelNO"].ToString());
                inputParam.Add("prm_yka103", this.dtSettlInfo.Rows[rowIdx]["SettlementID"].ToString());
                inputParam.Add("prm_yab003", this.dtSettlInfo.Rows[rowIdx]["insuplc_admdvs"].ToString());
                inputParam.Add("prm_aka130", "110102");
                inputParam.Add("prm_ykb065", this.dtSettlInfo.Rows[rowIdx]["InsuranceType"].ToString());
                inputParam.Add("prm_aae011", Global.user.ID);
                inputParam.Add("prm_ykc141", Global.user.name);
                inputParam.Add("prm_aae036", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                inputParam.Add("prm_yabtch", this.dtSettlInfo.Rows[rowIdx]["insuplc_admdvs"].ToString());


                #endregion
                #region 调用医保中心服务
                // On success, errMsg now holds the center's reply rather than an error. The caller
                // relies on this.
                int ret = invoker.invokeYHCom("42", inputParam, out errMsg);
                if (ret != 0)
                {
                    return -1;
                }

                #endregion
                #region 确认
                // A separate variable keeps the confirmation's message from overwriting the reply
                // in errMsg unless confirmation fails.
                String errMsg_ = "";
                if (invoker.confirmYHCom(out errMsg_) != 0)
                {
                    errMsg = errMsg_;
                    return -1;
                }
                #endregion
                // The index is set back so cancleMutualAidOfCloudPlatform, which reads
                // SelectedIndex again, works on the same row.
                this.dgvSettlInfo.SelectedIndex = rowIdx;
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }

        }
        /// <summary>
        /// Records a confirmed mutual-aid payment as a new settlement row. centerReturn must be
        /// JSON with an output object, whose prm_ fields are copied to the record's columns.
        /// Admission, bill and main-settlement links come from dtSumumt row 0. Returns 0, or -1
        /// with a message from the service or the exception.
        /// </summary>
        int saveMutualAidSettlementToCloudPlatform(String centerReturn, out String errMsg)
        {
            errMsg = "";

            try
            {
                // The output node is read as a string and parsed again, so it must hold a JSON
                // object.
                JObject jo = JObject.Parse(centerReturn);
                JObject output = JObject.Parse(JsonHelper.getDestValue(jo, "output"));
                JObject sqlParam = new JObject();
                sqlParam.Add("HospitalDr", Global.inf.hospitalDr);
                sqlParam.Add("admID", this.dtSumumt.Rows[0]["AdmID"].ToString());
                sqlParam.Add("mdtrt_id", JsonHelper.getDestValue(output, "prm_akc190"));
                sqlParam.Add("setl_id", JsonHelper.getDestValue(output, "prm_yka103"));
                sqlParam.Add("psn_no", JsonHelper.getDestValue(output, "prm_aac001"));
                sqlParam.Add("psn_name", JsonHelper.getDestValue(output, "prm_aac003"));
                sqlParam.Add("certno", JsonHelper.getDestValue(output, "prm_aac002"));
                sqlParam.Add("gend", JsonHelper.getDestValue(output, "prm_aac004"));
                sqlParam.Add("naty", "");
                sqlParam.Add("brdy", JsonHelper.getDestValue(output, "prm_aac006"));
                sqlParam.Add("age", JsonHelper.getDestValue(output, "prm_akc023"));
                sqlParam.Add("insutype", "1");
                sqlParam.Add("psn_type", JsonHelper.getDestValue(output, "prm_akc021"));
                sqlParam.Add("cvlserv_flag", "");
                sqlParam.Add("setl_time", JsonHelper.getDestValue(output, "prm_aae036"));
                sqlParam.Add("mdtrt_cert_type", JsonHelper.getDestValue(output, "mdtrt_cert_type"));
                sqlParam.Add("med_type", JsonHelper.getDestValue(output, "prm_aka130"));
                sqlParam.Add("medfee_sumamt", JsonHelper.getDestValue(output, "prm_yka055"));
                sqlParam.Add("fulamt_ownpay_amt", JsonHelper.getDestValue(output, "prm_yka056"));
                sqlParam.Add("overlmt_selfpay", "");
                sqlParam.Add("preselfpay_amt", JsonHelper.getDestValue(output, "prm_yka057"));
                sqlParam.Add("inscp_scp_amt", JsonHelper.getDestValue(output, "prm_yka111"));
                sqlParam.Add("act_pay_dedc", JsonHelper.getDestValue(output, "prm_yka058"));
                sqlParam.Add("hifp_pay", JsonHelper.getDestValue(output, "prm_yka248"));
                sqlParam.Add("pool_prop_selfpay", "0");
                sqlParam.Add("cvlserv_pay", JsonHelper.getDestValue(output, "prm_yke030"));
                sqlParam.Add("hifes_pay", JsonHelper.getDestValue(output, "prm_yka062"));
                sqlParam.Add("hifmi_pay", JsonHelper.getDestValue(output, "prm_yka082"));
                sqlParam.Add("hifob_pay", JsonHelper.getDestValue(output, "prm_yka083"));
                sqlParam.Add("maf_pay", JsonHelper.getDestValue(output, "prm_ake181"));
                sqlParam.Add("hosp_part_amt", JsonHelper.getDestValue(output, "hosp_part_amt"));
                sqlParam.Add("oth_pay", JsonHelper.getDestValue(output, "prm_ake173"));
                sqlParam.Add("fund_pay_sumamt", JsonHelper.getDestValue(output, "prm_yka248"));
                // Per the existing note, mutual aid produces no personal share, so 0 is stored.
                sqlParam.Add("psn_part_amt", 0);//共济不产生
                sqlParam.Add("acct_pay", JsonHelper.getDestValue(output, "prm_yka065"));
                sqlParam.Add("psn_cash_pay", JsonHelper.getDestValue(output, "psn_cash_pay"));
                sqlParam.Add("balc", JsonHelper.getDestValue(output, "prm_akc087"));
                sqlParam.Add("acct_mulaid_pay", "");
                sqlParam.Add("medins_setl_id", "");
                sqlParam.Add("clr_optins", JsonHelper.getDestValue(output, "prm_ykb037"));
                sqlParam.Add("clr_way", JsonHelper.getDestValue(output, "prm_yka054"));
                sqlParam.Add("clr_type", JsonHelper.getDestValue(output, "prm_yka316"));



                sqlParam.Add("ValidFlag", 1);
                // BillType 1 makes getSumamtInfo add this record's amounts rather than subtract
                // them.
                sqlParam.Add("BillType", 1);
                sqlParam.Add("msgid", Global.curEvt.msgid);
                sqlParam.Add("admType", this.dtSumumt.Rows[0]["admType"].ToString());
                sqlParam.Add("billID", this.dtSumumt.Rows[0]["billID"].ToString());
                sqlParam.Add("recordID", this.dtSumumt.Rows[0]["recordID"].ToString());
                sqlParam.Add("interfaceDr", Global.inf.interfaceDr);
                sqlParam.Add("insuplc_admdvs", Global.pat.patExtend.prm_auther_insu_admdvs);
                sqlParam.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sqlParam.Add("HospitalizationsDays", this.dtSumumt.Rows[0]["HospitalizationsDays"].ToString());
                sqlParam.Add("HospitalizationsTimes", this.dtSumumt.Rows[0]["HospitalizationsTimes"].ToString());
                sqlParam.Add("HISAdmTime", this.dtSumumt.Rows[0]["HISAdmTime"].ToString());
                sqlParam.Add("HISDischargeTime", this.dtSumumt.Rows[0]["HISDischargeTime"].ToString());
                sqlParam.Add("updateUserID", Global.user.ID);
                // Links the new record to the main settlement, so getSettlInfo finds it on reload.
                sqlParam.Add("MainSettlementIDOfMutualAid", this.dtSumumt.Rows[0]["SettlementID"].ToString());

                this.serialNOofMutualAid++;
                // Flag 2 is what cancleMutualAid accepts as a reversible mutual-aid record.
                sqlParam.Add("MutualAidFlag", 2);

                // The record is written through a service call using the code passed to
                // setIrisInpar. parseIrisRtnValue decides success and fills errMsg.
                JObject tmpOut = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010051", sqlParam).ToString(), "插入结算信息");
                if (JsonHelper.parseIrisRtnValue(tmpOut, out errMsg) != 0)
                {

                    return -1;
                }
                return 0;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }

        }
        /// <summary>
        /// Marks the main settlement record with its own ID as MainSettlementIDOfMutualAid and with
        /// MutualAidFlag 1. After this, getSettlInfo returns it with the linked rows, and
        /// cancleMutualAid and cancleMutualAidOfCloudPlatform both refuse it. Returns the service
        /// result code, or -1 with a message on exception.
        /// </summary>
        int updateMainSettlementInfo(out String errMsg)
        {
            try
            {
                JObject sqlParam = new JObject();
                sqlParam.Add("updateUserID", Global.user.ID);
                sqlParam.Add("HospitalDr", Global.inf.hospitalDr);
                sqlParam.Add("AdmDr", this.dtSumumt.Rows[0]["AdmID"].ToString());
                sqlParam.Add("SettlementID", this.dtSumumt.Rows[0]["SettlementID"].ToString());
                sqlParam.Add("MdtrtID", this.dtSumumt.Rows[0]["MdtrtID"].ToString());
                // Main settlement ID and mutual-aid main ID are the same value.
                // cancleMutualAidOfCloudPlatform uses that equality to spot the main record.
                sqlParam.Add("MainSettlementIDOfMutualAid", this.dtSumumt.Rows[0]["SettlementID"].ToString());
                sqlParam.Add("MutualAidFlag", 1);
                sqlParam.Add("ValidFlag", 1);
                sqlParam.Add("BillType", 1);
                JObject tmpOut = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010080", sqlParam).ToString(), "更新结算表的共济主结算ID和标志");
                // errMsg is assigned here or in the catch, so every path sets it.
                return JsonHelper.parseIrisRtnValue(tmpOut, out errMsg);

            }
            catch (Exception ex)
            {
                errMsg = "updateMainSettlementInfo:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// After the center has reversed a payment, cancels the matching settlement record on the
        /// platform. It first copies the selected row's admission, person, visit and settlement IDs
        /// into Global.pat, then reads the settlement ID from output.prm_yka198 of the converted
        /// center reply. Returns 0, or -1 with a message.
        /// </summary>
        int cancleMutualAidOfCloudPlatform(String centerReturn, out String errMsg)
        {
            errMsg = "";
            try
            {

                #region 执行前的判定与提醒
                int rowIdx = this.dgvSettlInfo.SelectedIndex;
                // The main record is the only one whose SettlementID equals its
                // MainSettlementIDOfMutualAid, so equality means the main record was picked.
                if (this.dtSettlInfo.Rows[rowIdx]["SettlementID"].ToString() == this.dtSettlInfo.Rows[rowIdx]["MainSettlementIDOfMutualAid"].ToString())
                {
                    errMsg = "检测到选择的是主数据，请重新选择或者联系管理员！";
                    return -1;
                }
                #endregion


                dynamic inParam = new JObject();
                // int.Parse throws on an empty or non-numeric AdmID, and the catch turns that into
                // -1.
                Global.pat.adm_Dr = int.Parse(this.dtSettlInfo.Rows[rowIdx]["AdmID"].ToString());
                Global.pat.psn_no = this.dtSettlInfo.Rows[rowIdx]["PersonnelNO"].ToString();
                Global.pat.mdtrtID = this.dtSettlInfo.Rows[rowIdx]["MdtrtID"].ToString();
                Global.pat.settlID = this.dtSettlInfo.Rows[rowIdx]["SettlementID"].ToString();

                JObject jo = JObject.Parse(centerReturn);
                // The ID cancelled is the one in the center's reply, not the SettlementID of the
                // grid row.
                String settID = JsonHelper.getDestValue(jo, "output.prm_yka198");
                inParam.newSetlId = settID;
                if (iris.cancleSettlement(settID, out errMsg) != 0)
                {
                    return -1;
                }


                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Builds a settlement JSON from the output.result node of jo, adds admission and bill
        /// fields from dtSettlInfo row 0, and sets MutualAidFlag to serialNOofMutualAid. Returns 0
        /// with the JSON text in output, or -1 with the exception message.
        /// </summary>
        int getFinalSettlementInfo(out String output)
        {
            output = "";
            try
            {
                /*0|settleTime|
1|CivilserviceAllowancePay|
2|HealthInsurancePay|
3|CivilserviceAllowancePay|
4|MedicalType|
5|BirthDay|
6|Nation|
7|PersonCashPay|
8|CertificateNO|
9|SeriousIllnessPay|
10|PersonnelNO|
11|ActualPayDeductible|
12|MdtrtCertType|
13|Balance|
14|OrganSettlementID|
15|CertificateType|
16|AccountMutualAidAmount|
17|ClearingWay|
18|LargeExpensesSupplementPay|
19|OtherPay|
20|Sumamt|
21|EnterpriseSupplementPay|
22|Gender|
23|MdtrtID|
24|AccountPaySumamt|
25|FundPaySumamt|
26|OwnPayAmount|
27|HospitalPartAmount|
28|SettlementID|
29|InPolicyRangeAmount|
30|InsuranceType|
31|MedicalAssistPay|
32|PatientName|
33|PersonPaySumamt|
34|ClearingOrgan|
35|HealthInsuranceRatio|
36|PersonType|
37|HealthInsurancePay|
38|OverLimitAmount|
39|PreSelfPayAmount|
40|Age|
41|ClearingType
*/

                JObject jo = new JObject();
                // The node is read as a string and parsed, so JObject.Parse throws unless it is
                // JSON object text.
                JObject inpar = JObject.Parse(JsonHelper.getDestValue(jo, "output.result"));
                inpar.Add("HospitalDr", Global.inf.hospitalDr);
                inpar.Add("admID", this.dtSettlInfo.Rows[0]["Adm_Dr"].ToString());
                inpar.Add("ValidFlag", 1);
                inpar.Add("BillType", 1);
                inpar.Add("updateUserID", Global.user.ID);

                inpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                inpar.Add("billID", this.dtSettlInfo.Rows[0]["BillID"].ToString());
                inpar.Add("recordID", this.dtSettlInfo.Rows[0]["RecordID"].ToString());
                inpar.Add("msgid", Global.curEvt.msgid);
                inpar.Add("interfaceDr", Global.inf.interfaceDr);
                inpar.Add("admType", this.dtSettlInfo.Rows[0]["admType"].ToString());
                inpar.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);

                inpar.Add("MainSettlementIDOfMutualAid", this.dtSettlInfo.Rows[0]["SettlementID"].ToString());
                // Uses the running counter as the flag, unlike the fixed 1 and 2 written
                // elsewhere.
                inpar.Add("MutualAidFlag", this.serialNOofMutualAid);


                output = inpar.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                output = ex.Message;
                return -1;

            }


        }
        /// <summary>
        /// Runs a full mutual-aid payment in this order: authoriser details, amount, center call
        /// and confirmation, saved record, main-record update, then reload of both grids. Each step
        /// stops the sequence at its first failure and shows its message; steps already done are
        /// not undone.
        /// </summary>
        private void btMutualAid_Click(object sender, EventArgs e)
        {

            String errMsg = "";
            try
            {
                // A main settlement row is needed, because every later step reads dtSumumt row 0.
                if(dtSumumt == null || dtSumumt.Rows.Count ==0)
                {
                    MessageBox.Show("共济结算需要被共济人存在结算信息，目前未查询到任何相关结算信息，请联系管理员！");
                    return;
                }
                #region 获取授权人信息
                string transactionID = "48g";
                // Authoriser details already stored in Global.pat.patExtend from an earlier read
                // are reused, skipping both the lookup and the card read.
                if (string.IsNullOrEmpty(DordaVik.Variables.Global.pat.patExtend.prm_auther_certno))
                {

                    // For AdmType "2", the details are first looked up in the stored
                    // current-insurance info. Any other type reads a card.
                    if (this.dtSumumt.Rows[0]["AdmType"].ToString() == "2")
                    {
                        // Interface, admission and visit IDs form the filter. The two IDs get
                        // their quotes doubled like the other queries.
                        String sqlstr = "SELECT  * FROM SQLUser.BS_MIPatCurrentInsuInfo WHERE Interface_Dr =" + DordaVik.Variables.Global.inf.interfaceDr.ToString() +
                             " AND AdmID = '" + this.dtSumumt.Rows[0]["AdmID"].ToString().Replace("'", "''") + "' AND MdtrtID = '" + this.dtSumumt.Rows[0]["MdtrtID"].ToString().Replace("'", "''")+"'";

                        JObject jsonParam = new JObject();
                        jsonParam.Add("sqlStr", sqlstr);
                        JObject tmpOut = iris.DynamicQueryPatCurrentInsuInfo(jsonParam);
                        // If the lookup fails, the code reads a card instead.
                        if (JsonHelper.parseIrisRtnValue(tmpOut, out errMsg) != 0)
                        {
                            // The card read runs on a background STA thread. Join blocks this
                            // handler until it ends, so the authoriser fields are filled before
                            // the amount dialog opens.
                            Thread thread = new Thread((ThreadStart)(() => ReadCard_MutualAid()));
                            thread.SetApartmentState(ApartmentState.STA);
                            thread.IsBackground = true;
                            thread.Start();
                            thread.Join();

                        }
                        else
                        {
                            // extField1 to extField4 of the first returned row supply the
                            // certificate number, area, name and personal number, in that order.
                            Global.pat.patExtend.prm_auther_certno = JsonHelper.getDestValue(tmpOut, "result.rows[0].extField1");
                            Global.pat.patExtend.prm_auther_insu_admdvs = JsonHelper.getDestValue(tmpOut, "result.rows[0].extField2");
                            Global.pat.patExtend.prm_auther_name = JsonHelper.getDestValue(tmpOut, "result.rows[0].extField3");
                            Global.pat.patExtend.prm_auther_no = JsonHelper.getDestValue(tmpOut, "result.rows[0].extField4");

                        }
                    
                    }
                    else
                    {
                        // Same blocking STA card read as the lookup's fallback.
                        Thread thread = new Thread((ThreadStart)(() => ReadCard_MutualAid()));
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.IsBackground = true;
                        thread.Start();
                        thread.Join();
                    }
                }
                #endregion
                #region 获取共济支付金额
                // psnCashPay is handed to the dialog. Only OK copies its amount into mutualAidPay;
                // any other result ends the flow.
                MutualAidChooser mutualAidUI = new MutualAidChooser(this.psnCashPay);
                if (mutualAidUI.ShowDialog() == DialogResult.OK)
                {
                    this.mutualAidPay = mutualAidUI.mutualAidPay;
                }
                else
                {
                    MessageBox.Show("收款员取消共济结算！");
                    return;
                }

                #endregion
                #region 病人结算
                #region 1.调用医保中心服务办理共济支付
                String mainSettlementOutput = "";
                // The payment is confirmed at the center before anything is saved locally.
                if (mutualAid(out mainSettlementOutput) != 0)
                {
                    MessageBox.Show(mainSettlementOutput);
                    return;
                }
             
                #endregion

                #region 2. 保存共济结算结果
                // The center's reply is converted by xmler.ToJSON before saving, because the save
                // method parses JSON.
                if (saveMutualAidSettlementToCloudPlatform(xmler.ToJSON(mainSettlementOutput), out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                #region 更新其余结算记录设置了主结算信息
                // Runs after the save, so a failure here leaves the new record in place without
                // the main record's flag 1.
                if (updateMainSettlementInfo(out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                    return;
                }
                #endregion
                #endregion

                #region 刷新显示
                // Reloads in the required order: linked records first, then the adjusted summary
                // that depends on them.
                if (getSettlInfo(out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                    return;
                }
                if (getSumamtInfo(out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                #endregion
                MessageBox.Show("共济结算成功！");
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Reverses the selected mutual-aid record at the center and then on the platform, and
        /// reloads both grids. The center reply returned in outResult feeds the platform step.
        /// </summary>
        private void btCancleMutualAid_Click(object sender, EventArgs e)
        {
            String errMsg = "";
            try
            {

                String outResult = "";
                // On failure, outResult holds the error message. On success, it holds the center's
                // reply.
                if (cancleMutualAid(out outResult) != 0)
                {
                    MessageBox.Show(outResult);
                    return;
                }


                // The same XML-to-JSON conversion as the pay path, so the platform step can read
                // output.prm_yka198.
                if (cancleMutualAidOfCloudPlatform(xmler.ToJSON(outResult), out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                //查询结算单据信息
                if (getSettlInfo(out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                    return;
                }

                if (getSumamtInfo(out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                    return;
                }
                MessageBox.Show("撤销共济成功！");
                


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }
        /// <summary>
        /// Turns the adjusted dtSumumt row 0 into the final settlement JSON, using the field names
        /// in the existing list. It stores the text in finalSettlementInfo and closes the dialog
        /// with OK. Exceptions, such as a missing column, are shown and leave the form open.
        /// </summary>
        private void btYes_Click(object sender, EventArgs e)
        {
            try
            {
                // dtSumumt is null until a load has run, as with the parameterless constructor
                // before a query.
                if (this.dtSumumt == null)
                {
                    MessageBox.Show("请输入结算ID并点击查询按钮！");
                    return;
                }

                /*
                 * 0|settleTime|
1|CivilserviceAllowancePay|
2|HealthInsurancePay|
3|CivilserviceAllowancePay|
4|MedicalType|
5|BirthDay|
6|Nation|
7|PersonCashPay|
8|CertificateNO|
9|SeriousIllnessPay|
10|PersonnelNO|
11|ActualPayDeductible|
12|MdtrtCertType|
13|Balance|
14|OrganSettlementID|
15|CertificateType|
16|AccountMutualAidAmount|
17|ClearingWay|
18|LargeExpensesSupplementPay|
19|OtherPay|
20|Sumamt|
21|EnterpriseSupplementPay|
22|Gender|
23|MdtrtID|
24|AccountPaySumamt|
25|FundPaySumamt|
26|OwnPayAmount|
27|HospitalPartAmount|
28|SettlementID|
29|InPolicyRangeAmount|
30|InsuranceType|
31|MedicalAssistPay|
32|PatientName|
33|PersonPaySumamt|
34|ClearingOrgan|
35|HealthInsuranceRatio|
36|PersonType|
37|HealthInsurancePay|
38|OverLimitAmount|
39|PreSelfPayAmount|
40|Age|
41|ClearingType |
                 */
                #region  组装最终结算信息
                if (this.dtSumumt.Rows.Count < 1)
                {
                    MessageBox.Show("未找到主结算数据！");
                    return;
                }
                JObject joHisParamJson = new JObject();
   
                // Each value is read as text, so DBNull becomes an empty string rather than an
                // error.
                joHisParamJson.Add("setl_time", this.dtSumumt.Rows[0]["SettlementTime"].ToString());
                joHisParamJson.Add("cvlserv_pay", this.dtSumumt.Rows[0]["CivilserviceAllowancePay"].ToString());
                joHisParamJson.Add("hifdm_pay", this.dtSumumt.Rows[0]["HealthInsurancePay"].ToString());
                joHisParamJson.Add("cvlserv_flag", this.dtSumumt.Rows[0]["CivilserviceAllowancePay"].ToString());
                joHisParamJson.Add("med_type", this.dtSumumt.Rows[0]["MedicalType"].ToString());
                joHisParamJson.Add("brdy", this.dtSumumt.Rows[0]["BirthDay"].ToString());
                joHisParamJson.Add("naty", this.dtSumumt.Rows[0]["Nation"].ToString());
                joHisParamJson.Add("psn_cash_pay", this.dtSumumt.Rows[0]["PersonCashPay"].ToString());
                joHisParamJson.Add("certno", this.dtSumumt.Rows[0]["CertificateNO"].ToString());
                joHisParamJson.Add("hifmi_pay", this.dtSumumt.Rows[0]["SeriousIllnessPay"].ToString());
                joHisParamJson.Add("psn_no", this.dtSumumt.Rows[0]["PersonnelNO"].ToString());
                joHisParamJson.Add("act_pay_dedc", this.dtSumumt.Rows[0]["ActualPayDeductible"].ToString());
                joHisParamJson.Add("mdtrt_cert_type", this.dtSumumt.Rows[0]["MdtrtCertType"].ToString());
                joHisParamJson.Add("balc", this.dtSumumt.Rows[0]["Balance"].ToString());
                joHisParamJson.Add("medins_setl_id", this.dtSumumt.Rows[0]["OrganSettlementID"].ToString());
                joHisParamJson.Add("psn_cert_type", this.dtSumumt.Rows[0]["CertificateType"].ToString());
                // After getSumamtInfo this is the linked total, and the account and cash fields
                // nearby hold the adjusted amounts.
                joHisParamJson.Add("acct_mulaid_pay", this.dtSumumt.Rows[0]["AccountMutualAidAmount"].ToString());
                joHisParamJson.Add("clr_way", this.dtSumumt.Rows[0]["ClearingWay"].ToString());
                joHisParamJson.Add("hifob_pay", this.dtSumumt.Rows[0]["LargeExpensesSupplementPay"].ToString());
                joHisParamJson.Add("oth_pay", this.dtSumumt.Rows[0]["OtherPay"].ToString());
                joHisParamJson.Add("medfee_sumamt", this.dtSumumt.Rows[0]["Sumamt"].ToString());
                joHisParamJson.Add("hifes_pay", this.dtSumumt.Rows[0]["EnterpriseSupplementPay"].ToString());
                joHisParamJson.Add("gend", this.dtSumumt.Rows[0]["Gender"].ToString());
                joHisParamJson.Add("mdtrt_id", this.dtSumumt.Rows[0]["MdtrtID"].ToString());
                joHisParamJson.Add("acct_pay", this.dtSumumt.Rows[0]["AccountPaySumamt"].ToString());
                joHisParamJson.Add("fund_pay_sumamt", this.dtSumumt.Rows[0]["FundPaySumamt"].ToString());
                joHisParamJson.Add("fulamt_ownpay_amt", this.dtSumumt.Rows[0]["OwnPayAmount"].ToString());
                joHisParamJson.Add("hosp_part_amt", this.dtSumumt.Rows[0]["HospitalPartAmount"].ToString());
                joHisParamJson.Add("setl_id", this.dtSumumt.Rows[0]["SettlementID"].ToString());
                joHisParamJson.Add("inscp_scp_amt", this.dtSumumt.Rows[0]["InPolicyRangeAmount"].ToString());
                joHisParamJson.Add("insutype", this.dtSumumt.Rows[0]["InsuranceType"].ToString());
                joHisParamJson.Add("maf_pay", this.dtSumumt.Rows[0]["MedicalAssistPay"].ToString());
                joHisParamJson.Add("psn_name", this.dtSumumt.Rows[0]["PatientName"].ToString());
                joHisParamJson.Add("psn_part_amt", this.dtSumumt.Rows[0]["PersonPaySumamt"].ToString());
                joHisParamJson.Add("clr_optins", this.dtSumumt.Rows[0]["ClearingOrgan"].ToString());
                joHisParamJson.Add("pool_prop_selfpay", this.dtSumumt.Rows[0]["HealthInsuranceRatio"].ToString());
                joHisParamJson.Add("psn_type", this.dtSumumt.Rows[0]["PersonType"].ToString());
                joHisParamJson.Add("hifp_pay", this.dtSumumt.Rows[0]["HealthInsurancePay"].ToString());
                joHisParamJson.Add("overlmt_selfpay", this.dtSumumt.Rows[0]["OverLimitAmount"].ToString());
                joHisParamJson.Add("preselfpay_amt", this.dtSumumt.Rows[0]["PreSelfPayAmount"].ToString());
                joHisParamJson.Add("age", this.dtSumumt.Rows[0]["Age"].ToString());
                joHisParamJson.Add("clr_type", this.dtSumumt.Rows[0]["ClearingType"].ToString());
                joHisParamJson.Add("HospitalDr", Global.inf.hospitalDr);
                joHisParamJson.Add("admID", this.dtSumumt.Rows[0]["AdmID"].ToString());
                joHisParamJson.Add("ValidFlag", this.dtSumumt.Rows[0]["ValidFlag"].ToString());
                joHisParamJson.Add("BillType", this.dtSumumt.Rows[0]["BillType"].ToString());
                joHisParamJson.Add("updateUserID", Global.user.ID);
                joHisParamJson.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joHisParamJson.Add("billID", this.dtSumumt.Rows[0]["BillID"].ToString());
                joHisParamJson.Add("recordID", this.dtSumumt.Rows[0]["RecordID"].ToString());
                joHisParamJson.Add("msgid", this.dtSumumt.Rows[0]["msgid"].ToString());
                joHisParamJson.Add("interfaceDr", this.dtSumumt.Rows[0]["InterfaceDr"].ToString());
                joHisParamJson.Add("admType", this.dtSumumt.Rows[0]["admType"].ToString());
                joHisParamJson.Add("insuplc_admdvs", this.dtSumumt.Rows[0]["insuplc_admdvs"].ToString());
                // The main ID is the row's own SettlementID, as updateMainSettlementInfo stores
                // it.
                joHisParamJson.Add("MainSettlementIDOfMutualAid", this.dtSumumt.Rows[0]["SettlementID"].ToString());

                //更新共济后的结算结果
                if (this.joMainSettlInfo != null)
                {
                    // Only the account and cash amounts in the caller's original result are
                    // replaced, and only when the JObject constructor supplied it.
                    this.joMainSettlInfo["output"]["prm_yka065"] = this.dtSumumt.Rows[0]["AccountPaySumamt"].ToString();
                    this.joMainSettlInfo["output"]["psn_cash_pay"] = this.dtSumumt.Rows[0]["PersonCashPay"].ToString();
                }
                // The result is stored before DialogResult is set, so the caller can read it once
                // ShowDialog returns OK.
                this.finalSettlementInfo = joHisParamJson.ToString();
                // For a form shown with ShowDialog, setting DialogResult closes it after this
                // handler returns, so the log line still runs.
                this.DialogResult = DialogResult.OK;
                  Global.writeLog("finalSettlementInfo", this.finalSettlementInfo, "");


                #endregion

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes a modal dialog with Cancel and leaves finalSettlementInfo unset.
        /// </summary>
        private void btNO_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Reloads both grids for the ID typed in the text box, which replaces settlementID first.
        /// </summary>
        private void btQuerySettlInfo_Click(object sender, EventArgs e)
        {
            this.settlementID = this.tbMainSettlID.Text;
            String errMsg;
            if (getSettlInfo(out errMsg) != 0)
            {
                MessageBox.Show(errMsg);

            }
            // Runs even when the first load failed, so both messages can appear.
            if (getSumamtInfo(out errMsg) != 0)
            {
                MessageBox.Show(errMsg);

            }
        }

        /// <summary>
        /// Wired to FormClosing in the designer. With an empty body, closing is never cancelled.
        /// </summary>
        private void MutualAid_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
    }
}
