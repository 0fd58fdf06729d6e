/*
 * Edits one catalogue entry in a dialog and hands it back to the caller as a JSON object. A
 * constructor selects the entry type in the disabled type combo, loads the lookup pickers for
 * types 0 and 2, and can prefill every field from a DataRow. Picker rows come from
 * GetDBLKComboxTable, which sends a SQL string to the insurance service through InvokeHelper and
 * turns the reply's "result" into a DataTable. Four private fields hold the category and
 * charge-item-level code and name; setValue or the AfterSelector handlers fill them, and
 * AssignToJoParam reads them. On confirm, joPamam is filled and DialogResult becomes OK, so the
 * caller reads joPamam after ShowDialog returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PTControl;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik
{
    public partial class AddSingleDirectory : Form
    {
        private Panel pnlTop;
        private Label label24;
        private Panel pnlBottom;
        private Label lbCode;
        private TextBox tbCode;
        private Label lbName;
        private TextBox tbName;
        private Label lbLocateCode;
        private TextBox tbLocateCode;
        private Label lbDosageName;
        private TextBox tbDosageName;
        private Label lbCategory;
        private Label lbSpecification;
        private TextBox tbSpecification;
        private Label lbEndDate;
        private TextBox tbEndDate;
        private Label lbPinyinSearchCode;
        private TextBox tbPinyinSearchCode;
        private Label lbApprovalNO;
        private TextBox tbApprovalNO;
        private Label lbVersionNO;
        private TextBox tbVersionNO;
        private Label lbVersionName;
        private TextBox tbVersionName;
        private Label lbUniqueRecordNO;
        private TextBox tbUniqueRecordNO;
        private Label lbManufacturers;
        private TextBox tbManufacturers;
        private Label lbNationalName;
        private TextBox tbNationalName;
        private Label lbNationalCode;
        private TextBox tbNationalCode;
        private Label lbChargeItemLevel;
        private Label lbLocateName;
        private TextBox tbLocateName;
        private Label lbSafetyCode;
        private TextBox tbSafetyCode;
        private Label lbDosageCode;
        private TextBox tbDosageCode;
        private Label lbUnitOfPackag;
        private TextBox tbUnitOfPackag;
        private Label lbUnitOfValuation;
        private TextBox tbUnitOfValuation;
        private Label lbStartDate;
        private TextBox tbStartDate;
        private Panel pnlClient;
        private Button btnNo;
        private Button btnYes;
        private ComboBox cbxDirecType;
        private CheckBox cbLimitFlag;
        private CheckBox cbSpecialFlag;
        private CheckBox cbUseFlag;
        private CheckBox cbValidFlag;
        private Panel panel2;
        private GroupBox gbExceptContent;
        private RichTextBox rtbExceptContent;
        private GroupBox gbInstructions;
        private RichTextBox rtbInstructions;
        private Panel panel1;
        private GroupBox groupBox3;
        private RichTextBox rtbLimitRange;
        private GroupBox gbConnotation;
        private RichTextBox rtbConnotation;
        private TextBox tbNote;
        private Label lbNote;
        private TextBox tbCompany;
        private Label lbCompany;
        private Label label1;
        /// <summary>
        /// These pickers are public and are filled by initDrugForm. dblkcbxChargeItemType gets the
        /// same query as dblkcbxCategory but has no AfterSelector handler, so choosing a row in it
        /// changes none of the code fields.
        /// </summary>
        public DBLookupCombox dblkcbxChargeItemType;
        public DBLookupCombox dblkcbxChargeItemLevel;
        public DBLookupCombox dblkcbxCategory;

        /// <summary>
        /// Zero-based index into the cbxDirecType items. It is sent as HisType plus one, so 2
        /// selects "材料" and is sent as HisType 3.
        /// </summary>
        private int direcType;

        /// <summary>
        /// These four fields stay null until setValue finds a matching picker row or the user picks
        /// one. AssignToJoParam sends whatever they hold at that moment.
        /// </summary>
        private string chargeItemLevel;
        private string chargeItemLevelName;
        private string categoryCode;
        private string categoryName;

        /// <summary>
        /// Filled only by AssignToJoParam. JObject.Add rejects a key that is already present, so
        /// the object must still be empty when that method runs.
        /// </summary>
        public JObject joPamam = new JObject();

        /// <summary>
        /// No type is selected here and initForm is not called, so the pickers get no DataSource.
        /// </summary>
        public AddSingleDirectory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 入参判定药品目录
        /// </summary>
        /// <param name="direcType"></param>
        public AddSingleDirectory(int direcType)
        {
            // The controls must exist before SelectedIndex is set. A value outside 0..8 makes the
            // ComboBox throw ArgumentOutOfRangeException.
            InitializeComponent();
            this.direcType = direcType;
            cbxDirecType.SelectedIndex = this.direcType;
            // Runs after direcType is stored because initForm switches on that field.
            initForm();
        }

        /// <summary>
        /// 入参判定药品目录
        /// </summary>
        /// <param name="direcType"></param>
        public AddSingleDirectory(int direcType,DataRow dr)
        {
            // setValue runs after initForm so the picker tables are loaded when it looks up the
            // category and level names.
            InitializeComponent();
            this.direcType = direcType;
            cbxDirecType.SelectedIndex = this.direcType;
            initForm();
            // If direcType has no picker data (anything but 0 or 2), DataSource is null. setValue
            // then skips the picker name lookups and still fills the remaining fields.
            setValue(dr);
        }

        /// <summary>
        /// Wired to pnlClient.Paint by the designer; it draws nothing.
        /// </summary>
        private void pnlClient_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. joPamam is left empty on this path.
            DialogResult = DialogResult.Cancel;
        }

        private void setTextBoxEnabled(bool b)
        {
            // Only direct children of pnlClient are scanned. The RichTextBox fields sit in nested
            // panels and are not TextBox instances, so this loop never touches them.
            Control.ControlCollection cs = pnlClient.Controls;
            foreach (var ctl in cs)
            {
                if (ctl is TextBox)
                    ((TextBox)ctl).Enabled = b;
            }
        }

        /// <summary>
        /// Only the exact string "1" gives true; "", "0", "Y" and "true" all give false. A numeric
        /// column holding 1 becomes "1" through ToString and so is checked.
        /// </summary>
        private bool getFlag(string value)
        {
            if (value == "")
            {
                return false;
            }
            else if (value == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 初始化

        /// <summary>
        /// For every type other than 0 and 2, the text boxes are enabled and the pickers stay
        /// without data.
        /// </summary>
        private void initForm()
        {
            setTextBoxEnabled(true);
            switch (direcType)
            {
                case 0:
                    initDrugForm();
                    break;
                case 2:
                    initDrugForm();
                    break;
            }
        }

        #endregion 初始化

        #region 设置药品信息

        /// <summary>
        /// Reads fixed column names from the row; a missing column throws, and the catch reports
        /// it. Fields after the failing column keep their previous values. tbLocateName and
        /// tbCompany are not filled from the row.
        /// </summary>
        private void setValue(DataRow dr)
        {
            try
            {
                tbCode.Text = dr["Code"].ToString();
                tbName.Text = dr["Name"].ToString();
                tbLocateCode.Text = dr["LocateCode"].ToString();
                tbSafetyCode.Text = dr["DrugSafetyStandardCode"].ToString();
                tbDosageName.Text = dr["DosageFormName"].ToString();
                tbDosageCode.Text = dr["DosageFormCode"].ToString();
                categoryCode = dr["CategoryCode"].ToString();
                DataTable dbCategoryTable = (DataTable)dblkcbxCategory.DataSource;
                // Compares raw codes without trimming and scans every row, so the last matching
                // row wins. If no row matches, categoryName keeps its earlier value.
                for (int i = 0; dbCategoryTable != null && i < dbCategoryTable.Rows.Count; i++)
                {
                    if (dbCategoryTable.Rows[i]["Code"].ToString() == categoryCode)
                    {
                        // A chained assignment that writes one name into both pickers and into
                        // categoryName.
                        dblkcbxChargeItemType.Text = dblkcbxCategory.Text = categoryName = dbCategoryTable.Rows[i]["Name"].ToString();
                    }
                }
                tbSpecification.Text = dr["Specification"].ToString();
                tbUnitOfPackag.Text = dr["UnitOfPackag"].ToString();
                tbUnitOfValuation.Text = dr["UnitOfValuation"].ToString();
                tbStartDate.Text = dr["StartDate"].ToString();
                tbEndDate.Text = dr["EndDate"].ToString();
                tbPinyinSearchCode.Text = dr["PinyinSearchCode"].ToString();
                rtbInstructions.Text = dr["Instructions"].ToString();
                rtbExceptContent.Text = dr["ExceptContent"].ToString();
                rtbConnotation.Text = dr["Connotation"].ToString();
                rtbLimitRange.Text = dr["LimitRange"].ToString();
                tbNote.Text = dr["Note"].ToString();
                tbApprovalNO.Text = dr["ApprovalNO"].ToString();
                tbVersionNO.Text = dr["VersionNO"].ToString();
                tbVersionName.Text = dr["VersionName"].ToString();
                cbUseFlag.Checked = getFlag(dr["UseFlag"].ToString());
                cbSpecialFlag.Checked = getFlag(dr["SpecialFlag"].ToString());
                cbLimitFlag.Checked = getFlag(dr["LimitFlag"].ToString());
                cbValidFlag.Checked = getFlag(dr["ValidFlag"].ToString());
                tbUniqueRecordNO.Text = dr["UniqueRecordNO"].ToString();
                tbNationalCode.Text = dr["NationalCode"].ToString();
                tbNationalName.Text = dr["NationalName"].ToString();
                tbManufacturers.Text = dr["Manufacturers"].ToString();
                // An empty level only clears the picker text. chargeItemLevel and
                // chargeItemLevelName keep their earlier values.
                if (dr["ChargeItemLevel"].ToString() != "")
                {
                    chargeItemLevel = dr["ChargeItemLevel"].ToString();
                    DataTable dbchargeItemLevelTable = (DataTable)dblkcbxChargeItemLevel.DataSource;
                    for (int i = 0; dbchargeItemLevelTable != null && i < dbchargeItemLevelTable.Rows.Count; i++)
                    {
                        if (dbchargeItemLevelTable.Rows[i]["Code"].ToString() == chargeItemLevel)
                        {
                            dblkcbxChargeItemLevel.Text = chargeItemLevelName = dbchargeItemLevelTable.Rows[i]["Name"].ToString();
                        }
                    }
                }
                else
                {
                    dblkcbxChargeItemLevel.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("setDrugInfo" + ex.Message);
            }
        }

        #endregion 设置药品信息

        #region 设置Jo参数，用于生产JsonData

        private void AssignToJoParam()
        {
            // Taken from the combo text, which follows the SelectedIndex set from direcType in the
            // constructor.
            string HisTypeName = cbxDirecType.Text;
            string hiscustomItem = tbPinyinSearchCode.Text;
            if (tbPinyinSearchCode.Text == "")
            {
                hiscustomItem = "";
            }
            joPamam.Add("Code", tbCode.Text);//d医保药品代码
            joPamam.Add("Name", tbName.Text);//d药品名称
            // Converts the zero-based index to one-based: 0 becomes 1, 8 becomes 9.
            joPamam.Add("HisType", direcType + 1);
            joPamam.Add("HisTypeName", HisTypeName);
            joPamam.Add("LocateCode", tbLocateCode.Text);//d省内统一编码
            joPamam.Add("LocateName", tbLocateName.Text);
            joPamam.Add("DrugSafetyStandardCode", tbSafetyCode.Text);
            joPamam.Add("DosageFormCode", tbDosageCode.Text);//d剂型代码
            joPamam.Add("DosageFormName", tbDosageName.Text);//d剂型型号对应名称
            // Comes from the category field, not from the picker text, so typing in the picker
            // without selecting a row does not change what is sent.
            joPamam.Add("CategoryCode", categoryCode);
            joPamam.Add("CategoryName", categoryName);
            joPamam.Add("Specification", tbSpecification.Text);//d规格
            // Always sent as an empty string.
            joPamam.Add("SpecificationCode", "");
            joPamam.Add("UnitOfPackag", tbUnitOfPackag.Text);//d包装单位
            joPamam.Add("UnitOfValuation", tbUnitOfValuation.Text);//d计价单位
            joPamam.Add("StartDate", tbStartDate.Text);//d开始日期
            joPamam.Add("EndDate", tbEndDate.Text);//d结束日期
            joPamam.Add("PinyinSearchCode", hiscustomItem);//d拼音助记码
            joPamam.Add("Instructions", rtbInstructions.Text);
            joPamam.Add("ExceptContent", rtbExceptContent.Text);
            joPamam.Add("Connotation", rtbConnotation.Text);
            joPamam.Add("Note", tbNote.Text);//备注
            // Convert.ToInt32 on a bool gives 1 or 0, which matches the "1" that getFlag reads
            // back.
            joPamam.Add("ValidFlag", Convert.ToInt32(cbValidFlag.Checked));//d有效性标志
            joPamam.Add("ApprovalNO", tbApprovalNO.Text);//d批准文号
            joPamam.Add("VersionNO", tbVersionNO.Text);//d版本号
            joPamam.Add("VersionName", tbVersionName.Text);//d版本名称
            joPamam.Add("UseFlag", Convert.ToInt32(cbUseFlag.Checked));//使用标志
            joPamam.Add("SpecialFlag", Convert.ToInt32(cbSpecialFlag.Checked));//d特殊药品标志
            joPamam.Add("LimitFlag", Convert.ToInt32(cbLimitFlag.Checked));//限制目录标志
            joPamam.Add("LimitRange", rtbLimitRange.Text);
            joPamam.Add("UniqueRecordNO", tbUniqueRecordNO.Text);
            joPamam.Add("NationalCode", tbNationalCode.Text);
            joPamam.Add("NationalName", tbNationalName.Text);
            joPamam.Add("Manufacturers", tbManufacturers.Text);
            // Local clock time, with hours in 24-hour form.
            joPamam.Add("UpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Sends the same category code again under a second key.
            joPamam.Add("ChargeItemType", categoryCode);
            joPamam.Add("ChargeItemLevel", chargeItemLevel);
            joPamam.Add("ChargeItemLevelName", chargeItemLevelName);
            joPamam.Add("Company", tbCompany.Text);
        }

        #endregion 设置Jo参数

        #region 初始化药品

        private void initDrugForm()
        {
            // Switches these labels to the red already used for lbCode and lbName in the designer.
            lbApprovalNO.ForeColor = Color.Red;
            lbSpecification.ForeColor = Color.Red;
            lbManufacturers.ForeColor = Color.Red;
            lbUnitOfPackag.ForeColor = Color.Red;
            lbCompany.ForeColor = Color.Red;
            //初始化收费项目类别下拉框
            string sqlwhere = " and A.Interface_Dr = '" + Global.inf.InsuRegionInterfaceDr.ToString() + "'";
            // Both queries share the same join and interface filter and differ only in InsuCode.
            // Each returns Code and Name columns, which setValue and the AfterSelector handlers
            // read by name.
            string sqlStr = "SELECT B.Code,B.Descripts AS Name FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr " +
                " WHERE A.InsuCode = 'medChrgitmType'" + sqlwhere;
            SetDBLKCombox(ref dblkcbxCategory, sqlStr);
            SetDBLKCombox(ref dblkcbxChargeItemType, sqlStr);
            sqlStr = "SELECT B.Code,B.Descripts AS Name FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr " +
                " WHERE A.InsuCode = 'chrgitmLv'" + sqlwhere;
            SetDBLKCombox(ref dblkcbxChargeItemLevel, sqlStr);
        }

        //设置下拉框
        private void SetDBLKCombox(ref DBLookupCombox dblcbx, string sqlStr)
        {
            dblcbx.sDisplayField = "Code,Name,SearchCode";//查询内容
            dblcbx.sDisplayMember = "名称";//查询内容对应字段名称
            dblcbx.sKeyWords = "Code,SearchCode";
            // Everything below indexes DataGridView columns 0 to 2, so it relies on the grid
            // having at least three columns once DataSource is set. That is why it must follow
            // this assignment.
            dblcbx.DataSource = GetDBLKComboxTable(sqlStr);
            dblcbx.RowFilterVisible = true;
            dblcbx.TextBox.Width = 400;
            dblcbx.DataGridView.Width = 400;
            dblcbx.DataGridView.Columns[0].Name = "编码";
            dblcbx.DataGridView.Columns[1].Name = "名称";
            dblcbx.DataGridView.Columns[2].Name = "查找码";
            dblcbx.DataGridView.Columns[0].Width = 100;
            dblcbx.DataGridView.Columns[1].Width = 200;
        }

        //获取下拉框内容
        private DataTable GetDBLKComboxTable(string sqlStr)
        {
            // Builds {"params":[{"sqlStr":...}],"code":"09010014"} and sends its text through
            // InvokeHelper.
            InvokeHelper helper = new InvokeHelper();
            dynamic Params = new JObject();
            dynamic conParams = new JObject();
            conParams.sqlStr = sqlStr;
            JArray ed = new JArray();
            ed.Add(conParams);
            Params.Add("params", JArray.FromObject(ed));
            Params.code = "09010014";
            string javaMsg = Params.ToString();
            JObject Result = helper.invokeInsuService(javaMsg, "获取下拉框消息");
            // The "result" token must be convertible to a DataTable; a missing token or a
            // non-tabular value throws here, and nothing in this method catches it.
            DataTable dt = (DataTable)Result["result"].ToObject(typeof(DataTable));
            return dt;
        }

        #endregion 初始化药品

        #region 保存

        private void btnYes_Click(object sender, EventArgs e)
        {
            // joPamam is filled before DialogResult is set, so it is complete when the caller's
            // ShowDialog returns OK.
            AssignToJoParam();
            DialogResult = DialogResult.OK;
        }

        #endregion 保存

        private void dblkcbxCategory_AfterSelector(object sender, AfterSelectorEventArgs e)
        {
            // e.Value is the chosen grid row, and its bound DataRowView carries the query's Code
            // and Name columns. Unlike setValue, these values are trimmed.
            DataGridViewRow curRow = e.Value as DataGridViewRow;
            DataRowView DrV = curRow.DataBoundItem as DataRowView;
            categoryCode = DrV["Code"].ToString().Trim();
            categoryName = DrV["Name"].ToString().Trim();
        }

        private void dblkcbxChargeItemLevel_AfterSelector(object sender, AfterSelectorEventArgs e)
        {
            DataGridViewRow curRow = e.Value as DataGridViewRow;
            DataRowView DrV = curRow.DataBoundItem as DataRowView;
            // Same pattern as dblkcbxCategory_AfterSelector, storing the trimmed code and name in
            // the charge-item-level fields.
            chargeItemLevel = DrV["Code"].ToString().Trim();
            chargeItemLevelName = DrV["Name"].ToString().Trim();
        }
    }
}
