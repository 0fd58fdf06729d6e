using DordaVik.FormSetter;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算信息展示：中心（预）结算返回的 output 各项，收款员确认或取消
    /// </summary>
    public partial class SettlementInfo : Form
    {
        public SettlementInfo(JObject joSettlement)
        {
            InitializeComponent();
            setSettlementRows(joSettlement);
        }

        /// <summary>
        /// One row per scalar item of output; nested lists such as sqldata are not shown.
        /// </summary>
        private void setSettlementRows(JObject joSettlement)
        {
            Dictionary<string, string> names = getItemNames();
            JObject output = joSettlement["output"] as JObject;
            if (output == null)
            {
                return;
            }
            foreach (JProperty item in output.Properties())
            {
                if (item.Value is JContainer)
                {
                    continue;
                }
                // prm_yka055 is named by its bare code yka055, as in the centre settlement grid.
                string code = item.Name.StartsWith("prm_") ? item.Name.Substring(4) : item.Name;
                string name;
                names.TryGetValue(code, out name);
                dgvSettlInfo.Rows.Add(item.Name, name ?? "", item.Value.ToString());
            }
        }

        /// <summary>
        /// The Chinese names come from the centre settlement data header
        /// (SetHeaderTextOfDgvCenterSettlData), plus the two items it does not list.
        /// </summary>
        private Dictionary<string, string> getItemNames()
        {
            Dictionary<string, string> names = new Dictionary<string, string>();
            DataGridView dgv = new DataGridView();
            new GridViewSetter().SetHeaderTextOfDgvCenterSettlData(dgv);
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                names[column.Name] = column.HeaderText.Trim();
            }
            dgv.Dispose();
            names["akc087"] = "个人账户余额";
            names["psn_cash_pay"] = "个人现金支付额";
            return names;
        }

        private void btYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btNO_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
