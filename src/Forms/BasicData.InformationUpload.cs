/*
 * Runs the basic-data window for insurance catalogues, self-pay ratios, pooling areas and doctor
 * code mappings. BasicData_Load must run first. It creates the bindings and data lists, runs the
 * first remote catalogue and ratio queries, and loads code mappings. The Select and Query methods
 * build SQL limited to the signed-in hospital, page it with LIMIT and OFFSET, copy each row into a
 * grid binding, keep the original in a parallel list, and set a pager total. Button handlers
 * upload checked hospital items or edited mappings through the service layer. DownloadSelfWideData
 * imports pooling-area and ratio files into the local database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using DordaVik.Models.EntityClass.ConnectedOfficeClass;
using DordaVik.Models.Insur.Request;
using DordaVik.Models.Insur.Response;
using DordaVik.Models.EntityClass.MedicationService;
using DordaVik.Services.ConnectedOffice;
using DordaVik.Models.EntityClass.InformationGeneral.InformationGeneralServiceClass;
using DordaVik.Models.EntityClass.CodeOperateMapping;
using DordaVik.Services;
using DordaVik.Services.InformationGeneral;
using DordaVik.Services.MedicationService;
using DordaVik.Models.Insur.Response.InformationGeneral;
using DordaVik.Models.Insur.Request.InformationGeneral;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DordaVik.Global;
using DordaVik.Services.InsuranceApi;
using static DordaVik.Services.ConnectedOffice.InformationGeneralService;
using DordaVik.Global.CommonVariables;
using DordaVik.Global.Context;
using DordaVik.Forms;
using DordaVik.Models.EntityClass;
using DordaVik.Models.EntityClass.SettleRegisteredClass;
using DordaVik.Models.EntityClass.SettleUploadClass;
using DordaVik.Services.SignIn;
using DordaVik.Global.Control;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        #region 定义变量

        // 中心区划号，可配置
        public static string ADMDVS_CENTER = Config.getConfigValues("medicalInsurancePrimary","ADMDVS_CENTER");

        #region 查询变量

        // 医保目录查询请求
        TableStructDTO.QueryInsuDirInfoRequest queryInsuDirInfoRequest;

        // 医保目录查询响应
        TableStructDTO.InsuDirInfo queryInsuDirInfoResponse;



        // 医保自付比例信息查询请求
        TableStructDTO.QuerySelfRatio querySelfRatioRequest;

        // 医保自付比例信息查询响应
        TableStructDTO.InsuSelfRatio querySelfRatioResponse;

        // 自定义医保自付比例信息查询请求
        TableStructDTO.QuerySelfRatio selfDefinedSelfRatioRequest;

        // 自定义医保自付比例信息查询响应
        TableStructDTO.InsuSelfRatio selfDefinedSelfRatioResponse;

        #endregion

        // 费用上限内院内目录映射数据
        BindingList<TableStructDTO.InsuDirInfoMapping> hospInsuSelfDefineDirMappingBinding;
        /// <summary>
        /// Created empty in BasicData_Load together with hospInsuSelfDefineDirMappingBinding, and
        /// null until Load has run.
        /// </summary>
        List<TableStructDTO.InsuDirInfoMapping> hospInsuSelfDefineDirMappingData;

        // 费用上限外院内目录映射数据
        BindingList<TableStructDTO.InsuDirInfoMapping> hospInsuOverSelfDefineDirMappingBinding;
        /// <summary>
        /// Created empty in BasicData_Load next to hospInsuOverSelfDefineDirMappingBinding, and
        /// null before that.
        /// </summary>
        List<TableStructDTO.InsuDirInfoMapping> hospInsuOverSelfDefineDirMappingData;

        // 医保目录数据
        BindingList<TableStructDTO.InsuDirInfo> insuDirInfoBinding;
        /// <summary>
        /// Created empty in BasicData_Load just before the first catalogue query. Only
        /// insuDirInfoBinding is passed to the binder, not this list.
        /// </summary>
        List<TableStructDTO.InsuDirInfo> insuDirInfoData;

        // 医保目录超限制信息数据
        BindingList<TableStructDTO.InsuDirLimitInfo> insuDirLimitInfoBinding;
        /// <summary>
        /// Holds the over-limit catalogue rows paired with insuDirLimitInfoBinding.
        /// </summary>
        List<TableStructDTO.InsuDirLimitInfo> insuDirLimitInfoData;

        // 医保自付比例信息
        BindingList<TableStructDTO.InsuSelfRatio> insuSelfRatioBinding;
        /// <summary>
        /// Created empty in BasicData_Load in the ratio section, together with the binding that
        /// both remote ratio queries fill.
        /// </summary>
        List<TableStructDTO.InsuSelfRatio> insuSelfRatioData;

        // 医保自定义自付比例信息
        BindingList<TableStructDTO.InsuSelfRatio> insuSelfRatioSelfDefinedBinding;
        /// <summary>
        /// Created empty in BasicData_Load beside insuSelfRatioSelfDefinedBinding.
        /// </summary>
        List<TableStructDTO.InsuSelfRatio> insuSelfRatioSelfDefinedData;

        // 医保自定义自付比例信息
        BindingList<TableStructDTO.InsuSelfRatio> insuSelfRatioOverBinding;
        /// <summary>
        /// Created in BasicData_Load together with insuSelfRatioOverBinding. Load does not bind
        /// either one to a grid.
        /// </summary>
        List<TableStructDTO.InsuSelfRatio> insuSelfRatioOverData;

        // 医院目录映射数据
        BindingList<TableStructDTO.HospDirInfoMapping> hospMappingBinding;
        /// <summary>
        /// Created empty in BasicData_Load in the matching section, next to hospMappingBinding.
        /// </summary>
        List<TableStructDTO.HospDirInfoMapping> hospMappingData;

        // 医院项目信息数据
        BindingList<TableStructDTO.HospDirInfo> hospDirInfoBinding;
        /// <summary>
        /// 医院项目信息数据
        /// </summary>
        public List<TableStructDTO.HospDirInfo> hospDirInfoData;

        // 医保编号映射数据
        BindingList<TableStructDTO.CodeMappigCount> mappingCountBinding;
        /// <summary>
        /// Created empty in BasicData_Load. SelectMdtrtCodeMapping fills mappingData and
        /// mappingCountBinding, not this list.
        /// </summary>
        List<TableStructDTO.CodeMappigCount> mappingCountData;

        #endregion

        #region 操作变量

        // 交易类型1
        public static TableStructDTO.TranType526 tranType1;

        // 交易类型2
        public static TableStructDTO.TranType526 tranType2;

        // 医院目录映射
        public static TableStructDTO.TranType2201 tranTypeHosp;

        // 医保自付比例
        public static TableStructDTO.TranType5210 tranType5210;

        // 医保自定义自付比例
        public static TableStructDTO.TranType527 tranType527;

        // 医保编号比对
        public static TableStructDTO.TranType531 tranType531;

        /// <summary>
        /// 医保编号比对数据
        /// </summary>
        public Dictionary<string, List<TableStructDTO.CodeMappingResult>> mappingData;

        #endregion

        #region 同步变量

        /// <summary>
        /// 医保自付比例信息实体类
        /// </summary>
        TableStructDTO.QuerySelfRatio updateSelfRitoRequest;

        /// <summary>
        /// 医保自付比例信息实体类
        /// </summary>
        TableStructDTO.InsuSelfRatio updateSelfRitoResponse;

        /// <summary>
        /// 自定义医保自付比例信息实体类
        /// </summary>
        TableStructDTO.QuerySelfRatio updateSelfRitoSelfDefinedRequest;

        /// <summary>
        /// 自定义医保自付比例信息实体类
        /// </summary>
        TableStructDTO.InsuSelfRatio updateSelfRitoSelfDefinedResponse;

        /// <summary>
        /// 医保自付比例信息数据
        /// </summary>
        BindingList<TableStructDTO.InsuSelfRatio> updateInsuSelfRatioBinding;
        /// <summary>
        /// 医保自付比例信息数据
        /// </summary>
        public List<TableStructDTO.InsuSelfRatio> updateSelfRitoData;

        /// <summary>
        /// 医保自定义自付比例信息数据
        /// </summary>
        BindingList<TableStructDTO.InsuSelfRatio> updateInsuSelfRatioSelfDefinedBinding;
        /// <summary>
        /// 医保自定义自付比例信息数据
        /// </summary>
        public List<TableStructDTO.InsuSelfRatio> updateSelfRitoSelfDefinedData;

        /// <summary>
        /// 医保自付比例信息表名
        /// </summary>
        const string SelfRitoTableName = "PT_INSU_DQ_ADM_PLC_INFO";

        /// <summary>
        /// 医保自付比例信息表名
        /// </summary>
        const string SelfRitoSelfDefinedTableName = "PT_DIRTITOINFO8205";

        /// <summary>
        /// 统筹地区信息实体类
        /// </summary>
        TableStructDTO.QueryAdmPlcInfo updateAdmPlcInfoRequest;

        /// <summary>
        /// 统筹地区信息实体类
        /// </summary>
        TableStructDTO.AdmPlcInfo updateAdmPlcInfoResponse;

        /// <summary>
        /// 统筹地区信息数据
        /// </summary>
        BindingList<TableStructDTO.AdmPlcInfo> updateAdmPlcInfoBinding;
        /// <summary>
        /// 统筹地区信息数据
        /// </summary>
        public List<TableStructDTO.AdmPlcInfo> updateAdmPlcInfoData;

        #endregion

        /// <summary>
        /// 自付比例信息请求
        /// </summary>
        TableStructDTO.QuerySelfRatio queryselfRitoRequest;

        /// <summary>
        /// 自付比例信息响应
        /// </summary>
        TableStructDTO.InsuSelfRatio queryselfRitoResponse;

        /// <summary>
        /// 手动自付比例信息数据
        /// </summary>
        TableStructDTO.InsuSelfRatio queryselfRitoSelfDefinedResponse;

        /// <summary>
        /// 自付比例信息数据
        /// </summary>
        BindingList<TableStructDTO.InsuSelfRatio> queryselfRitoBinding;
        /// <summary>
        /// 自付比例信息数据
        /// </summary>
        public List<TableStructDTO.InsuSelfRatio> queryselfRitoData;

        /// <summary>
        /// 手动自付比例信息数据
        /// </summary>
        BindingList<TableStructDTO.InsuSelfRatio> queryselfRitoSelfDefinedBinding;
        /// <summary>
        /// 手动自付比例信息数据
        /// </summary>
        public List<TableStructDTO.InsuSelfRatio> queryselfRitoSelfDefinedData;

        /// <summary>
        /// 选中的医院项目目录的关系id集合
        /// </summary>
        string fixmedins_hilist_id_List ;
        /// <summary>
        /// 人工选中的医院项目目录的关系id集合
        /// </summary>
        string manualfixmedins_hilist_id_List;

        /// <summary>
        /// 手动匹配域名
        /// </summary>
        string ManualMatchingURL = Config.getConfigValues("medicalInsurancePrimary", "ManualMatchingURL");

        /// <summary>
        /// 自动同步域名
        /// </summary>
        string AutomaticSynchronousURL = Config.getConfigValues("medicalInsurancePrimary", "AutomaticSynchronousURL");

        /// <summary>
        /// Bindings, data lists and requests are created in BasicData_Load, not here. Query methods
        /// called before Load reach null fields.
        /// </summary>
        public BasicData()
        {
            // InitializeComponent creates the grids, pagers and page-size text boxes that
            // BasicData_Load reads. Every data-bearing field is still null when the constructor
            // returns.
            InitializeComponent();
        }

        #region 操作方法

        /// <summary>
        /// Equals compares the enum values, so the caption follows whichever mode is passed in.
        /// btInsuDirOpreate is the only control this method changes.
        /// </summary>
        public void SetFormButton(TableEnum.TableOpreateEnum costItemTableOpreate)
        {
            // Any other value leaves the button caption unchanged.
            if (TableEnum.TableOpreateEnum.add.Equals(costItemTableOpreate))
            {
                btInsuDirOpreate.Text = "新增";
            }
            else if (TableEnum.TableOpreateEnum.update.Equals(costItemTableOpreate))
            {
                btInsuDirOpreate.Text = "更新";
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal, so O'Neil
            // becomes O''Neil. Null turns into an empty string. % and _ are left as they are, so
            // inside LIKE patterns they still act as wildcards.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #endregion

        #region 交互事件

        /// <summary>
        /// 查询医院项目目录
        /// </summary>
        /// <param name="isFull"></param>
        public void QueryHospInfoCata(bool isFull)
        {
            // isFull is passed straight to the service. On failure only the message is shown and
            // the grid is left as it was.
            OperateResult result = HospDirInfoService.GetHospDirInfoList<TableStructDTO.QueryHospDirInfo>(TableStructDTO.queryHospDirInfo, isFull);
            if (result.Result)
            {
                // The binder gets hospDirInfoBinding, dgvHospDirInfo and uiPagination4 together.
                // Both upload buttons later use this binding's Count to line checked grid rows up
                // with hospDirInfoData.
                HospDirInfoService.DgvBinInfo(result, hospDirInfoBinding, dgvHospDirInfo, uiPagination4);
            }
            else
            {
                // The service's own message text is shown unchanged. No pager or binding field is
                // reset on this path.
                MessageBoxEx.Show(result.Message);
            }
        }

        /// <summary>
        /// 获取医保自付比例信息
        /// </summary>
        /// <param name="isFull"></param>
        /// <param name="updateSelfRitoRequest"></param>
        public void SelectSelfRito(bool isFull, TableStructDTO.QuerySelfRatio updateSelfRitoRequest)
        {
            // Every query is limited to the signed-in hospital. Each filter below is appended only
            // when its field is non-blank after trimming.
            StringBuilder sql = new StringBuilder("SELECT * FROM " + SelfRitoTableName + " WHERE " + "Fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + "'");
            // A null request builds the base query but runs nothing and shows no message.
            if (updateSelfRitoRequest != null)
            {
                if (updateSelfRitoRequest.begntime != null && updateSelfRitoRequest.begntime.Trim() != string.Empty)
                {
                    // The % on both sides makes this a substring match. A begntime text of 05
                    // matches any stored value containing 05 anywhere, whether in the year, month
                    // or time part.
                    sql.Append(" and begntime like '%" + SqlEscape(updateSelfRitoRequest.begntime) + @"%' ");
                }
                if (updateSelfRitoRequest.medins_list_codg != null && updateSelfRitoRequest.medins_list_codg.Trim() != string.Empty)
                {
                    // Also a substring match, so entering 123 returns codes such as 0123 and 12345
                    // as well as 123 itself.
                    sql.Append(" and Medins_list_codg like '%" + SqlEscape(updateSelfRitoRequest.medins_list_codg) + @"%' ");
                }
                if (updateSelfRitoRequest.eff_begnyear != null && updateSelfRitoRequest.eff_begnyear.Trim() != string.Empty)
                {
                    // The exact filters compare the value as typed. The blank test trims but the
                    // appended text does not, so a value entered as " 01" with a leading space
                    // does not equal a stored "01".
                    sql.Append(" and Eff_begnyear = '" + SqlEscape(updateSelfRitoRequest.eff_begnyear) + @"' ");
                }
                if (updateSelfRitoRequest.ratigrul_type != null && updateSelfRitoRequest.ratigrul_type.Trim() != string.Empty)
                {
                    sql.Append(" and Ratigrul_type = '" + SqlEscape(updateSelfRitoRequest.ratigrul_type) + @"' ");
                }
                if (updateSelfRitoRequest.psn_type != null && updateSelfRitoRequest.psn_type.Trim() != string.Empty)
                {
                    sql.Append(" and Psn_type = '" + SqlEscape(updateSelfRitoRequest.psn_type) + @"' ");
                }
                if (updateSelfRitoRequest.pres_chrg_flag != null && updateSelfRitoRequest.pres_chrg_flag.Trim() != string.Empty)
                {
                    sql.Append(" and Pres_chrg_flag = '" + SqlEscape(updateSelfRitoRequest.pres_chrg_flag) + @"' ");
                }
                if (updateSelfRitoRequest.updt_time != null && updateSelfRitoRequest.updt_time.Trim() != string.Empty)
                {
                    sql.Append(" and Updt_time = '" + SqlEscape(updateSelfRitoRequest.updt_time) + @"' ");
                }
                if (updateSelfRitoRequest.fixmedins_code != null && updateSelfRitoRequest.fixmedins_code.Trim() != string.Empty)
                {
                    sql.Append(" and Fixmedins_code = '" + SqlEscape(updateSelfRitoRequest.fixmedins_code) + @"' ");
                }
                if (updateSelfRitoRequest.end_time != null && updateSelfRitoRequest.end_time.Trim() != string.Empty)
                {
                    sql.Append(" and End_time = '" + SqlEscape(updateSelfRitoRequest.end_time) + @"' ");
                }
                if (updateSelfRitoRequest.begntime != null && updateSelfRitoRequest.begntime.Trim() != string.Empty)
                {
                    sql.Append(" and Begntime like '%" + SqlEscape(updateSelfRitoRequest.begntime) + @"%' ");
                }

                // With isFull false the offset is 0, so the first rows are always read. page must
                // be set, or this line throws.
                int page = isFull ? (updateSelfRitoRequest.page.pageNumber - 1) * updateSelfRitoRequest.page.pageSize : 0;
                // pageSize becomes the LIMIT. A size of 0 reads no rows and ends in the no-data
                // message. SQLite treats a negative LIMIT as having no upper bound.
                int pagecount = updateSelfRitoRequest.page.pageSize;

                // With isFull true, page 3 and size 20 give offset (3 − 1) × 20 = 40, so this
                // reads the 41st to 60th matching rows by descending Oid.
                List<TableStructDTO.InsuSelfRatio> list = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString() + " order by Oid desc limit " + pagecount + " offset " + page + ";");
                // An empty page leaves both the binding and the data list as they were, so the
                // grid keeps what an earlier call showed.
                if (list.Count > 0)
                {
                    // Only the grid binding is cleared. updateSelfRitoData keeps earlier pages and
                    // grows by every page read.
                    updateInsuSelfRatioBinding.Clear();
                    // Walking the page from last to first and inserting each row at index 0 keeps
                    // the query order. Rows [C, B, A] are inserted as A, then B, then C ahead of
                    // them, which ends as [C, B, A].
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        // Each grid row is a new object copied field by field, so edits made
                        // through the grid do not change the entry stored in the data list.
                        TableStructDTO.InsuSelfRatio entry = new TableStructDTO.InsuSelfRatio()
                        {
                            admdvs_code = list[i].admdvs_code,
                            med_type = list[i].med_type,
                            Nhsec_med_listman_lv = list[i].Nhsec_med_listman_lv,
                            begntime = list[i].begntime,
                            med_list_codg = list[i].med_list_codg,
                            eff_begnyear = list[i].eff_begnyear,
                            ratigrul_type = list[i].ratigrul_type,
                            ratigrul_type_name = list[i].ratigrul_type_name,
                            psn_type = list[i].psn_type,
                            psn_type_name = list[i].psn_type_name,
                            pres_chrg_flag = list[i].pres_chrg_flag,
                            pres_chrg_flag_name = list[i].pres_chrg_flag_name,
                            chld_psn_flag = list[i].chld_psn_flag,
                            chld_psn_flag_name = list[i].chld_psn_flag_name,
                            oth_psn_flag = list[i].oth_psn_flag,
                            oth_psn_flag_name = list[i].oth_psn_flag_name,
                            act_nat_psn_flag = list[i].act_nat_psn_flag,
                            act_nat_psn_flag_name = list[i].act_nat_psn_flag_name,
                            frn_vip_flag = list[i].frn_vip_flag,
                            frn_vip_flag_name = list[i].frn_vip_flag_name,
                            exct_setlway_type = list[i].exct_setlway_type,
                            exct_setlway_type_name = list[i].exct_setlway_type_name,
                            mulaid_emp_flag = list[i].mulaid_emp_flag,
                            mulaid_emp_flag_name = list[i].mulaid_emp_flag_name,
                            reta_emp_flag = list[i].reta_emp_flag,
                            reta_emp_flag_name = list[i].reta_emp_flag_name,
                            imp_emp_flag = list[i].imp_emp_flag,
                            imp_emp_flag_name = list[i].imp_emp_flag_name,
                            flxpro_flag = list[i].flxpro_flag,
                            flxpro_flag_name = list[i].flxpro_flag_name,
                            spe_dic_type = list[i].spe_dic_type,
                            spe_dic_type_name = list[i].spe_dic_type_name,
                            vali_flag = list[i].vali_flag,
                            vali_flag_name = list[i].vali_flag_name,
                            memo = list[i].memo,
                            opter_type = list[i].opter_type,
                            opter_type_name = list[i].opter_type_name,
                            opter = list[i].opter,
                            opter_name = list[i].opter_name,
                            opt_time = list[i].opt_time,
                            ipt_otp_no = list[i].ipt_otp_no,
                            end_time = list[i].end_time,
                            ratio_list = list[i].ratio_list,
                            updt_time = list[i].updt_time,
                            fixmedins_code = list[i].fixmedins_code,
                            fixmedins_name = list[i].fixmedins_name,
                            setl_lv = list[i].setl_lv,
                            setl_lv_name = list[i].setl_lv_name,
                            ipt_exct_flag = list[i].ipt_exct_flag,
                            ipt_exct_flag_name = list[i].ipt_exct_flag_name,
                            mdcrt_exct_flag = list[i].mdcrt_exct_flag,
                            mdcrt_exct_flag_name = list[i].mdcrt_exct_flag_name,
                            spe_exct_flag = list[i].spe_exct_flag,
                            spe_exct_flag_name = list[i].spe_exct_flag_name
                        };
                        updateInsuSelfRatioBinding.Insert(0, entry);
                        // The data list receives the object returned by the query, in the same
                        // order as the grid, ahead of rows that earlier calls put there.
                        updateSelfRitoData.Insert(0, list[i]);
                    }
                    // The grid is pointed at the same binding each time, so after this call it
                    // shows exactly the rows copied in this loop.
                    dgvUpdateSelfRito.DataSource = updateInsuSelfRatioBinding;
                    // The count reruns the filtered query without LIMIT and loads every matching
                    // row only to take its Count.
                    List<TableStructDTO.InsuSelfRatio> insuSelfRatioCountList = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString());
                    // SelectSelfRitoSelfDefined and SelectAdmPlc also write uiPagination1, so the
                    // method run last sets the total.
                    uiPagination1.TotalCount = insuSelfRatioCountList.Count;
                }
                else
                {
                    // The message appears for an empty page as well as for a filter that matches
                    // nothing, so the two cases look the same to the user.
                    MessageBoxEx.Show("没有取到数据！");
                }
            }
        }

        /// <summary>
        /// 获取医保自定义自付比例信息
        /// </summary>
        public void SelectSelfRitoSelfDefined(bool isFull, TableStructDTO.QuerySelfRatio updateSelfRitoRequest)
        {
            // Uses the same filters, paging and shared-pager rule as SelectSelfRito, but reads
            // PT_DIRTITOINFO8205 and fills the self-defined grid, binding and list.
            StringBuilder sql = new StringBuilder("SELECT * FROM " + SelfRitoSelfDefinedTableName + " WHERE " + "fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + "'");
            if (updateSelfRitoRequest != null)
            {
                if (updateSelfRitoRequest.begntime != null && updateSelfRitoRequest.begntime.Trim() != string.Empty)
                {
                    sql.Append(" and Begntime like '%" + SqlEscape(updateSelfRitoRequest.begntime) + @"%' ");
                }
                if (updateSelfRitoRequest.medins_list_codg != null && updateSelfRitoRequest.medins_list_codg.Trim() != string.Empty)
                {
                    sql.Append(" and Medins_list_codg like '%" + SqlEscape(updateSelfRitoRequest.medins_list_codg) + @"%' ");
                }
                if (updateSelfRitoRequest.eff_begnyear != null && updateSelfRitoRequest.eff_begnyear.Trim() != string.Empty)
                {
                    sql.Append(" and Eff_begnyear = '" + SqlEscape(updateSelfRitoRequest.eff_begnyear) + @"' ");
                }
                if (updateSelfRitoRequest.ratigrul_type != null && updateSelfRitoRequest.ratigrul_type.Trim() != string.Empty)
                {
                    sql.Append(" and Ratigrul_type = '" + SqlEscape(updateSelfRitoRequest.ratigrul_type) + @"' ");
                }
                if (updateSelfRitoRequest.psn_type != null && updateSelfRitoRequest.psn_type.Trim() != string.Empty)
                {
                    sql.Append(" and Psn_type = '" + SqlEscape(updateSelfRitoRequest.psn_type) + @"' ");
                }
                if (updateSelfRitoRequest.pres_chrg_flag != null && updateSelfRitoRequest.pres_chrg_flag.Trim() != string.Empty)
                {
                    sql.Append(" and Pres_chrg_flag = '" + SqlEscape(updateSelfRitoRequest.pres_chrg_flag) + @"' ");
                }
                if (updateSelfRitoRequest.updt_time != null && updateSelfRitoRequest.updt_time.Trim() != string.Empty)
                {
                    sql.Append(" and Updt_time = '" + SqlEscape(updateSelfRitoRequest.updt_time) + @"' ");
                }
                if (updateSelfRitoRequest.fixmedins_code != null && updateSelfRitoRequest.fixmedins_code.Trim() != string.Empty)
                {
                    sql.Append(" and Fixmedins_code = '" + SqlEscape(updateSelfRitoRequest.fixmedins_code) + @"' ");
                }
                if (updateSelfRitoRequest.end_time != null && updateSelfRitoRequest.end_time.Trim() != string.Empty)
                {
                    sql.Append(" and End_time = '" + SqlEscape(updateSelfRitoRequest.end_time) + @"' ");
                }
                if (updateSelfRitoRequest.begntime != null && updateSelfRitoRequest.begntime.Trim() != string.Empty)
                {
                    sql.Append(" and Begntime like '%" + SqlEscape(updateSelfRitoRequest.begntime) + @"%' ");
                }

                // With isFull false the read always starts at offset 0. With true, page 2 and size
                // 50 start at offset 50.
                int page = isFull ? (updateSelfRitoRequest.page.pageNumber - 1) * updateSelfRitoRequest.page.pageSize : 0;
                int pagecount = updateSelfRitoRequest.page.pageSize;

                List<TableStructDTO.InsuSelfRatio> list = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString() + " order by Oid desc limit " + pagecount + " offset " + page + ";");
                // With no rows the binding, data list and uiPagination1 keep their state, and only
                // the message appears.
                if (list.Count > 0)
                {
                    updateInsuSelfRatioSelfDefinedBinding.Clear();
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        // The grid copy carries only the fields this table uses, including id,
                        // auth_crte_time and INPAT_OP_VISIT_TYPE, which the SelectSelfRito copy
                        // does not set. Every other property stays at its default.
                        TableStructDTO.InsuSelfRatio entry = new TableStructDTO.InsuSelfRatio()
                        {
                            psn_type = list[i].psn_type,
                            psn_type_name = list[i].psn_type_name,
                            memo = list[i].memo,
                            med_list_codg = list[i].med_list_codg,
                            begntime = list[i].begntime,
                            auth_crte_time = list[i].auth_crte_time,
                            id = list[i].id,
                            updt_time = list[i].updt_time,
                            fixmedins_code = list[i].fixmedins_code,
                            end_time = list[i].end_time,
                            ratio_list = list[i].ratio_list,
                            INPAT_OP_VISIT_TYPE = list[i].INPAT_OP_VISIT_TYPE,
                            ratigrul_type = list[i].ratigrul_type
                        };
                        updateInsuSelfRatioSelfDefinedBinding.Insert(0, entry);
                        // Rows build up here across calls while the binding holds only the latest
                        // page, as in the other ratio lists.
                        updateSelfRitoSelfDefinedData.Insert(0, list[i]);
                    }
                    dgvUpdateSelfRitoSelfDefined.DataSource = updateInsuSelfRatioSelfDefinedBinding;
                    // The count query has no LIMIT, so it returns every matching row of the table.
                    // Its cost grows with the table, not with the page size.
                    List<TableStructDTO.InsuSelfRatio> insuSelfRatioCountList = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString());
                    // This shares uiPagination1 with the other two update tabs.
                    uiPagination1.TotalCount = insuSelfRatioCountList.Count;
                }
                else
                {
                    MessageBoxEx.Show("没有取到数据！");
                }
            }
        }

        /// <summary>
        /// 获取统筹地区信息
        /// </summary>
        /// <param name="isFull"></param>
        /// <param name="updateAdmPlcInfoRequest"></param>
        public void SelectAdmPlc(bool isFull, TableStructDTO.QueryAdmPlcInfo updateAdmPlcInfoRequest)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM PD_Insu_Adm_Area WHERE " + "fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + "'");
            if (updateAdmPlcInfoRequest != null)
            {
                if (updateAdmPlcInfoRequest.admdvs_code != null && updateAdmPlcInfoRequest.admdvs_code.Trim() != string.Empty)
                {
                    // This is a prefix match, so a value of 12 also matches area codes 120 and
                    // 1234.
                    sql.Append(" and admdvs_code like '" + SqlEscape(updateAdmPlcInfoRequest.admdvs_code) + "%'");
                }
                if (updateAdmPlcInfoRequest.fixmedins_code != null && updateAdmPlcInfoRequest.fixmedins_code.Trim() != string.Empty)
                {
                    // The request field only switches this filter on. The pattern itself is the
                    // signed-in hospital's code.
                    sql.Append(" and phis_hosp_code like '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + "%'");
                }
                // Paging follows the ratio queries' rule: page 4 with size 25 and isFull true
                // gives offset 75, and isFull false gives 0.
                int page = isFull ? (updateAdmPlcInfoRequest.page.pageNumber - 1) * updateAdmPlcInfoRequest.page.pageSize : 0;
                int pagecount = updateAdmPlcInfoRequest.page.pageSize;

                // Rows come newest opt_time first. The reverse loop below keeps that order in the
                // grid.
                List<TableStructDTO.AdmPlcInfo> list = PTSqliteHelper.Select<TableStructDTO.AdmPlcInfo>(sql.ToString() + " order by opt_time desc limit " + pagecount + " offset " + page + ";");
                // Zero rows leave updateAdmPlcInfoBinding and updateAdmPlcInfoData untouched, and
                // the pager keeps its last total.
                if (list.Count > 0)
                {
                    updateAdmPlcInfoBinding.Clear();
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        // Only these eight fields go into the grid copy. Any other AdmPlcInfo
                        // property stays at its default in the row the grid shows.
                        TableStructDTO.AdmPlcInfo entry = new TableStructDTO.AdmPlcInfo()
                        {
                            admdvs_code = list[i].admdvs_code,
                            vali_flag = list[i].vali_flag,
                            memo = list[i].memo,
                            opter = list[i].opter,
                            opter_name = list[i].opter_name,
                            opt_time = list[i].opt_time,
                            ipt_otp_no = list[i].ipt_otp_no,
                            hosp_lv_name = list[i].hosp_lv_name
                        };
                        updateAdmPlcInfoBinding.Insert(0, entry);
                        // The full query object goes to the data list, which grows across calls
                        // while the binding is cleared on each one.
                        updateAdmPlcInfoData.Insert(0, list[i]);
                    }
                    dgvUpdateAdmPlc.DataSource = updateAdmPlcInfoBinding;
                    List<TableStructDTO.AdmPlcInfo> admPlcInfoCountList = PTSqliteHelper.Select<TableStructDTO.AdmPlcInfo>(sql.ToString());
                    // Writing uiPagination1 here replaces the total left by SelectSelfRito or
                    // SelectSelfRitoSelfDefined. The pager shows this count until one of those
                    // three methods runs again.
                    uiPagination1.TotalCount = admPlcInfoCountList.Count;
                }
                else
                {
                    MessageBoxEx.Show("没有取到数据！");
                }
            }
        }

        /// <summary>
        /// 获取医保自付比例信息
        /// </summary>
        /// <param name="isFull"></param>
        /// <param name="queryselfRitoRequest"></param>
        public void QuerySelfRito(bool isFull, TableStructDTO.QuerySelfRatio queryselfRitoRequest)
        {
            // This query-tab counterpart of SelectSelfRito uses the same table, filters and
            // paging. It fills queryselfRitoBinding, queryselfRitoData and dgvSelfRiot instead,
            // and sets uiPagination2.
            StringBuilder sql = new StringBuilder("SELECT * FROM " + SelfRitoTableName + " WHERE " + "Fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + "'");
            if (queryselfRitoRequest != null)
            {
                if (queryselfRitoRequest.begntime != null && queryselfRitoRequest.begntime.Trim() != string.Empty)
                {
                    sql.Append(" and begntime like '%" + SqlEscape(queryselfRitoRequest.begntime) + @"%' ");
                }
                if (queryselfRitoRequest.medins_list_codg != null && queryselfRitoRequest.medins_list_codg.Trim() != string.Empty)
                {
                    sql.Append(" and Medins_list_codg like '%" + SqlEscape(queryselfRitoRequest.medins_list_codg) + @"%' ");
                }
                if (queryselfRitoRequest.eff_begnyear != null && queryselfRitoRequest.eff_begnyear.Trim() != string.Empty)
                {
                    sql.Append(" and Eff_begnyear = '" + SqlEscape(queryselfRitoRequest.eff_begnyear) + @"' ");
                }
                if (queryselfRitoRequest.ratigrul_type != null && queryselfRitoRequest.ratigrul_type.Trim() != string.Empty)
                {
                    sql.Append(" and Ratigrul_type = '" + SqlEscape(queryselfRitoRequest.ratigrul_type) + @"' ");
                }
                if (queryselfRitoRequest.psn_type != null && queryselfRitoRequest.psn_type.Trim() != string.Empty)
                {
                    sql.Append(" and Psn_type = '" + SqlEscape(queryselfRitoRequest.psn_type) + @"' ");
                }
                if (queryselfRitoRequest.pres_chrg_flag != null && queryselfRitoRequest.pres_chrg_flag.Trim() != string.Empty)
                {
                    sql.Append(" and Pres_chrg_flag = '" + SqlEscape(queryselfRitoRequest.pres_chrg_flag) + @"' ");
                }
                if (queryselfRitoRequest.updt_time != null && queryselfRitoRequest.updt_time.Trim() != string.Empty)
                {
                    sql.Append(" and Updt_time = '" + SqlEscape(queryselfRitoRequest.updt_time) + @"' ");
                }
                if (queryselfRitoRequest.fixmedins_code != null && queryselfRitoRequest.fixmedins_code.Trim() != string.Empty)
                {
                    sql.Append(" and Fixmedins_code = '" + SqlEscape(queryselfRitoRequest.fixmedins_code) + @"' ");
                }
                if (queryselfRitoRequest.end_time != null && queryselfRitoRequest.end_time.Trim() != string.Empty)
                {
                    sql.Append(" and End_time = '" + SqlEscape(queryselfRitoRequest.end_time) + @"' ");
                }
                if (queryselfRitoRequest.begntime != null && queryselfRitoRequest.begntime.Trim() != string.Empty)
                {
                    sql.Append(" and Begntime like '%" + SqlEscape(queryselfRitoRequest.begntime) + @"%' ");
                }

                // Offset examples: page 1 gives 0, and page 5 with size 10 gives 40. With isFull
                // false, pageNumber is ignored and the read starts at 0.
                int page = isFull ? (queryselfRitoRequest.page.pageNumber - 1) * queryselfRitoRequest.page.pageSize : 0;
                int pagecount = queryselfRitoRequest.page.pageSize;

                List<TableStructDTO.InsuSelfRatio> list = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString() + " order by Oid desc limit " + pagecount + " offset " + page + ";");
                // An empty page leaves dgvSelfRiot on whatever rows it showed before.
                if (list.Count > 0)
                {
                    // Because only the binding is cleared, each call shows just this page while
                    // queryselfRitoData keeps every page read so far.
                    queryselfRitoBinding.Clear();
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        TableStructDTO.InsuSelfRatio entry = new TableStructDTO.InsuSelfRatio()
                        {
                            admdvs_code = list[i].admdvs_code,
                            med_type = list[i].med_type,
                            Nhsec_med_listman_lv = list[i].Nhsec_med_listman_lv,
                            begntime = list[i].begntime,
                            med_list_codg = list[i].med_list_codg,
                            eff_begnyear = list[i].eff_begnyear,
                            ratigrul_type = list[i].ratigrul_type,
                            ratigrul_type_name = list[i].ratigrul_type_name,
                            psn_type = list[i].psn_type,
                            psn_type_name = list[i].psn_type_name,
                            pres_chrg_flag = list[i].pres_chrg_flag,
                            pres_chrg_flag_name = list[i].pres_chrg_flag_name,
                            chld_psn_flag = list[i].chld_psn_flag,
                            chld_psn_flag_name = list[i].chld_psn_flag_name,
                            oth_psn_flag = list[i].oth_psn_flag,
                            oth_psn_flag_name = list[i].oth_psn_flag_name,
                            act_nat_psn_flag = list[i].act_nat_psn_flag,
                            act_nat_psn_flag_name = list[i].act_nat_psn_flag_name,
                            frn_vip_flag = list[i].frn_vip_flag,
                            frn_vip_flag_name = list[i].frn_vip_flag_name,
                            exct_setlway_type = list[i].exct_setlway_type,
                            exct_setlway_type_name = list[i].exct_setlway_type_name,
                            mulaid_emp_flag = list[i].mulaid_emp_flag,
                            mulaid_emp_flag_name = list[i].mulaid_emp_flag_name,
                            reta_emp_flag = list[i].reta_emp_flag,
                            reta_emp_flag_name = list[i].reta_emp_flag_name,
                            imp_emp_flag = list[i].imp_emp_flag,
                            imp_emp_flag_name = list[i].imp_emp_flag_name,
                            flxpro_flag = list[i].flxpro_flag,
                            flxpro_flag_name = list[i].flxpro_flag_name,
                            spe_dic_type = list[i].spe_dic_type,
                            spe_dic_type_name = list[i].spe_dic_type_name,
                            vali_flag = list[i].vali_flag,
                            vali_flag_name = list[i].vali_flag_name,
                            memo = list[i].memo,
                            opter_type = list[i].opter_type,
                            opter_type_name = list[i].opter_type_name,
                            opter = list[i].opter,
                            opter_name = list[i].opter_name,
                            opt_time = list[i].opt_time,
                            ipt_otp_no = list[i].ipt_otp_no,
                            end_time = list[i].end_time,
                            ratio_list = list[i].ratio_list,
                            updt_time = list[i].updt_time,
                            fixmedins_code = list[i].fixmedins_code,
                            fixmedins_name = list[i].fixmedins_name,
                            setl_lv = list[i].setl_lv,
                            setl_lv_name = list[i].setl_lv_name,
                            ipt_exct_flag = list[i].ipt_exct_flag,
                            ipt_exct_flag_name = list[i].ipt_exct_flag_name,
                            mdcrt_exct_flag = list[i].mdcrt_exct_flag,
                            mdcrt_exct_flag_name = list[i].mdcrt_exct_flag_name,
                            spe_exct_flag = list[i].spe_exct_flag,
                            spe_exct_flag_name = list[i].spe_exct_flag_name
                        };
                        queryselfRitoBinding.Insert(0, entry);
                        // The data list gets the object returned by the query, not the grid copy,
                        // in the same top-to-bottom order.
                        queryselfRitoData.Insert(0, list[i]);
                    }
                    dgvSelfRiot.DataSource = queryselfRitoBinding;
                    // This count ignores paging and loads every matching row, so uiPagination2
                    // shows the number of filtered rows, not the page size.
                    List<TableStructDTO.InsuSelfRatio> insuSelfRatioCountList = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString());
                    // Both query tabs share uiPagination2, so the query run last sets its total.
                    uiPagination2.TotalCount = insuSelfRatioCountList.Count;
                }
                else
                {
                    MessageBoxEx.Show("没有取到数据！");
                }
            }
        }

        /// <summary>
        /// 获取医保自定义自付比例信息
        /// </summary>
        /// <param name="isFull"></param>
        /// <param name="queryselfRitoRequest"></param>
        public void QuerySelfRitoSelfDefined(bool isFull, TableStructDTO.QuerySelfRatio queryselfRitoRequest)
        {
            // This query-tab counterpart of SelectSelfRitoSelfDefined reads PT_DIRTITOINFO8205
            // into dgvSelfRito_SelfDefined and queryselfRitoSelfDefinedData, with the same filters
            // and offset rule.
            StringBuilder sql = new StringBuilder("SELECT * FROM " + SelfRitoSelfDefinedTableName + " WHERE " + "fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + "'");
            if (queryselfRitoRequest != null)
            {
                if (queryselfRitoRequest.begntime != null && queryselfRitoRequest.begntime.Trim() != string.Empty)
                {
                    sql.Append(" and Begntime like '%" + SqlEscape(queryselfRitoRequest.begntime) + @"%' ");
                }
                if (queryselfRitoRequest.medins_list_codg != null && queryselfRitoRequest.medins_list_codg.Trim() != string.Empty)
                {
                    sql.Append(" and Medins_list_codg like '%" + SqlEscape(queryselfRitoRequest.medins_list_codg) + @"%' ");
                }
                if (queryselfRitoRequest.eff_begnyear != null && queryselfRitoRequest.eff_begnyear.Trim() != string.Empty)
                {
                    sql.Append(" and Eff_begnyear = '" + SqlEscape(queryselfRitoRequest.eff_begnyear) + @"' ");
                }
                if (queryselfRitoRequest.ratigrul_type != null && queryselfRitoRequest.ratigrul_type.Trim() != string.Empty)
                {
                    sql.Append(" and Ratigrul_type = '" + SqlEscape(queryselfRitoRequest.ratigrul_type) + @"' ");
                }
                if (queryselfRitoRequest.psn_type != null && queryselfRitoRequest.psn_type.Trim() != string.Empty)
                {
                    sql.Append(" and Psn_type = '" + SqlEscape(queryselfRitoRequest.psn_type) + @"' ");
                }
                if (queryselfRitoRequest.pres_chrg_flag != null && queryselfRitoRequest.pres_chrg_flag.Trim() != string.Empty)
                {
                    sql.Append(" and Pres_chrg_flag = '" + SqlEscape(queryselfRitoRequest.pres_chrg_flag) + @"' ");
                }
                if (queryselfRitoRequest.updt_time != null && queryselfRitoRequest.updt_time.Trim() != string.Empty)
                {
                    sql.Append(" and Updt_time = '" + SqlEscape(queryselfRitoRequest.updt_time) + @"' ");
                }
                if (queryselfRitoRequest.fixmedins_code != null && queryselfRitoRequest.fixmedins_code.Trim() != string.Empty)
                {
                    sql.Append(" and Fixmedins_code = '" + SqlEscape(queryselfRitoRequest.fixmedins_code) + @"' ");
                }
                if (queryselfRitoRequest.end_time != null && queryselfRitoRequest.end_time.Trim() != string.Empty)
                {
                    sql.Append(" and End_time = '" + SqlEscape(queryselfRitoRequest.end_time) + @"' ");
                }
                if (queryselfRitoRequest.begntime != null && queryselfRitoRequest.begntime.Trim() != string.Empty)
                {
                    sql.Append(" and Begntime like '%" + SqlEscape(queryselfRitoRequest.begntime) + @"%' ");
                }

                // Same offset rule: page 3 with size 15 and isFull true starts at row offset 30.
                int page = isFull ? (queryselfRitoRequest.page.pageNumber - 1) * queryselfRitoRequest.page.pageSize : 0;
                int pagecount = queryselfRitoRequest.page.pageSize;

                List<TableStructDTO.InsuSelfRatio> list = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString() + " order by Oid desc limit " + pagecount + " offset " + page + ";");
                if (list.Count > 0)
                {
                    queryselfRitoSelfDefinedBinding.Clear();
                    for (int i = list.Count - 1; i >= 0; i--)
                    {
                        // The copy holds the same reduced field set as SelectSelfRitoSelfDefined,
                        // so both self-defined grids show the same columns.
                        TableStructDTO.InsuSelfRatio entry = new TableStructDTO.InsuSelfRatio()
                        {
                            psn_type = list[i].psn_type,
                            psn_type_name = list[i].psn_type_name,
                            memo = list[i].memo,
                            med_list_codg = list[i].med_list_codg,
                            begntime = list[i].begntime,
                            auth_crte_time = list[i].auth_crte_time,
                            id = list[i].id,
                            updt_time = list[i].updt_time,
                            fixmedins_code = list[i].fixmedins_code,
                            end_time = list[i].end_time,
                            ratio_list = list[i].ratio_list,
                            INPAT_OP_VISIT_TYPE = list[i].INPAT_OP_VISIT_TYPE,
                            ratigrul_type = list[i].ratigrul_type
                        };
                        queryselfRitoSelfDefinedBinding.Insert(0, entry);
                        // Rows from every call stay in this list, newest page at the front, while
                        // the grid shows only the latest page.
                        queryselfRitoSelfDefinedData.Insert(0, list[i]);
                    }
                    dgvSelfRito_SelfDefined.DataSource = queryselfRitoSelfDefinedBinding;
                    List<TableStructDTO.InsuSelfRatio> insuSelfRatioCountList = PTSqliteHelper.Select<TableStructDTO.InsuSelfRatio>(sql.ToString());
                    // This writes uiPagination2, the pager QuerySelfRito also sets, so whichever
                    // query tab ran last decides its total.
                    uiPagination2.TotalCount = insuSelfRatioCountList.Count;
                }
                else
                {
                    MessageBoxEx.Show("没有取到数据！");
                }
            }
        }

        /// <summary>  
        /// 获取医保编号比对信息
        /// </summary>  
        public void SelectMdtrtCodeMapping()
        {
            // The service's Content is cast to List<string> below, and each string is a
            // person-type code that drives one page query. A null Content gets through the cast
            // and throws when foreach starts.
            OperateResult result = InformationGeneralService.GetMdtrtCodeMapping<List<string>>(out string errorMessage);
            if (result.Result)
            {
                List<string> dicts = (List<string>)result.Content;
                // N codes mean N page reads, N count reads and N pauses. An empty list reads
                // nothing and leaves the grid as it was.
                foreach (string dict in dicts)
                {
                    // The base statement is rebuilt for each type but is the same every time. The
                    // type filter goes only onto the page query.
                    string sql = "SELECT * FROM PT_INSU_DOC_CODE_ADJ WHERE " + "fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + "'";

                    // ActivePage selects which block of 1000 rows is read, and each type reads at
                    // most 1000 rows.
                    int pagecount = 1000;
                    // ActivePage 3 gives offset (3 − 1) × 1000 = 2000. Every type uses the same
                    // offset, even one with fewer rows than that.
                    int page = (uiPagination5.ActivePage - 1) * pagecount;

                    // psn_type is matched as a substring, so a code contained in another code also
                    // picks up that type's rows; "1" also matches "11".
                    List<TableStructDTO.CodeMappingResult> list = PTSqliteHelper.Select<TableStructDTO.CodeMappingResult>(sql + @" AND psn_type like '%" + SqlEscape(dict) + "%'" + " order by opt_time desc limit " + pagecount + " offset " + page + ";");
                    if (list.Count > 0)
                    {
                        // The binding is cleared for every type that returns rows, so after the
                        // loop the grid shows only the last such type. mappingData keeps each
                        // type's rows under its own key.
                        mappingCountBinding.Clear();
                        if (!mappingData.ContainsKey(dict))
                        {
                            // A type seen for the first time gets its own list. The Clear below
                            // makes a reload replace that type's rows rather than append to them.
                            mappingData[dict] = new List<TableStructDTO.CodeMappingResult>();
                        }
                        mappingData[dict].Clear();
                        for (int i = list.Count - 1; i >= 0; i--)
                        {
                            // psn_type in the grid row is set to the loop's code, not the stored
                            // column, while Psn_type_name is copied from the stored row.
                            TableStructDTO.CodeMappigCount entry = new TableStructDTO.CodeMappigCount()
                            {
                                memo = list[i].memo,
                                subsc_inf_sty_code = list[i].subsc_inf_sty_code,
                                phis_doc_code = list[i].phis_doc_code,
                                phis_doc_name = list[i].phis_doc_name,
                                opt_time = list[i].opt_time,
                                psn_type = dict,
                                Psn_type_name=list[i].Psn_type_name,
                                mdtrt_cert_type_name = list[i].mdtrt_cert_type_name,
                                fixmedins_name = list[i].fixmedins_name,
                            };
                            // Inserting at 0 while walking backwards keeps the opt_time-descending
                            // order in both the grid and mappingData.
                            mappingCountBinding.Insert(0, entry);
                            mappingData[dict].Insert(0, list[i]);
                        }
                        // The grid is re-pointed at the binding after each type that has rows, so
                        // it ends on the last such type's page.
                        dgvMapping.DataSource = mappingCountBinding;
                        // This count runs the base query without the psn_type filter, so the pager
                        // total covers all code mappings of the hospital across every type.
                        List<TableStructDTO.CodeMappigCount> mappingCountDataList = PTSqliteHelper.Select<TableStructDTO.CodeMappigCount>(sql);
                        // Every type sets the same total from the same unfiltered count, so the
                        // order of the types does not change it.
                        uiPagination5.TotalCount = mappingCountDataList.Count;
                    }
                    else
                    {
                        // Each type with no rows on this page shows its own message, so three
                        // empty types give three boxes in one call.
                        MessageBoxEx.Show("没有取到数据！");
                    }

                    // This sleeps on the calling thread for 200 ms per type. With five types the
                    // loop waits at least one second, and the window does not respond while called
                    // from Load or a button.
                    Thread.Sleep(200);
                }
            }
            else
            {
                // When the type list itself cannot be fetched, no query runs, and mappingData and
                // the grid keep their contents.
                MessageBoxEx.Show(result.Message);
            }
        }

        #endregion

        #region 下载方法

        /// <summary>
        /// Called from btAutomaticSynchronization_Click. It only starts downloadSelfWidedata.
        /// </summary>
        private void DownloadPrincipalHealthWide()
        {
            downloadSelfWidedata.Start();
        }

        #endregion

        #region 按钮事件

        private void btInsuDirQuery_Click(object sender, EventArgs e)
        {
            
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 新增目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddMedCost_Click(object sender, EventArgs e)
        {
            // A new dialog is made on every click and gets this form and the add mode before it
            // opens.
            InsuDirOperate insuDirOperate = new InsuDirOperate();
            insuDirOperate.basicData = this;
            insuDirOperate.tableOpreateEnum = TableEnum.TableOpreateEnum.add;
            // ShowDialog blocks until the dialog closes, and the dialog receives this form through
            // basicData.
            insuDirOperate.ShowDialog();
        }

        /// <summary>
        /// 生成状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbInsuDir_QueryDate_CheckBoxNoChecked(object sender, bool isChecked)
        {
            // Unchecking only disables the box and keeps its previous text. Checking overwrites
            // the text with today's date in yyyy/MM/dd form.
            tbInsuDir_QueryDate.Enabled = isChecked;
            if (isChecked == true)
            {
                // In a custom format, / stands for the culture's date separator. Under a culture
                // that uses '-', the box shows yyyy-MM-dd rather than slashes.
                tbInsuDir_QueryDate.Text = Convert.ToDateTime(DateTime.Now).ToString("yyyy/MM/dd");
            }
        }

        /// <summary>
        /// Each section creates its bindings and lists before running the query that fills them.
        /// Each page-size box must parse as an integer, or Convert.ToInt32 throws FormatException
        /// and the rest of Load does not run.
        /// </summary>
        private void BasicData_Load(object sender, EventArgs e)
        {
            // All nine grids get the shared list style before any data is bound to them.
            UIStyleHelper.DataGridViewListStytle(dgvUpdateSelfRito);
            UIStyleHelper.DataGridViewListStytle(dgvUpdateSelfRitoSelfDefined);
            UIStyleHelper.DataGridViewListStytle(dgvUpdateAdmPlc);
            UIStyleHelper.DataGridViewListStytle(dgvSelfRiot);
            UIStyleHelper.DataGridViewListStytle(dgvSelfRito_SelfDefined);
            UIStyleHelper.DataGridViewListStytle(dgvQueryInsuDir);
            UIStyleHelper.DataGridViewListStytle(dgvInsuDirInfo);
            UIStyleHelper.DataGridViewListStytle(dgvHospDirInfo);
            UIStyleHelper.DataGridViewListStytle(dgvMapping);

            #region 获取统筹区
            // This fills the pooling-area dropdown with nothing selected, so the requests below
            // read admdvs_code as it already stands in the context.
            QueryAllAdmdvs();
            #endregion

            #region 医保目录窗口

            #region 变量初始化

            // 初始化请求
            queryInsuDirInfoRequest = new TableStructDTO.QueryInsuDirInfoRequest()
            {
                admdvs_cent = ProgramContext.Hosp.admdvs_code,
                query_date = DateTime.Now.ToString(),
                page = new TableStructDTO.PageQueryRequest()
                {
                    pageSize = Convert.ToInt32(tbMedcareCataMaxCounts4.Text),
                    pageNumber = 1,
                }
            };
            queryInsuDirInfoResponse = new TableStructDTO.InsuDirInfo();

            // The list and binding exist before the query, so the binder has a target for the
            // rows.
            insuDirInfoData = new List<TableStructDTO.InsuDirInfo>();
            insuDirInfoBinding = new BindingList<TableStructDTO.InsuDirInfo>();

            #endregion

            #region 事件

            queryInsuDirInfoRequest.query_date = DateTime.Now.ToString();

            // 查询数据
            OperateResult queryResult = MedicationServiceService.QueryMedInsuCataInfoList(queryInsuDirInfoRequest, out string errorMessage);
            // A failed catalogue query shows its message, and Load goes on to the ratio section.
            if (queryResult.Result)
            {
                // DgvBinInsuCata receives the result, insuDirInfoBinding, dgvQueryInsuDir and
                // uiPagination3. insuDirInfoData is not handed to it.
                MedicationServiceService.DgvBinInsuCata(queryResult, insuDirInfoBinding, dgvQueryInsuDir, uiPagination3);
                // The pager total becomes the page-size box value and replaces whatever the binder
                // set.
                uiPagination3.TotalCount = Convert.ToInt32(tbMedcareCataMaxCounts4.Text);
            }
            else
            {
                MessageBoxEx.Show(queryResult.Message);
            }

            #endregion

            #endregion

            #region 医保自付比例信息

            #region 变量初始化

            // 初始化请求
            querySelfRatioRequest = new TableStructDTO.QuerySelfRatio()
            {
                fixmedins_code = ProgramContext.Hosp.fixmedins_code,
                updt_time = DateTime.Now.ToString(),
                page = new TableStructDTO.PageQueryRequest()
                {
                    pageSize = Convert.ToInt32(selfRatioCounts.Text),
                    pageNumber = 1,
                }
            };
            querySelfRatioResponse = new TableStructDTO.InsuSelfRatio();

            insuSelfRatioData = new List<TableStructDTO.InsuSelfRatio>();
            insuSelfRatioBinding = new BindingList<TableStructDTO.InsuSelfRatio>();

            // This request holds the same hospital code and page size as querySelfRatioRequest,
            // and a timestamp taken a moment later.
            selfDefinedSelfRatioRequest = new TableStructDTO.QuerySelfRatio()
            {
                fixmedins_code = ProgramContext.Hosp.fixmedins_code,
                updt_time = DateTime.Now.ToString(),
                page = new TableStructDTO.PageQueryRequest()
                {
                    pageSize = Convert.ToInt32(selfRatioCounts.Text),
                    pageNumber = 1,
                }
            };
            selfDefinedSelfRatioResponse = new TableStructDTO.InsuSelfRatio();

            insuSelfRatioSelfDefinedData = new List<TableStructDTO.InsuSelfRatio>();
            insuSelfRatioSelfDefinedBinding = new BindingList<TableStructDTO.InsuSelfRatio>();

            // These two are created here but Load does not bind them to any grid.
            insuSelfRatioOverBinding = new BindingList<TableStructDTO.InsuSelfRatio>();
            insuSelfRatioOverData = new List<TableStructDTO.InsuSelfRatio>();

            #endregion

            #region 事件

            // 查询（外院）数据
            OperateResult querySelfRatioResult = InformationGeneralService.GetInsuSelfRatio<TableStructDTO.InsuSelfRatio>(querySelfRatioRequest, out errorMessage);
            // A failure of the first ratio query shows its message and still lets the second query
            // run.
            if (querySelfRatioResult.Result)
            {
                InformationGeneralService.DgvBinInsuSelfRatio(querySelfRatioResult, insuSelfRatioBinding, dgvInsuSelfRatioInfo, uiPagination1);
                // As above, the pager total is the page-size box value, not a row count.
                uiPagination1.TotalCount = Convert.ToInt32(selfRatioCounts.Text);
            }
            else
            {
                MessageBoxEx.Show(querySelfRatioResult.Message);
            }

            // 查询（内院）数据
            OperateResult selfDefinedSelfRatioResult = InformationGeneralService.GetInsuSelfRatio<TableStructDTO.InsuSelfRatio>(selfDefinedSelfRatioRequest, out errorMessage);
            if (selfDefinedSelfRatioResult.Result)
            {
                // The second result goes into the same insuSelfRatioBinding, dgvInsuSelfRatioInfo
                // and uiPagination1 as the first, so the grid ends with whatever the binder leaves
                // after both calls.
                InformationGeneralService.DgvBinInsuSelfRatio(selfDefinedSelfRatioResult, insuSelfRatioBinding, dgvInsuSelfRatioInfo, uiPagination1);
                // As with the first query, the total is set to the page-size box value again.
                uiPagination1.TotalCount = Convert.ToInt32(selfRatioCounts.Text);
            }
            else
            {
                MessageBoxEx.Show(selfDefinedSelfRatioResult.Message);
            }
            #endregion

            #endregion

            #region 医院项目目录

            #region 变量初始化

            // Both must exist before QueryHospInfoCata binds data and before either upload button
            // maps checked rows to hospDirInfoData by index.
            hospDirInfoBinding = new BindingList<TableStructDTO.HospDirInfo>();
            hospDirInfoData = new List<TableStructDTO.HospDirInfo>();

            #endregion

            #region 事件

            // This needs hospDirInfoBinding from above. Calling it before that line would pass a
            // null binding.
            QueryHospInfoCata(true);

            #endregion

            #endregion

            #region 匹配目录

            #region 变量初始化

            // The matching bindings and lists are only created here. Load binds none of them to a
            // grid.
            hospMappingBinding = new BindingList<TableStructDTO.HospDirInfoMapping>();
            hospMappingData = new List<TableStructDTO.HospDirInfoMapping>();

            hospInsuSelfDefineDirMappingBinding = new BindingList<TableStructDTO.InsuDirInfoMapping>();
            hospInsuSelfDefineDirMappingData = new List<TableStructDTO.InsuDirInfoMapping>();

            hospInsuOverSelfDefineDirMappingBinding = new BindingList<TableStructDTO.InsuDirInfoMapping>();
            hospInsuOverSelfDefineDirMappingData = new List<TableStructDTO.InsuDirInfoMapping>();

            #endregion
            #endregion


            #region 编码映射


            #region 变量初始化

            // The binding must exist before the first mapping query clears and fills it.
            mappingCountBinding = new BindingList<TableStructDTO.CodeMappigCount>();
            // Created empty. The code-mapping query below fills mappingData and
            // mappingCountBinding, not this list.
            mappingCountData = new List<TableStructDTO.CodeMappigCount>();

            // mappingData must exist before SelectMdtrtCodeMapping, which indexes it by type.
            mappingData = new Dictionary<string, List<TableStructDTO.CodeMappingResult>>();
            #endregion

            #region 事件

            // This runs last, so the form finishes loading only after every type's query and pause
            // are done.
            SelectMdtrtCodeMapping();

            #endregion

            #endregion
        }

        /// <summary>
        /// 同步数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAutomaticSynchronization_Click(object sender, EventArgs e)
        {
            DownloadPrincipalHealthWide();
        }

        /// <summary>
        /// 匹配数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRelatedCode_Click(object sender, EventArgs e)
        {
            // Collects the checked hospital items and uploads them. It then runs the hospital rule
            // check, opening one dialog per result row, and finally runs the self-ratio rule check
            // and upload.
            List<TableStructDTO.HospDirInfo> hospDirInfoList = new List<TableStructDTO.HospDirInfo>();

            // 一键上传医院自付比例目录
            List<TableStructDTO.InsuSelfRatioInfo> insuSelfRatioInfoList = new List<TableStructDTO.InsuSelfRatioInfo>();

            // Reset on every click, so the id list holds only the rows checked now.
            fixmedins_hilist_id_List = null;
            //让勾选的项进入未上传数组
            for (int i = 0; i < dgvHospDirInfo.Rows.Count; i++)
            {
                // EditedFormattedValue includes a checkbox change not yet committed. Only the
                // string "1" counts as checked.
                if ("1".Equals(dgvHospDirInfo["check_mark", i].EditedFormattedValue.ToString()))
                {
                    // The grid binding holds only the last page of hospDirInfoData, in the same
                    // order. Checked grid row i therefore maps to data index i + (data count −
                    // binding count). With 30 items loaded and 10 shown, row 2 is
                    // hospDirInfoData[22].
                    TableStructDTO.HospDirInfo hospDirInfo = hospDirInfoData[i + (hospDirInfoData.Count - hospDirInfoBinding.Count)];
                    hospDirInfoList.Add(hospDirInfo);
                    // Each checked item goes to IndicatorBuild with its fixed code and count
                    // argument before the upload. ConsoleOut runs once after the upload.
                    IndicatorBuild.GenerateTableData("009_1001_3201", hospDirInfo, 3);
                    //上报的数据，把医院目录映射索引id放出来
                    fixmedins_hilist_id_List = fixmedins_hilist_id_List + "," + hospDirInfo.fixmedins_hilist_id;
                }
            }
            // When no row was checked and the field was never set, it stays null and the trim is
            // skipped, so Remove never runs on null.
            if (fixmedins_hilist_id_List != null)
            {
                // The id list starts with a comma because each append writes "," before the id.
                // Starting from null, ids A and B give ",A,B", and removing the first character
                // leaves "A,B".
                fixmedins_hilist_id_List = fixmedins_hilist_id_List.Remove(0, 1);//去除空的","
                // The automatic id list is also copied into the manual list.
                manualfixmedins_hilist_id_List = fixmedins_hilist_id_List;
            }

            // The upload's return value and errorMessage are not read, so the rule check below
            // runs whether or not the upload succeeded.
            HospDirInfoService.UploadHospDirInfo(hospDirInfoList, out string errorMessage);
            IndicatorBuild.ConsoleOut();

            #region 编码比对
            // tranTypeHosp is a static field, shared by every BasicData instance, and is sent
            // together with the checked items.
            OperateResult result1 = OfficeMiddlewareService.HospInfoRuleCheckRequest<TableStructDTO.TableTypeHosp>(tranTypeHosp, hospDirInfoList, out string errorMsg, out string issueCode);
            if (result1.Result)
            {
                // The check result is bound into dgvHospDirInfo through hospDirInfoBinding before
                // any dialog opens.
                InformationGeneralService.DgvBinHospDirInfo(result1, TableEnum.TableTypeEnum.tableTypeHospInfoCata, dgvHospDirInfo, hospDirInfoBinding);
                // Content is cast to DataTable, so a different content type throws
                // InvalidCastException here.
                DataTable dataTable = (DataTable)result1.Content;
                // An empty result table opens no dialog and goes straight to the self-ratio check.
                foreach (DataRow dr in dataTable.Rows)
                {
                    TableStructDTO.HospDirInfo input = new TableStructDTO.HospDirInfo();

                    InsuDirMappingContrast insuDirMappingContrast = new InsuDirMappingContrast();
                    insuDirMappingContrast.insuDirInfo = input;
                    // One modal dialog opens per returned row. N rows mean N dialogs in sequence,
                    // each blocking until it is closed.
                    insuDirMappingContrast.ShowDialog();
                }
            }
            else
            {
                MessageBoxEx.Show(result1.Message);
            }
            #endregion

            #region 医保自付比例上传
            // This check runs after all mapping dialogs close, whether the hospital check
            // succeeded or failed.
            OperateResult result44 = OfficeMiddlewareService.HospInfoRuleCheckRequest<TableStructDTO.TableTypeInsuSelfRatio5210>(tranType5210, insuSelfRatioInfoList, out string errorMsgs, out string issueCodes);
            if (result44.Result)
            {
                // A new UploadInsuSelfRatio supplies the request object that the ratio services
                // below receive.
                UploadInsuSelfRatio insuSelfRatio = new UploadInsuSelfRatio();

                // With the flag set, the special self-pay upload runs in addition to the regular
                // one; otherwise only the regular one runs.
                if (ProgramContext.Hosp.personalPlasticSurgeryMedicalInsurance == true)
                {

                    // Both branches pass the same uploadSelfDefinedInsuSelfRatioRequest. The flag
                    // only adds the Insur527Service call after the 5210 call.
                    Insur5210Service.UpdateSelfPayingHospital<TableStructDTO.UploadInsuSelfRatioRequest>(insuSelfRatio.uploadSelfDefinedInsuSelfRatioRequest, out string showMessage);
                    Insur527Service.UpdateSpecialSelfPayingHospital<TableStructDTO.UploadSelfDefinedInsuSelfRatioRequest>(insuSelfRatio.uploadSelfDefinedInsuSelfRatioRequest, out string showMessage2);
                }
                else
                {
                    Insur5210Service.UpdateSelfPayingHospital<TableStructDTO.UploadInsuSelfRatioRequest>(insuSelfRatio.uploadSelfDefinedInsuSelfRatioRequest, out string showMessage);
                }

            }
            else
            {
                MessageBoxEx.Show(result44.Message);
                return;
            }
            #endregion
        }

        /// <summary>
        /// 手动匹配数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMatchHosInsu_Click(object sender, EventArgs e)
        {
            // This manual path collects the checked items into manualfixmedins_hilist_id_List only
            // and does no hospital upload of its own. It runs the hospital rule check only after
            // the self-paid item request succeeds, then runs the self-ratio check.
            List<TableStructDTO.HospDirInfo> hospDirInfoList = new List<TableStructDTO.HospDirInfo>();

            // 一键上传医院自付比例目录
            List<TableStructDTO.InsuSelfRatioInfo> insuSelfRatioInfoList = new List<TableStructDTO.InsuSelfRatioInfo>();

            manualfixmedins_hilist_id_List = null;
            for (int i = 0; i < dgvHospDirInfo.Rows.Count; i++)
            {
                // Same test as the automatic path: only the string 1 counts as checked.
                if ("1".Equals(dgvHospDirInfo["check_mark", i].EditedFormattedValue.ToString()))
                {
                    //由于会显示指定页的剩余数据，而不是1000条，
                    //故用下面的方法可获取真实期望勾选的数据【当前页-1】*数据量10+binding.Count获取到当前屈指范围数组，+i后，数据匹配上了
                    TableStructDTO.HospDirInfo hospDirInfo = hospDirInfoData[i + (hospDirInfoData.Count - hospDirInfoBinding.Count)];
                    hospDirInfoList.Add(hospDirInfo);
                    IndicatorBuild.GenerateTableData("009_1001_3201", hospDirInfo, 3);
                    //上报的数据，把医院目录映射索引id放出来
                    manualfixmedins_hilist_id_List = manualfixmedins_hilist_id_List + "," + hospDirInfo.fixmedins_hilist_id;
                }
            }
            if (manualfixmedins_hilist_id_List != null)
            {
                // Same leading-comma trim: ids X and Y give ",X,Y" and then "X,Y".
                manualfixmedins_hilist_id_List = manualfixmedins_hilist_id_List.Remove(0, 1);//去除空的","
            }

            //手动的没有上传信息，无法进行目录映射,上传的日志分析
            int countrow = 0;
            for (int i = 0; i < dgvHospDirInfo.Rows.Count; i++)
            {
                if ("0".Equals(dgvHospDirInfo["check_mark", i].EditedFormattedValue.ToString()))
                {
                    countrow = countrow + 0;
                    if (countrow == dgvHospDirInfo.Rows.Count)
                    {
                        MessageBoxEx.Show("医院信息也未上传成功!");
                    }

                }
                else
                {
                    countrow = countrow + 1;
                }
            }

            //调用与医保中台通讯的通讯方法 > 自费项目--医疗服务项目匹配(上传)
            OperateResult result52 = OfficeMiddlewareService.HospInfoRuleCheckRequest<TableStructDTO.TableTypeSelfPrivate3205>(out string errorMessage, out string issueCode);
            if (result52.Result)
            {
                // The hospital check here receives the same tranTypeHosp and checked list as the
                // automatic path.
                OperateResult result1 = OfficeMiddlewareService.HospInfoRuleCheckRequest<TableStructDTO.TableTypeHosp>(tranTypeHosp, hospDirInfoList, out string errorMsg, out string issueCode1);
                if (result1.Result)
                {
                    InformationGeneralService.DgvBinHospDirInfo(result1, TableEnum.TableTypeEnum.tableTypeHospInfoCata, dgvHospDirInfo, hospDirInfoBinding);
                    DataTable dataTable = (DataTable)result1.Content;
                    // One modal dialog opens per returned row, in order, each blocking until it
                    // closes.
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        TableStructDTO.HospDirInfo input = new TableStructDTO.HospDirInfo();
                        InsuDirMappingContrast insuDirMappingContrast = new InsuDirMappingContrast();
                        insuDirMappingContrast.insuDirInfo = input;
                        insuDirMappingContrast.ShowDialog();


                    }
                }
                else
                {
                    MessageBoxEx.Show(result1.Message);
                }

            }
            else
            {
                // A failed self-paid request skips the hospital check, but the self-ratio check
                // below still runs.
                MessageBoxEx.Show(result52.Message);
            }

            #region 医保自付比例上传
            // This runs whatever happened to the two requests above.
            OperateResult result44 = OfficeMiddlewareService.HospInfoRuleCheckRequest<TableStructDTO.TableTypeInsuSelfRatio5210>(tranType5210, insuSelfRatioInfoList, out string errorMsgs, out string issueCodes);
            if (result44.Result)
            {
                UploadInsuSelfRatio insuSelfRatio = new UploadInsuSelfRatio();

                if (ProgramContext.Hosp.personalPlasticSurgeryMedicalInsurance == true)
                {

                    Insur5210Service.UpdateSelfPayingHospital<TableStructDTO.UploadInsuSelfRatioRequest>(insuSelfRatio.uploadSelfDefinedInsuSelfRatioRequest, out string showMessage);
                    Insur527Service.UpdateSpecialSelfPayingHospital<TableStructDTO.UploadSelfDefinedInsuSelfRatioRequest>(insuSelfRatio.uploadSelfDefinedInsuSelfRatioRequest, out string showMessage2);
                }
                else
                {
                    Insur5210Service.UpdateSelfPayingHospital<TableStructDTO.UploadInsuSelfRatioRequest>(insuSelfRatio.uploadSelfDefinedInsuSelfRatioRequest, out string showMessage);
                }

            }
            else
            {
                MessageBoxEx.Show(result44.Message);
                // On failure the form stays open and no success message is shown.
                return;
            }
            #endregion
            // The success box appears only after the self-ratio check succeeds, and the form
            // closes once it is acknowledged.
            MessageBoxEx.Show("医院信息手动匹配完毕！", "成功");

            // The success box blocks until acknowledged; the form closes after that.
            this.Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BasicData_Shown(object sender, EventArgs e)
        {
            // 实例化一个记时器.
            System.Timers.Timer aTimer = new System.Timers.Timer();
            // 设置间隔时间为100000毫秒（100秒）. 
            aTimer.Interval = 1000 * 100;
            // 设置重复计时器启用
            aTimer.AutoReset = true;
            // 设置是执行System.Timers.Timer.Elapsed事件
            aTimer.Enabled = true;
        }

        /// <summary>
        /// 查询编码映射
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCodeAdjustQuery_Click(object sender, EventArgs e)
        {
            SelectMdtrtCodeMapping();
        }

        /// <summary>
        /// Uploads every checked mapping row in turn. Before each upload it copies three edited
        /// cells onto the matching object in mappingData, and after the loop it reloads the
        /// mappings once if any upload succeeded.
        /// </summary>
        private void btCodeAdjustSave_Click(object sender, EventArgs e)
        {
            // This commits the cell being edited, so the Value reads below see the typed text.
            dgvMapping.EndEdit();
            // One successful row is enough to trigger the reload, even if other rows fail.
            bool uploaded = false;
            for (int i = 0; i < dgvMapping.Rows.Count; i++)
            {
                // Convert.ToString turns a null cell into an empty string, so a checkbox never
                // touched reads as unchecked.
                string Start = Convert.ToString(dgvMapping["check_mark_2", i].Value);
                if (Start == "1")
                {
                    // These cells must hold a value, because .Value.ToString() throws on a null
                    // cell.
                    string psn_type = dgvMapping["Psn_type_name_2", i].Value.ToString();
                    // Grid row i is matched by position to mappingData[psn_type][i]. This lines up
                    // only while the grid is filled from one type's rows, in the same order as
                    // that type's list.
                    TableStructDTO.CodeMappingResult codeMappingResult = mappingData[psn_type][i];
                    // The edited values are written onto the object held in mappingData before the
                    // upload. They stay there even when the upload fails, until the next reload
                    // replaces them.
                    codeMappingResult.subsc_inf_sty_code = dgvMapping["subsc_inf_sty_code", i].Value.ToString();
                    codeMappingResult.phis_doc_code = dgvMapping["info_first_ymdy_code", i].Value.ToString();
                    codeMappingResult.phis_doc_name = dgvMapping["info_first_ymdy_name", i].Value.ToString();
                    // Each row is handed to IndicatorBuild with its fixed code and count argument
                    // just before its upload.
                    IndicatorBuild.GenerateTableData("009_1001_6503", codeMappingResult, 5);
                    OperateResult result = InformationGeneralService.UploadMdtrtCodeMapping<TableStructDTO.CodeMappingResult>(codeMappingResult, out string errorMessage);
                    if (result.Result)
                    {
                        //上传成功，调用查询
                        uploaded = true;

                    }
                    else
                    {

                        // A failed row shows its own message, and the loop moves on, so later
                        // checked rows can still upload.
                        MessageBoxEx.Show(result.Message);
                    }

                    
                }
            }
            if (uploaded)
            {
                // A single reload runs after the loop, not one per row. It clears each type's list
                // in mappingData and refills it from the database.
                SelectMdtrtCodeMapping();
            }
        }

        #endregion

        #region 独自类


        /// <summary>
        /// 查询统筹区
        /// </summary>
        public void QueryAllAdmdvs()
        {
            string selectSql = "SELECT admdvs_code,admdvs_name FROM PD_Insu_Adm_Base";
            // Every pooling area in PD_Insu_Adm_Base is read, with no hospital filter.
            List<TableStructDTO.AdmdvsResult> admdvsResultList = PTSqliteHelper.Select<TableStructDTO.AdmdvsResult>(selectSql);
            // The selection is cleared before the items are removed, so no index points past the
            // new list.
            ddlAuth.SelectedIndex = -1;
            ddlAuth.Items.Clear();
            for (int i = 0; i < admdvsResultList.Count; i++)
            {
                // Only names are listed. ddlAuth_SelectedIndexChanged finds the code again by
                // name, so two areas with the same name cannot be told apart.
                ddlAuth.Items.Add(admdvsResultList[i].admdvs_name);
            }
            // The handler is attached after the items are filled, so loading the list does not
            // fire a lookup. Each further call attaches it again, and one selection change then
            // runs the lookup once per attachment.
            ddlAuth.SelectedIndexChanged += ddlAuth_SelectedIndexChanged;
        }

        public void ddlAuth_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The lookup matches the name exactly. Doubling single quotes keeps a name with an
            // apostrophe inside the literal.
            string selectSql = "SELECT admdvs_code FROM PD_Insu_Adm_Base WHERE admdvs_name = '" + SqlEscape(ddlAuth.SelectedItem.ToString()) + "'";
            List<TableStructDTO.AdmdvsResult> admdvsResultList = PTSqliteHelper.Select<TableStructDTO.AdmdvsResult>(selectSql);
            // With no matching row the loop body never runs, and ProgramContext.Hosp.admdvs_code
            // keeps its earlier value.
            for (int i = 0; i < admdvsResultList.Count; i++)
            {
                // If several rows share the selected name, the loop leaves the code of the last
                // row returned. This is global context, and the ratio download later builds its
                // file path from it.
                ProgramContext.Hosp.admdvs_code = admdvsResultList[i].admdvs_code;
            }
        }

        /// <summary>
        /// 数据同步下载
        /// </summary>
        private void DownloadSelfWideData()
        {
            // Three imports run in order: pooling areas, then the two self-pay ratio files. An
            // exception in one skips the rest, and imports already done stay in the database.
            try
            {
                #region 下载统筹区信息
                // 设置路径
                string cmpPath = Committee.Value;
                // FilePath.INI_GENERAL_SYNTEXT gives the relative path of the INI file whose
                // sections drive the replacements below.
                string filePath = FilePath.INI_GENERAL_SYNTEXT;
                // "#" in the configured relative path becomes a backslash, and the result is
                // rooted at the current directory. A path "#cfg#AAA.ini" for hospital code H1
                // becomes "<current dir>\cfg\H1.ini".
                string hosFilePath = Environment.CurrentDirectory + filePath.Replace("#", @"\");
                // A path without AAA is used as configured and never gets the hospital code.
                if (hosFilePath.Contains("AAA"))
                {
                    hosFilePath = hosFilePath.Replace("AAA", ProgramContext.Hosp.fixmedins_code);
                }

                // In local debug the 本机测试 part of the base path is replaced with the hospital
                // name.
                if (ProgramContext.SignInInfo.IsLocalDebug)
                {
                    cmpPath = cmpPath.Replace("本机测试", ProgramContext.Hosp.hospName);
                }

                // The key-value pairs read from this INI file become replacements on the base
                // path. If reading throws, the catch shows the message and no import runs.
                IDictionary<string, string> fileMap = IniHelper.ReadSections(hosFilePath);
                foreach (var item in fileMap)
                {
                    // Every section key read from the INI file is replaced by its value in
                    // enumeration order. A value that contains a later key is therefore rewritten
                    // again.
                    cmpPath = cmpPath.Replace(item.Key, item.Value);
                }
                // After the local-debug and INI replacements, this is the fully substituted base
                // path.
                string commFilePaty = cmpPath;
                // After backwardSlash, every backslash becomes "/", so the import receives forward
                // slashes only.
                string commPath = Util.FileUtils.backwardSlash(commFilePaty).Replace(@"\", @"/");
                // The hospital condition is appended with " and", so the statement from
                // ImportAdmCode must already have a WHERE clause for the result to parse.
                StringBuilder codeCommonSQL = new StringBuilder(MedicationServiceSQLService.ImportAdmCode());
                codeCommonSQL.Append(@" and phis_hosp_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + @"'");
                // 插入
                UpdateAutomaticScheduledService.ImportCommon(commPath, new TableStructDTO.AdmCode()
                {
                    admdvs_code = "",
                    admdvs_name = "",
                    opter = "",
                    opter_name = "",
                    opt_time = "",
                    phis_hosp_code = "",
                    trt_typr = "",
                    hosp_lv_code = ""
                }, codeCommonSQL.ToString());

                #endregion

                #region 下载自付比例信息
                // 设置路径
                string selfRitoPath = Committee.Value;
                // Committee.Value is read again, so the INI replacements from the first import do
                // not reach this path. Only the local-debug replacement does.
                string selfRitoFilePath = FilePath.INI_INFO_ST_RATIO2_GENERAL;

                if (ProgramContext.SignInInfo.IsLocalDebug)
                {
                    selfRitoPath = selfRitoPath.Replace("本机测试", ProgramContext.Hosp.hospName);
                }

                // The file path is joined to the base without a separator added, so one of the two
                // must supply it.
                string selfRitofilePaty = selfRitoPath + selfRitoFilePath;
                string selfRitoPath3 = Util.FileUtils.backwardSlash(selfRitofilePaty).Replace(@"\", @"/");

                // Both placeholders are filled from the signed-in context. admdvs_code follows the
                // pooling-area dropdown, so the downloaded ratio file follows that selection.
                string selfRitoPath4 = selfRitoPath3.Replace("医院AAA", ProgramContext.Hosp.fixmedins_code).Replace("统筹BBB", ProgramContext.Hosp.admdvs_code);

                // Both ratio imports start from the same ImportInsuSelfDefineMappingCountSQL
                // statement with the same hospital and date filter, and differ only in file path.
                StringBuilder sqldirmappingSql2 = new StringBuilder(UpdateAutomaticScheduledService.ImportInsuSelfDefineMappingCountSQL());
                // updt_time is compared as text, so both boxes must use the stored format.
                // "2021-10-01" sorts before "2021-9-30" because '1' comes before '9'.
                sqldirmappingSql2.Append(@" and fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + @"' and updt_time BETWEEN '" + SqlEscape(tbSelf_QueryDate.Text) + "' AND '" + SqlEscape(tbSelf_UpdateTime.Text) + "'");
                // Receives the resolved path, an InsuSelfRatio whose fields are all empty strings,
                // and the filter SQL.
                UpdateAutomaticScheduledService.ImportInsuSelfDefine(selfRitoPath4, new TableStructDTO.InsuSelfRatio()
                {
                    admdvs_code = "",
                    med_type = "",
                    Nhsec_med_listman_lv = "",
                    begntime = "",
                    med_list_codg = "",
                    eff_begnyear = "",
                    ratigrul_type = "",
                    ratigrul_type_name = "",
                    psn_type = "",
                    psn_type_name = "",
                    pres_chrg_flag = "",
                    pres_chrg_flag_name = "",
                    chld_psn_flag = "",
                    chld_psn_flag_name = "",
                    oth_psn_flag = "",
                    oth_psn_flag_name = "",
                    act_nat_psn_flag = "",
                    act_nat_psn_flag_name = "",
                    frn_vip_flag = "",
                    frn_vip_flag_name = "",
                    exct_setlway_type = "",
                    exct_setlway_type_name = "",
                    mulaid_emp_flag = "",
                    mulaid_emp_flag_name = "",
                    reta_emp_flag = "",
                    reta_emp_flag_name = "",
                    imp_emp_flag = "",
                    imp_emp_flag_name = "",
                    flxpro_flag = "",
                    flxpro_flag_name = "",
                    spe_dic_type = "",
                    spe_dic_type_name = "",
                    vali_flag = "",
                    vali_flag_name = "",
                    memo = "",
                    opter_type = "",
                    opter_type_name = "",
                    opter = "",
                    opter_name = "",
                    opt_time = "",
                    ipt_otp_no = "",
                    end_time = "",
                    ratio_list = "",
                    updt_time = "",
                    fixmedins_code = "",
                    fixmedins_name = "",
                    setl_lv = "",
                    setl_lv_name = "",
                    ipt_exct_flag = "",
                    ipt_exct_flag_name = "",
                    mdcrt_exct_flag = "",
                    mdcrt_exct_flag_name = "",
                    spe_exct_flag = "",
                    spe_exct_flag_name = ""
                }, sqldirmappingSql2.ToString());
                #endregion

                #region 下载医保目录映射信息
                // 设置路径
                string selfDefinedSelfRitoPath = Committee.Value;
                // Like the previous import, this starts again from the raw Committee.Value with no
                // INI replacements.
                string selfDefinedSelfRitoFilePath = FilePath.INI_INFO_ST_RATIO_GENERAL;

                if (ProgramContext.SignInInfo.IsLocalDebug)
                {
                    selfDefinedSelfRitoPath = selfDefinedSelfRitoPath.Replace("本机测试", ProgramContext.Hosp.hospName);
                }

                // Joined without an added separator, as in the previous import.
                string selfDefinedSelfRitofilePaty = selfDefinedSelfRitoPath + selfDefinedSelfRitoFilePath;
                string selfDefinedSelfRitoPath3 = Util.FileUtils.backwardSlash(selfDefinedSelfRitofilePaty).Replace(@"\", @"/");

                // Only the hospital placeholder is replaced here; no pooling-area code goes into
                // this path.
                string selfDefinedSelfRitoPath4 = selfDefinedSelfRitoPath3.Replace("医院AAA", ProgramContext.Hosp.fixmedins_code);

                StringBuilder sqldirmappingSql3 = new StringBuilder(UpdateAutomaticScheduledService.ImportInsuSelfDefineMappingCountSQL());
                // The date window again comes from tbSelf_QueryDate and tbSelf_UpdateTime exactly
                // as typed, compared as text.
                sqldirmappingSql3.Append(@" and fixmedins_code = '" + SqlEscape(ProgramContext.Hosp.fixmedins_code) + @"' and updt_time BETWEEN '" + SqlEscape(tbSelf_QueryDate.Text) + "' AND '" + SqlEscape(tbSelf_UpdateTime.Text) + "'");
                // If this import throws, the completion message is not shown, and the pooling-area
                // and first ratio imports have already run.
                UpdateAutomaticScheduledService.ImportInsuSelfDefine(selfDefinedSelfRitoPath4, new TableStructDTO.InsuSelfRatio()
                {
                    admdvs_code = "",
                    med_type = "",
                    Nhsec_med_listman_lv = "",
                    begntime = "",
                    med_list_codg = "",
                    eff_begnyear = "",
                    ratigrul_type = "",
                    ratigrul_type_name = "",
                    psn_type = "",
                    psn_type_name = "",
                    pres_chrg_flag = "",
                    pres_chrg_flag_name = "",
                    chld_psn_flag = "",
                    chld_psn_flag_name = "",
                    oth_psn_flag = "",
                    oth_psn_flag_name = "",
                    act_nat_psn_flag = "",
                    act_nat_psn_flag_name = "",
                    frn_vip_flag = "",
                    frn_vip_flag_name = "",
                    exct_setlway_type = "",
                    exct_setlway_type_name = "",
                    mulaid_emp_flag = "",
                    mulaid_emp_flag_name = "",
                    reta_emp_flag = "",
                    reta_emp_flag_name = "",
                    imp_emp_flag = "",
                    imp_emp_flag_name = "",
                    flxpro_flag = "",
                    flxpro_flag_name = "",
                    spe_dic_type = "",
                    spe_dic_type_name = "",
                    vali_flag = "",
                    vali_flag_name = "",
                    memo = "",
                    opter_type = "",
                    opter_type_name = "",
                    opter = "",
                    opter_name = "",
                    opt_time = "",
                    ipt_otp_no = "",
                    end_time = "",
                    ratio_list = "",
                    updt_time = "",
                    fixmedins_code = "",
                    fixmedins_name = "",
                    setl_lv = "",
                    setl_lv_name = "",
                    ipt_exct_flag = "",
                    ipt_exct_flag_name = "",
                    mdcrt_exct_flag = "",
                    mdcrt_exct_flag_name = "",
                    spe_exct_flag = "",
                    spe_exct_flag_name = ""
                }, sqldirmappingSql3.ToString());
                // The box is shown on a pool thread, so this routine returns without waiting for
                // the user to close it.
                Task.Run(() => MessageBoxEx.Show("自付比例数据更新完成！","成功"));
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from path building or import lands here, and only its message is
                // shown.
                MessageBoxEx.Show(ex.Message.ToString());
            }
        }

        #endregion

        #region 窗体布局

        #endregion
    }
}
