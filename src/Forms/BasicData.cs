/*
 * Queries an insurance directory one page at a time and shows the rows in a tabbed form. The
 * constructor builds the controls, detaches one tab and sets default radio selections, and only
 * then attaches the value-changed and page-changed handlers. A query goes through
 * queryHISInsuDirectory, which picks a service code, passes a one-based directory type to
 * queryInsuDirectory, and then relabels grid headers through setHeaderTxt. queryInsuDirectory
 * reads its filters, target grid and pager from the selected tab. It sends a paged JSON request
 * through mIS and binds the returned rows while updating the pager totals.
 */
namespace DordaVik.Forms
{
    using Business;
    using FormSetter;
    using Helper;
    using Newtonsoft.Json.Linq;
    using Sunny.UI;
    using Sunny.UI.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class BasicData : Form
    {
        private CenterBusiness cBus = new CenterBusiness();
        private HisMainBusiness hBus = new HisMainBusiness();
        private HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// Sends the paged directory request built in queryInsuDirectory and returns the JSON reply
        /// that method checks.
        /// </summary>
        private MIIrisServices mIS = new MIIrisServices();
        private DataTable dtExport;
        private TabControl tcBasicData;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel2;
        private Panel panel1;
        private UIPagination pgDownload;
        private UIRadioButtonGroup rbgDirecType;
        private UIButton btnQuery;
        private UIDataGridView dgvDirectoy;
        private Panel panel7;
        private UIContextMenuStrip cmsMapping;
        private ToolStripMenuItem tsmiMapping;
        private ToolStripMenuItem tsmiCancleMapping;
        private ToolStripSeparator toolStripSeparator1;
        private UISplitContainer uiSplitContainer1;
        private Panel panel3;
        private Panel panel5;
        private UIButton btnQueryHISDirectory;
        private UITextBox tbHISDirectoryFilter;
        private UIPagination pgHISDirect;
        private Panel panel4;
        private Panel panel6;
        private UIButton btnQueryCenterDirectory;
        private UITextBox tbCenterDirectoryFilter;
        private UIPagination pgCenterDirect;
        private UIPanel uiPanel3;
        private UIRadioButtonGroup rbgDirecType_C;
        private UIRadioButton rbAll;
        private UIRadioButton rbNoMaped;
        private UIRadioButton rbMaped;
        private UIDataGridView dgvHISDirectory;
        private ToolStripMenuItem tsmUploadMapedDir;
        private UITextBox tbInsuCode;
        private UIButton btAddDir;
        private UIContextMenuStrip cmsUpdateAuxInfo;
        private ToolStripMenuItem tsmiSingleUpdateAuxInfo;
        private ToolStripMenuItem tsmiUpdateAllAuxInfo;
        private UIButton btEditDir;
        private UITextBox tbApprovalNO;
        private UITextBox tbMappedInfo;
        private UIContextMenuStrip cmsUpdateInsuDir;
        private ToolStripMenuItem tsmShowAuxInfo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmCanleUploadedMapedDir;
        private ToolStripMenuItem tsmCAbolishUploadedMapedDir;
        private TabPage tabPage3;
        private Panel panel8;
        private TabControl dgvInsuDir;
        private TabPage tbLimitPrice;
        private TabPage tbSelfRiot;
        private TabPage tbInsuDir;
        private UIDataGridView dgvInsuDirInfo;
        private TabPage tbHisMatchInsu;
        private UIDataGridView dgvMoreInfo;
        private Panel panel11;
        private Panel panel12;
        private Panel panel10;
        private Panel panel9;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private Panel panel16;
        private UIDataGridView dgvLimitPrice;
        private UIPagination uiPagination1;
        private UIDataGridView dgvSelfRiot;
        private UIPagination uiPagination2;
        private UIDataGridView dgvQueryInsuDir;
        private UIPagination uiPagination3;
        private UIDataGridView dgvHisMatchInsu;
        private UIPagination uiPagination4;
        private UIGroupBox uiGroupBox3;
        private UITextBox tbUpdateDate_Limit;
        private UITextBox tbAdmPlc_Limit;
        private UITextBox tbTableName_Limit;
        private UITextBox tbOnlyRecordNO_Limit;
        private UITextBox tbValidFlag_Limit;
        private UITextBox tbEndDate_Limit;
        private UITextBox tbBeginDate_Limit;
        private UITextBox tbInsuPlc_Limit;
        private UITextBox tbDirWay_Limit;
        private UITextBox tbDirLimitType_Limit;
        private UITextBox tbInsuDir_Limit;
        private UITextBox tbQueryDate_Limit;
        private UITextBox tbCurrentCount_Limit;
        private UITextBox tbCurrentPage_Limit;
        private UIGroupBox uiGroupBox4;
        private UITextBox tbSelf_CurrentCount;
        private UITextBox tbSelf_CurrentPage;
        private UITextBox tbSelf_UpdateTime;
        private UITextBox tbSelf_AdmPlc;
        private UITextBox tbSelf_TableName;
        private UITextBox tbSelf_OnlyRecordNO;
        private UITextBox tbSelf_ValidFlag;
        private UITextBox tbSelf_EndDate;
        private UITextBox tbSelf_BeginDate;
        private UITextBox tbSelf_InsuPlc;
        private UITextBox tbSelf_RiotType;
        private UITextBox tbSelf_PsnType;
        private UITextBox tbSelf_InsuDir;
        private UITextBox tbSelf_QueryDate;
        private UIGroupBox uiGroupBox6;
        private UITextBox tbInsuDir_CurrentCount;
        private UITextBox tbInsuDir_CurrentPage;
        private UITextBox tbInsuDir_MedUseFlag;
        private UITextBox tbInsuDir_DirType;
        private UITextBox tbInsuDir_LimitFlag;
        private UITextBox tbInsuDir_PinYin;
        private UITextBox tbInsuDir_WuBi;
        private UITextBox tbInsuDir_ItemLevel;
        private UITextBox tbInsuDir_BeginDate;
        private UITextBox tbInsuDir_InsuPlc;
        private UITextBox tbInsuDir_ItemType;
        private UITextBox tbInsuDir_InsuDirName;
        private UITextBox tbInsuDir_InsuDir;
        private UITextBox tbInsuDir_QueryDate;
        private UIGroupBox uiGroupBox7;
        private UITextBox tbInsuMatch_CurrentCount;
        private UITextBox tbInsuMatch_CurrentPage;
        private UITextBox tbInsuMatch_UpdateDate;
        private UITextBox tbInsuMatch_ValidFlag;
        private UITextBox tbInsuMatch_BeginDate;
        private UITextBox tbInsuMatch_InsuPlc;
        private UITextBox tbInsuMatch_DirType;
        private UITextBox tbInsuMatch_InsuCode;
        private UITextBox tbInsuMatch_HisCode;
        private UITextBox tbInsuMatch_QueryDate;
        private UIButton btLimitPriceQuery_4;
        private UIButton btSelfRitoQuery_3;
        private UIButton btInsuDirQuery_3;
        private UIButton btQuery_InsuMatchHIS;
        private TabPage tbHisMatchInfo;
        private Panel panel18;
        private UIDataGridView dgvHisMatchInfo;
        private UIPagination uiPagination5;
        private Panel panel17;
        private UIButton btQuery_HisMatch;
        private UIGroupBox uiGroupBox8;
        private UITextBox tbHisMatch_CurrentCount;
        private UITextBox tbHisMatch_CurrentPage;
        private UITextBox tbHisMatch_UpdateDate;
        private UITextBox tbHisMatch_InsuCode;
        private UITextBox tbHisMatch_ValidFlag;
        private UITextBox tbHisMatch_DirType;
        private UITextBox tbHisMatch_BeginDate;
        private UITextBox tbHisMatch_InsuPlc;
        private UITextBox tbHisMatch_HisName;
        private UITextBox tbHisMatch_HisCode;
        private UITextBox tbHisMatch_HospNO;
        private UITextBox tbHisMatch_QueryDate;
        private UITextBox tbInsuDir_UpdateDate;
        private UITextBox tbInsuDir_ValidFlag;
        private UITextBox tbInsuDir_LmtCpndType;
        private UITextBox tbInsuDir_DirUseType;
        private UITextBox tbInsuDir_MateUseFlag;
        private ToolStripMenuItem tspQueryCenterDirMap;
        private TabPage tabPage4;
        private Panel panel19;
        private UIDataGridView dgvDownload_4;
        private UIPagination uiPagination6;
        private Panel panel20;
        private UIButton btDownload_4;
        private UIGroupBox uiGroupBox2;
        private UITextBox tbDircetoryName;
        private UITextBox tbDirectoryCode;
        private UIPanel uiPanel1;
        private UIPanel uiPanel2;
        private UIGroupBox uiGroupBox1;
        private UIRadioButton rbAutoDown;
        private UIRadioButton rbSingleDown;
        private UITextBox tbVer_4;
        private UIRadioButtonGroup rbgDownItemType_4;
        private UIProcessBar pbDownload_4;
        private UIRadioButtonGroup rbgInsuDirecType_C;
        private UIButton btnExport;
        private UITextBox tbDirectoryVerNO;
        private UIRadioButton rbLoopDownBySpeVerNO;
        private UIDataGridView dgvCenterDirectory;
        private UITextBox tbPrmBatch;
        private UIButton btStopLoopDownload;
        private IContainer components = null;
        private InvokeHelper invoker = new InvokeHelper();
        private bool isStopLoopDownload = false;

        public BasicData()
        {
            this.InitializeComponent();
            // Clearing Parent takes the page off the tab strip, so later pages move down one
            // index; the SelectedIndex == 1 checks in the query methods count only the pages that
            // remain.
            this.tcBasicData.TabPages[3].Parent = null;
            // The first group ends on index 8, the value queryHISInsuDirectory tests for on tab 1;
            // the brief set to 0 is overwritten before any handler is attached.
            this.rbgDirecType.SelectedIndex = 0;
            this.rbgDirecType_C.SelectedIndex = 0;
            this.rbgDirecType.SelectedIndex = 8;
            this.rbgDownItemType_4.SelectedIndex = 0;
            this.rbgInsuDirecType_C.SelectedIndex = 0;
            this.rbSingleDown.Checked = true;
            // Wired only after the defaults above, so setting those defaults does not run
            // rbgDirecType_ValueChanged.
            this.rbgDirecType.ValueChanged += new UIRadioButtonGroup.OnValueChanged(this.rbgDirecType_ValueChanged);
            this.pgDownload.PageChanged += new UIPagination.OnPageChangeEventHandler(this.pgDownload_PageChanged);
            this.pgCenterDirect.PageChanged += new UIPagination.OnPageChangeEventHandler(this.pgCenterDirect_PageChanged);
            this.pgHISDirect.PageChanged += new UIPagination.OnPageChangeEventHandler(this.pgHISDirect_PageChanged);
            Font userFont = new Font("UTF-8", 8f);
            Font font2 = new Font("UTF-8", 9f);
            // Checked before rbAll_ValueChanged is attached on the next line, so this default does
            // not trigger that handler.
            this.rbAll.Checked = true;
            this.rbAll.ValueChanged += new UIRadioButton.OnValueChanged(this.rbAll_ValueChanged);
            // These two grids get their header text once here; grids filled by directory queries
            // are relabelled by setHeaderTxt after each query instead.
            GridViewSetter setter = new GridViewSetter();
            setter.SetHeaderTextOfInsuDir(this.dgvInsuDirInfo);
            setter.SetHeaderTextOfMapping_HisDirectory(this.dgvHISDirectory);
        }

        /// <summary>
        /// Sends one page request and binds the reply. currentPage and pageSize go straight into
        /// the request, directoryType arrives already one-based from queryHISInsuDirectory, and
        /// code becomes serviceCode. Every failure, including a malformed reply or an unparsable
        /// total, ends in a message box and is never thrown to the caller.
        /// </summary>
        private void queryInsuDirectory(int currentPage, int pageSize, int directoryType, int interfaceDr, string code)
        {
            try
            {
                // Empty defaults mean every key is still sent even when the selected tab has no
                // input for it, as an empty string.
                string directoryCode = "";
                string directoryName = "";
                string directoryVerNO = "";
                string approvalNO = "";
                UIDataGridView gridView = null;
                UIPagination pagination = null;
                // Tab 1 filters by code, name and version number, sends approvalNO empty, and
                // fills dgvDirectoy and pgDownload. Any other tab filters by the center filter
                // text, insurance code and approval number, leaves verNO empty, and fills
                // dgvCenterDirectory and pgCenterDirect.
                if (this.tcBasicData.SelectedIndex == 1)
                {
                    directoryCode = this.tbDirectoryCode.Text;
                    directoryName = this.tbDircetoryName.Text;
                    directoryVerNO = this.tbDirectoryVerNO.Text;
                    approvalNO = "";
                    gridView = this.dgvDirectoy;
                    pagination = this.pgDownload;
                }
                else
                {
                    directoryName = this.tbCenterDirectoryFilter.Text;
                    directoryCode = this.tbInsuCode.Text;
                    gridView = this.dgvCenterDirectory;
                    approvalNO = this.tbApprovalNO.Text;
                    pagination = this.pgCenterDirect;
                }
                JObject reqConditon = new JObject {
                    { 
                        "currentPage",
                        (JToken) currentPage
                    },
                    { 
                        "pageSize",
                        (JToken) pageSize
                    }
                };
                // item and reqConditon refer to the same object, so the keys added below are part
                // of what getMIDirectoryByPagination receives.
                JObject item = reqConditon;
                // Example: page 2 of size 20 on tab 1 with a zero-based type of 1 sends
                // currentPage 2, pageSize 20, directoryType 2, approvalNO empty, and the three tab
                // 1 text box values as directoryCode, directoryName and verNO.
                reqConditon.Add("serviceCode", code);
                reqConditon.Add("directoryType", (JToken) directoryType);
                reqConditon.Add("directoryCode", directoryCode);
                reqConditon.Add("directoryName", directoryName);
                reqConditon.Add("approvalNO", approvalNO);
                reqConditon.Add("verNO", directoryVerNO);
                reqConditon.Add("directoryDr", (JToken) interfaceDr);
                JObject obj2 = this.mIS.getMIDirectoryByPagination(item);
                // The reply is checked in order: errorCode first, then whether result.rows exists,
                // then total. If errorCode or result is absent, the indexer or ToString throws a
                // NullReferenceException, which the catch below reports.
                if (obj2["errorCode"].ToString() != "0")
                {
                    MessageBox.Show("IRIS数据返回错误:" + obj2["errorMessage"].ToString());
                }
                else if (obj2["result"]["rows"] == null)
                {
                    MessageBox.Show("该节点不存在");
                }
                else if (obj2["result"]["total"].ToString() == "0")
                {
                    MessageBox.Show("未查询到数据");
                    // Clearing DataSource keeps the previous page's rows from staying on screen.
                    // The pager's TotalCount is left at its earlier value in this case.
                    gridView.DataSource = null;
                }
                else
                {
                    // Json.NET's DataTable conversion builds the columns from the JSON property
                    // names of the rows.
                    DataTable table = (DataTable) obj2["result"]["rows"].ToObject(typeof(DataTable));
                    // total is the count across all pages, not rows.Count. For example, a total of
                    // 45 with pageSize 20 gives the pager three pages, the last holding 5 rows.
                    int num = int.Parse(obj2["result"]["total"].ToString());
                    pagination.TotalCount = num;
                    pagination.PageSize = pageSize;
                    gridView.DataSource = table;
                    // Set after binding, so it applies to the columns produced by this DataSource.
                    gridView.Columns[0].ReadOnly = true;
                }
            }
            catch (Exception exception)
            {
                // A failure before binding leaves the grid and pager as they were. A failure on
                // the Columns[0] access comes after DataSource was already replaced.
                MessageBox.Show("查询异常：" + exception.Message);
            }
        }

        /// <summary>
        /// Picks the service code, relays the query and relabels dgv's headers. directoryType is
        /// the zero-based radio index and is sent as directoryType + 1, so index 0 requests type 1
        /// and index 8 requests type 9. pageIndex and count become currentPage and pageSize. The
        /// grid that is filled is chosen by the selected tab rather than by dgv, so the headers
        /// land on the filled grid only when dgv is that same grid.
        /// </summary>
        private void queryHISInsuDirectory(int directoryType, int pageIndex, int count, UIDataGridView dgv, int interfaceDr)
        {
            string str = "09010042";
            if (this.tcBasicData.SelectedIndex == 1)
            {
                // Reads the radio group directly rather than the directoryType argument. Only tab
                // 1 with index 8 selected, the constructor's default, switches to the second
                // service code; every other case keeps the first.
                if (this.rbgDirecType.SelectedIndex == 8)
                {
                    str = "09010043";
                }
                // Both branches make the same call, so the service code is the only thing the
                // selected tab changes here.
                this.queryInsuDirectory(pageIndex, count, directoryType + 1, interfaceDr, str);
            }
            else
            {
                this.queryInsuDirectory(pageIndex, count, directoryType + 1, interfaceDr, str);
            }
            // Runs whether or not the query succeeded, so headers are relabelled even when the
            // grid was cleared or left unchanged.
            if (this.tcBasicData.SelectedIndex == 1)
            {
                this.setHeaderTxt(directoryType, dgv);
            }
            else
            {
                this.setHeaderTxt(directoryType, dgv);
            }
        }

        /// <summary>
        /// Maps a zero-based directory type to a GridViewSetter header method. Indexes 0, 1, 2 and
        /// 8 each have their own method, and 3 through 7 and 9 through 14 all share
        /// SetHeaderTextOfDiagnose. A value outside 0 to 14 matches no case and leaves the headers
        /// as they were. A new GridViewSetter is created on each call.
        /// </summary>
        private void setHeaderTxt(int directoryType, UIDataGridView dgv)
        {
            GridViewSetter setter = new GridViewSetter();
            switch (directoryType)
            {
                case 0:
                    setter.SetHeaderTextOfDrug(dgv);
                    break;

                case 1:
                    setter.SetHeaderTextOfMedicalService(dgv);
                    break;

                case 2:
                    setter.SetHeaderTextOfMaterials(dgv);
                    break;

                case 3:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 4:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 5:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 6:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 7:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                // 8 is the only index above 2 with a header method of its own.
                case 8:
                    setter.SetHeaderTextOfDictionary(dgv);
                    break;

                case 9:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 10:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 11:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 12:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 13:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    break;

                case 14:
                    setter.SetHeaderTextOfDiagnose(dgv);
                    // The last listed case; a new type index above 14 needs its own case here or
                    // its headers stay unchanged.
                    break;
            }
        }
    }
}
