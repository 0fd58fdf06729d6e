using FastReport;
using FastReport.Design;
using FastReport.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Sunny.UI;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

/// <summary>
/// 结算单查询
/// </summary>
namespace DordaVik.Forms
{
    public partial class SettlementChecklist : Form
    {
        private int hospitalDr;
        private int interfaceDr;
        private String hospitalNO;
        private String interfaceNO;
        private String hospitalName;
        private String hospitalAreaCode;
        private bool disposed = false;
        private InvokeHelper invoker = new InvokeHelper();
        private System.Threading.Thread thread_test;
        public SettlementChecklist()
        {
            InitializeComponent();
           
            this.hospitalDr = Global.inf.hospitalDr;
            this.hospitalNO = Global.inf.hospitalNO;
            this.hospitalName = Global.inf.hospitalName;
            this.hospitalAreaCode = Global.inf.areaCode;
            this.interfaceDr = Global.inf.interfaceDr;

        }
        /// <summary>
        /// Opens already filtered to one settlement when the caller passes setl_id; a null
        /// parameter simply gives an empty grid, and an empty id shows a message and leaves the
        /// grid empty.
        /// </summary>
        public SettlementChecklist(JObject joParam)
        {
            InitializeComponent();
            this.hospitalDr = Global.inf.hospitalDr;
            this.hospitalNO = Global.inf.hospitalNO;
            this.hospitalName = Global.inf.hospitalName;
            this.hospitalAreaCode = Global.inf.areaCode;
            if (joParam == null)
                return;

            String settlId = JsonHelper.getDestValue(joParam, "setl_id");
            if (settlId == "")
            {
                MessageBox.Show("根据传入的结算编号为查询到相关信息，请手动输入查询！");
                return;
            }
           
            String strSql;
            strSql = "SELECT * FROM  bs_medinsusettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            strSql = strSql + " and SettlementID='" + EscapeSqlValue(settlId) + "'";

            JObject jo = new JObject();
            jo.Add("sqlStr", strSql);
            MIIrisServices mIIrisServices = new MIIrisServices();
            
            JObject joAll = mIIrisServices.QuerySettlementInfo(jo);
            DataTable table = (DataTable)joAll["result"]["data"].ToObject(typeof(DataTable));
            this.dgvSettlRecord.DataSource = table;
        }

        /// <summary>
        /// A null value becomes an empty string, so an empty quoted literal is written into the SQL
        /// rather than NULL.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        //析构方法
        public void Dispose()
        {
            DisposeThread(true);
            GC.SuppressFinalize(this);//通知”垃圾回收器“，某对象已经被显示地清理过了，不必调用他的析构方法了
        }
        /// <summary>
        /// Does nothing when no design thread was ever started. Otherwise it aborts and joins the
        /// design thread once; disposed is set even when disposing is false, so a later call will
        /// not abort.
        /// </summary>
        protected virtual void DisposeThread(
                bool disposing)
        {
            if (thread_test == null)
            {
                return;
            }
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The short sleep and the Join around Abort make closing wait until the design
                    // thread has actually ended before the form continues shutting down.
                    Thread.Sleep(100);
                    Global.writeLog("Main - aborting my thread.");
                    thread_test.Abort();
                    thread_test.Join();

                    Global.writeLog("Main - ending.");
                }

            }
            disposed = true;
        }

        //查询按钮点击事件
        private void btnQuery_Click_1(object sender, EventArgs e)
        {
            // Every text value is passed through EscapeSqlValue, which doubles single quotes,
            // because the filter is sent as a raw SQL string; for example O'Neil becomes O''Neil
            // inside the quotes.
            string strSql="SELECT * FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + this.hospitalDr.ToString() + " AND Interface_Dr=" + Global.inf.interfaceDr.ToString();
            // Both bounds are strict, so a record stamped exactly at the start or end time is left
            // out; the defaults set on load are 00:00:00 and 23:59:59 of today.
            strSql = strSql + " and OccurTime>'" + EscapeSqlValue(this.dpST.Text) + "'";
            strSql = strSql + " and OccurTime<'" + EscapeSqlValue(this.dpED.Text) + "'";
            if (tbName.Text != "")
            {
                strSql = strSql + " and PatientName='" + EscapeSqlValue(this.tbName.Text) + "'";
            }
            if (tbPatSettlID.Text !="")
            {
                strSql = strSql + " and SettlementID='" + EscapeSqlValue(this.tbPatSettlID.Text) + "'";
            }
            if (tbHisNO.Text !="")
            {
                strSql = strSql + " and Adm_Dr='" + EscapeSqlValue(this.tbHisNO.Text) + "'";
            }
            // Index 0 means all visit types and adds no filter; 1 is outpatient and 2 is
            // inpatient, matching the order of the radio items.
            if (rbgAdmType.SelectedIndex==1)
            {
                strSql = strSql + " and AdmType=1";
            }
            if (rbgAdmType.SelectedIndex == 2)
            {
                strSql = strSql + " and AdmType=2";
            }
            if (rbgBillType.SelectedIndex == 1)
            {
                strSql = strSql + " and BillType=1";
            }
            // The negative-bill option is stored as BillType=-1, not 2, so the index and the
            // column value differ here.
            if (rbgBillType.SelectedIndex == 2)
            {
                strSql = strSql + " and BillType=-1";
            }
            JObject jo = new JObject();
            jo.Add("sqlStr", strSql);
            MIIrisServices mIIrisServices = new MIIrisServices();
            JObject joAll = mIIrisServices.QuerySettlementInfo(jo);
            DataTable table =(DataTable)joAll["result"]["data"].ToObject(typeof(DataTable));
            this.dgvSettlRecord.DataSource = table;

        }
       

        //页面加载
        private void SettlementChecklist_Load(object sender, EventArgs e)
        {
            
            this.dpST.Text= DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            this.dpED.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            GridViewSetter gridViewSetter = new GridViewSetter();
            gridViewSetter.SetHeaderTextOfSettlList(this.dgvSettlRecord);
            // Defaults to all visit types but only positive bills, so cancelled settlements are
            // hidden until the user picks otherwise.
            this.rbgAdmType.SelectedIndex =0;
            this.rbgBillType.SelectedIndex = 1;
        }

        /// <summary>
        /// Reads the selected grid row and asks the insurance service for the full settlement
        /// sheet. Any failure, including no current row or no bound table, comes back as errorCode
        /// -1 with the exception message instead of throwing.
        /// </summary>
        private JObject getPatCheckList()
        { 
         try
            {
                DataTable dataTable = (DataTable)dgvSettlRecord.DataSource;
                int curRowIndex = dataTable.Rows.IndexOf(((DataRowView)this.dgvSettlRecord.CurrentRow.DataBoundItem).Row);
                JObject jointPar = new JObject();
                jointPar.Add("HospitalDr", Global.inf.hospitalDr);
                jointPar.Add("interfaceDr", Global.inf.interfaceDr);
                jointPar.Add("admID", dataTable.Rows[curRowIndex]["AdmID"].ToString());
                jointPar.Add("SettlementID", dataTable.Rows[curRowIndex]["SettlementID"].ToString());
                jointPar.Add("ValidFlag", dataTable.Rows[curRowIndex]["ValidFlag"].ToString());

                JObject joParam = JsonHelper.setIrisInpar("09010066", jointPar);
                JObject jo = invoker.invokeInsuService(joParam.ToString(), "获取结算单信息");
                return jo;
            }
            catch (Exception ex)
            {
                JObject jo = new JObject();
                jo.Add("errorCode", -1);
                jo.Add("errorMessage", ex.Message);
                return jo;
            }
        }
        private void uiPanel1_Click(object sender, EventArgs e)
        {

        }

        [STAThread]
        public void design()
        { try

            {
                // The locale file must be loaded before the designer window is created so its
                // captions appear in Chinese.
                string pathCN = Global.curEvt.path + "\\Chinese (Simplified).frl";
                Res.LoadLocale(pathCN);
                    JObject jo = getPatCheckList();
                    string strErrmsg;
                if (JsonHelper.parseIrisRtnValue(jo, out strErrmsg) != 0)
                { 
                    MessageBox.Show("查询结算信息异常：" + strErrmsg);
                    return;
                }

                Report report2 = new Report();
                try
                {
                    // The service is called a second time here; the first result was only used for
                    // the error check, so the sheet printed comes from this second reply.
                    Root root = JsonConvert.DeserializeObject<Root>(getPatCheckList().ToString());
                    // The four names registered here must match the data source names used inside
                    // the .frx template, or the template fields stay empty.
                    report2.RegisterData(root.result.data.classification, "classification");
                    report2.RegisterData(root.result.data.settlement, "settlement");
                    report2.RegisterData(root.result.data.reginfo, "reginfo");
                    report2.RegisterData(root.result.data.patinsuinfo, "patinsuinfo");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                // The template is loaded after RegisterData; the registered sources are then
                // matched by name to the template's data sources.
                report2.Load(Global.curEvt.path + "\\frx\\黑龙江结算单.frx");

                PrintDesign printDesign = new PrintDesign();
                printDesign.designerControl1.Report = report2;
                report2.Design();
                printDesign.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                printDesign.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// 父子线程操作
        /// </summary>
        [STAThread]
        private void print()
        {
            string pathCN = Global.curEvt.path + "\\Chinese (Simplified).frl";
            Res.LoadLocale(pathCN);
            JObject jo = getPatCheckList();
            string strErrmsg;
            if (JsonHelper.parseIrisRtnValue(jo, out strErrmsg) != 0)
            {
                MessageBox.Show("查询结算信息异常：" + strErrmsg);
                return;
            }

            Report report = new Report();
            try
            {
                Root root = JsonConvert.DeserializeObject<Root>(getPatCheckList().ToString());
                report.RegisterData(root.result.data.classification, "classification");
                report.RegisterData(root.result.data.settlement, "settlement");
                report.RegisterData(root.result.data.reginfo, "reginfo");
                report.RegisterData(root.result.data.patinsuinfo, "patinsuinfo");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            try
            {
                report.Load(Global.curEvt.path + "\\frx\\黑龙江结算单.frx");
                this.ShowInTaskbar = true;

                PrintPreview printPreview = new PrintPreview();
                report.Preview = printPreview.previewControl1;
                report.Show();
                printPreview.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                printPreview.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// 黑龙江省打印
        /// </summary>
        /// <param name="o"></param>
        [STAThread]
        private void print_yh(object o)
        {
            // Builds the request from the selected row, calls the external interface with
            // function "44", then ends any conhost child it left behind. Errors and a failed call
            // are shown through CallBack; on success the result is only kept in outPut.
            string outPut = "";
            string err = "";
            try
            {
                DataTable dataTable = (DataTable)dgvSettlRecord.DataSource;
                int curRow = dataTable.Rows.IndexOf(((DataRowView)this.dgvSettlRecord.CurrentRow.DataBoundItem).Row);


                // These assignments overwrite the shared Global.pat fields, so other forms reading
                // Global.pat afterwards see the values of the row chosen here.
                Global.pat.insuplc_admdvs = dataTable.Rows[curRow]["insuplc_admdvs"].ToString();
                Global.pat.insuType = dataTable.Rows[curRow]["InsuranceType"].ToString();
                Global.pat.medType = dataTable.Rows[curRow]["MedicalType"].ToString();
                Global.pat.psn_type = dataTable.Rows[curRow]["PersonType"].ToString();
                dynamic tc = new JObject();
                tc.prm_akc190 = dataTable.Rows[curRow]["MdtrtID"].ToString();
                tc.prm_yab003 = Global.pat.insuplc_admdvs;
                tc.prm_aka130 = Global.pat.medType;
                tc.prm_akc021 = Global.pat.psn_type;
                tc.prm_yka103 = dataTable.Rows[curRow]["SettlementID"].ToString();
                tc.prm_ykb065 = Global.pat.insuType;
                tc.prm_yabtch = Global.pat.insuplc_admdvs;
                YinHaiCom o1 = new YinHaiCom();
                o1.Init(out err);
                string callOutPut = "",
                    callErr = "",
                    temp_result = "",
                    funcCode = string.Empty;
                JObject tt = new JObject();
                tt.Add("input", tc);
                XmlHelper xmlHelper = new XmlHelper();
                string input_xml = xmlHelper.ToXML(tt.ToString());
                XElement root = XElement.Parse(input_xml);
                string inputPara = xmlHelper.setInput(root);
                int sussess = -1;
                o1.Call("44", inputPara, ref callOutPut, ref callErr, ref temp_result, ref sussess, ref funcCode);
                //终结conhost
                KillChildProcessByName("conhost");
                if (sussess > 0)//查询成功
                {
                    outPut = temp_result;
                }
                else//查询失败
                {
                    outPut = funcCode;

                    CallBack(outPut);
                }
            }
            catch (Exception ex)
            {
                CallBack(ex.Message);
            }
        }

        private void print_exe()
        {
            try
            {
                DataTable dataTable = (DataTable)dgvSettlRecord.DataSource;
                int curRow = dataTable.Rows.IndexOf(((DataRowView)this.dgvSettlRecord.CurrentRow.DataBoundItem).Row);


                Global.pat.insuplc_admdvs = dataTable.Rows[curRow]["insuplc_admdvs"].ToString();
                Global.pat.insuType = dataTable.Rows[curRow]["InsuranceType"].ToString();
                Global.pat.medType = dataTable.Rows[curRow]["MedicalType"].ToString();
                Global.pat.psn_type = dataTable.Rows[curRow]["PersonType"].ToString();
                dynamic tc = new JObject();
                tc.prm_akc190 = dataTable.Rows[curRow]["MdtrtID"].ToString();
                tc.prm_yab003 = Global.pat.insuplc_admdvs;
                tc.prm_aka130 = Global.pat.medType;
                tc.prm_akc021 = Global.pat.psn_type;
                tc.prm_yka103 = dataTable.Rows[curRow]["SettlementID"].ToString();
                tc.prm_ykb065 = Global.pat.insuType;
                tc.prm_yabtch = Global.pat.insuplc_admdvs;

                JObject jo = new JObject();

                jo.Add("input", tc);

                string f = jo.ToString();
                // Each double quote is turned into three and the whole text is wrapped in quotes
                // so the JSON survives as one command-line argument for SettlList.exe.
                f = f.Replace("\"", "\"\"\"");
                f = "\"" + f + "\"";
                MessageBox.Show(f);

                Process exep = new Process();
                exep.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                exep.StartInfo.FileName = Global.curEvt.path + "\\SettlList.exe ";
                exep.StartInfo.Arguments = f;
                // The external program is started and not waited for; any error in this method is
                // swallowed without a message.
                exep.Start();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 预览
        /// </summary>
        [STAThread]
        private void preview()
        {
            Report report = new Report();
            try
            {
                Root root = JsonConvert.DeserializeObject<Root>(getPatCheckList().ToString());
                report.RegisterData(root.result.data.classification, "classification");
                report.RegisterData(root.result.data.settlement, "settlement");
                report.RegisterData(root.result.data.reginfo, "reginfo");
                report.RegisterData(root.result.data.patinsuinfo, "patinsuinfo");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            report.Load(Global.curEvt.path + "\\frx\\黑龙江结算单.frx");
            PrintPreview printForm2 = new PrintPreview();
            printForm2.Show();
            report.Preview = printForm2.previewControl1;
            report.Prepare();
            report.ShowPrepared();
            printForm2.Show();

        }


        private void uiButton2_Click(object sender, EventArgs e)
        {
            // Console host processes started by the external interface are cleared before the form
            // closes.
            this.KillChildProcessByName("conhost");
            this.Close();

        }

        public void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Print runs on its own STA thread because FastReport preview dialogs need a
                // single-threaded apartment; Join then blocks this form until the preview dialog
                // closes, so exceptions inside print() are not caught by this try.
                Thread thread_test = new Thread(new ThreadStart(this.print));
                thread_test.SetApartmentState(ApartmentState.STA);
                thread_test.Start();
                thread_test.Join();
            }
            catch (Exception exp)
            {
                Global.writeLog("结算单打印异常:" + exp.Message);
                MessageBox.Show("打印异常:"+exp.Message);
            }



        }

        private void btnDesign_Click(object sender, EventArgs e)
        {

            // Design runs on an STA thread stored in thread_test and is not joined, so the
            // designer stays open alongside this form; DisposeThread later aborts this thread if
            // the form closes first.
            thread_test = new Thread(new ThreadStart(this.design));
            thread_test.SetApartmentState(ApartmentState.STA);
            thread_test.Start();
        }

        private void SettlementChecklist_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed calls the public parameterless Dispose, which only stops the design
            // thread; the designer-generated Dispose(bool) handles the controls.
            this.Dispose();
        }

        /// <summary>
        /// Only direct children of this process are searched through WMI, and every child with a
        /// matching name is killed and waited for. A child that exits between the query and the
        /// kill raises an exception, which is shown as a message box.
        /// </summary>
        public void KillChildProcessByName(string processName)
        {
            try
            {
                Process p = Process.GetCurrentProcess();
                //如果进程存在那么关闭，此方法关闭所有同名的进程
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Process Where ParentProcessID=" + p.Id);
                ManagementObjectCollection collection = searcher.Get();
                foreach (ManagementObject item in collection)
                {
                    Process childrenro = System.Diagnostics.Process.GetProcessById(Convert.ToInt32(item["ProcessID"]));
                    if (childrenro.ProcessName == processName)
                    {
                        childrenro.Kill();
                        childrenro.WaitForExit();
                    }
                }
            }
            catch (Exception exx)
            // 关闭时出现异常：没有与已启动的任何进程关联的进程...
            {
                MessageBox.Show("KillChildProcessByName:"+exx.Message);
            }
        }

        public delegate void callBack(string errMsg);
        public void CallBack(string errMsg)
        {
            MessageBox.Show(errMsg);
        }

        private void btPrintYH_Click(object sender, EventArgs e)
        {
            print_exe();
        }
    }


}
