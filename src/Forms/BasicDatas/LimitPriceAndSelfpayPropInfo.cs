/*
 * Shows two read-only grids for one catalogue code passed to the constructor: limit-price rows and
 * self-pay proportion rows. The constructor adds the grid columns by hand, and on Load each grid
 * is bound to the result of the same paged directory query, sent through MIIrisServices with a
 * different directoryType. A failed or empty query leaves that grid's DataSource null, so the grid
 * shows only its headers.
 */
using DordaVik.Business;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms.BasicDatas
{
    /// <summary>
    /// 医保目录的限价信息和自付比例信息
    /// </summary>
    public partial class LimitPriceAndSelfpayPropInfo : Form
    {
        /// <summary>
        /// One service instance per form, shared by both queries.
        /// </summary>
        private MIIrisServices mIS = new MIIrisServices();
        /// <summary>
        /// Fixed at construction; shown in the caption and sent as directoryCode in every query.
        /// </summary>
        private string insuCode;

        public LimitPriceAndSelfpayPropInfo(string insuCode)
        {
            InitializeComponent();
            this.insuCode = insuCode;
            this.Text = "限价及自付比例信息：" + insuCode;
            // The fields are those the downloads store through 09010084 and 09010085
            // (DataImport.GetMIDirLimitPriceByTxt / GetMIDirSelfPersentInfoByTxt).
            addColumn(dgvLimitPrice, "医保目录编码", "Code");
            addColumn(dgvLimitPrice, "医保目录限价类型", "LimitType");
            addColumn(dgvLimitPrice, "医保目录超限处理方式", "DisposeWay");
            addColumn(dgvLimitPrice, "参保所属医保区划", "InsuranceAreaCode");
            addColumn(dgvLimitPrice, "开始日期", "BeginDate");
            addColumn(dgvLimitPrice, "结束日期", "EndDate");
            addColumn(dgvLimitPrice, "医保目录定价上限金额", "UpLimitAmount");
            addColumn(dgvLimitPrice, "有效标志", "ValidFlag");
            addColumn(dgvSelfpayProp, "医保目录编码", "Code");
            addColumn(dgvSelfpayProp, "医保目录自付比例人员类别", "PersonnelType");
            addColumn(dgvSelfpayProp, "目录自付比例类别", "ProportionType");
            addColumn(dgvSelfpayProp, "参保所属医保区划", "InsuranceAreaCode");
            addColumn(dgvSelfpayProp, "开始日期", "BeginDate");
            addColumn(dgvSelfpayProp, "结束日期", "EndDate");
            addColumn(dgvSelfpayProp, "自付比例", "SelfProportion");
            addColumn(dgvSelfpayProp, "有效标志", "ValidFlag");
        }

        /// <summary>
        /// Name and DataPropertyName are both the JSON field name, so each column binds to the
        /// DataTable column of that name; a field missing from the response leaves its column
        /// empty. Every column gets a fixed width of 150.
        /// </summary>
        private void addColumn(DataGridView dgv, string headerText, string dataPropertyName)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.Name = dataPropertyName;
            column.Width = 150;
            dgv.Columns.Add(column);
        }

        private void LimitPriceAndSelfpayPropInfo_Load(object sender, EventArgs e)
        {
            // Limit-price is queried first, then self-pay; each call can raise its own error box.
            dgvLimitPrice.DataSource = queryRows("LimitPrice");
            dgvSelfpayProp.DataSource = queryRows("SelfpayProportion");
        }

        /// <summary>
        /// Paged directory query 09010042 for one catalogue code; directoryType uses the names of
        /// getDirectoryMaxVersionNO for the limit-price and self-pay tables.
        /// </summary>
        private DataTable queryRows(string directoryType)
        {
            JObject reqConditon = new JObject();
            // Only the first page of at most 100 rows is requested, so rows past the hundredth for
            // one code are not shown.
            reqConditon.Add("currentPage", 1);
            reqConditon.Add("pageSize", 100);
            reqConditon.Add("serviceCode", "09010042");
            reqConditon.Add("directoryType", directoryType);
            reqConditon.Add("directoryCode", insuCode);
            reqConditon.Add("directoryName", "");
            reqConditon.Add("approvalNO", "");
            reqConditon.Add("verNO", "");
            reqConditon.Add("directoryDr", Global.inf.interfaceDr);
            JObject joRtn = mIS.getMIDirectoryByPagination(reqConditon);
            // A missing errorCode yields null, which is not "0", so it is treated as a failure
            // just like any non-zero code.
            if (joRtn["errorCode"]?.ToString() != "0")
            {
                MessageBox.Show("IRIS数据返回错误:" + joRtn["errorMessage"]);
                return null;
            }
            // The as-cast gives null when result.rows is absent or is not an array; Newtonsoft's
            // DataTable conversion then builds the columns from the row properties.
            JArray rows = joRtn.SelectToken("result.rows") as JArray;
            return rows == null ? null : (DataTable)rows.ToObject(typeof(DataTable));
        }
    }
}
