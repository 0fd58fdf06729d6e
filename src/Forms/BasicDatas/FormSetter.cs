using System.Windows.Forms;

namespace DordaVik.Forms.BasicDatas
{
    /// <summary>
    /// Column headers of the lists downloaded on the BasicData download tab. The columns bind to
    /// Column1..ColumnN of the DataTable that Common.TxtHelper.ToDataTable reads from the file.
    /// </summary>
    class FormSetter : DordaVik.FormSetter.GridViewSetterBase
    {
        /// <summary>
        /// 医师信息表头 (16列)
        /// </summary>
        public void SetHeaderTextOfDownloadDoctorInfo(DataGridView dgv)
        {
            SetHeaderText(dgv, "医师编码", "医师姓名", "性别", "证件类型", "证件号码", "出生日期", "民族", "执业类别",
                "执业范围", "专业技术职务", "执业证书编码", "执业科室", "定点医药机构编号", "联系电话", "有效标志", "经办时间");
        }

        /// <summary>
        /// 护士信息表头 (14列)
        /// </summary>
        public void SetHeaderTextOfDownloadNurseInfo(DataGridView dgv)
        {
            SetHeaderText(dgv, "护士编码", "护士姓名", "性别", "证件类型", "证件号码", "出生日期", "民族", "执业证书编码",
                "专业技术职务", "执业科室", "定点医药机构编号", "联系电话", "有效标志", "经办时间");
        }

        /// <summary>
        /// 定点医药机构信息表头 (32列)
        /// </summary>
        public void SetHeaderTextOfDownloadHospitalInfo(DataGridView dgv)
        {
            SetHeaderText(dgv, "定点医药机构编号", "定点医药机构名称", "统一社会信用代码", "定点医疗服务机构类型", "医院等级",
                "医疗机构类别", "所有制形式", "经营性质", "所属医保区划", "所属统筹区", "地址", "邮政编码", "法定代表人",
                "负责人", "联系人", "联系电话", "电子邮箱", "开户银行", "银行账号", "核定床位数", "实际开放床位数",
                "职工人数", "执业许可证号", "许可证有效期", "定点开始日期", "定点结束日期", "协议编号", "结算方式",
                "服务范围", "备注", "有效标志", "经办时间");
        }

        /// <summary>
        /// Only these columns are shown: auto-generation is turned off before the grid is bound.
        /// </summary>
        private void SetHeaderText(DataGridView dgv, params string[] headers)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            for (int i = 0; i < headers.Length; i++)
                AddDGVColumn(dgv, headers[i], "Column" + (i + 1), 150);
        }
    }
}
