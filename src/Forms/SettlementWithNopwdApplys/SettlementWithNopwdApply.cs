/*
 * Edits one shared flag, Global.pat.patExtend.isSettlementWithNopwd: the constructor loads it into
 * the check box and OK writes the box back, so Cancel discards any change made in the dialog.
 */
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms.SettlementWithNopwdApplys
{
    /// <summary>
    /// 无密码结算申请：设置当前患者的无密码结算标志（结算时改用 41d，并需录入原因）
    /// </summary>
    public partial class SettlementWithNopwdApply : Form
    {
        public SettlementWithNopwdApply()
        {
            InitializeComponent();
            // The box shows the flag's value at the time the form is built; later changes made
            // elsewhere are not reflected while it is open.
            cbSettlementWithNopwd.Checked = Global.pat.patExtend.isSettlementWithNopwd;
        }

        private void btYes_Click(object sender, EventArgs e)
        {
            // Written like isMutualAid in OutpatientRegistration; Z5 reads the flag.
            Global.pat.patExtend.isSettlementWithNopwd = cbSettlementWithNopwd.Checked;
            DialogResult = DialogResult.OK;
        }

        private void btNO_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
