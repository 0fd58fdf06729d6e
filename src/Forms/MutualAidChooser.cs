using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 共济支付金额：从共济账户支付的金额，不超过个人现金支付部分
    /// </summary>
    public partial class MutualAidChooser : Form
    {
        /// <summary>
        /// 共济支付金额
        /// </summary>
        public string mutualAidPay;

        public MutualAidChooser(string psnCashPay)
        {
            InitializeComponent();
            lbPsnCashPay.Text = "个人现金支付金额：" + psnCashPay;
            // The whole cash part is offered; the cashier may lower it.
            tbMutualAidPay.Text = psnCashPay;
        }

        private void btYes_Click(object sender, EventArgs e)
        {
            mutualAidPay = tbMutualAidPay.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btNO_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
