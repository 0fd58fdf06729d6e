/*
 * Collects a free-text reason: OK copies it into the public reason field, while Cancel leaves
 * reason untouched, which is null on a fresh form.
 */
using System;
using System.Windows.Forms;

namespace DordaVik.Forms.SettlementWithNopwdApplys
{
    /// <summary>
    /// 无密码结算原因，结算时写入 prm_aae013
    /// </summary>
    public partial class ApplyReason : Form
    {
        /// <summary>
        /// 无密码结算原因
        /// </summary>
        public string reason;

        public ApplyReason()
        {
            InitializeComponent();
        }

        private void btYes_Click(object sender, EventArgs e)
        {
            // Whitespace-only input becomes an empty string, which is still returned with OK.
            reason = tbReason.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btNO_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
