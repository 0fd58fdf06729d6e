using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 读卡前选择支付操作类别和医保批次
    /// </summary>
    public partial class ChooseCard : Form
    {
        /// <summary>
        /// 支付操作类别 prm_payoptype，取下拉项的前两位
        /// </summary>
        public string cardType;

        /// <summary>
        /// 医保批次 prm_yabtch：省本级 9900，市本级 0100，工伤 GS01
        /// </summary>
        public string prmYabtch;

        public ChooseCard()
        {
            InitializeComponent();
            // Same defaults as OutPatientIntegratedServices: "02.门诊结算" and 市本级.
            this.cbCardType.SelectedIndex = 1;
            rbGuiYang.Checked = true;
        }

        private void btYes_Click(object sender, EventArgs e)
        {
            // Every item starts with its two-character code, e.g. "02.门诊结算" gives "02".
            cardType = cbCardType.Text.Substring(0, 2);
            if (rbGuiZhou.Checked)
            {
                prmYabtch = "9900";
            }
            if (rbGuiYang.Checked)
            {
                prmYabtch = "0100";
            }
            if (rbGongShang.Checked)
            {
                prmYabtch = "GS01";
            }
            DialogResult = DialogResult.OK;
        }

        private void btNO_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
