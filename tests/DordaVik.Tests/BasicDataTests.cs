/*
 * Drives the basic-data form the way an operator would. Each test opens the form through the
 * AgentFun call, sets its private controls by field name, and invokes its private click and change
 * handlers on the form's own thread. It then checks the grid contents, the message boxes collected
 * by Ui, and the rows read back from insu.db. Open queues the work before making the call and
 * waits for it afterwards. Several helpers only set a tab or a radio index, because that change is
 * what runs the form's query; the order of steps in a test is therefore part of what it checks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Forms.BasicDatas;
using OfficeOpenXml;
using PTControl;
using Sunny.UI;
using Xunit;

using static DordaVik.Tests.Ui;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs 34-43: the form "医保基础数据平台" that AgentFun BasicData opens (STA.BasicData), its handlers
    /// run as the operator's clicks, against the platform and centre stand-ins.
    /// </summary>
    public class BasicDataTests
    {
        /// <summary>
        /// Item codes the tests expect in the seeded tables. Amoxil and Ibuprofen are the two rows
        /// of the first directory type (Job34); Bed and Blood are the two centre rows of insurance
        /// type index 1 (Job39).
        /// </summary>
        const string Amoxil = "XJ01CAA040A001010100001", Ibuprofen = "XJ01CAA040A001010100002", Bed = "001102000010000", Blood = "002503010010000";

        public BasicDataTests()
        {
            // xUnit builds a new instance for every test, so this drains messages left by earlier
            // tests and each test's TakeMessages sees only its own boxes.
            Ui.TakeMessages();
        }

        /// <summary>Opens the form through AgentFun BasicData, runs act on its thread and closes it.</summary>
        static void Open(Action<BasicData> act)
        {
            // The answer is queued before the call, which returns only once the form has closed.
            // The finally closes the form even when an assertion inside act throws, so the call
            // can return and t.Wait can finish.
            Task t = Ui.Answer<BasicData>(f => { try { act(f); } finally { f.Close(); } });
            His.Call(His.Insu.AgentFun, His.Request("BasicData"));
            t.Wait();
        }

        /// <summary>
        /// Invokes an instance method by name whatever its visibility. A missing name makes
        /// GetMethod return null, so Invoke fails with a NullReferenceException; two overloads of
        /// the same name make GetMethod throw instead.
        /// </summary>
        static object Run(object o, string method, params object[] args) => o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Tab indexes as the tests use them: 0 is the download tab, 1 the query tab, 2 the mapping
        /// tab.
        /// </summary>
        static void Tab(BasicData f, int index) => Field<TabControl>(f, "tcBasicData").SelectedIndex = index;

        /// <summary>The catalogue type on the query tab; a change runs the query.</summary>
        static void QueryType(BasicData f, int index)
        {
            Tab(f, 1);
            // No button is clicked after this; setting the index is what runs the query on the
            // chosen directory type.
            Field<UIRadioButtonGroup>(f, "rbgDirecType").SelectedIndex = index;
        }

        /// <summary>
        /// Returns the column's values in row order. Convert.ToString turns a null cell into "", so
        /// empty cells compare as empty strings.
        /// </summary>
        static string[] Column(DataGridView g, string column) => g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

        static void Select(DataGridView g, string column, string value)
        {
            // First throws if no row holds the value, which fails the test rather than leaving the
            // selection where it was.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value);
            // Setting CurrentCell to a hidden cell throws, so the first visible cell is used; this
            // also moves CurrentRow, which the edit, aux-info and mapping handlers read.
            g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>Types the code into the picker and clicks its row in the list that drops down.</summary>
        static void Pick(DBLookupCombox box, string code)
        {
            // Typing the code is expected to fill the picker's drop-down grid; the lookup on the
            // next line relies on the code being listed there in column 0.
            box.TextBox.Text = code;
            int row = box.DataGridView.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == code).Index;
            // OnCellClick raises CellClick as a mouse click on column 0 of that row would, which
            // is what makes the picker take the value.
            Run(box.DataGridView, "OnCellClick", new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>Download tab: item type, version, manual or automatic mode, 下载.</summary>
        static void Download(BasicData f, int itemType, string ver, bool auto = false)
        {
            Tab(f, 0);
            // Item type indexes used by the tests: 0 the catalogue (bar reaches 4 of 4), 6 the
            // self-pay ratios read in Job37, 7 in the automatic loop, 3 the list that fills
            // dgvDownload_4.
            Field<UIRadioButtonGroup>(f, "rbgDownItemType_4").SelectedIndex = itemType;
            Field<UITextBox>(f, "tbVer_4").Text = ver;
            // Only the chosen mode's radio is set: manual downloads the version typed above,
            // automatic loops the way Job43 checks.
            Field<UIRadioButton>(f, auto ? "rbAutoDown" : "rbSingleDown").Checked = true;
            Click(f, "btDownload_4_Click");
        }

        /// <summary>Keeps the form's thread running until a message box has been answered.</summary>
        static string[] AwaitMessages()
        {
            // The export reports through a message box that is answered on the form's thread, so
            // this loop keeps that thread pumping with DoEvents. After 60 seconds it returns
            // whatever has arrived, possibly nothing, so ExportedCodes fails on Assert.Single
            // instead of the test hanging.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (Ui.Messages.IsEmpty && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return Ui.TakeMessages();
        }

        [Fact]
        public void Job34_query_shows_the_insurance_directory_page_by_page()
        {
            // Values are only captured inside Open and asserted after the form has closed, so a
            // failed comparison does not stop the close.
            string[] page1 = null, page2 = null;
            int total = 0;
            Open(f =>
            {
                QueryType(f, 0);
                DataGridView g = Field<DataGridView>(f, "dgvDirectoy");
                page1 = Column(g, "Code");
                total = Field<UIPagination>(f, "pgDownload").TotalCount;
                // Calls the pager handler asking for page 2 with a page size of 1. Of the two rows
                // that the first query showed together, only the second, Ibuprofen, comes back.
                Run(f, "pgDownload_PageChanged", null, null, 2, 1);
                page2 = Column(g, "Code");
            });
            Assert.Equal(new[] { Amoxil, Ibuprofen }, page1);
            Assert.Equal(2, total);
            Assert.Equal(new[] { Ibuprofen }, page2);
        }

        [Fact]
        public void Job35_add_entry_saves_a_directory_row_with_the_picked_values_and_a_dictionary_entry()
        {
            Open(f =>
            {
                // Directory type 2 has no rows yet, which gives the first expected message,
                // "未查询到数据".
                QueryType(f, 2);
                // The add dialog is modal, so btAddDir_Click returns only after the dialog closes;
                // its answer therefore has to be queued before the click.
                Task d = Ui.Answer<AddSingleDirectory>(a =>
                {
                    Field<TextBox>(a, "tbCode").Text = "C14010000000001";
                    Field<TextBox>(a, "tbName").Text = "一次性输液器";
                    Pick(a.dblkcbxCategory, "08");
                    Pick(a.dblkcbxChargeItemLevel, "02");
                    Click(a, "btnYes_Click");
                });
                Click(f, "btAddDir_Click");
                d.Wait();
                // Index 8 switches to the dictionary type, so the same add button now opens
                // AddSingleDictionary instead of the directory dialog.
                QueryType(f, 8);
                Task s = Ui.Answer<AddSingleDictionary>(a =>
                {
                    Field<TextBox>(a, "tbInsuCode").Text = "mdtrt_cert_type";
                    Field<TextBox>(a, "tbCode").Text = "02";
                    Field<TextBox>(a, "tbDescripts").Text = "居民身份证";
                    Click(a, "btnYes_Click");
                });
                Click(f, "btAddDir_Click");
                s.Wait();
            });
            // Three boxes in order: the empty query, the directory save and the dictionary save.
            Assert.Equal(new[] { "未查询到数据", "新增成功", "新增成功！" }, Ui.TakeMessages());
            DataRow dir = Store.Query("insu.db", "SELECT * FROM BS_MedInsuDirectory WHERE Code=@p0", "C14010000000001").Rows[0];
            // Only the code and name were typed and two codes were picked; the names stored beside
            // the codes, and the type fields, are filled in by the form.
            Assert.Equal(new object[] { "一次性输液器", 3L, "材料", "08", "卫生材料费", "02", "乙类" },
                new[] { dir["Name"], dir["HisType"], dir["HisTypeName"], dir["CategoryCode"], dir["CategoryName"], dir["ChargeItemLevel"], dir["ChargeItemLevelName"] });
            Assert.Equal("居民身份证", Store.Query("insu.db", "SELECT d.Descripts FROM HB_Dictionary h JOIN HB_DictionaryDataDetail d ON d.HBDictionary_Dr=h.ID WHERE h.InsuCode=@p0 AND d.Code=@p1",
                "mdtrt_cert_type", "02").Rows[0][0]);
        }

        [Fact]
        public void Job36_edit_entry_shows_the_row_and_saves_the_change_in_place()
        {
            string shownName = null, shownCategory = null;
            Open(f =>
            {
                QueryType(f, 0);
                // Edit works on the current row, so Ibuprofen is selected first; the dialog then
                // opens showing that row's values.
                Select(Field<DataGridView>(f, "dgvDirectoy"), "Code", Ibuprofen);
                Task d = Ui.Answer<AddSingleDirectory>(a =>
                {
                    shownName = Field<TextBox>(a, "tbName").Text;
                    shownCategory = a.dblkcbxCategory.Text;
                    Field<TextBox>(a, "tbNote").Text = "限二级及以上医疗机构";
                    Click(a, "btnYes_Click");
                });
                Click(f, "btEditDir_Click");
                d.Wait();
            });
            Assert.Equal(new[] { "修改成功" }, Ui.TakeMessages());
            // The dialog shows the category by its name, while the row stores the code, "09".
            Assert.Equal(("布洛芬缓释胶囊", "西药费"), (shownName, shownCategory));
            DataTable rows = Store.Query("insu.db", "SELECT Name,Note,CategoryCode FROM BS_MedInsuDirectory WHERE Code=@p0", Ibuprofen);
            // A single row for the code shows the edit updated the row in place instead of
            // inserting a new one.
            Assert.Single(rows.Rows);
            Assert.Equal(new object[] { "布洛芬缓释胶囊", "限二级及以上医疗机构", "09" }, rows.Rows[0].ItemArray);
        }

        [Fact]
        public void Job37_aux_info_shows_the_downloaded_self_pay_ratio_of_the_selected_item()
        {
            string[] ratios = null, codes = null;
            Open(f =>
            {
                // The self-pay ratios are downloaded first (item type 6, version "0") so the aux
                // window has data to show.
                Download(f, 6, "0");
                QueryType(f, 0);
                Select(Field<DataGridView>(f, "dgvDirectoy"), "Code", Ibuprofen);
                Click(f, "tsmShowAuxInfo_Click");
                // The aux window is not modal: the click returns and the window is found among the
                // open forms. It is closed here, before Open closes the main form.
                LimitPriceAndSelfpayPropInfo info = Application.OpenForms.OfType<LimitPriceAndSelfpayPropInfo>().Single();
                ratios = Column(Field<DataGridView>(info, "dgvSelfpayProp"), "SelfProportion");
                codes = Column(Field<DataGridView>(info, "dgvSelfpayProp"), "Code");
                info.Close();
            });
            Assert.Empty(Ui.TakeMessages());
            Assert.Equal(new[] { Ibuprofen }, codes);
            // The text is parsed, so a display such as "0.10" still equals 0.1m.
            Assert.Equal(0.1m, decimal.Parse(ratios.Single()));
        }

        [Fact]
        public void Job38_his_directory_shows_the_mapping_state_for_all_mapped_and_unmapped()
        {
            string[] all = null, mapped = null, unmapped = null;
            Open(f =>
            {
                Tab(f, 2);
                DataGridView g = Field<DataGridView>(f, "dgvHISDirectory");
                // Each row is rendered as "code:flag:insuCode"; an unmapped row ends in ":"
                // because an empty cell joins as "".
                Func<string[]> rows = () => g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["itemCode"].Value + ":" + r.Cells["flag"].Value + ":" + r.Cells["insuCode"].Value).ToArray();
                Click(f, "btnQueryHISDirectory_Click");
                all = rows();
                Field<UIRadioButton>(f, "rbMaped").Checked = true;
                // Mapped rows are read straight after the radio change, with no new query, so the
                // radio itself must narrow the grid.
                mapped = rows();
                Field<UIRadioButton>(f, "rbNoMaped").Checked = true;
                // The unmapped case is queried again by clicking, so both paths are covered.
                Click(f, "btnQueryHISDirectory_Click");
                unmapped = rows();
            });
            Assert.Equal(new[] { "Y0001:已对照:" + Amoxil, "Y0002:未对照:" }, all);
            Assert.Equal(new[] { "Y0001:已对照:" + Amoxil }, mapped);
            Assert.Equal(new[] { "Y0002:未对照:" }, unmapped);
        }

        [Fact]
        public void Job39_centre_directory_pages_stay_on_the_chosen_insurance_type()
        {
            string[] page1 = null, page2 = null;
            Open(f =>
            {
                Tab(f, 2);
                Field<UIRadioButtonGroup>(f, "rbgInsuDirecType_C").SelectedIndex = 1;
                Click(f, "btnQueryCenterDirectory_Click");
                DataGridView g = Field<DataGridView>(f, "dgvCenterDirectory");
                page1 = Column(g, "Code");
                // Page 2 with size 1 must still be of insurance type index 1, so only Blood, the
                // second of Bed and Blood, is expected.
                Run(f, "pgCenterDirect_PageChanged", null, null, 2, 1);
                page2 = Column(g, "Code");
            });
            Assert.Equal(new[] { Bed, Blood }, page1);
            Assert.Equal(new[] { Blood }, page2);
        }

        [Fact]
        public void Job40_41_map_a_his_item_to_the_centre_item_found_for_it_then_cancel_the_mapping()
        {
            string[] found = null;
            string flagMapped = null, flagCancelled = null;
            DataTable saved = null;
            Open(f =>
            {
                Tab(f, 2);
                DataGridView his = Field<DataGridView>(f, "dgvHISDirectory"), centre = Field<DataGridView>(f, "dgvCenterDirectory");
                Click(f, "btnQueryHISDirectory_Click");
                // Selecting Y0002 before the centre query makes the query search for that item;
                // only Ibuprofen is expected back.
                Select(his, "itemCode", "Y0002");
                Click(f, "btnQueryCenterDirectory_Click");
                found = Column(centre, "Code");
                Select(centre, "Code", Ibuprofen);
                Click(f, "tsmiMapping_Click");
                flagMapped = Convert.ToString(his.CurrentRow.Cells["flag"].Value);
                // Read while the form is open, between mapping and cancel, because the cancel
                // clears the State=1 row.
                saved = Store.Query("insu.db", "SELECT InsuCode,InsuName,HisType,DiretoryDr FROM BS_MedInsuMapping WHERE HISCode='Y0002' AND State=1");
                // Cancels the mapping of the current HIS row; its flag and insurance code are
                // expected to be cleared in the grid.
                Click(f, "toolStripMenuItem2_Click");
                flagCancelled = his.CurrentRow.Cells["flag"].Value + ":" + his.CurrentRow.Cells["insuCode"].Value;
            });
            Assert.Equal(new[] { Ibuprofen }, found);
            Assert.Equal("已对照", flagMapped);
            // The mapping stores the centre code and name of the selected row, HisType 1, and the
            // directory reference as the text "2".
            Assert.Equal(new object[] { Ibuprofen, "布洛芬缓释胶囊", 1L, "2" }, saved.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal("未对照:", flagCancelled);
            Assert.Empty(Store.Query("insu.db", "SELECT ID FROM BS_MedInsuMapping WHERE HISCode='Y0002' AND State=1").Rows);
        }

        [Fact]
        public void Job42_export_writes_the_chosen_mapping_state_to_a_workbook()
        {
            string[] allMsg = null, unmappedMsg = null;
            Open(f =>
            {
                Tab(f, 2);
                Click(f, "btnExport_Click");
                allMsg = AwaitMessages();
                Field<UIRadioButton>(f, "rbNoMaped").Checked = true;
                Click(f, "btnExport_Click");
                unmappedMsg = AwaitMessages();
            });
            Assert.Equal(new[] { "Y0001", "Y0002" }, ExportedCodes(allMsg, "(药品)医保目录全部信息.xls"));
            Assert.Equal(new[] { "Y0002" }, ExportedCodes(unmappedMsg, "(药品)医保目录未对照信息.xls"));
        }

        static string[] ExportedCodes(string[] messages, string name)
        {
            string msg = Assert.Single(messages);
            Assert.StartsWith("导出成功,文件保存路径：", msg);
            string file = msg.Substring("导出成功,文件保存路径：".Length);
            // The workbook is expected under a MapRelation folder, named by today's date followed
            // by the mapping-state name.
            Assert.EndsWith("MapRelation\\" + DateTime.Now.ToString("yyyy-MM-dd") + name, file);
            using (ExcelPackage p = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet ws = p.Workbook.Worksheets[1];
                // Row 1 holds the headers, so the itemCode column is located by its header text.
                int col = Enumerable.Range(1, ws.Dimension.End.Column).First(c => ws.Cells[1, c].Text == "itemCode");
                // Data starts on row 2, so End.Row - 1 rows are read; for example, End.Row 3 reads
                // rows 2 and 3.
                return Enumerable.Range(2, ws.Dimension.End.Row - 1).Select(r => ws.Cells[r, col].Text).ToArray();
            }
        }

        [Fact]
        public void Job43_download_imports_the_catalogue_loops_to_the_last_version_and_lists_doctors()
        {
            string ver = null;
            string[] messages = null, doctors = null;
            int barValue = 0, barMax = -1;
            Open(f =>
            {
                // A manual download of the catalogue at version "0"; afterwards the progress bar
                // must stand at its maximum of 4.
                Download(f, 0, "0");
                UIProcessBar bar = Field<UIProcessBar>(f, "pbDownload_4");
                barValue = bar.Value;
                barMax = bar.Maximum;
                // An empty version in automatic mode lets the loop take its starting version from
                // the platform and end on the centre's failure message.
                Download(f, 7, "", auto: true);
                ver = Field<UITextBox>(f, "tbVer_4").Text;
                messages = Ui.TakeMessages();
                // Item type 3 lists the doctors in dgvDownload_4; the messages were drained just
                // before, so the final empty check covers this step alone.
                Download(f, 3, "");
                doctors = Column(Field<DataGridView>(f, "dgvDownload_4"), "Column3");
            });
            Assert.Equal((4, 4), (barValue, barMax));
            // The catalogue download is expected to have updated Blood's row with the operator id
            // "demo" and version "4".
            Assert.Equal(new object[] { "demo", "4" }, Store.Query("insu.db", "SELECT updateUserID,VersionNO FROM BS_MedInsuDirectory WHERE Code=@p0", Blood).Rows[0].ItemArray);
            Assert.Equal(25m, Convert.ToDecimal(Store.Query("insu.db", "SELECT UpLimitAmount FROM BS_MedInsuLimitPrice WHERE Code=@p0 AND RequiredID='1'", Bed).Rows[0][0]));
            // The automatic mode asks the platform for its highest version each pass and stops at the centre's "nothing newer".
            Assert.Equal("1", ver);
            Assert.StartsWith("下载失败：", Assert.Single(messages));
            Assert.Contains("没有版本号大于1的数据", messages[0]);
            Assert.Equal(new[] { "李医生" }, doctors);
            Assert.Empty(Ui.TakeMessages());
        }

        [Fact]
        public void Rules_the_form_reports_what_stops_a_job()
        {
            // Seven refusals are expected, one for each step below and in this order: an empty
            // query, edit with no rows, aux info with no selection, mapping before a centre query,
            // an empty mapped filter, a save with no code, and a download of version 2.
            Open(f =>
            {
                QueryType(f, 4);
                Click(f, "btEditDir_Click");
                Click(f, "tsmShowAuxInfo_Click");
                Tab(f, 2);
                Click(f, "btnQueryHISDirectory_Click");
                Select(Field<DataGridView>(f, "dgvHISDirectory"), "itemCode", "Y0001");
                Click(f, "tsmiMapping_Click");
                Field<UIRadioButtonGroup>(f, "rbgDirecType_C").SelectedIndex = 1;
                Field<UIRadioButton>(f, "rbMaped").Checked = true;
                QueryType(f, 0);
                Task d = Ui.Answer<AddSingleDirectory>(a => Click(a, "btnYes_Click"));
                Click(f, "btAddDir_Click");
                d.Wait();
                Download(f, 1, "2");
            });
            string[] m = Ui.TakeMessages();
            // Only the first six messages are compared exactly; the download failure carries extra
            // centre text, so it is checked by prefix and content.
            Assert.Equal(new[] { "未查询到数据", "表中无数据，请检查！", "请选择一行。", "请查询中心目录", "未查询到对照数据！", "新增失败：Code不能为空" }, m.Take(6));
            Assert.StartsWith("下载失败：", m[6]);
            Assert.Contains("没有版本号大于2的数据", m[6]);
        }
    }
}
