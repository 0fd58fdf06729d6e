/*
 * Builds column layouts for WinForms DataGridView controls that show medical-insurance and
 * hospital (HIS) data: interface settings, dictionaries and catalogs, transaction logs,
 * registrations, settlements, clearing and reconciliation results. Each public layout method works
 * only on the grid passed to it. It first removes every existing column and then adds columns, in
 * display order, through three private helpers that create text, check box or combo columns. Each
 * helper gives its column a Name equal to the bound field name. The class keeps no state, so one
 * instance can lay out any number of grids. Transpose stands apart: it turns a grid's first row
 * into a two-column name/value table.
 */
using System.Data;
using System.Windows.Forms;

namespace DordaVik.FormSetter
{
    /// <summary>
    /// Holds no fields, so calls on different grids never affect one another; a layout is rebuilt
    /// from nothing on each call because every public method clears the grid's columns first.
    /// </summary>
    internal class GridViewSetter
    {
        #region 公共代码
        /// <summary>
        /// 普通列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="headerText"></param>
        /// <param name="dataPropertyName"></param>
        /// <param name="width"></param>
        private void AddDGVColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            // Adds a plain text column. The header shows headerText, the column is width pixels
            // wide (120 when no width is given), and it binds to the data field named
            // dataPropertyName. For example, ("编码", "Code", 250) adds a 250-pixel column that
            // fills from the bound row's Code field.
            DataGridViewColumn columns = new DataGridViewTextBoxColumn();
            columns.HeaderText = headerText;
            columns.Width = width;
            columns.DataPropertyName = dataPropertyName;
            // The column's Name is set to the bound field name, not the header text. Columns can
            // therefore be found by field name through dgv.Columns["Code"], and Transpose labels
            // its rows with these field names.
            columns.Name = dataPropertyName;
            // Columns.Add appends, so the order of calls in each layout method is the
            // left-to-right order on screen.
            dgv.Columns.Add(columns);
        }

        private void AddDGVCheckBoxColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            // Same steps as AddDGVColumn, but it creates a check box column, so the bound value is
            // drawn as a check box and not as text. In this file it is only used for the UseFlag
            // field.
            DataGridViewColumn columns = new DataGridViewCheckBoxColumn();
            columns.HeaderText = headerText;
            columns.Width = width;
            columns.DataPropertyName = dataPropertyName;
            columns.Name = dataPropertyName;
            dgv.Columns.Add(columns);
        }

        /// <summary>
        /// 下拉列
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dgv"></param>
        /// <param name="headerText"></param>
        /// <param name="dataPropertyName"></param>
        /// <param name="width"></param>
        private void AddDGVComboxColumn(DataTable dt, DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            // Creates a drop-down column whose choices come from the table dt. The bound field
            // holds the stored value, and the cell shows the matching display text.
            DataGridViewComboBoxColumn columns = new DataGridViewComboBoxColumn();
            // The grid keeps a reference to dt as its list source. Rows added to or removed from
            // that table later change the choices the column offers.
            columns.DataSource = dt;
            columns.HeaderText = headerText;
            columns.Width = width;
            columns.DataPropertyName = dataPropertyName;
            columns.Name = dataPropertyName;
            // dt must contain a "descripts" column for the shown text and an "id" column for the
            // stored value. A bound value that matches no id is reported through the grid's
            // DataError event, not shown.
            columns.DisplayMember = "descripts";
            columns.ValueMember = "id";
            dgv.Columns.Add(columns);
        }
        #endregion

        /// <summary>
        /// 接口维护表头
        /// </summary>
        /// <param name="dt">医院DataTable</param>
        /// <param name="dgv">表格视图</param>
        public void SetHeaderTextOfInterfaceMaintain(DataTable dt, DataGridView dgv)
        {
            // Clear removes all columns, including any made in the designer, before the
            // interface-maintenance layout is built. AutoGenerateColumns is left as the grid
            // already had it.
            dgv.Columns.Clear();
            // The first column is a drop-down over the hospital table dt. HospitalDr holds an id
            // from dt and is shown as that row's descripts text, so dt must be filled before this
            // call for names to appear.
            AddDGVComboxColumn(dt, dgv, "医院ID", "HospitalDr", 200);
            AddDGVColumn(dgv, "编码", "InterfaceID", 200);
            AddDGVColumn(dgv, "名称", "InterfaceName", 200);
            AddDGVColumn(dgv, "中心编码", "HospitalNO", 120);
            AddDGVColumn(dgv, "医院等级", "HospitalLevel", 120);
            AddDGVColumn(dgv, "中心网址", "CenterURL", 120);
            AddDGVColumn(dgv, "中心网址2", "CenterURL2", 120);
            AddDGVColumn(dgv, "对应DLL名称", "DLLName", 120);
            AddDGVColumn(dgv, "区划代码", "AreaCode", 120);
            // UseFlag is shown as a check box. Any other layout that binds UseFlag the same way
            // (drug, preparation, medical service, materials) uses AddDGVCheckBoxColumn too.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 120);
        }

        /// <summary>
        /// 药品字典GridView显示日志表的表头
        /// </summary>
        public void SetHeaderTextOfDrug(DataGridView dgv)
        {
            // Drug dictionary layout: 15 columns, with UseFlag last as a check box. Widths range
            // from 80 to 300 pixels. Code, Name and manufacturers are given the widest widths
            // because they carry the longest text.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "编码", "Code", 250);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "收费项目等级编码", "ChargeItemLevel", 120);
            AddDGVColumn(dgv, "收费项目等级", "ChargeItemLevelName", 120);
            AddDGVColumn(dgv, "收费项目类别", "ChargeItemType", 120);
            AddDGVColumn(dgv, "大类编码", "CategoryCode", 120);
            AddDGVColumn(dgv, "大类名称", "CategoryName", 120);
            AddDGVColumn(dgv, "截止时间", "EndDate", 120);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 250);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 80);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 80);
            AddDGVColumn(dgv, "产地", "manufacturers", 300);
            // The check box column goes last. Adding a column after this call would place it to
            // the right of the check box.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 120);
        }

        /// <summary>
        /// 中心交易日志表头
        /// </summary>
        /// <returns></returns>
        public void SetHeaderTextOfCenterLog(DataGridView dgv)
        {
            // AutoGenerateColumns is turned off so that assigning a data source shows only the
            // fields listed below. Without this, fields in the source that have no column could
            // get columns of their own.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // Field names here are snake_case (msgid, infno, psn_no…), unlike the PascalCase names
            // in the registration layout. The data source must use exactly these names for the
            // cells to fill.
            AddDGVColumn(dgv, "报文ID", "msgid", 200);
            AddDGVColumn(dgv, "交易编号", "infno", 80);
            AddDGVColumn(dgv, "医保编号", "psn_no", 200);
            AddDGVColumn(dgv, "交易时间", "inf_time", 200);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 100);
            AddDGVColumn(dgv, "就医地", "mdtrtarea_admvs", 100);
            // inparam and outparam get only 120 pixels each. Longer text is cut off in the cell,
            // and the full value stays in the bound row.
            AddDGVColumn(dgv, "入参", "inparam", 120);
            AddDGVColumn(dgv, "出参", "outparam", 120);
            AddDGVColumn(dgv, "操作员", "opter", 80);
            AddDGVColumn(dgv, "有效标志", "validflag", 60);
            AddDGVColumn(dgv, "接收系统编码", "recer_sys_code", 60);
            AddDGVColumn(dgv, "设备编号", "dev_no", 200);
            AddDGVColumn(dgv, "医疗机构编码", "fixmedins_code", 150);
            AddDGVColumn(dgv, "医疗机构名称", "fixmedins_name", 300);
        }

        /// <summary>
        /// 登记记录表头
        /// </summary>
        public void SetHeaderTextOfRegister(DataGridView dgv)
        {
            // Registration-record layout with 17 columns. Unlike the log layout, it mixes
            // PascalCase fields (AdmID, InsuRegID…) with snake_case ones (med_type,
            // insuplc_admdvs, mdtrtarea_admvs, msgid), and each must match the source exactly.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "HIS就诊号", "AdmID", 80);
            AddDGVColumn(dgv, "姓名", "Pat_Name", 80);
            // PersonalNO gets 300 pixels, the widest column in this layout, and msgid at the end
            // gets 250.
            AddDGVColumn(dgv, "医保编号", "PersonalNO", 300); 
            AddDGVColumn(dgv, "医保登记号", "InsuRegID", 250);
            AddDGVColumn(dgv, "中心登记时间", "RegDate", 200);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 200);
            AddDGVColumn(dgv, "险种", "InsuType", 80);
            AddDGVColumn(dgv, "凭证类型", "Cert_Type", 60);
            AddDGVColumn(dgv, "凭证编号", "Cert_NO", 250);
            AddDGVColumn(dgv, "医疗类别", "med_type", 60);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 60);
            AddDGVColumn(dgv, "就医地", "mdtrtarea_admvs", 60);
            AddDGVColumn(dgv, "登记状态", "RegState", 60);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 60);
            AddDGVColumn(dgv, "类型", "Type", 60);
            AddDGVColumn(dgv, "取消登记时间", "CancleRegDate", 200);
            AddDGVColumn(dgv, "报文ID", "msgid", 250); 
        }

        /// <summary>
        /// Check-summary layout: totals of medical fees, fund payments and account payments, plus
        /// the settlement count, clearing type, interface id, settling agency and insurance type.
        /// These are eight snake_case fields apart from Interface_dr.
        /// </summary>
        public void SetHeaderTextOfCheck(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医疗费总额", "medfee_sumamt", 150); 
            AddDGVColumn(dgv, "基金支付总额", "fund_pay_sumamt", 180);
            AddDGVColumn(dgv, "个人账户支付金额", "acct_pay", 180); 
            AddDGVColumn(dgv, "定点医药机构结算笔数", "fixmedins_setl_cnt", 280);
            AddDGVColumn(dgv, "清算类别", "clr_type", 150);
            // Interface_dr is the only PascalCase-style field in this layout. A source that names
            // it otherwise leaves the column empty.
            AddDGVColumn(dgv, "接口ID", "Interface_dr", 80);
            AddDGVColumn(dgv, "结算经办机构", "setl_optins", 180); 
            AddDGVColumn(dgv, "险种", "insutype", 100); 

        }

        /// <summary>
        /// HIS结算列表表头
        /// </summary>
        public void SetHeaderTextOfHisSettlRec(DataGridView dgv)
        {
            // HIS settlement list: one row per settlement with patient, ids, time, amounts, flags
            // and bill type. It also carries two state columns, Exist and status, that describe
            // the matching HIS record.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "就诊ID", "Adm_Dr", 80);
            AddDGVColumn(dgv, "姓名", "PatientName", 100);
            AddDGVColumn(dgv, "医保登记号", "MdtrtID", 200);
            AddDGVColumn(dgv, "结算ID", "SettlementID", 200);
            AddDGVColumn(dgv, "HIS结算ID", "RecordID", 200);
            AddDGVColumn(dgv, "医保个人编号", "PersonnelNO", 200);
            AddDGVColumn(dgv, "结算时间", "OccurTime", 180);
            AddDGVColumn(dgv, "总费用", "Sumamt", 120);
            AddDGVColumn(dgv, "账户支付", "AccountPaySumamt", 80);
            AddDGVColumn(dgv, "基金支付总额", "JJZFZE", 80);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 80);
            AddDGVColumn(dgv, "单据类型", "BillType", 80);
            // Exist and status are shown as text exactly as they arrive. No formatting or mapping
            // is applied here.
            AddDGVColumn(dgv, "HIS有无标识", "Exist", 100);
            AddDGVColumn(dgv, "HIS单据状态", "status", 80);
            // The last column holds the main settlement id for mutual-aid settlements; its header
            // marks it with "(共济)". The other-place check layout (SetHeaderTextOfOthPlcCheck) ends
            // with the same field.
            AddDGVColumn(dgv, "主结算ID(共济)", "MainSettlementIDOfMutualAid", 200);
        }

        /// <summary>
        /// 中心结算明细表头
        /// </summary>
        public void SetHeaderTextOfDgvCenterSetlRec(DataGridView dgv)
        {
            // Center settlement-detail layout with eleven snake_case fields, from the sequence
            // number sn to the three amount fields. AutoGenerateColumns is not changed here, so it
            // keeps the grid's current setting.
            dgv.Columns.Clear();
            // The sn column is only 50 pixels wide, enough for a short running number.
            AddDGVColumn(dgv, "序号", "sn", 50);
            AddDGVColumn(dgv, "个人编号", "psn_no", 200);
            AddDGVColumn(dgv, "医保就诊号", "mdtrt_id", 200);
            AddDGVColumn(dgv, "结算ID", "setl_id", 200);
            AddDGVColumn(dgv, "报文ID", "msgid", 200);
            AddDGVColumn(dgv, "结果", "stmt_rslt", 50);
            AddDGVColumn(dgv, "退费结算标志", "refd_setl_flag", 120);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "总费用", "medfee_sumamt", 120);
            AddDGVColumn(dgv, "基金支付", "fund_pay_sumamt", 120);
            AddDGVColumn(dgv, "账户支付", "acct_pay", 120);
        }

        /// <summary>
        /// 中心结算数据表头
        /// </summary>
        public void SetHeaderTextOfDgvCenterSettlData(DataGridView dgv)
        {
            // Center settlement-data layout: 34 columns bound to short coded field names (aac003,
            // yka103…). Only the header text says what each field means.
            dgv.Columns.Clear();
            //自动换行
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            //表头设置为50，两行显示
            dgv.ColumnHeadersHeight = 50;
            
            // Header wrapping and a 50-pixel header height are set before the columns are added,
            // so long headers such as "基本医疗统筹支付金额" can fit in 80-pixel columns. The fixed height
            // only holds while ColumnHeadersHeightSizeMode is not AutoSize.
            AddDGVColumn(dgv, "序号", "sn", 50);
            AddDGVColumn(dgv, "姓名", "aac003", 100);
            AddDGVColumn(dgv, "结算编号", "yka103", 250);
            AddDGVColumn(dgv, "个人编号", "aac001", 300);
            AddDGVColumn(dgv, "个人帐户支付金额", "yka065", 80);
            AddDGVColumn(dgv, "医疗费总额", "yka055", 80);
            AddDGVColumn(dgv, "全自费金额", "yka056", 80);
            AddDGVColumn(dgv, "挂钩自付金额", "yka057", 80);
            // The header strings for yka111 and yka058 end with a space. That space is part of the
            // displayed text, and any lookup by HeaderText must include it.
            AddDGVColumn(dgv, "符合范围金额 ", "yka111", 80);
            AddDGVColumn(dgv, "进入起付线金额 ", "yka058", 80);
            AddDGVColumn(dgv, "基本医疗统筹支付金额", "yka248", 80);
            AddDGVColumn(dgv, "大额医疗支付金额", "yka062", 80);
            AddDGVColumn(dgv, "公务员补助报销金额", "yke030", 80);
            AddDGVColumn(dgv, "个人账户支付后余额", "ykc177", 80);
            AddDGVColumn(dgv, "清算分中心", "ykb037", 80);
            AddDGVColumn(dgv, "清算类别", "yka316", 80);
            AddDGVColumn(dgv, "清算方式", "yka054", 80);
            AddDGVColumn(dgv, "清算期号", "yae366", 80);
            AddDGVColumn(dgv, "医疗人员类别", "akc021", 80);
            AddDGVColumn(dgv, "就诊结算方式", "ykc121", 80);
            AddDGVColumn(dgv, "居保人员类别", "ykc280", 80);
            AddDGVColumn(dgv, "居保人员身份", "ykc281", 80);
            AddDGVColumn(dgv, "经办时间", "aae036", 200);
            AddDGVColumn(dgv, "门诊住院流水号", "akc190", 200);
            AddDGVColumn(dgv, "执行社会保险办法", "ykb065", 80);
            AddDGVColumn(dgv, "支付类别", "aka130", 80);
            AddDGVColumn(dgv, "行政区划", "yab003", 80);
            AddDGVColumn(dgv, "经办人编码", "aae011", 80);
            AddDGVColumn(dgv, "经办人姓名", "ykc141", 150);
            AddDGVColumn(dgv, "医疗救助", "yka469", 80);
            AddDGVColumn(dgv, "卫计补偿", "yka471", 80);
            AddDGVColumn(dgv, "优抚补偿", "ake183", 80);
            AddDGVColumn(dgv, "其它基金", "ake173", 80);
            AddDGVColumn(dgv, "参保分中心", "yab139", 80);
        }

        /// <summary>
        /// 医疗机构传出的未清算数据表头
        /// </summary>
        public void SetHeaderTextOfDgvUnCheckData_O(DataGridView dgv)
        {
            // Layout for unreconciled data sent out by the medical institution. It uses the same
            // header wrapping and 50-pixel height as the center settlement-data layout.
            dgv.Columns.Clear();
            //自动换行
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            //表头设置为50，两行显示
            dgv.ColumnHeadersHeight = 50;
            // Several fields (akc190, yka103, aac001, aka130, yka055, aae036) use the same names
            // as the center settlement-data layout, so rows from either source bind the same way
            // for these columns.
            AddDGVColumn(dgv, "就诊序号", "akc190", 100);
            AddDGVColumn(dgv, "结算编号", "yka103", 250);
            AddDGVColumn(dgv, "个人编号", "aac001", 300);
            AddDGVColumn(dgv, "支付类别", "aka130", 80);
            AddDGVColumn(dgv, "医疗费总额", "yka055", 80);
            AddDGVColumn(dgv, "经办时间", "aae036", 200);
            AddDGVColumn(dgv, "就医地医保区划", "mdtrtarea_admdvs", 80);
            AddDGVColumn(dgv, "参保地医保区划", "insuplc_admdvs", 80);
            // The header "发送方报文 ID" has a space inside it; that is only display text. The bound
            // field is sender_msg_id.
            AddDGVColumn(dgv, "发送方报文 ID", "sender_msg_id", 300);
        }

        /// <summary>
        /// 5.8.1	中药饮片
        /// </summary>
        public void SetHeaderTextOfChineseMedicine(DataGridView dgv)
        {
            // Herbal-pieces dictionary. It reuses the generic field names of the drug layout
            // (Code, Name, DosageFormCode, DosageFormName, CategoryCode, CategoryName,
            // Specification) but gives them different headers. The header text, not the field
            // name, says what each value is.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 200);
            AddDGVColumn(dgv, "名称", "Name", 500);
            // For example, DosageFormCode is shown under "单复方标志" and DosageFormName under "药用部位",
            // so a source row for this screen must put those values into those generic fields.
            AddDGVColumn(dgv, "单复方标志", "DosageFormCode", 200);
            AddDGVColumn(dgv, "药用部位", "DosageFormName", 300);
            AddDGVColumn(dgv, "质量等级", "CategoryCode", 200);
            AddDGVColumn(dgv, "中草药年份", "CategoryName", 200);
            AddDGVColumn(dgv, "安全计量", "Specification", 200);
        }
        /// <summary>
        /// 5.8.2	医院制剂
        /// </summary>
        public void SetHeaderTextOfPreparation(DataGridView dgv)
        {
            // Hospital-preparation layout with 14 columns. UseFlag sits in the middle, between
            // ValidFlag and SpecialFlag, and is the only check box; ValidFlag stays plain text.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 200);
            AddDGVColumn(dgv, "名称", "Name", 200);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);          
            AddDGVColumn(dgv, "剂型", "DosageFormCode", 120);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 120);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 120);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            // The check box column is added at this position, so it appears as the tenth column,
            // not at the end as in the drug layout.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 120);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "限制标志", "LimitFlag", 120);
            AddDGVColumn(dgv, "限制范围", "LimitRange", 120);
            AddDGVColumn(dgv, "版本号", "VersionNO", 120);
        }
        /// <summary>
        /// 肿瘤形态学
        /// </summary>
        public void SetHeaderTextOfTumorMorphology(DataGridView dgv)
        {
            // Tumor-morphology layout. Like the herbal layout, it maps the generic dictionary
            // fields to new meanings: Code holds the unique record number, Name the morphology id,
            // and CategoryCode/CategoryName the creation and update times.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            // Code is 400 pixels wide, and CategoryCode and CategoryName are 500 each. These are
            // the widest columns in this layout.
            AddDGVColumn(dgv, "唯一记录号", "Code", 400);
            AddDGVColumn(dgv, "肿瘤形态学ID", "Name", 200);
            AddDGVColumn(dgv, "肿瘤/细胞类型代码", "Connotation", 200);
            AddDGVColumn(dgv, "形态学分类代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "形态学分类", "DosageFormName", 200);
            AddDGVColumn(dgv, "数据创建时间", "CategoryCode", 500);
            AddDGVColumn(dgv, "数据更新时间", "CategoryName", 500);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }
        /// <summary>
        /// 中医疾病诊断分类字典
        /// </summary>
        public void GetChineseDiagnoseJsonByTxt(DataGridView dgv)
        {
            // Builds a column layout even though the method name starts with Get. TCM
            // disease-diagnosis dictionary: generic fields again carry specific meanings, with
            // LocateCode/LocateName for the department category and DosageFormCode/DosageFormName
            // for the specialty system.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "中医疾病诊断ID", "Code", 400);
            // Name and CategoryName both use the header "疾病分类名称", so the two columns can only be
            // told apart by their Name (the field name), not by header text.
            AddDGVColumn(dgv, "疾病分类名称", "Name", 200);
            AddDGVColumn(dgv, "科别类目代码", "LocateCode", 200);
            AddDGVColumn(dgv, "科别类目名称", "LocateName", 300);
            AddDGVColumn(dgv, "专科系统分类目代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "专科系统分类目名称", "DosageFormName", 300);
            AddDGVColumn(dgv, "疾病分类代码", "CategoryCode", 200);
            AddDGVColumn(dgv, "疾病分类名称", "CategoryName", 300);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }
        /// <summary>
        /// 中医证候类型字典表
        /// </summary>
        public void GetTCMSyndromeJsonByTxt(DataGridView dgv)
        {
            // TCM syndrome-type dictionary. It is built the same way as the diagnosis layout, with
            // the same ten generic fields in the same order, but with syndrome headers.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "中医证候ID", "Code", 400);
            // Name and LocateName share the header "证候类目名称". Code that finds columns should use
            // the column Name, which equals the field name and is different for the two.
            AddDGVColumn(dgv, "证候类目名称", "Name", 200);
            AddDGVColumn(dgv, "证候类目代码", "LocateCode", 200);
            AddDGVColumn(dgv, "证候类目名称", "LocateName", 300);
            AddDGVColumn(dgv, "证候属性代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "证候属性", "DosageFormName", 300);
            AddDGVColumn(dgv, "证候分类代码", "CategoryCode", 200);
            AddDGVColumn(dgv, "证候分类名称", "CategoryName", 300);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }
        /// <summary>
        /// 医疗机构民族药目录信息
        /// </summary>
        public void GetEthnicMedicineJsonByTxt(DataGridView dgv)
        {
            // Ethnic-medicine catalog layout with 47 columns, all 200 pixels except med_list_codg
            // at 400. Its fields are snake_case names from the catalog records, not the generic
            // dictionary names.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            // med_list_codg comes first and is the widest column, so the catalog code stays
            // readable when the grid is scrolled left.
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 400);
            AddDGVColumn(dgv, "药品商品名", "drug_prodname", 200);
            AddDGVColumn(dgv, "通用名编号", "genname_codg", 200);
            AddDGVColumn(dgv, "药品通用名", "drug_genname", 300);
            AddDGVColumn(dgv, "民族药种类", "ethdrug_type", 200);
            AddDGVColumn(dgv, "化学名称", "chemname", 300);
            AddDGVColumn(dgv, "别名", "alis", 200);
            AddDGVColumn(dgv, "英文名称", "eng_name", 200);
            AddDGVColumn(dgv, "剂型", "dosform", 200);
            AddDGVColumn(dgv, "每次用量", "each_dos", 200);
            AddDGVColumn(dgv, "使用频次", "used_frqu", 200);
            AddDGVColumn(dgv, "国家药品编号", "nat_drug_no", 200);
            AddDGVColumn(dgv, "用法", "used_mtd", 200);
            AddDGVColumn(dgv, "成分", "ing", 200);
            AddDGVColumn(dgv, "性状", "chrt", 200);
            AddDGVColumn(dgv, "不良反应", "defs", 200);
            AddDGVColumn(dgv, "禁忌", "tabo", 200);
            AddDGVColumn(dgv, "注意事项", "mnan", 200);
            AddDGVColumn(dgv, "贮藏", "stog", 200);
            AddDGVColumn(dgv, "药品规格", "drug_spec", 200);
            AddDGVColumn(dgv, "计价单位类型", "prcunt_type", 200);
            AddDGVColumn(dgv, "非处方药标志", "otc_flag", 200);
            AddDGVColumn(dgv, "包装材质", "pacmatl", 200);
            AddDGVColumn(dgv, "包装规格", "pacspec", 200);
            AddDGVColumn(dgv, "最小使用单位", "min_useunt", 200);
            AddDGVColumn(dgv, "最小销售单位", "min_salunt", 200);
            AddDGVColumn(dgv, "说明书", "manl", 200);
            AddDGVColumn(dgv, "给药途径", "rute", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "药理分类", "pham_type", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "包装数量", "pac_cnt", 200);
            AddDGVColumn(dgv, "最小计量单位", "min_unt", 200);
            AddDGVColumn(dgv, "最小包装数量", "min_pac_cnt", 200);
            AddDGVColumn(dgv, "最小包装单位", "min_pacunt", 200);
            AddDGVColumn(dgv, "最小制剂单位", "min_prepunt", 200);
            AddDGVColumn(dgv, "药品有效期", "drug_expy", 200);
            AddDGVColumn(dgv, "功能主治", "efcc_atd", 200);
            AddDGVColumn(dgv, "最小计价单位", "min_prcunt", 200);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "数据创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "数据更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
        }
        /// <summary>
        /// 医保目录信息
        /// </summary>
        public void GetMedInsuCatalogJsonByTxt(DataGridView dgv)
        {
            // Insurance catalog layout with 28 columns, from hilist_code through the audit fields
            // (creator, operator, agency, pooling area). It shares its field list with
            // SetHeaderTextOfQueryInsuDir but uses wider first columns and a different begndate
            // width.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 400);
            AddDGVColumn(dgv, "医保目录名称", "hilist_name", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 300);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医疗收费项目类别", "med_chrgitm_type", 300);
            AddDGVColumn(dgv, "收费项目等级", "chrgitm_lv", 200);
            AddDGVColumn(dgv, "限制使用标志", "lmt_used_flag", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "医疗使用标志", "med_use_flag", 200);
            AddDGVColumn(dgv, "生育使用标志", "matn_used_flag", 200);
            AddDGVColumn(dgv, "医保目录使用类别", "hilist_use_type", 200);
            AddDGVColumn(dgv, "限复方使用类型", "lmt_cpnd_type", 200);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 医疗机构医保目录对照信息
        /// </summary>
        public void GetMedInsuCorrespondencJsonByTxt(DataGridView dgv)
        {
            // Institution-to-catalog correspondence layout. The first two columns both have the
            // header "医保目录编码" but bind different fields, med_list_codg and hilist_code.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            // med_list_codg is 400 pixels wide and hilist_code 200. Apart from field names, the
            // width is the only difference between the two columns that share this header.
            AddDGVColumn(dgv, "医保目录编码", "med_list_codg", 400);
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 300);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 300);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 医药机构医保目录对照
        /// </summary>
        public void GetMedInstCorrespondencJsonByTxt(DataGridView dgv)
        {
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "定点医药机构编号", "fixmedins_code", 400);
            AddDGVColumn(dgv, "定点医药机构目录编号", "medins_list_codg", 200);
            AddDGVColumn(dgv, "定点医药机构目录名称", "medins_list_name", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "批准文号", "aprvno", 200);
            AddDGVColumn(dgv, "剂型", "dosform", 200);
            AddDGVColumn(dgv, "除外内容", "exct_cont", 200);
            AddDGVColumn(dgv, "项目内涵", "item_cont", 200);
            AddDGVColumn(dgv, "计价单位", "prcunt", 200);
            AddDGVColumn(dgv, "规格", "spec", 200);
            AddDGVColumn(dgv, "包装规格", "pacspec", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 医保目录定价上限
        /// </summary>
        public void GetMedInsuFixedPriceJsonByTxt(DataGridView dgv)
        {
            // Catalog price-ceiling layout. hilist_pric_uplmt_amt holds the ceiling amount and
            // tabname the source table name. It shares its 20 fields with
            // SetHeaderTextOfSettlListLimitPrice, which gives them varied widths.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 400);
            AddDGVColumn(dgv, "医保目录限价类型", "hilist_lmtpric_type", 200);
            AddDGVColumn(dgv, "医保目录超限处理方式", "overlmt_dspo_way", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医保目录定价上限金额", "hilist_pric_uplmt_amt", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "表名", "tabname", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 医保目录自付比例
        /// </summary>
        public void GetMedInsuFirstPayProportionJsonByTxt(DataGridView dgv)
        {
            // Catalog self-pay ratio layout. selfpay_prop holds the ratio itself, and
            // selfpay_prop_psn_type and selfpay_prop_type qualify it. Its fields are the same as
            // SetHeaderTextOfSelfRiot.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 400);
            AddDGVColumn(dgv, "医保目录自付比例人员类别", "selfpay_prop_psn_type", 200);
            AddDGVColumn(dgv, "目录自付比例类别", "selfpay_prop_type", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "自付比例", "selfpay_prop", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "表名", "tabname", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 医疗机构待遇信息
        /// </summary>
        public void GetMedicalInstitutionJsonByTxt(DataGridView dgv)
        {
            // Medical-institution layout bound to PascalCase fields (Code, Descripts, HospTypeDr,
            // HospGradeDr). SetHeaderTextOfMedicalInstitutions shows similar headers but binds
            // snake_case fields, so each needs a source shaped to match.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "定点医药机构编号", "Code", 200);
            AddDGVColumn(dgv, "定点医药机构名称", "Descripts", 400);
            AddDGVColumn(dgv, "定点医疗服务机构类型", "HospTypeDr", 300);
            AddDGVColumn(dgv, "医院等级", "HospGradeDr", 200);

        }
        /// <summary>
        /// 字典维护
        /// </summary>
        public void SetHeaderTextOfDictionary(DataGridView dgv)
        {
            // Dictionary-maintenance layout with four columns. The field names are camelCase
            // (insuCode, code, descripts, pinyinSearchCode), so the source must use these names.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "大类", "insuCode", 120);
            AddDGVColumn(dgv, "编码", "code", 120);
            // The descripts column is 500 pixels wide, the widest here, because it carries the
            // entry's name. The same field name is what the combo helper shows as display text.
            AddDGVColumn(dgv, "名称", "descripts", 500);
            AddDGVColumn(dgv, "查找码", "pinyinSearchCode", 200);
        }
        /// <summary>
        /// 医疗服务字典
        /// </summary>
        public void SetHeaderTextOfMedicalService(DataGridView dgv)
        {
            // Medical-service dictionary. It reuses the drug dictionary's generic fields and adds
            // VersionNO, with UseFlag as a check box just before it.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "收费项目等级编码", "ChargeItemLevel", 120);
            AddDGVColumn(dgv, "收费项目等级名称", "ChargeItemLevelName", 120);            
            AddDGVColumn(dgv, "大类编码", "CategoryCode", 120);
            AddDGVColumn(dgv, "大类名称", "CategoryName", 120);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 300);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 60);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 60);
            // UseFlag is drawn as a check box. VersionNO is added after it, so the check box is
            // the second-to-last column.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 120);
            AddDGVColumn(dgv, "版本号", "VersionNO", 300);
        }
        /// <summary>
        /// 医疗耗材字典
        /// </summary>
        public void SetHeaderTextOfMaterials(DataGridView dgv)
        {
            // Medical-materials dictionary. It matches the service layout up to UnitOfValuation,
            // then adds ValidFlag as text, UseFlag as a check box and manufacturers last.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "收费项目等级编码", "ChargeItemLevel", 120);
            AddDGVColumn(dgv, "收费项目等级名称", "ChargeItemLevelName", 120);
            AddDGVColumn(dgv, "大类编码", "CategoryCode", 120);
            AddDGVColumn(dgv, "大类名称", "CategoryName", 120);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 300);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 60);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 60);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 60);
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 120);
            AddDGVColumn(dgv, "产地", "manufacturers", 300);
        }
        /// <summary>
        /// 诊断分类词典
        /// </summary>
        public void SetHeaderTextOfDiagnose(DataGridView dgv)
        {
            // Diagnosis dictionary with only Code (200 pixels) and Name (500 pixels).
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 200);
            AddDGVColumn(dgv, "名称", "Name", 500);
        }
        /// <summary>
        /// 医院项目维护
        /// </summary>
        public void SetHeaderTextOfMapping_HisDirectory(DataGridView dgv)
        {
            // HIS item-mapping layout: hospital item code and name beside the center code and
            // name, then spec, unit, approval number, maker and the mapping state in flag.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            // tind is only 30 pixels wide, so longer values are cut off in the cell.
            AddDGVColumn(dgv, "序号", "tind", 30);
            AddDGVColumn(dgv, "医院编码", "itemCode", 160);
            AddDGVColumn(dgv, "医院名称", "itemDesc", 300);
            AddDGVColumn(dgv, "中心编码", "insuCode", 300);
            AddDGVColumn(dgv, "中心名称", "insuName", 300);
            AddDGVColumn(dgv, "规格", "spec", 200);
            AddDGVColumn(dgv, "单位", "itemUnitDesc", 60);
            // The bound field is spelled pprovalNo, and the source must use that exact spelling
            // for the approval number to show.
            AddDGVColumn(dgv, "批准文号", "pprovalNo", 120);
            AddDGVColumn(dgv, "厂家", "manfDesc", 300);
            AddDGVColumn(dgv, "对照状态", "flag", 80);
        }
        /// <summary>
        /// 结算列表
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfSettlList(DataGridView dgv)
        {
            // Settlement-list layout with 28 columns of PascalCase fields. It covers ids, patient,
            // insurance and medical type, the breakdown of amounts by payer, balance, clearing
            // details, ValidFlag and BillType, nearly all at 120 pixels.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "结算编号", "SettlementID", 200);
            AddDGVColumn(dgv, "就诊号", "MdtrtID", 200);
            AddDGVColumn(dgv, "姓名", "PatientName", 120);
            AddDGVColumn(dgv, "险种", "InsuranceType", 120);
            AddDGVColumn(dgv, "人员类别", "PersonType", 120);
            AddDGVColumn(dgv, "结算时间", "SettlementTime", 120);
            AddDGVColumn(dgv, "医疗类别", "MedicalType", 120);
            AddDGVColumn(dgv, "总金额", "Sumamt", 120);
            AddDGVColumn(dgv, "自付金额", "OwnPayAmount", 120);
            AddDGVColumn(dgv, "超限金额", "OverLimitAmount", 120);
            AddDGVColumn(dgv, "先行自付", "PreSelfPayAmount", 120);
            AddDGVColumn(dgv, "政策范围内金额", "InPolicyRangeAmount", 120);            
            AddDGVColumn(dgv, "公务员补助金额", "CivilserviceAllowancePay", 120);
            AddDGVColumn(dgv, "大病补助金额", "SeriousIllnessPay", 120);
            AddDGVColumn(dgv, "大额补助金额", "LargeExpensesSupplementPay", 120);
            AddDGVColumn(dgv, "医疗救助金额", "MedicalAssistPay", 120);
            AddDGVColumn(dgv, "医院承担金额", "HospitalPartAmount", 120);
            AddDGVColumn(dgv, "其他支出金额", "OtherPay", 120);
            AddDGVColumn(dgv, "基金支付金额", "FundPaySumamt", 120);
            AddDGVColumn(dgv, "个人支付金额", "PersonPaySumamt", 120);
            AddDGVColumn(dgv, "现金支付金额", "PersonCashPay", 120);
            AddDGVColumn(dgv, "账户余额", "Balance", 120);
            // AccountMutualAidAmount is the mutual-aid account payment. The two mutual-aid layouts
            // further down bind the same field name.
            AddDGVColumn(dgv, "共济账户支付金额", "AccountMutualAidAmount", 120);
            AddDGVColumn(dgv, "清算机构", "ClearingOrgan", 120);
            AddDGVColumn(dgv, "清算方式", "ClearingWay", 120);
            AddDGVColumn(dgv, "清算类型", "ClearingType", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            AddDGVColumn(dgv, "票据类型", "BillType", 120);
        }
        /// <summary>
        /// 限价信息
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfLimitPrice(DataGridView dgv)
        {
            // Price-limit layout with ten fields. It keeps the grid's AutoGenerateColumns setting
            // and puts begndate, insu_admdvs and tabname before the other fields, unlike the
            // price-ceiling layouts.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "医保目录限价类型", "hilist_lmtpric_type", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "参保所属医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "表名", "tabname", 200);            
            AddDGVColumn(dgv, "医保目录超限处理方式", "overlmt_dspo_way", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医保目录定价上限金额", "hilist_pric_uplmt_amt", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
        }
        /// <summary>
        /// 自付信息
        /// </summary>
        public void SetHeaderTextOfSelfPay(DataGridView dgv)
        {
            // Self-pay layout with nine fields, in the same order as the price-limit layout.
            // AutoGenerateColumns is not changed here.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "医保目录自付比例人员类别", "selfpay_prop_psn_type", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "参保所属医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "表名", "tabname", 200);
            AddDGVColumn(dgv, "目录自付比例类别", "selfpay_prop_type", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "自付比例", "selfpay_prop", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
        }
        /// <summary>
        /// 医保目录信息
        /// </summary>
        public void SetHeaderTextOfInsuDir(DataGridView dgv)
        {
            // Insurance catalog layout without the audit columns: 17 fields ending with vali_flag
            // and poolarea_no. AutoGenerateColumns is left as it was.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "医保目录名称", "hilist_name", 200);            
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医疗收费项目类别", "med_chrgitm_type", 200);
            AddDGVColumn(dgv, "收费项目等级", "chrgitm_lv", 200);
            AddDGVColumn(dgv, "限制使用标志", "lmt_used_flag", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "医疗使用标志", "med_use_flag", 200);
            AddDGVColumn(dgv, "生育使用标志", "matn_used_flag", 200);
            AddDGVColumn(dgv, "医保目录使用类别", "hilist_use_type", 200);
            AddDGVColumn(dgv, "限复方使用类型", "lmt_cpnd_type", 200);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 查询对照信息
        /// </summary>
        public void SetHeaderTextOfMoreInfo(int type, DataGridView dgv)
        {
            // The old columns are removed before the type is checked. A type value of 0 to 5
            // selects one of six catalog layouts.
            dgv.Columns.Clear();
            // There is no default branch. For any type outside 0–5 the grid is left with no
            // columns after the Clear above. AutoGenerateColumns is not touched, so for such a
            // value whatever setting the grid has decides what a later data source shows.
            switch (type)
            {
                // Type 0 lists the fields of a Western-medicine catalog record, 69 columns each
                // 200 pixels wide, ending with vali_flag.
                case 0://西药
                    AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
                    AddDGVColumn(dgv, "药品商品名", "drug_prodname", 200);
                    AddDGVColumn(dgv, "通用名编码", "genname_codg", 200);
                    AddDGVColumn(dgv, "药品通用名", "drug_genname", 200);
                    AddDGVColumn(dgv, "化学名称", "chemname", 200);
                    AddDGVColumn(dgv, "别名", "alis", 200);
                    AddDGVColumn(dgv, "英文名称", "eng_name", 200);
                    AddDGVColumn(dgv, "注册名称", "reg_name", 200);
                    AddDGVColumn(dgv, "药品本位码", "drugstdcode", 200);
                    AddDGVColumn(dgv, "药品剂型", "drug_dosform", 200);
                    AddDGVColumn(dgv, "药品剂型名称", "drug_dosform_name", 200);
                    AddDGVColumn(dgv, "药品类别", "drug_type", 200);
                    AddDGVColumn(dgv, "药品类别名称", "drug_type_name", 200);
                    AddDGVColumn(dgv, "药品规格", "drug_spec", 200);
                    AddDGVColumn(dgv, "药品规格代码", "drug_spec_code", 200);
                    AddDGVColumn(dgv, "注册剂型", "reg_dosform", 200);
                    AddDGVColumn(dgv, "注册规格", "reg_spec", 200);
                    AddDGVColumn(dgv, "注册规格代码", "reg_spec_code", 200);
                    AddDGVColumn(dgv, "国家药品编号", "nat_drug_no", 200);
                    AddDGVColumn(dgv, "中成药标志", "tcmpat_flag", 200);
                    AddDGVColumn(dgv, "生产地类别", "prodplac_type", 200);
                    AddDGVColumn(dgv, "生产地类别名称", "prodplac_type_name", 200);
                    AddDGVColumn(dgv, "计价单位类型", "prcunt_type", 200);
                    AddDGVColumn(dgv, "非处方药标志", "otc_flag", 200);
                    AddDGVColumn(dgv, "非处方药标志名称", "otc_flag_name", 200);
                    AddDGVColumn(dgv, "包装材质", "pacmatl", 200);
                    AddDGVColumn(dgv, "包装材质名称", "pacmatl_name", 200);
                    AddDGVColumn(dgv, "包装规格", "pacspec", 200);
                    AddDGVColumn(dgv, "包装数量", "pac_cnt", 200);
                    AddDGVColumn(dgv, "开始日期", "begndate", 200);
                    AddDGVColumn(dgv, "结束日期", "enddate", 200);
                    AddDGVColumn(dgv, "最小使用单位", "min_useunt", 200);
                    AddDGVColumn(dgv, "最小销售单位", "min_salunt", 200);
                    AddDGVColumn(dgv, "最小计量单位", "min_unt", 200);
                    AddDGVColumn(dgv, "最小包装数量", "min_pac_cnt", 200);
                    AddDGVColumn(dgv, "最小包装单位", "min_pacunt", 200);
                    AddDGVColumn(dgv, "最小制剂单位", "min_prepunt", 200);
                    AddDGVColumn(dgv, "最小包装单位名称", "minpacunt_name", 200);
                    AddDGVColumn(dgv, "最小制剂单位名称", "min_prepunt_name", 200);
                    AddDGVColumn(dgv, "药品有效期", "drug_expy", 200);
                    AddDGVColumn(dgv, "最小计价单位", "min_prcunt", 200);
                    AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
                    AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
                    AddDGVColumn(dgv, "分包装厂家", "subpck_fcty", 200);
                    AddDGVColumn(dgv, "生产企业代码", "prodentp_code", 200);
                    AddDGVColumn(dgv, "生产企业名称", "prodentp_name", 200);
                    AddDGVColumn(dgv, "特殊限价药品标志", "sp_lmtpric_drug_flag", 200);
                    AddDGVColumn(dgv, "特殊药品标志", "sp_drug_flag", 200);
                    AddDGVColumn(dgv, "限制使用范围", "lmt_usescp", 200);
                    AddDGVColumn(dgv, "限制使用标志", "lmt_used_flag", 200);
                    AddDGVColumn(dgv, "药品注册证编号", "drug_regno", 200);
                    AddDGVColumn(dgv, "药品注册证号开始日期", "drug_regcert_begndate", 200);
                    AddDGVColumn(dgv, "药品注册证号结束日期", "drug_regcert_enddate", 200);
                    AddDGVColumn(dgv, "批准文号", "aprvno", 200);
                    AddDGVColumn(dgv, "批准文号开始日期", "aprvno_begndate", 200);
                    AddDGVColumn(dgv, "批准文号结束日期", "aprvno_enddate", 200);
                    AddDGVColumn(dgv, "市场状态", "mkt_stas", 200);
                    AddDGVColumn(dgv, "市场状态名称", "mkt_stas_name", 200);
                    AddDGVColumn(dgv, "药品注册批件电子档案", "drug_reg_appvletr_elecacs", 200);
                    AddDGVColumn(dgv, "药品补充申请批件电子档案", "splm_appy_appvletr_file", 200);
                    AddDGVColumn(dgv, "国家医保药品目录备注", "nat_hi_druglist_memo", 200);
                    AddDGVColumn(dgv, "基本药物标志", "bas_medn_flag", 200);
                    AddDGVColumn(dgv, "增值税调整药品标志", "advaltax_adjm_drug_flag", 200);
                    AddDGVColumn(dgv, "增值税调整药品名称", "advaltax_adjm_drug_name", 200);
                    AddDGVColumn(dgv, "上市药品目录集药品", "lstd_druglist_drug", 200);
                    AddDGVColumn(dgv, "医保谈判药品标志", "hi_nego_drug_flag", 200);
                    AddDGVColumn(dgv, "医保谈判药品名称", "hi_nego_drug_name", 200);
                    AddDGVColumn(dgv, "卫健委药品编码", "nhc_drug_codg", 200);
                    AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
                    break;
                // Type 1 is the herbal-pieces record. It binds the specific snake_case fields
                // (tcmherb_name, cpnd_flag, qlt_reg…), not the generic names used by
                // SetHeaderTextOfChineseMedicine.
                case 1://中药饮片
                    AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
                    AddDGVColumn(dgv, "中草药名称", "tcmherb_name", 200);
                    AddDGVColumn(dgv, "单复方标志", "cpnd_flag", 200);
                    AddDGVColumn(dgv, "质量等级", "qlt_reg", 200);
                    AddDGVColumn(dgv, "药用部位", "med_part", 200);
                    AddDGVColumn(dgv, "安全计量", "safe_mtr", 200);
                    AddDGVColumn(dgv, "常规用法", "cnvl_used", 200);
                    AddDGVColumn(dgv, "性味", "natfla", 200);
                    AddDGVColumn(dgv, "归经", "mertpm", 200);
                    AddDGVColumn(dgv, "品种", "cat", 200);
                    AddDGVColumn(dgv, "开始日期", "begndate", 200);
                    AddDGVColumn(dgv, "结束日期", "enddate", 200);
                    AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
                    AddDGVColumn(dgv, "中草药年份", "tcmherb_year", 200);
                    break;
                // Type 2 is the patent Chinese-medicine record. It is the longest branch, ending
                // with rid and crte_time, and includes begntime/endtime in addition to
                // begndate/enddate.
                case 2://中成药
                    AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
                    AddDGVColumn(dgv, "药品商品名", "drug_prodname", 200);
                    AddDGVColumn(dgv, "别名", "alis", 200);
                    AddDGVColumn(dgv, "英文名称", "eng_name", 200);
                    AddDGVColumn(dgv, "剂型", "dosform", 200);
                    AddDGVColumn(dgv, "剂型名称", "dosform_name", 200);
                    AddDGVColumn(dgv, "注册剂型", "reg_dosform", 200);
                    AddDGVColumn(dgv, "成分", "ing", 200);
                    AddDGVColumn(dgv, "功能主治", "efcc_atd", 200);
                    AddDGVColumn(dgv, "性状", "chrt", 200);
                    AddDGVColumn(dgv, "药品规格", "drug_spec", 200);
                    AddDGVColumn(dgv, "药品规格代码", "drug_spec_code", 200);
                    AddDGVColumn(dgv, "注册规格", "reg_spec", 200);
                    AddDGVColumn(dgv, "注册规格代码", "reg_spec_code", 200);
                    AddDGVColumn(dgv, "给药途径", "rute", 200);
                    AddDGVColumn(dgv, "贮藏", "stog", 200);
                    AddDGVColumn(dgv, "使用频次", "used_frqu", 200);
                    AddDGVColumn(dgv, "每次用量", "each_dos", 200);
                    AddDGVColumn(dgv, "药品类别", "drug_type", 200);
                    AddDGVColumn(dgv, "药品类别名称", "drug_type_name", 200);
                    AddDGVColumn(dgv, "非处方药标志", "otc_flag", 200);
                    AddDGVColumn(dgv, "非处方药标志名称", "otc_flag_name", 200);
                    AddDGVColumn(dgv, "包装材质", "pacmatl", 200);
                    AddDGVColumn(dgv, "包装材质名称", "pacmatl_name", 200);
                    AddDGVColumn(dgv, "包装规格", "pacspec", 200);
                    AddDGVColumn(dgv, "说明书", "manl", 200);
                    AddDGVColumn(dgv, "包装数量", "pac_cnt", 200);
                    AddDGVColumn(dgv, "最小使用单位", "min_useunt", 200);
                    AddDGVColumn(dgv, "最小销售单位", "min_salunt", 200);
                    AddDGVColumn(dgv, "最小计量单位", "min_unt", 200);
                    AddDGVColumn(dgv, "最小包装数量", "min_pac_cnt", 200);
                    AddDGVColumn(dgv, "最小包装单位", "min_pacunt", 200);
                    AddDGVColumn(dgv, "最小制剂单位", "min_prepunt", 200);
                    AddDGVColumn(dgv, "最小制剂单位名称", "min_prepunt_name", 200);
                    AddDGVColumn(dgv, "药品有效期", "drug_expy", 200);
                    AddDGVColumn(dgv, "最小计价单位", "min_prcunt", 200);
                    AddDGVColumn(dgv, "不良反应", "defs", 200);
                    AddDGVColumn(dgv, "注意事项", "mnan", 200);
                    AddDGVColumn(dgv, "禁忌", "tabo", 200);
                    AddDGVColumn(dgv, "生产企业代码", "prodentp_code", 200);
                    AddDGVColumn(dgv, "生产企业名称", "prodentp_name", 200);
                    AddDGVColumn(dgv, "生产企业地址", "prodentp_addr", 200);
                    AddDGVColumn(dgv, "特殊限价药品标志", "sp_lmtpric_drug_flag", 200);
                    AddDGVColumn(dgv, "批准文号", "aprvno", 200);
                    AddDGVColumn(dgv, "批准文号开始日期", "aprvno_begndate", 200);
                    AddDGVColumn(dgv, "批准文号结束日期", "aprvno_enddate", 200);
                    AddDGVColumn(dgv, "药品注册证编号", "drug_regno", 200);
                    AddDGVColumn(dgv, "药品注册证号开始日期", "drug_regcert_begndate", 200);
                    AddDGVColumn(dgv, "药品注册证号结束日期", "drug_regcert_enddate", 200);
                    AddDGVColumn(dgv, "转换比", "convrat", 200);
                    AddDGVColumn(dgv, "限制使用范围", "lmt_usescp", 200);
                    AddDGVColumn(dgv, "最小包装单位名称", "minpacunt_name", 200);
                    AddDGVColumn(dgv, "注册名称", "reg_name", 200);
                    AddDGVColumn(dgv, "分包装厂家", "subpck_fcty", 200);
                    AddDGVColumn(dgv, "市场状态", "mkt_stas", 200);
                    AddDGVColumn(dgv, "药品注册批件电子档案", "drug_reg_appvletr_elecacs", 200);
                    AddDGVColumn(dgv, "药品补充申请批件电子档案", "splm_appy_appvletr_file", 200);
                    AddDGVColumn(dgv, "国家医保药品目录编号", "nat_hi_druglist_no", 200);
                    AddDGVColumn(dgv, "国家医保药品目录备注", "nat_hi_druglist_memo", 200);
                    AddDGVColumn(dgv, "增值税调整药品标志", "advaltax_adjm_drug_flag", 200);
                    AddDGVColumn(dgv, "增值税调整药品名称", "advaltax_adjm_drug_name", 200);
                    AddDGVColumn(dgv, "上市药品目录集药品", "lstd_druglist_drug", 200);
                    AddDGVColumn(dgv, "卫健委药品编码", "nhc_drug_codg", 200);
                    AddDGVColumn(dgv, "备注", "memo", 200);
                    AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
                    AddDGVColumn(dgv, "开始时间", "begntime", 200);
                    AddDGVColumn(dgv, "结束时间", "endtime", 200);
                    AddDGVColumn(dgv, "数据唯一记录号", "rid", 200);
                    AddDGVColumn(dgv, "数据创建时间", "crte_time", 200);
                    break;
                // Type 3 is the ethnic-medicine record. Its fields start with the same 46 as
                // GetEthnicMedicineJsonByTxt but add crter_name, crte_optins_no, the operator
                // fields and ver, all at 200 pixels.
                case 3://民族药
                    AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
                    AddDGVColumn(dgv, "药品商品名", "drug_prodname", 200);
                    AddDGVColumn(dgv, "通用名编码", "genname_codg", 200);
                    AddDGVColumn(dgv, "药品通用名", "drug_genname", 200);
                    AddDGVColumn(dgv, "民族药种类", "ethdrug_type", 200);
                    AddDGVColumn(dgv, "化学名称", "chemname", 200);
                    AddDGVColumn(dgv, "别名", "alis", 200);
                    AddDGVColumn(dgv, "英文名称", "eng_name", 200);
                    AddDGVColumn(dgv, "剂型", "dosform", 200);
                    AddDGVColumn(dgv, "每次用量", "each_dos", 200);
                    AddDGVColumn(dgv, "使用频次", "used_frqu", 200);
                    AddDGVColumn(dgv, "国家药品编号", "nat_drug_no", 200);
                    AddDGVColumn(dgv, "使用方法", "used_mtd", 200);
                    AddDGVColumn(dgv, "成分", "ing", 200);
                    AddDGVColumn(dgv, "性状", "chrt", 200);
                    AddDGVColumn(dgv, "不良反应", "defs", 200);
                    AddDGVColumn(dgv, "禁忌", "tabo", 200);
                    AddDGVColumn(dgv, "注意事项", "mnan", 200);
                    AddDGVColumn(dgv, "贮藏", "stog", 200);
                    AddDGVColumn(dgv, "药品规格", "drug_spec", 200);
                    AddDGVColumn(dgv, "计价单位类型", "prcunt_type", 200);
                    AddDGVColumn(dgv, "非处方药标志", "otc_flag", 200);
                    AddDGVColumn(dgv, "包装材质", "pacmatl", 200);
                    AddDGVColumn(dgv, "包装规格", "pacspec", 200);
                    AddDGVColumn(dgv, "最小使用单位", "min_useunt", 200);
                    AddDGVColumn(dgv, "最小销售单位", "min_salunt", 200);
                    AddDGVColumn(dgv, "说明书", "manl", 200);
                    AddDGVColumn(dgv, "给药途径", "rute", 200);
                    AddDGVColumn(dgv, "开始日期", "begndate", 200);
                    AddDGVColumn(dgv, "结束日期", "enddate", 200);
                    AddDGVColumn(dgv, "药理分类", "pham_type", 200);
                    AddDGVColumn(dgv, "备注", "memo", 200);
                    AddDGVColumn(dgv, "包装数量", "pac_cnt", 200);
                    AddDGVColumn(dgv, "最小计量单位", "min_unt", 200);
                    AddDGVColumn(dgv, "最小包装数量", "min_pac_cnt", 200);
                    AddDGVColumn(dgv, "最小包装单位", "min_pacunt", 200);
                    AddDGVColumn(dgv, "最小制剂单位", "min_prepunt", 200);
                    AddDGVColumn(dgv, "药品有效期", "drug_expy", 200);
                    AddDGVColumn(dgv, "功能主治", "efcc_atd", 200);
                    AddDGVColumn(dgv, "最小计价单位", "min_prcunt", 200);
                    AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
                    AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
                    AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
                    AddDGVColumn(dgv, "数据唯一记录号", "rid", 200);
                    AddDGVColumn(dgv, "数据创建时间", "crte_time", 200);
                    AddDGVColumn(dgv, "数据更新时间", "updt_time", 200);
                    AddDGVColumn(dgv, "创建人ID", "crter_id", 200);
                    AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
                    AddDGVColumn(dgv, "创建机构编号", "crte_optins_no", 200);
                    AddDGVColumn(dgv, "经办人ID", "opter_id", 200);
                    AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
                    AddDGVColumn(dgv, "经办时间", "opt_time", 200);
                    AddDGVColumn(dgv, "经办机构编号", "optins_no", 200);
                    AddDGVColumn(dgv, "版本号", "ver", 200);
                    break;
                // Type 4 is the medical-consumables record: device identifiers, specs, packaging,
                // registration and maker fields, ending with vali_flag.
                case 4://耗材
                    AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
                    AddDGVColumn(dgv, "版本名称", "ver_name", 200);
                    AddDGVColumn(dgv, "耗材名称", "mcs_name", 200);
                    AddDGVColumn(dgv, "医疗器械唯一标识码", "udi", 200);
                    AddDGVColumn(dgv, "医保通用名代码", "hi_genname_code", 200);
                    AddDGVColumn(dgv, "医保通用名", "hi_genname", 200);
                    AddDGVColumn(dgv, "产品型号", "prod_mol", 200);
                    AddDGVColumn(dgv, "规格代码", "spec_code", 200);
                    AddDGVColumn(dgv, "规格", "spec", 200);
                    AddDGVColumn(dgv, "耗材分类", "mcs_type", 200);
                    AddDGVColumn(dgv, "规格型号", "spec_mol", 200);
                    AddDGVColumn(dgv, "材质代码", "matl_code", 200);
                    AddDGVColumn(dgv, "耗材材质", "mcs_matl", 200);
                    AddDGVColumn(dgv, "包装规格", "pacspec", 200);
                    AddDGVColumn(dgv, "包装数量", "pac_cnt", 200);
                    AddDGVColumn(dgv, "产品包装材质", "prod_pacmatl", 200);
                    AddDGVColumn(dgv, "包装单位", "pacunt", 200);
                    AddDGVColumn(dgv, "产品转换比", "prod_convrat", 200);
                    AddDGVColumn(dgv, "最小使用单位", "min_useunt", 200);
                    AddDGVColumn(dgv, "生产地类别", "prodplac_type", 200);
                    AddDGVColumn(dgv, "生产地类别名称", "prodplac_type_name", 200);
                    AddDGVColumn(dgv, "产品标准", "prodstrd", 200);
                    AddDGVColumn(dgv, "产品有效期", "prodexpy", 200);
                    AddDGVColumn(dgv, "性能结构与组成", "perf_stru_comp", 200);
                    AddDGVColumn(dgv, "适用范围", "apb_scp", 200);
                    AddDGVColumn(dgv, "产品使用方法", "prod_istr", 200);
                    AddDGVColumn(dgv, "产品图片编号", "prod_img_no", 200);
                    AddDGVColumn(dgv, "产品质量标准", "prod_qlt_std", 200);
                    AddDGVColumn(dgv, "说明书", "manl", 200);
                    AddDGVColumn(dgv, "其他证明材料", "oth_cert_matl", 200);
                    AddDGVColumn(dgv, "专机专用标志", "sped_flag", 200);
                    AddDGVColumn(dgv, "专机名称", "sped_name", 200);
                    AddDGVColumn(dgv, "组套名称", "comb_name", 200);
                    AddDGVColumn(dgv, "机套标志", "case_flag", 200);
                    AddDGVColumn(dgv, "限制使用标志", "lmt_used_flag", 200);
                    AddDGVColumn(dgv, "医保限用范围", "hi_lmt_scp", 200);
                    AddDGVColumn(dgv, "最小销售单位", "min_salunt", 200);
                    AddDGVColumn(dgv, "高值耗材标志", "highval_mcs_flag", 200);
                    AddDGVColumn(dgv, "医用材料分类代码", "matl_type_code", 200);
                    AddDGVColumn(dgv, "植入材料和人体器官标志", "impt_matl_hmorgn_flag", 200);
                    AddDGVColumn(dgv, "灭菌标志", "stlz_flag", 200);
                    AddDGVColumn(dgv, "灭菌标志名称", "stlz_flag_name", 200);
                    AddDGVColumn(dgv, "植入或介入类标志", "impt_itvt_clss_flag", 200);
                    AddDGVColumn(dgv, "植入或介入类名称", "impt_itvt_clss_name", 200);
                    AddDGVColumn(dgv, "一次性使用标志", "dspo_used_flag", 200);
                    AddDGVColumn(dgv, "一次性使用标志名称", "dspo_used_flag_name", 200);
                    AddDGVColumn(dgv, "注册备案人名称", "reger_name", 200);
                    AddDGVColumn(dgv, "开始日期", "begndate", 200);
                    AddDGVColumn(dgv, "结束日期", "enddate", 200);
                    AddDGVColumn(dgv, "医疗器械管理类别", "med_equ_mgt_type", 200);
                    AddDGVColumn(dgv, "医疗器械管理类别名称", "med_equ_mgt_type_name", 200);
                    AddDGVColumn(dgv, "注册备案号", "reg_fil_no", 200);
                    AddDGVColumn(dgv, "注册备案产品名称", "reg_fil_prod_name", 200);
                    AddDGVColumn(dgv, "结构及组成", "stru_comp", 200);
                    AddDGVColumn(dgv, "其他内容", "oth_cont", 200);
                    AddDGVColumn(dgv, "批准日期", "aprv_date", 200);
                    AddDGVColumn(dgv, "注册备案人住所", "reger_addr", 200);
                    AddDGVColumn(dgv, "注册证有效期开始时间", "regcert_expy_begntime", 200);
                    AddDGVColumn(dgv, "注册证有效期结束时间", "regcert_expy_endtime", 200);
                    AddDGVColumn(dgv, "生产企业代码", "prodentp_code", 200);
                    AddDGVColumn(dgv, "生产企业名称", "prodentp_name", 200);
                    AddDGVColumn(dgv, "生产地址", "manu_addr", 200);
                    AddDGVColumn(dgv, "代理人企业", "agnt_entp", 200);
                    AddDGVColumn(dgv, "代理人企业地址", "agnt_entp_addr", 200);
                    AddDGVColumn(dgv, "生产国或地区", "manu_nat_regn", 200);
                    AddDGVColumn(dgv, "售后服务机构", "aftsal_serins", 200);
                    AddDGVColumn(dgv, "注册或备案证电子档案", "reg_fil_elec_file", 200);
                    AddDGVColumn(dgv, "产品影像", "prod_img", 200);
                    AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
                    break;
                // Type 5 is the service-item record, 14 columns ending with admdvs.
                case 5://项目
                    AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
                    AddDGVColumn(dgv, "版本名称", "ver_name", 200);
                    AddDGVColumn(dgv, "计价单位名称", "prcunt_name", 200);
                    AddDGVColumn(dgv, "计价单位", "prcunt", 200);
                    AddDGVColumn(dgv, "诊疗项目说明", "trt_item_dscr", 200);
                    AddDGVColumn(dgv, "诊疗除外内容", "trt_exct_cont", 200);
                    AddDGVColumn(dgv, "诊疗项目内涵", "trt_item_cont", 200);
                    AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
                    AddDGVColumn(dgv, "服务项目类别", "servitem_type", 200);
                    AddDGVColumn(dgv, "医疗服务项目名称", "servitem_name", 200);
                    AddDGVColumn(dgv, "项目说明", "item_dscr", 200);
                    AddDGVColumn(dgv, "开始日期", "begndate", 200);
                    AddDGVColumn(dgv, "结束日期", "enddate", 200);
                    AddDGVColumn(dgv, "医保区划", "admdvs", 200);
                    break;
            }
        }
        /// <summary>
        /// 转置DataTable
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public DataTable Transpose(DataGridView dgv)
        {
            // Builds a name/value table from the first row of dgv. This suits a single-record
            // result that is easier to read as one row per field.
            DataTable dt = new DataTable();
            // Two unnamed columns are added, and DataTable names them Column1 and Column2. Column1
            // receives the grid column's Name and Column2 the cell text.
            dt.Columns.Add();
            dt.Columns.Add();
            // Runs over every column by index, hidden ones included. The result has exactly
            // dgv.ColumnCount rows.
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                string v = string.Empty;
                // Requires dgv to have at least one row, and every cell in that row must hold a
                // non-null value, because Value.ToString() is called directly. A grid whose only
                // row is the empty new-row entry has null values there.
                v = dgv.Rows[0].Cells[i].Value.ToString();
                // The Name is used, not the header text. Grids laid out by this class therefore
                // yield field names such as "hilist_code" in the first column of the result.
                string c = dgv.Columns[i].Name;
                // The string[] is taken as the params object[] of Rows.Add, so c fills the first
                // column and v the second. For example, a grid with columns hilist_code and
                // vali_flag and a first row of "A" and "1" gives two rows: ("hilist_code","A") and
                // ("vali_flag","1").
                dt.Rows.Add(new string[] { c, v });
            }
            // The table is new on each call and holds plain copies of the strings. Later edits to
            // the grid do not change it.
            return dt;
        }

        /// <summary>
        /// 结算列表限价明细
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfSettlListLimitPrice(DataGridView dgv)
        {
            // Price-ceiling layout for the settlement list. It has the same 20 fields as
            // GetMedInsuFixedPriceJsonByTxt, with widths from 60 to 300 pixels and
            // AutoGenerateColumns turned off.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "医保目录限价类型", "hilist_lmtpric_type", 80);
            AddDGVColumn(dgv, "医保目录超限处理方式", "overlmt_dspo_way", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 100);
            AddDGVColumn(dgv, "结束日期", "enddate", 100);
            AddDGVColumn(dgv, "医保目录定价上限金额", "hilist_pric_uplmt_amt", 120);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 80);
            // rid and updt_time get only 60 pixels each, so their values are mostly cut off unless
            // the user widens the columns.
            AddDGVColumn(dgv, "唯一记录号", "rid", 60);
            AddDGVColumn(dgv, "更新时间", "updt_time", 60);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 150);
            AddDGVColumn(dgv, "创建时间", "crte_time", 300);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 150);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 300);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "表名", "tabname", 300);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 300);
        }
        /// <summary>
        /// 医保目录信息
        /// </summary>
        public void SetHeaderTextOfQueryInsuDir(DataGridView dgv)
        {
            // Catalog query layout with the full 28-field catalog record, all 200 pixels. The
            // fields are the same as GetMedInsuCatalogJsonByTxt and include the audit columns that
            // SetHeaderTextOfInsuDir leaves out.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "医保目录名称", "hilist_name", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医疗收费项目类别", "med_chrgitm_type", 200);
            AddDGVColumn(dgv, "收费项目等级", "chrgitm_lv", 200);
            AddDGVColumn(dgv, "限制使用标志", "lmt_used_flag", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "医疗使用标志", "med_use_flag", 200);
            AddDGVColumn(dgv, "生育使用标志", "matn_used_flag", 200);
            AddDGVColumn(dgv, "医保目录使用类别", "hilist_use_type", 200);
            AddDGVColumn(dgv, "限复方使用类型", "lmt_cpnd_type", 200);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 自付信息
        /// </summary>
        public void SetHeaderTextOfSelfRiot(DataGridView dgv)
        {
            // Self-pay ratio layout with the same 20 fields, in the same order, as
            // GetMedInsuFirstPayProportionJsonByTxt, all 200 pixels wide.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "医保目录自付比例人员类别", "selfpay_prop_psn_type", 200);
            AddDGVColumn(dgv, "目录自付比例类别", "selfpay_prop_type", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "自付比例", "selfpay_prop", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "表名", "tabname", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 查询医械对照信息
        /// </summary>
        public void SetHeaderTextOfInsuMatch(DataGridView dgv)
        {
            // Catalog correspondence query layout with the same 19 fields as
            // GetMedInsuCorrespondencJsonByTxt. The first column here has its own header,
            // "医疗目录编码", and both code columns are 200 pixels.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 查询医药机构对照信息
        /// </summary>
        public void SetHeaderTextOfHisMatch(DataGridView dgv)
        {
            // Institution catalog correspondence query with the same 28 fields as
            // GetMedInstCorrespondencJsonByTxt, with every column at 200 pixels.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "定点医药机构编号", "fixmedins_code", 200);
            AddDGVColumn(dgv, "定点医药机构目录编号", "medins_list_codg", 200);
            AddDGVColumn(dgv, "定点医药机构目录名称", "medins_list_name", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "批准文号", "aprvno", 200);
            AddDGVColumn(dgv, "剂型", "dosform", 200);
            AddDGVColumn(dgv, "除外内容", "exct_cont", 200);
            AddDGVColumn(dgv, "项目内涵", "item_cont", 200);
            AddDGVColumn(dgv, "计价单位", "prcunt", 200);
            AddDGVColumn(dgv, "规格", "spec", 200);
            AddDGVColumn(dgv, "包装规格", "pacspec", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 200);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 200);
        }
        /// <summary>
        /// 定点医药机构信息
        /// </summary>
        public void SetHeaderTextOfMedicalInstitutions(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "定点医药机构编号", "fixmedins_code", 200);
            AddDGVColumn(dgv, "定点医药机构名称", "fixmedins_name", 200);
            AddDGVColumn(dgv, "统一社会信用代码", "uscc", 200);
            AddDGVColumn(dgv, "定点医疗服务机构类型", "fixmedins_type", 200);
            AddDGVColumn(dgv, "医院等级", "hosp_lv", 200);
        }
        /// <summary>
        /// 参保人员待遇阶段及备案查询
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfPersonTreatment(DataGridView dgv)
        {
            // Insured-person treatment-stage layout with seven snake_case fields. Every header
            // string ends with a space, and that space is part of the displayed text.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "人员编号 ", "psn_no", 200);
            AddDGVColumn(dgv, "待遇检查类型 ", "trt_chk_type", 200);
            AddDGVColumn(dgv, "基金支付类型 ", "fund_pay_type", 200);
            AddDGVColumn(dgv, "基金款项待遇享受标志 ", "trt_enjymnt_flag", 200);
            AddDGVColumn(dgv, "开始日期 ", "begndate", 200);
            AddDGVColumn(dgv, "结束日期 ", "enddate", 200);
            AddDGVColumn(dgv, "待遇检查结果 ", "trt_chk_rslt", 200);
        }

        /// <summary>
        /// 共济统筹费用信息
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDgvMutualAidSumamtInfo(DataGridView dgv)
        {
            // The header wrapping and 50-pixel height are set before the columns are rebuilt, so
            // narrow 80-pixel amount columns can show headers over two lines. The height only
            // holds when ColumnHeadersHeightSizeMode is not AutoSize.
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.ColumnHeadersHeight = 50;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "结算编号", "SettlementID", 200);
            AddDGVColumn(dgv, "就诊号", "MdtrtID", 200);
            AddDGVColumn(dgv, "姓名", "PatientName", 100);
            // PersonnelNO is 300 pixels wide, the widest in this layout. Its field name differs
            // from PersonalNO used in the registration layouts.
            AddDGVColumn(dgv, "医保编号", "PersonnelNO", 300);    
            AddDGVColumn(dgv, "证件类型", "CertificateType", 60);
            AddDGVColumn(dgv, "证件编码", "CertificateNO", 200);   
            AddDGVColumn(dgv, "险种", "InsuranceType", 120);
            AddDGVColumn(dgv, "结算时间", "SettlementTime", 240);
            AddDGVColumn(dgv, "医疗类别", "MedicalType", 100);
            AddDGVColumn(dgv, "总金额", "Sumamt", 80);
            AddDGVColumn(dgv, "自付金额", "OwnPayAmount", 80);
            AddDGVColumn(dgv, "超限金额", "OverLimitAmount", 80);
            AddDGVColumn(dgv, "先行自付", "PreSelfPayAmount", 80);
            AddDGVColumn(dgv, "政策范围内金额", "InPolicyRangeAmount", 80);
            AddDGVColumn(dgv, "公务员补助金额", "CivilserviceAllowancePay", 80);
            AddDGVColumn(dgv, "大病补助金额", "SeriousIllnessPay", 80);
            AddDGVColumn(dgv, "大额补助金额", "LargeExpensesSupplementPay", 80);
            AddDGVColumn(dgv, "医疗救助金额", "MedicalAssistPay", 80);
            AddDGVColumn(dgv, "医院承担金额", "HospitalPartAmount", 80);
            AddDGVColumn(dgv, "其他支出金额", "OtherPay", 80);
            AddDGVColumn(dgv, "基金支付金额", "FundPaySumamt", 80);
            AddDGVColumn(dgv, "个人支付金额", "PersonPaySumamt", 80);
            AddDGVColumn(dgv, "账户支付金额", "AccountPaySumamt", 80);
            AddDGVColumn(dgv, "现金支付金额", "PersonCashPay", 80);
            AddDGVColumn(dgv, "账户余额", "Balance", 80);
            AddDGVColumn(dgv, "共济账户支付金额", "AccountMutualAidAmount", 80);
            // ValidFlag is only 40 pixels wide, enough for a short flag value.
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 40);
        }
        /// <summary>
        /// 查询对账单据列表
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDgvMutualAidSettleInfo(DataGridView dgv)
        {
            // Mutual-aid settlement list. The field set is the one used by
            // SetHeaderTextOfDgvMutualAidSumamtInfo, but MdtrtID is left out, MutualAidFlag is
            // added first, and PersonCashPay and AccountPaySumamt swap places.
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.ColumnHeadersHeight = 50;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // MutualAidFlag opens the layout under the header "共济序号" and is 60 pixels wide.
            AddDGVColumn(dgv, "共济序号", "MutualAidFlag", 60);
            AddDGVColumn(dgv, "结算编号", "SettlementID", 200);
            AddDGVColumn(dgv, "姓名", "PatientName", 100);
            AddDGVColumn(dgv, "医保编号", "PersonnelNO", 300);
            AddDGVColumn(dgv, "证件类型", "CertificateType", 60);
            AddDGVColumn(dgv, "证件编码", "CertificateNO", 200);
            AddDGVColumn(dgv, "险种", "InsuranceType", 120);
            AddDGVColumn(dgv, "结算时间", "SettlementTime", 240);
            AddDGVColumn(dgv, "医疗类别", "MedicalType", 100);
            AddDGVColumn(dgv, "总金额", "Sumamt", 80);
            AddDGVColumn(dgv, "自付金额", "OwnPayAmount", 80);
            AddDGVColumn(dgv, "超限金额", "OverLimitAmount", 80);
            AddDGVColumn(dgv, "先行自付", "PreSelfPayAmount", 80);
            AddDGVColumn(dgv, "政策范围内金额", "InPolicyRangeAmount", 80);
            AddDGVColumn(dgv, "公务员补助金额", "CivilserviceAllowancePay", 80);
            AddDGVColumn(dgv, "大病补助金额", "SeriousIllnessPay", 80);
            AddDGVColumn(dgv, "大额补助金额", "LargeExpensesSupplementPay", 80);
            AddDGVColumn(dgv, "医疗救助金额", "MedicalAssistPay", 80);
            AddDGVColumn(dgv, "医院承担金额", "HospitalPartAmount", 80);
            AddDGVColumn(dgv, "其他支出金额", "OtherPay", 80);
            AddDGVColumn(dgv, "基金支付金额", "FundPaySumamt", 80);
            AddDGVColumn(dgv, "个人支付金额", "PersonPaySumamt", 80);
            AddDGVColumn(dgv, "现金支付金额", "PersonCashPay", 80);
            AddDGVColumn(dgv, "账户支付金额", "AccountPaySumamt", 80);
            AddDGVColumn(dgv, "账户余额", "Balance", 80);
            AddDGVColumn(dgv, "共济账户支付金额", "AccountMutualAidAmount", 80);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 40);
        }

        /// <summary>
        /// Other-place check layout. It follows the HIS settlement list (Adm_Dr, RecordID, Exist,
        /// status, MainSettlementIDOfMutualAid), adds InsuranceAreaCode for the insured area, and
        /// puts SettlementTime at 300 pixels.
        /// </summary>
        public void SetHeaderTextOfOthPlcCheck(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "就诊ID", "Adm_Dr", 80);
            AddDGVColumn(dgv, "人员姓名", "PatientName", 80);
            AddDGVColumn(dgv, "就诊顺序号", "MdtrtID", 200);
            AddDGVColumn(dgv, "结算流水号", "SettlementID", 200);
            AddDGVColumn(dgv, "HIS结算ID", "RecordID", 200);
            AddDGVColumn(dgv, "人员编号", "PersonnelNO", 80);
            AddDGVColumn(dgv, "医疗费总额", "Sumamt", 80);
            AddDGVColumn(dgv, "基金支付总额", "FundPaySumamt", 80);
            AddDGVColumn(dgv, "就诊结算时间", "SettlementTime", 300);
            AddDGVColumn(dgv, "单据类型", "BillType", 80);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 80);
            AddDGVColumn(dgv, "参保地", "InsuranceAreaCode", 100);
            AddDGVColumn(dgv, "HIS有无标识", "Exist", 100);
            AddDGVColumn(dgv, "HIS单据状态", "status", 80);
            AddDGVColumn(dgv, "主结算ID(共济)", "MainSettlementIDOfMutualAid", 200);
        }

        /// <summary>
        /// Clearing-summary layout with nine PascalCase fields. The large-amount column binds
        /// EnterpriseSupplementPay and the social-insurance method column binds InsuranceType, so
        /// the headers rename those fields.
        /// </summary>
        public void SetHeaderTextOfClearing(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医疗费总额", "Sumamt", 80);
            AddDGVColumn(dgv, "基本医疗统筹支付金额", "FundPaySumamt", 200);
            AddDGVColumn(dgv, "大额医疗支付金额", "EnterpriseSupplementPay", 200);
            AddDGVColumn(dgv, "公务员统筹支付金额", "CivilserviceAllowancePay", 100);
            AddDGVColumn(dgv, "个人账户支付金额", "AccountPaySumamt", 200);
            AddDGVColumn(dgv, "清算分中心", "ClearingOrgan", 120);
            AddDGVColumn(dgv, "清算类别", "ClearingType", 120);
            AddDGVColumn(dgv, "执行社会保险办法", "InsuranceType", 120);
            AddDGVColumn(dgv, "接口ID", "Interface_dr", 80);
        }

        /// <summary>
        /// Clearing-record layout with 16 fields. It starts with InterfaceDr and ApplyID, then the
        /// period (ClearYearMonth), amounts by fund and the date range, and ends with ValidFlag and
        /// Operator.
        /// </summary>
        public void SetHeaderTextOfClearingData(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // This layout binds InterfaceDr, while SetHeaderTextOfClearing binds Interface_dr, so
            // the two sources must name the interface field differently.
            AddDGVColumn(dgv, "接口ID", "InterfaceDr", 80);
            AddDGVColumn(dgv, "清算ID", "ApplyID", 200);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 200);
            AddDGVColumn(dgv, "清算期号", "ClearYearMonth", 100);
            AddDGVColumn(dgv, "执行办法", "InsuranceType", 100);
            AddDGVColumn(dgv, "清算类别", "ClrType", 200);
            AddDGVColumn(dgv, "清算分中心", "ClearingOrgan", 100);
            AddDGVColumn(dgv, "总金额", "Sumamt", 120);
            AddDGVColumn(dgv, "基本医疗统筹支付金额", "FundPay", 120);
            AddDGVColumn(dgv, "大额医疗支付金额", "LargeExpensesPay", 120);
            AddDGVColumn(dgv, "公务员统筹支付金额", "CivilservicePay", 120);
            AddDGVColumn(dgv, "账户支付金额", "AccountPay", 120);
            AddDGVColumn(dgv, "开始时间", "Begndate", 120);
            AddDGVColumn(dgv, "截止时间", "Enddate", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            AddDGVColumn(dgv, "经办人", "Operator", 120);
        }

        /// <summary>
        /// Reconciliation layout that places platform (MI…) and HIS (HIS…) amounts side by side, in
        /// pairs for total, fund, account, cash and hospital share. A user can compare the two
        /// values of each pair next to each other.
        /// </summary>
        public void SetHeaderTextOfHisAndInsuCheckData(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // Each MI column is followed by its HIS counterpart. Reordering these calls would
            // break the pairing on screen.
            AddDGVColumn(dgv, "平台总费用", "MISumamt", 80);
            AddDGVColumn(dgv, "HIS总费用", "HISSumamt", 80);
            AddDGVColumn(dgv, "平台医保支付", "MIFundPay", 100);
            AddDGVColumn(dgv, "HIS医保支付", "HISFundPay", 100);
            AddDGVColumn(dgv, "平台账户支付", "MIAccountPay", 100);
            AddDGVColumn(dgv, "HIS账户支付", "HISAccountPay", 100);
            AddDGVColumn(dgv, "平台现金支付", "MICashPay", 100);
            AddDGVColumn(dgv, "HIS现金支付", "HISCashPay", 100);
            AddDGVColumn(dgv, "平台医院承担", "MIHospitalPartAmount", 100);
            AddDGVColumn(dgv, "HIS医院承担", "HISHospitalPartAmount", 100);
            // These camelCase fields (interfaceDr, validFlag, admType, DivCode, note) come from
            // the same source row as the amount pairs, and DivCode alone starts with a capital
            // letter.
            AddDGVColumn(dgv, "接口ID", "interfaceDr", 80);
            AddDGVColumn(dgv, "有效标志", "validFlag", 80);
            AddDGVColumn(dgv, "门诊/住院", "admType", 80);
            AddDGVColumn(dgv, "本地/异地", "DivCode", 80);
            AddDGVColumn(dgv, "备注", "note", 200);
        }

        /// <summary>
        /// HIS-side settlement data, twelve camelCase fields all 80 pixels wide.
        /// SetHeaderTextOfInsuSetlData builds the same columns, so the HIS and insurance grids line
        /// up column by column.
        /// </summary>
        public void SetHeaderTextOfHisSetlData(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "结算ID", "setlID", 80);
            AddDGVColumn(dgv, "付款记录ID", "recordID", 80);
            AddDGVColumn(dgv, "账单ID", "billID", 80);
            AddDGVColumn(dgv, "有效标志", "validFlag", 80);
            AddDGVColumn(dgv, "参保地", "region", 80);
            AddDGVColumn(dgv, "异地类型", "divCode", 80);
            AddDGVColumn(dgv, "总费用", "sumamt", 80);
            AddDGVColumn(dgv, "医保支付", "fundPay", 80);
            AddDGVColumn(dgv, "账户支付", "accountPay", 80);
            AddDGVColumn(dgv, "现金支付", "cashPay", 80);
            AddDGVColumn(dgv, "医院承担", "hospitalPartAmount", 80);
            AddDGVColumn(dgv, "备注", "note", 80);
        }

        /// <summary>
        /// Insurance-side settlement data with the same fields, headers, widths and order as
        /// SetHeaderTextOfHisSetlData. A change here is needed there too if the two grids are to
        /// keep lining up.
        /// </summary>
        public void SetHeaderTextOfInsuSetlData(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "结算ID", "setlID", 80);
            AddDGVColumn(dgv, "付款记录ID", "recordID", 80);
            AddDGVColumn(dgv, "账单ID", "billID", 80);
            AddDGVColumn(dgv, "有效标志", "validFlag", 80);
            AddDGVColumn(dgv, "参保地", "region", 80);
            AddDGVColumn(dgv, "异地类型", "divCode", 80);
            AddDGVColumn(dgv, "总费用", "sumamt", 80);
            AddDGVColumn(dgv, "医保支付", "fundPay", 80);
            AddDGVColumn(dgv, "账户支付", "accountPay", 80);
            AddDGVColumn(dgv, "现金支付", "cashPay", 80);
            AddDGVColumn(dgv, "医院承担", "hospitalPartAmount", 80);
            AddDGVColumn(dgv, "备注", "note", 80);
        }

        /// <summary>
        /// Rule list: one 500-pixel column bound to rule_name.
        /// </summary>
        public void SetHeaderTextOfPAIPAVolaItem(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "规则名称", "rule_name", 500);
            // Both header strips are hidden after the column is added, so the grid shows only rule
            // names, one per row, with no header or row selector.
            dgv.ColumnHeadersVisible = false;
            dgv.RowHeadersVisible = false;
        }

        /// <summary>
        /// Detail layout for rule findings, six snake_case fields from mdtrt_id to vola_item_type.
        /// </summary>
        public void SetHeaderTextOfPAIPAVolaDetailDtos(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保就诊号", "mdtrt_id", 200);
            AddDGVColumn(dgv, "违规明细标识", "jrd_id", 300);
            AddDGVColumn(dgv, "处方(医嘱)标识", "rx_id", 120);
            AddDGVColumn(dgv, "HIS就真号", "patn_id", 200);
            AddDGVColumn(dgv, "违规金额", "vola_amt", 200);
            AddDGVColumn(dgv, "违规明细类型", "vola_item_type", 120);
            // Only the row headers are hidden here; the column headers stay visible, unlike the
            // rule list.
            dgv.RowHeadersVisible = false;
        }

        /// <summary>
        /// Hos登记记录
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMaternityInsuranceRegisterHisData(DataGridView dgv)
        {
            // Maternity-insurance registration records from the hospital side, ten PascalCase
            // fields from PatientName to AuditorName.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "患者姓名", "PatientName", 80);
            AddDGVColumn(dgv, "医保编号", "PersonalNO", 200);
            AddDGVColumn(dgv, "开始时间", "StartTime", 200);
            AddDGVColumn(dgv, "截止时间", "EndTime", 100);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 200);
            AddDGVColumn(dgv, "证件号码", "CertificateNO", 120);
            // ApprovalNO is shown under "申请流水号" (application serial number). The center-side
            // layout binds the same header to dylsh.
            AddDGVColumn(dgv, "申请流水号", "ApprovalNO", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            AddDGVColumn(dgv, "经办人", "OperatorName", 80);
            AddDGVColumn(dgv, "审核人", "AuditorName", 80);
        }
        /// <summary>
        /// 中心登记记录
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMaternityInsuranceRegisterCenterData(DataGridView dgv)
        {
            // Center-side maternity registration records, 13 camelCase fields. The first two
            // columns sit in the same places as the hospital layout (application number, insurance
            // number), so the two grids can be read side by side.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "申请流水号", "dylsh", 80);
            AddDGVColumn(dgv, "医保编号", "psnNo", 200);
            AddDGVColumn(dgv, "证件类型", "psnCertType", 200);
            AddDGVColumn(dgv, "证件号码", "certno", 100);
            AddDGVColumn(dgv, "姓名", "psnName", 200);
            AddDGVColumn(dgv, "医疗类别", "medType", 120);
            AddDGVColumn(dgv, "业务使用标志", "bizUsedFlag", 120);
            AddDGVColumn(dgv, "门诊检查报销标准", "otpExamReimStd", 120);
            AddDGVColumn(dgv, "门诊检查剩余可支付额度", "otpExamPaybAmt", 80);
            AddDGVColumn(dgv, "参保地", "insuAdmdvs", 80);
            AddDGVColumn(dgv, "经办人", "crterName", 80);
            // begndate and enddate here are lowercase snake-style names, unlike the camelCase
            // fields before them, and the source must use those exact names.
            AddDGVColumn(dgv, "开始时间", "begndate", 200);
            AddDGVColumn(dgv, "截止时间", "enddate", 100);
        }
    }
}
