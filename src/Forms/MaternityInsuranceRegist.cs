/*
 * Fills nothing itself: it sets up two read-only grids, HIS registration records and center
 * registration records, through GridViewSetter, and its close button only closes the form.
 */
using DordaVik.FormSetter;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 生育保险登记：HIS 登记记录与中心登记记录
    /// </summary>
    public partial class MaternityInsuranceRegist : Form
    {
        public MaternityInsuranceRegist()
        {
            InitializeComponent();
            // GridViewSetter runs after InitializeComponent, because both grids must exist first.
            GridViewSetter setter = new GridViewSetter();
            setter.SetHeaderTextOfMaternityInsuranceRegisterHisData(dgvHisData);
            setter.SetHeaderTextOfMaternityInsuranceRegisterCenterData(dgvCenterData);
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
