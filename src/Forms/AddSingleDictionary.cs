/*
 * Collects one dictionary category and one entry in a modal dialog and returns them as JSON. The
 * DataRow constructor prefills the four boxes for editing, and the parameterless one starts them
 * blank. On 确定, the trimmed texts and the global hospital and interface ids go into joPamam as
 * dicObj and detailObj, and the dialog closes with OK. The caller should read joPamam only after
 * that result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;

namespace DordaVik.Forms
{
    /// <summary>
    /// 新增/修改单条字典：字典表（09010073）和字典明细（09010074）
    /// </summary>
    public partial class AddSingleDictionary : Form
    {
        /// <summary>
        /// dicObj 为字典，detailObj 为字典明细（HBDictionaryDr 由调用方补上）
        /// </summary>
        public JObject joPamam = new JObject();

        public AddSingleDictionary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修改：dr 为字典表查询（09010043）的当前行
        /// </summary>
        public AddSingleDictionary(DataRow dr)
        {
            InitializeComponent();
            tbInsuCode.Text = getValue(dr, "insuCode");
            tbCode.Text = getValue(dr, "code");
            tbDescripts.Text = getValue(dr, "descripts");
            tbPinyinSearchCode.Text = getValue(dr, "pinyinSearchCode");
        }

        /// <summary>
        /// A column missing from the row's table gives an empty string instead of throwing, and a
        /// DBNull value also becomes empty text through ToString.
        /// </summary>
        private string getValue(DataRow dr, string columnName)
        {
            return dr.Table.Columns.Contains(columnName) ? dr[columnName].ToString() : "";
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            JObject dicObj = new JObject();
            dicObj.Add("HospitalDr", Global.inf.hospitalDr);
            dicObj.Add("InterfaceDr", Global.inf.interfaceDr);
            dicObj.Add("InsuCode", tbInsuCode.Text.Trim());
            JObject detailObj = new JObject();
            detailObj.Add("HospitalDr", Global.inf.hospitalDr);
            detailObj.Add("InterfaceDr", Global.inf.interfaceDr);
            detailObj.Add("Code", tbCode.Text.Trim());
            detailObj.Add("Descripts", tbDescripts.Text.Trim());
            detailObj.Add("PinyinSearchCode", tbPinyinSearchCode.Text.Trim());
            // A new object replaces joPamam on every press, so pressing again never adds a key
            // twice and never hits JObject.Add's duplicate-key exception.
            joPamam = new JObject();
            joPamam.Add("dicObj", dicObj);
            joPamam.Add("detailObj", detailObj);
            DialogResult = DialogResult.OK;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
