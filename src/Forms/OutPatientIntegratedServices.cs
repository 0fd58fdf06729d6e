/*
 * Runs an outpatient medical-insurance settlement as a WinForms dialog: it reads the insurance
 * card through YHComInvoker, shows the returned patient data, and settles the HIS fees with the
 * centre. The constructor starts the component and loads the patient's diagnoses. The read-card
 * button fills the text boxes and grids and keeps the parsed card data. The settlement button then
 * builds the input from diagnoses and fees, calls "48" (after "48f" when QR payment is ticked),
 * saves the result, optionally runs mutual-aid payment, returns the result to HIS and confirms
 * with the centre. Steps share state through instance fields (joPatInfo, joFee, joSettlRtn,
 * inpar_48, DtPsnType) and Global.pat, so the card must be read before settling; the outcome is
 * left in rtnFlag and rtnMsg.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class OutPatientIntegratedServices : Form
    {
        /// <summary>
        /// Service and helper objects are created once per form instance and shared by every
        /// handler below.
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        CenterBusiness cBus = new CenterBusiness();
        Helper.XmlHelper xmler = new Helper.XmlHelper();
        HisMainBusiness hBus = new HisMainBusiness();
        private string aka130;
        /// <summary>
        /// Stays -1 unless a settlement is confirmed and handed back to the front end, at which
        /// point btSettlement_Click sets it to 0 just before closing the form.
        /// </summary>
        public int rtnFlag = -1;
        /// <summary>
        /// Holds the last error text, or on success the JSON built by
        /// JsonHelper.setIrisReturnValue; MessageBox text and this value are set together on most
        /// failure paths.
        /// </summary>
        public string rtnMsg;
        private Helper.YHComInvoker yhHelper = new Helper.YHComInvoker();
        /// <summary>
        /// Settlement input produced by Set41Inpar; it is sent as call "48" and kept so saveToMi
        /// can store it under an "input" key afterwards.
        /// </summary>
        private string inpar_48;
        /// <summary>
        /// Parsed card-read JSON, set only after ShowPatInsuInfo succeeds; saveToMi reads its
        /// "output" object, so settlement data cannot be saved without a prior card read.
        /// </summary>
        private JObject joPatInfo;
        private JObject joDiagnoses;
        /// <summary>
        /// Raw HIS fee JSON from GetFee, kept separate from the converted copy; saveToMi later
        /// reads its "result" array.
        /// </summary>
        private JObject joFee;
        /// <summary>
        /// Centre reply to call "48" converted to JSON; replaced by the mutual-aid window's version
        /// when that dialog ends with OK.
        /// </summary>
        private JObject joSettlRtn;
        private int selectedPsnTypeIndex;
        public delegate int MyInvoke(out string outParam);
        public delegate void test(object o);
        /// <summary>
        /// DtDiagnose is rebuilt by GetAndShowDiagnoses; DtSpecDise and DtPsnType are filled only
        /// when the card reply contains those sections, and otherwise keep their previous value.
        /// </summary>
        public DataTable DtDiagnose { get; set; }
        public DataTable DtSpecDise { get; set; }
        public DataTable DtPsnType { get; set; }
        /// <summary>
        /// Both the column Name and DataPropertyName are set to the field name, so a bound
        /// DataTable column of that name fills the grid column and the column can be found by that
        /// name.
        /// </summary>
        private void AddDGVColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = headerText;
            column.Width = width;
            column.DataPropertyName = dataPropertyName;
            column.Name = dataPropertyName;
            dgv.Columns.Add(column);
        }
        /// <summary>
        /// Adds the four person-type columns and shrinks the header to a 9-point bold font with a
        /// fixed 20-pixel height.
        /// </summary>
        private void setDgvPsnType()
        {
            AddDGVColumn(dgvPersonType, "城乡居民类别", "ykc296", 80);
            AddDGVColumn(dgvPersonType, "城乡居民类别名称", "YKC297", 200);
            AddDGVColumn(dgvPersonType, "开始时间", "AAE030", 120);
            AddDGVColumn(dgvPersonType, "结束时间", "AAE031", 120);
            dgvPersonType.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Bold);
            dgvPersonType.ColumnHeadersHeight = 20;
        }
        /// <summary>
        /// Adds the ten special-disease columns with the same compact header style as the
        /// person-type grid.
        /// </summary>
        private void setDgvSpecDise()
        {
            AddDGVColumn(dgvSpeDise, "医院编码", "akb020", 80);
            AddDGVColumn(dgvSpeDise, "分中心", "YAB003", 200);
            AddDGVColumn(dgvSpeDise, "疾病编码", "YKA026", 120);
            AddDGVColumn(dgvSpeDise, "病种名称", "YKA027", 120);
            AddDGVColumn(dgvSpeDise, "开始时间", "AAE030", 120);
            AddDGVColumn(dgvSpeDise, "结束时间", "AAE031", 120);
            AddDGVColumn(dgvSpeDise, "拼音助记码", "YKA260", 60);
            AddDGVColumn(dgvSpeDise, "病种标志名称", "YKD112", 120);
            AddDGVColumn(dgvSpeDise, ">补助标准", "YKA068", 300);
            AddDGVColumn(dgvSpeDise, ">病种标志编码", "YKD111", 300);
            dgvSpeDise.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Bold);
            dgvSpeDise.ColumnHeadersHeight = 20;
        }
        /// <summary>
        /// Order matters: InitializeComponent creates the controls, the defaults pick the second
        /// payment-operation item ("02.门诊结算") and the first medical category ("11.普通门诊"), and the
        /// grid columns are added before any data is bound.
        /// </summary>
        public OutPatientIntegratedServices()
        {
            InitializeComponent();
            this.cbCardType.SelectedIndex = 1;
            cbAKA130.SelectedIndex = 0;
            // DtDiagnose is still null here, so this first binding leaves the grid empty until the
            // rebinding at the end of the constructor.
            dgvDiagnose.DataSource = DtDiagnose;
            rbGuiYang.Checked = true;
            setDgvPsnType();
            setDgvSpecDise();
            string outparam = "";
            // If the component fails to start, the form is not closed at once but through the
            // Shown event, which fires the first time the form is displayed; construction still
            // continues to the diagnosis lookup.
            if (yhHelper.initYHCom(out outparam) != 0)
            {
                rtnMsg = "初始化银海COM组件失败" + outparam;
                this.Shown += (s, e) => this.Close();
            }
            if (GetAndShowDiagnoses(out outparam) != 0)
            {
                rtnMsg = "获取诊断信息错误，请联系管理员！" + outparam;
                MessageBox.Show(rtnMsg);
            }
            // Binds the table GetAndShowDiagnoses just built; later calls to that method replace
            // the DtDiagnose property but not this binding.
            dgvDiagnose.DataSource = DtDiagnose;
        }
        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int readCard(out string outParam)
        {
            // Sends call "03" with the payment-operation code and the region value, returning 0
            // with the raw reply in outParam or -1 with a message.
            outParam = "";
            string tmpMsg = "";
            JObject pars = new JObject();
            try
            {
                JObject o = new JObject();
                // The three radio buttons share one parent, so at most one is checked; if none is
                // checked the value from an earlier read stays in Global.pat.patExtend.prm_yabtch.
                if (rbGuiZhou.Checked)
                {
                    Global.pat.patExtend.prm_yabtch = "9900";
                }
                if (rbGuiYang.Checked)
                {
                    Global.pat.patExtend.prm_yabtch = "0100";
                }
                if (rbGongShang.Checked)
                {
                    Global.pat.patExtend.prm_yabtch = "GS01";
                }
                JObject parsIn = new JObject();
                // The first two characters of the combo text are the code, e.g. "02.门诊结算" gives
                // "02"; text shorter than two characters throws and is reported through the catch.
                parsIn.Add("prm_payoptype", cbCardType.Text.Substring(0, 2));
                parsIn.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);

                int rtn = yhHelper.invokeYHCom("03", parsIn, out tmpMsg);
                if (rtn != 0)
                {
                    outParam = "读卡失败" + tmpMsg;
                    return -1;
                }
                outParam = tmpMsg;
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 显示人员信息
        /// </summary>
        /// <param name="patInfo"></param>
        /// <returns></returns>
        private int ShowPatInsuInfo(string patInfo, out string msg)
        {
            // Fills the two rich text boxes and the person-type and special-disease grids from the
            // reply's "output" object; returns 0 on success, or -1 with the exception text, which
            // is also logged.
            msg = "";
            try
            {
                JObject jo = JObject.Parse(patInfo);
                JObject output = JObject.FromObject(jo["output"]);
                // AppendText adds to what is already shown, so a second card read writes its lines
                // below the first read's lines.
                rtbPatientInsuInfo.AppendText("01.个人编号:" + (output["prm_aac001"])?.ToString() + Environment.NewLine);
                // Fields passed through convertDictionaryValue are read with a plain ToString, so
                // if such a key is missing the NullReferenceException ends the method in the
                // catch; fields read with ?. only print an empty value.
                rtbPatientInsuInfo.AppendText("02.医疗人员类别:" + convertDictionaryValue("akc021", output["prm_akc021"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("03.公务员级别:" + convertDictionaryValue("ykc120", output["prm_ykc120"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("04.参保所属分中心:" + (output["prm_yab139"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("05.执行社会保险办法:" + convertDictionaryValue("ykb065", output["prm_ykb065"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("06.异地安置标志:" + convertDictionaryValue("ykc150", output["prm_ykc150"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("07.姓名:" + (output["prm_aac003"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("08.性别:" + convertDictionaryValue("aac004", output["prm_aac004"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("09.公民身份号:" + (output["prm_aac002"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("10.出生日期:" + (output["prm_aac006"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("11.实足年龄:" + (output["prm_akc023"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("12.单位编号:" + (output["prm_aab001"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("13.单位名称:" + (output["prm_aab004"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("14.个人参保状态:" + convertDictionaryValue("aac031", output["prm_aac031"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("15.个人账户余额:" + (output["prm_akc087"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo.AppendText("16.分中心编号:" + (output["prm_yab003"])?.ToString() + Environment.NewLine);


                rtbPatientInsuInfo2.AppendText("17.居民医疗人员类别:" + convertDictionaryValue("ykc280", output["prm_ykc280"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("18.居民医疗人员身份:" + convertDictionaryValue("ykc281", output["prm_ykc281"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("19.行政职务:" + (output["prm_aac020"])?.ToString() + Environment.NewLine);

                rtbPatientInsuInfo2.AppendText("20.住院状态:" + (output["prm_ykc023"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("21.电话:" + (output["prm_aae005"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("22.地址:" + (output["prm_aae006"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("23.二维码:" + (output["prm_yae921"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("24.卡号:" + (output["prm_yac005"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("25.特殊病标识:" + convertDictionaryValue("symbol", output["prm_symbol"].ToString()) + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("26.是否待遇等待期:" + (output["prm_ykc101"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("29.二维码类型:" + (output["prm_qrcodetype"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("30.账户共济授权人编码:" + (output["prm_auther_no"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("31.账户共济授权人证件号码:" + (output["prm_auther_certno"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("32.账户共济授权人姓名:" + (output["prm_auther_name"])?.ToString() + Environment.NewLine, System.Drawing.Color.Fuchsia, new System.Drawing.Font("宋体", 12), false);
                rtbPatientInsuInfo2.AppendText("33.账户共济授权人参保区划:" + (output["prm_auther_insu_admdvs"])?.ToString() + Environment.NewLine);
                rtbPatientInsuInfo2.AppendText("34.门诊统筹限额已累计金额:" + (output["prm_yka128"])?.ToString() + Environment.NewLine, System.Drawing.Color.Fuchsia, new System.Drawing.Font("宋体", 12), false);


                DataTable dt = null;
                // An empty value means the reply has no person types; DtPsnType and the grid then
                // keep whatever an earlier read left.
                if (string.IsNullOrEmpty(output["prm_ykc296"].ToString()))
                {
                    // 没有查询到人员类别不影响整体接口调用。
                }
                else
                {
                    JObject joElements = JObject.FromObject(output["prm_ykc296"]);
                    dt = (DataTable)joElements["row"].ToObject(typeof(DataTable));
                    // Converting the same token a second time gives an independent table, so the
                    // translation loop below changes dt only.
                    DtPsnType = (DataTable)joElements["row"].ToObject(typeof(DataTable));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var dr = dt.Rows[i];
                        // Replaces each code with its dictionary name for display; when the lookup
                        // finds no single match the code itself is shown.
                        dr["ykc296"] = convertDictionaryValue("ykc296", dr["ykc296"].ToString());
                    }
                    dgvPersonType.DataSource = dt;
                }
                if (string.IsNullOrEmpty(output["prm_ykc010"].ToString()))
                {
                    // 没有查询到特殊病种不影响整体接口调用。
                }
                else
                {
                    JObject joElements = JObject.FromObject(output["prm_ykc010"]);
                    // The special-disease table is bound as received, without any code
                    // translation.
                    DtSpecDise = (DataTable)joElements["row"].ToObject(typeof(DataTable));
                    dgvSpeDise.DataSource = DtSpecDise;
                }
                return 0;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Global.writeLog("ShowPatInsuInfo", patInfo, msg);
                return -1;
            }
        }
        /// <summary>
        /// 显示诊断信息
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        private int GetAndShowDiagnoses(out string outparam)
        {
            // Fetches diagnoses from HIS, adds a readable diag_type_name, builds DtDiagnose, and
            // returns them in outparam as {"row":[...]} with vali_flag "1" on every entry.
            outparam = "";
            if (hIS.getPatDiagnoses(Global.pat, out outparam) != 0)
            {
                return -1;
            }
            else
            {
                // This parse sits outside the try, so a reply that is not valid JSON raises an
                // exception to the caller instead of returning -1.
                JObject jo = JObject.Parse(outparam);
                try
                {
                    JArray ja = JArray.Parse(JsonHelper.getDestValue(jo, "diseinfo"));
                    for (int i = 0; i < ja.Count; i++)
                    {
                        string value = JsonHelper.getDestValue((JObject)ja[i], "diag_type");
                        // Only diag_type values "1" to "4" get a name; any other value leaves
                        // diag_type_name absent, so that grid cell stays empty.
                        switch (value)
                        {
                            case "1":
                                ja[i]["diag_type_name"] = new JObject();
                                ja[i]["diag_type_name"] = "西医主要诊断";
                                break;
                            case "2":
                                ja[i]["diag_type_name"] = new JObject();
                                ja[i]["diag_type_name"] = "西医其他诊断";
                                break;
                            case "3":
                                ja[i]["diag_type_name"] = new JObject();
                                ja[i]["diag_type_name"] = "中医主病诊断";
                                break;
                            case "4":
                                ja[i]["diag_type_name"] = new JObject();
                                ja[i]["diag_type_name"] = "中医主证诊断";
                                break;
                            default:
                                break;
                        }
                    }
                    // The table is built before vali_flag is added below, so DtDiagnose carries
                    // diag_type_name but not vali_flag.
                    DtDiagnose = (DataTable)ja.ToObject(typeof(DataTable));

                    JArray resultArray = new JArray();
                    for (int i = 0; i < ja.Count; i++)
                    {
                        ja[i]["vali_flag"] = new JObject();
                        ja[i]["vali_flag"] = "1";
                        // If several entries have maindiag_flag "1" the last one's name wins; if
                        // none does, Global.pat.discDiagName keeps its earlier value. An entry
                        // lacking maindiag_flag throws and returns -1.
                        if (ja[i]["maindiag_flag"].ToString() == "1")
                        {
                            Global.pat.discDiagName = ja[i]["diag_name"].ToString();
                        }
                        resultArray.Add(ja[i]);
                    }
                    JObject resultObj = new JObject();
                    resultObj.Add("row", resultArray);
                    outparam = resultObj.ToString();
                    return 0;
                }
                catch (Exception ex)
                {
                    outparam = "登记界面显示异常：" + ex.Message;
                    Global.writeLog("GetAndShowDiagnoses", jo.ToString(), outparam);
                    return -1;
                }
            }
        }
        /// <summary>
        /// 获取费用信息
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        private int GetFee(out string outparam)
        {
            // Fetches HIS fees, converts them with insurance codes, and maps each converted item
            // to the centre's field names; on success outparam holds
            // {"dataset":{"row":[...]},"prm_hisfyze":total}.
            JObject outputObj = new JObject();
            try
            {
                string retStr;
                if (hIS.getHisFee(Global.pat, out retStr) != 0)
                {
                    outparam = retStr;
                    return -1;
                }
                // joFee keeps the original reply for saveToMi, while a separate parse is handed to
                // the conversion so anything it changes does not reach joFee.
                joFee = JObject.Parse(retStr);
                JObject jObject = JObject.Parse(retStr);
                if (mIS.convertHisFeeWithInsuCode(jObject, out outparam) != 0)
                {
                    return -1;
                }
                JObject tbl = new JObject();
                JArray rows = new JArray();
                JArray ja = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outparam), "data"));
                decimal hisSumAmt = 0;
                for (int i = 0; i < ja.Count; i++)
                {
                    // A missing or non-numeric cnt, pric or det_item_fee_sumamt throws, and the
                    // whole fee list is rejected through the catch.
                    decimal cnt = decimal.Parse(ja[i]["cnt"].ToString());
                    decimal pric = decimal.Parse(ja[i]["pric"].ToString());
                    decimal det_sumamt = decimal.Parse(ja[i]["det_item_fee_sumamt"].ToString());
                    hisSumAmt = hisSumAmt + det_sumamt;
                    JObject row = new JObject();
                    row.Add("yka105", ja[i]["feedetl_sn"]);//费用序号
                    row.Add("ykd125", ja[i]["medins_list_codg"]);
                    row.Add("ykd126", ja[i]["medins_list_codg"]);
                    row.Add("yka002", ja[i]["med_list_codg"]);
                    row.Add("yka003", ja[i]["med_list_codg"]);
                    // Quantity gets four decimals and price six, e.g. cnt 2 becomes "2.0000" and
                    // pric 1.5 becomes "1.500000".
                    row.Add("akc226", cnt.ToString("#0.0000"));
                    row.Add("akc225", pric.ToString("#0.000000"));
                    row.Add("yka315", ja[i]["det_item_fee_sumamt"]);
                    row.Add("yka097", ja[i]["bilg_dept_codg"]);
                    row.Add("yka098", ja[i]["bilg_dept_name"]);
                    row.Add("ykd102", ja[i]["bilg_dr_ID"]);
                    row.Add("ykd103", ja[i]["bilg_dr_codg"]);
                    row.Add("yka099", ja[i]["bilg_dr_name"]);
                    row.Add("yka100", ja[i]["acord_dept_codg"]);
                    row.Add("yka101", ja[i]["acord_dept_name"]);
                    row.Add("ykd106", ja[i]["orders_dr_ID"]);
                    row.Add("yka102", ja[i]["orders_dr_name"]);
                    row.Add("yke123", ja[i]["fee_ocur_time"]);
                    row.Add("ykc141", Global.user.name);
                    row.Add("aae036", ja[i]["fee_ocur_time"]);
                    row.Add("aae013", "");//备注
                    row.Add("akc229", "");//住院号
                    row.Add("yke201", "");//批次号
                    row.Add("yka295", "");//材料批号
                    row.Add("aka074", "");//国产/进口材料
                    row.Add("aka070", "");//材料序列号
                    row.Add("yae374", "");//拆零标识
                    row.Add("yke009", "");//医保大类
                    row.Add("yke186", "1");//有效标志
                    row.Add("yka821", ja[i]["hosp_appr_flag"]);
                    row.Add("yka830", ja[i]["med_list_codg"]);
                    row.Add("yka831", ja[i]["med_list_codg"]);
                    rows.Add(row);
                }
                tbl.Add("row", rows);
                outputObj.Add("dataset", tbl);
                // The total is the sum of det_item_fee_sumamt over all items with two decimals,
                // e.g. 10.25 and 3.5 give "13.75"; with no items it is "0.00".
                outputObj.Add("prm_hisfyze", hisSumAmt.ToString("#0.00"));
                outparam = outputObj.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "获取费用异常：" + ex.Message;
                // outputObj is only filled after the loop, so the log usually records an empty
                // object here.
                Global.writeLog("GetFee", outputObj.ToString(), "获取费用异常：" + ex.Message);
                return -1;
            }


        }
        /// <summary>
        /// 设置结算入参
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        private int Set41Inpar(out string outparam)
        {
            // Diagnoses are fetched before fees because GetAndShowDiagnoses sets
            // Global.pat.discDiagName, which feeds prm_ykc173 below; prm_aka130 reads
            // Global.pat.medType, which the settlement handler sets before calling this.
            outparam = "";
            JObject inputPars = new JObject();
            string outMsg = "";
            try
            {
                //对诊断赋值
                if (GetAndShowDiagnoses(out outMsg) != 0)
                {
                    outparam = outMsg;
                    return -1;
                }
                inputPars.Add("diselist", JObject.Parse(outMsg));
                //获取费用明细
                if (GetFee(out outMsg) != 0)
                {
                    outparam = outMsg;
                    return -1;
                }
                JObject joFeeList = JObject.Parse(outMsg);
                // The fee rows and the total are copied from GetFee's result; the remaining fields
                // come from Global.pat and Global.user or are fixed empty strings.
                inputPars.Add("dataset", JObject.Parse(JsonHelper.getDestValue(joFeeList, "dataset")));
                inputPars.Add("prm_hisfyze", JsonHelper.getDestValue(joFeeList, "prm_hisfyze"));
                inputPars.Add("prm_akc190", "");
                inputPars.Add("prm_aac001", Global.pat.psn_no);
                inputPars.Add("prm_ykc173", Global.pat.discDiagName);
                inputPars.Add("prm_aka130", Global.pat.medType);
                inputPars.Add("prm_yka110", "");
                inputPars.Add("prm_aae013", "");
                inputPars.Add("prm_aae011", Global.user.ID);
                inputPars.Add("prm_ykc141", Global.user.name);
                inputPars.Add("prm_ykb065", Global.pat.insuType);
                inputPars.Add("ELEC_BILLNO_CODE", "");
                inputPars.Add("ELEC_BILL_CODE", "");
                inputPars.Add("ELEC_BILL_CHKCODE", "");
                inputPars.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);
                outparam = inputPars.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "设置41入参异常：" + ex.Message;
                Global.writeLog("", inputPars.ToString(), "设置41入参异常：" + ex.Message);
                return -1;
            }
        }


        /// <summary>
        /// Builds the input for call "48f" from the QR code ID, person number and
        /// Global.settl.sumamt, with fixed values for prm_count and prm_misecond.
        /// </summary>
        private void Set48fInpar(out string outparam)
        {
            JObject inputPars = new JObject();
            inputPars.Add("prm_yae921", Global.pat.qrCodeID);
            inputPars.Add("prm_aac001", Global.pat.psn_no);
            inputPars.Add("prm_count", 1);
            inputPars.Add("prm_hisfyze", Global.settl.sumamt);
            inputPars.Add("prm_misecond", 10000);
            inputPars.Add("prm_yabtch", Global.pat.patExtend.prm_yabtch);
            outparam = inputPars.ToString();
        }
        /// <summary>
        /// 结算数据保存到MI数据库
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private int saveToMi(out string errMsg)
        {
            // Saves three records in order (current insurance info, registration with the "48"
            // input and reply, fee rows) and stops at the first that fails; any of joPatInfo,
            // inpar_48 or joFee being unset ends in the catch.
            errMsg = "";
            try
            {
                JObject jPatInfo = JObject.Parse(JsonHelper.getDestValue(joPatInfo, "output"));

                if (mIS.insertPatCurInsuInfo(jPatInfo, out errMsg) != 0)
                {
                    return -1;
                }
                if (mIS.saveOutpatRegisterInfo(new JObject { { "input", JObject.Parse(inpar_48) } }, joSettlRtn, out errMsg) != 0)
                {
                    return -1;
                }
                if (mIS.insertFee(JArray.Parse(JsonHelper.getDestValue(joFee, "result")), out errMsg) != 0)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "saveToMi:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Reads the card, converts the XML reply to JSON, shows it, and only after that stores it
        /// in joPatInfo and passes it on to hBus.
        /// </summary>
        private void btReadCard_Click(object sender, EventArgs e)
        {
            try
            {
                var readRst = readCard(out string tmpMsg);
                if (readRst != 0)
                {

                    MessageBox.Show(tmpMsg);
                    return;
                }
                string patInsInfo = xmler.ToJSON(tmpMsg);
                if (ShowPatInsuInfo(patInsInfo, out tmpMsg) != 0)
                {
                    rtnMsg = "读卡提示：" + tmpMsg;
                    MessageBox.Show(tmpMsg);
                    return;
                }
                joPatInfo = JObject.Parse(patInsInfo);
                // A failure here is only reported; joPatInfo and the displayed data have already
                // been set.
                var rstAfterRead = hBus.setGlobalPatAfaterShowPatInfo(patInsInfo, out tmpMsg);
                if (rstAfterRead != 0)
                        MessageBox.Show("设置全局变量提示：" + tmpMsg);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读卡异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Settles in a fixed order: checks, optional pre-analysis, build input, "48f" if QR
        /// payment, "48", save, optional mutual aid, return to HIS, confirm with the centre, then
        /// return to the front end and close.
        /// </summary>
        private void btSettlement_Click(object sender, EventArgs e)
        {
            bool is48Done = false;
            try
            {
                #region 前置验证
                //20221206，新增重复结算数据判断逻辑，判断当前recordID是否已存在结算数据。
                string strSql = string.Format(@"SELECT 1 FROM SQLUser.BS_MedInsuSettlement WHERE Interface_Dr = {0}  AND  Adm_Dr = '{1}' AND RecordID ='{2}' ",
                    Global.inf.interfaceDr, EscapeSqlValue(Global.pat.adm_Dr), EscapeSqlValue(Global.pat.recordID));
                // A total other than "0" means a settlement row already exists for this interface,
                // admission and record, so the handler stops before any centre call.
                var joRecordIDisExistParam = new JObject { { "sqlStr", strSql } };
                JObject joRecordIDisExist = mIS.DynamicQuery(joRecordIDisExistParam, "查询当前RecorID是否已存在数据！");
                if (JsonHelper.getDestValue(joRecordIDisExist, "result.total") != "0")
                {
                    MessageBox.Show("检测到存在重复结算，注意是否存在网络卡顿，延迟等情况，并即时向管理员反馈！");
                    return;
                }
                // Taken together the condition is true exactly when Global.pat.psn_no is null or
                // empty.
                if (!(!string.IsNullOrEmpty(Global.pat.psn_no) && !string.IsNullOrEmpty(Global.pat.psn_no))
                     || string.IsNullOrEmpty(Global.pat.psn_no))
                {
                    MessageBox.Show("未获取到有效的参保信息，请先点击读卡按钮！");
                    return;
                };
                //结算时判断是否开启了共济--20230803
                if (cbMutualAid.Checked == true && (string.IsNullOrEmpty(Global.pat.patExtend.prm_auther_certno) || string.IsNullOrEmpty(Global.pat.patExtend.prm_auther_no)))
                {
                    MessageBox.Show("未检测到该患者有共济授权人，请取消勾选共济结算！！");
                    return;
                }
                #endregion
                //-----------------------------------------11处理结算
                Global.pat.medType = this.cbAKA130.Text.Substring(0, this.cbAKA130.Text.IndexOf("."));
                //根据选择的二维码支付属性 进行后续业务
                Global.pat.payByQrCode = cbxQrCodePay.Checked;
                // When DtPsnType is set, the person-type grid must have a current row, or the
                // lookup below throws and the settlement ends in the catch.
                if (DtPsnType != null)
                {
                    // DtPsnType keeps the raw ykc296 codes, while the grid shows the translated
                    // copy. Both tables come from the same rows in the same order, so the index of
                    // the row bound to the grid's current row picks the matching raw code.
                    Global.pat.patExtend.ykc296 = DtPsnType.Rows[((DataTable)dgvPersonType.DataSource).Rows.IndexOf(((DataRowView)dgvPersonType.CurrentRow.DataBoundItem).Row)]["ykc296"].ToString(); ;
                }
                string tmpMsg = "";
                //贵阳市直对接单独对接
                if (Global.pat.patExtend.prm_yabtch != "GS01")
                {
                    // Pre-analysis runs only when it is switched on and the current operation is
                    // an outpatient settlement; a non-zero result stops before any centre call.
                    if (Global.curEvt.ext.isOpenAnalysis && Global.operationType == OperationType.SettlementOP)
                    {
                        if (hBus.PreAnalysis("1", "", out tmpMsg) != 0)
                        {
                            MessageBox.Show(tmpMsg);
                            return;
                        }
                    }
                }
                //投医保结算
                if (Set41Inpar(out tmpMsg) != 0)
                {
                    rtnMsg = tmpMsg;
                    MessageBox.Show("Set41Inpar" + tmpMsg);
                    return;
                }
                inpar_48 = tmpMsg;
                if (Global.pat.payByQrCode)
                {
                    // If call "48f" fails, call "48" is never made.
                    Set48fInpar(out tmpMsg);
                    if (yhHelper.invokeYHCom("48f", JObject.Parse(tmpMsg), out tmpMsg) != 0)
                    {
                        MessageBox.Show(tmpMsg);
                        rtnMsg = tmpMsg;
                        return;
                    }

                }

                if (yhHelper.invokeYHCom("48", JObject.Parse(inpar_48), out tmpMsg) != 0)
                {
                    MessageBox.Show(tmpMsg);
                    rtnMsg = tmpMsg;
                    return;
                }
                // From here until confirmYHCom succeeds, every early return calls cancleYHCom, and
                // the catch does the same through this flag.
                is48Done = true;
                // The message id and check value are kept so they can be put back into
                // Global.curEvt just before confirmation, whatever the calls in between leave
                // there.
                string msgID = Global.curEvt.msgid;
                string jyyzm = Global.curEvt.jyyzm;
                Global.pat.admType = 1;
                joSettlRtn = JObject.Parse(xmler.ToJSON(tmpMsg));
                // The reply's prm_akc190 is kept as the visit id in Global.pat.mdtrtID.
                Global.pat.mdtrtID = JsonHelper.getDestValue(joSettlRtn, "output.prm_akc190");
                
                if (mIS.saveSettlement(joSettlRtn, out tmpMsg) != 0)
                {
                    rtnMsg = "结算成功，但云医保平台保存失败" + tmpMsg;
                    yhHelper.cancleYHCom(out tmpMsg);
                    MessageBox.Show(rtnMsg);
                    return;
                }
                // The local save result is what goes to HIS later, unless mutual aid replaces it.
                JObject joLocalResult = JObject.Parse(tmpMsg);

                //保存中心结算返回数据
                saveToMi(out tmpMsg);
                //20231113-共济处理
                if (cbMutualAid.Checked)
                {
                    //获取当前医保自付金额,因为原先判断过授权人信息是否存在 所以此处获取金额时不需要再进行判断
                    decimal psnCashPay = decimal.Parse(JsonHelper.getDestValue(joSettlRtn, "output.psn_cash_pay"));
                    if (psnCashPay == 0)
                    {
                        MessageBox.Show("该患者自付金额为0，不需要进行共济支付！");
                    }
                    else
                    {
                        //构建共济参数对象
                        JObject mutualParam = new JObject();
                        mutualParam.Add("setl_id", JsonHelper.getDestValue(joSettlRtn, "output.prm_yka103"));
                        mutualParam.Add("psnCashPay", psnCashPay);
                        mutualParam.Add("MainSettlInfo", joSettlRtn);
                        //传递总结算信息joSettlRtn
                        MutualAid mutualAidSettlWindows = new MutualAid(mutualParam);
                        //检测到共济人的数据才会展示共济结算界面
                        if (mutualAidSettlWindows.dtSumumt.Rows.Count != 0)
                        {
                            
                            mutualAidSettlWindows.WindowState = FormWindowState.Maximized;
                            if (mutualAidSettlWindows.ShowDialog() == DialogResult.OK)
                            {
                                //更新结算入参和结算结果--赋值后续返回注入数据
                                joLocalResult= JObject.Parse(mutualAidSettlWindows.finalSettlementInfo);
                                joSettlRtn = mutualAidSettlWindows.joMainSettlInfo;
                                
                            }
                            else
                            {
                                rtnMsg = "开启共济支付失败，原因为收款员取消共济支付！";
                                yhHelper.cancleYHCom(out tmpMsg);
                                MessageBox.Show(rtnMsg);
                                return;                            
                            }
                        }
                        else
                        {
                            rtnMsg = "开启共济支付失败，原因为未检测到有效的被共济人的医保结算数据！";
                            yhHelper.cancleYHCom(out tmpMsg);
                            MessageBox.Show(rtnMsg);
                            return;  
                        }

                    }



                }
                //返回对应的值
                if (hIS.returnOutpatSettlementInfo(joLocalResult, joSettlRtn, out tmpMsg) != 0)
                {
                    rtnMsg = "返回结算信息给HIS" + tmpMsg;
                    yhHelper.cancleYHCom(out tmpMsg);
                    MessageBox.Show(rtnMsg);
                    return;
                }
                string info = tmpMsg;
                Global.curEvt.jyyzm = jyyzm;
                Global.curEvt.msgid = msgID;
                // After this succeeds the transaction is no longer cancelled on error, so
                // exceptions in the last steps are only logged and shown.
                if (yhHelper.confirmYHCom(out tmpMsg) != 0)
                {
                    rtnMsg = "中心确认失败" + tmpMsg;
                    yhHelper.cancleYHCom(out tmpMsg);
                    MessageBox.Show(rtnMsg);
                    return;
                }
                // Cleared so that an exception in the final steps does not cancel a confirmed
                // settlement.
                is48Done = false;
                JObject retInfo = JObject.Parse(info);
                //hIS前端接收返回
                hBus.returnToFrontEndAfterSettlement(joLocalResult, retInfo, out info);
                rtnMsg = JsonHelper.setIrisReturnValue(0, "结算成功", JObject.Parse(info)).ToString();
                // rtnFlag becomes 0 only on this path, just before the form closes.
                this.rtnFlag = 0;
                this.Close();
            }
            catch (Exception ex)
            {
                // The error is logged and shown. If call "48" succeeded and was not yet confirmed,
                // the centre transaction is cancelled.
                Global.writeLog(ex.Message);
                if (is48Done)
                {
                    yhHelper.cancleYHCom(out string cancelMsg);
                }
                rtnMsg = "结算异常：" + ex.Message;
                MessageBox.Show(rtnMsg);
            }
        }
        // 退出功能键
        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Returns the dictionary name when the lookup gives exactly one entry, and the original
        /// code for zero or several entries or any exception; each call makes its own query to mIS.
        /// </summary>
        private string convertDictionaryValue(string type, string code)
        {
            try
            {
                JObject jo = mIS.getSpecDictionary(Global.inf.interfaceDr.ToString(), type, code);
                string rtnValue = "";
                JArray ja = JArray.Parse(JsonHelper.getDestValue(jo, "result.data"));
                if (ja.Count == 1)
                {
                    return ja[0]["name"].ToString();
                }
                else
                    return code;
            }
            catch (Exception ex)
            {
                Global.writeLog("convertDictionaryValue", ex.Message, "");
                return code;
            }
        }

        /// <summary>
        /// The handler runs on both check and uncheck: checking selects item 10, "G11.工伤门诊", and
        /// unchecking resets the category to item 0, "11.普通门诊", replacing any earlier choice.
        /// </summary>
        private void rbGongShang_CheckedChanged(object sender, EventArgs e)
        {
            if (rbGongShang.Checked)
            {
                cbAKA130.SelectedIndex = 10;
            }
            else
            {
                cbAKA130.SelectedIndex = 0;
            }
        }
    }
}
