/*
 * Handles the clearing form's HIS-side settlement work. It sends a clearing application to S3204
 * and then updates the local record. It queries the local settlement table for the chosen date
 * range and clearing organ, asks the HIS service which of those settlements exist, and binds the
 * merged rows to dgvHisSettlRec. HISDetailDataExport reads that bound table and writes a
 * tab-separated text file through writeToTxt, so the query must run before the export. The other
 * methods load tab-separated files or an XML reply from the center into their own grids, and each
 * int method returns 0 on success or -1 with a message in its out parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;

using PTControl;
using DordaVik.Variables;
using Sunny.UI;
using DordaVik.Helper;
using DordaVik.Business;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DordaVik.FormSetter;

namespace DordaVik.Forms
{
    public partial class Clearing : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the current row's ApplyID and ClearYearMonth to S3204. Only when that call returns
        /// 0 does it send a local update through invokeInsuService, setting ValidFlag to -1 for
        /// that ApplyID and ClrType. If the second step fails, -1 is returned even though the S3204
        /// call has already succeeded. dgvClearingData must have a current row bound to a
        /// DataTable.
        /// </summary>
        private int CancleOthPlcClearing_Single(out string error)
        {
            error = "";
            DataTable tbMain = (DataTable)dgvClearingData.DataSource;
            // The current row is mapped back to its DataTable row through its DataRowView, so the
            // index stays right when the grid is sorted and its row order differs from the
            // table's.
            int index = tbMain.Rows.IndexOf(((DataRowView)dgvClearingData.CurrentRow.DataBoundItem).Row);

            // The request body is {"data":{"clr_appy_evt_id":ApplyID,"data_ym":ClearYearMonth}},
            // with both values taken as text.
            dynamic jo = new JObject();
            jo.clr_appy_evt_id = tbMain.Rows[index]["ApplyID"].ToString();
            jo.data_ym = tbMain.Rows[index]["ClearYearMonth"].ToString();

            JObject joData = new JObject();
            joData.Add("data", jo);
            JObject joMSI = new JObject();
            // On a non-zero result, error holds what invokeYHCom reported and nothing local is
            // changed.
            if (invoker.invokeYHCom("S3204", joData.ToString(), out error) != 0)
            {
                return -1;
            }
            else
            {
                // Only the current record is sent as a single entry, although params is an array
                // that can carry several records.
                JObject param = new JObject();
                param.Add("HospitalDr", Global.inf.hospitalDr);
                param.Add("InterfaceDr", Global.inf.interfaceDr);         
                param.Add("ApplyID", tbMain.Rows[index]["ApplyID"].ToString());    
                param.Add("ClrType", tbMain.Rows[index]["ClrType"].ToString());
                param.Add("ValidFlag", -1);
                param.Add("updateUserID", "0");

                JArray ja = new JArray();
                ja.Add(param);
                JObject joParams = new JObject();
                joParams.Add("params", ja);
                joParams.Add("updateUserID", "0");
                joParams.Add("HospitalDr", Global.inf.hospitalDr);
                joParams.Add("InterfaceDr", Global.inf.interfaceDr);
                joParams.Add("code", "09010067");

                // The invoker field is replaced before the second call, so this call and any later
                // use of the field go through the new InvokeHelper instance.
                invoker = new InvokeHelper();
                joMSI = invoker.invokeInsuService(joParams.ToString(), "更新清算记录");
                // parseIrisRtnValue turns the service reply into 0 or non-zero and fills error for
                // the caller.
                if (JsonHelper.parseIrisRtnValue(joMSI, out error) != 0)
                {
                    return -1;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Loads local settlement rows for the date range and the filters on the form, lets
        /// BatchHisRecord add Exist and status from the HIS service, and binds the result to
        /// dgvHisSettlRec. Grid headers are set before any data is bound. Any exception is returned
        /// as -1, with the method name prefixed to its message.
        /// </summary>
        private int queryHisSettlementInfo(out string error)
        {
            GridViewSetter gvSetter = new GridViewSetter();
            gvSetter.SetHeaderTextOfHisSettlRec(dgvHisSettlRec);

            error = "";
            try
            {
                DataTable tbType = (DataTable)cbxInterface.DataSource;
                int index = cbxInterface.SelectedIndex;

                // JJZFZE is the sum of the five fund payment columns. Amounts are cast to two
                // decimals so the grid and the export show fixed-point values, and RecordID is
                // cast to text.
                string sql = "select Adm_Dr,PatientName ,Convert(VARCHAR(12),RecordID) as RecordID,MdtrtID,SettlementID,PersonnelNO,SettlementDateTime," +
                    "Convert(decimal(18,2),Sumamt) as Sumamt,Convert(decimal(18,2),AccountPaySumamt) as AccountPaySumamt,ValidFlag,BillType," +
                    "Convert(decimal(18,2),(HealthInsurancePay + EnterpriseSupplementPay +CivilserviceAllowancePay +OtherPay +MedicalAssistPay)) " +
                    "AS JJZFZE,InsuranceAreaCode,MedicalType,msgid,ClearingOrgan,MainSettlementIDOfMutualAid  ";
                sql += " FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
                // Both date bounds are strict and are compared against the pickers' display text,
                // so a row stamped exactly at either bound is left out.
                sql += " and SettlementDateTime>'" + dpST_L.Text + "'";
                sql += " and SettlementDateTime<'" + dpED_L.Text + "'";
                string ref_sql = "";
                // Index 0 of rbgSettlOrgan keeps one clearing organ only; any other index keeps
                // two, one of which is the configured area code.
                if(rbgSettlOrgan.SelectedIndex==0)
                    ref_sql = " and ClearingOrgan='529900'";
                else
                    ref_sql = " and ClearingOrgan in ('520199','"+Global.inf.areaCode+"')";
                sql += ref_sql;
                sql += " and ClearingType <> '9902'";
                // Rows of admission types 3 and 4 need ConfirmFlag 1, while types 1 and 2 are
                // taken whatever their flag. BillType 9 rows are always excluded.
                sql += " and BillType<>9 and((ConfirmFlag = 1 and AdmType IN('3', '4')) OR(AdmType IN('1', '2')))";
                // Index 0 keeps ValidFlag 1, index 1 keeps ValidFlag 0, and any other index
                // applies no ValidFlag filter at all.
                if (rbgValidFlag.SelectedIndex == 0)
                  sql+=" and ValidFlag =1";
                if(rbgValidFlag.SelectedIndex==1)
                    sql += " and ValidFlag =0";

                JObject joSql = new JObject();
                joSql.Add("sqlStr", sql);
                // The statement is sent as {"sqlStr": sql}, and the rows come back under
                // result.data, which BatchHisRecord reads.
                JObject joRtn = mIS.DynamicQuerySettlInfo(joSql);
                
                JObject joCenter = BatchHisRecord(joRtn);
                // When the HIS lookup fails, a prefixed message is returned and the grid keeps its
                // previous data.
                if (JsonHelper.parseIrisRtnValue(joCenter, out error) != 0)
                {
                    error = "查询HIS结算记录出错，请联系管理员！"+error;
                    return -1;
                }

                // The result array, including the Exist and status fields added by BatchHisRecord,
                // is deserialized into the table that is bound to the grid.
                DataTable tbRtn =(DataTable)JsonConvert.DeserializeObject(JsonHelper.getDestValue(joCenter, "result"),typeof(DataTable));              
                dgvHisSettlRec.DataSource = tbRtn; //显示在界面上
                return 0;
            }
            catch (Exception e)
            {
                error = "queryHisSettlementInfo:" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 查找出中心存在的结算记录
        /// </summary>
        /// <param name="joMiRecord"></param>
        /// <returns></returns>
        private JObject BatchHisRecord(JObject joMiRecord)
        {
            string error;
            JObject joRtn = new JObject();

            JArray jaSettl = JArray.Parse(JsonHelper.getDestValue(joMiRecord, "result.data"));
            JArray jaSettlInfo = new JArray();
            foreach (JObject jo in jaSettl)
            {
                JObject joSettlInfo = new JObject();
                string main_record_id = jo["MainSettlementIDOfMutualAid"].ToString();
                // For a mutual-aid record the main settlement ID is the key instead of the
                // record's own. For example, a row with SettlementID S2 and
                // MainSettlementIDOfMutualAid S1 is sent as SettlementID S1.
                if (string.IsNullOrEmpty(main_record_id))
                {
                    joSettlInfo.Add("SettlementID", jo["SettlementID"].ToString());
                }
                else
                {
                    joSettlInfo.Add("SettlementID", main_record_id);
                }

                joSettlInfo.Add("RecordID", jo["RecordID"].ToString());
                joSettlInfo.Add("ValidFlag", jo["ValidFlag"].ToString());
                joSettlInfo.Add("BillType", jo["BillType"].ToString());
                jaSettlInfo.Add(joSettlInfo);
            }

            // On success the out parameter carries the service reply as JSON text, not an error
            // message, and its result array is parsed next.
            if (hIS.BatchHisRecord(jaSettlInfo, out error) != 0)
            {
                joRtn=JsonHelper.setExceptionJson(-1, "", error);
                return joRtn;
            }
            JArray jaRes = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(error), "result"));
            // Every local row is compared with every reply entry, so the work grows with their
            // product. The match uses RecordID, BillType and the same settlement ID that was
            // chosen in the first loop.
            foreach (JObject job in jaSettl)
            {
                string main_record_id = job["MainSettlementIDOfMutualAid"].ToString();
                foreach (JObject jo in jaRes)
                {
                    if (string.IsNullOrEmpty(main_record_id))
                    {
                        if (job["RecordID"].ToString() == jo["RecordID"].ToString() &&
                       job["SettlementID"].ToString() == jo["SettlementID"].ToString() && job["BillType"].ToString() == jo["BillType"].ToString())
                        {
                            // The ContainsKey guards keep the first matching reply entry. A later
                            // duplicate for the same key is ignored instead of making Add throw on
                            // a property that already exists.
                            if (!job.ContainsKey("Exist"))
                            {
                                job.Add("Exist", jo["Exist"].ToString());
                            }
                            if (!job.ContainsKey("status"))
                            {
                                job.Add("status", jo["status"].ToString());
                            }
                        }
                    }
                    else
                    {
                        // A mutual-aid row matches the reply entry whose SettlementID equals its
                        // main settlement ID, mirroring the key sent above.
                        if (job["RecordID"].ToString() == jo["RecordID"].ToString() &&
                       job["MainSettlementIDOfMutualAid"].ToString() == jo["SettlementID"].ToString() && job["BillType"].ToString() == jo["BillType"].ToString())
                        {
                            if (!job.ContainsKey("Exist"))
                            {
                                job.Add("Exist", jo["Exist"].ToString());
                            }
                            if (!job.ContainsKey("status"))
                            {
                                job.Add("status", jo["status"].ToString());
                            }
                        }
                    }
                }
            }
            joRtn.Add("errorCode", 0);
            // The enriched local rows are returned rather than the reply, so every column from the
            // SQL query is kept.
            joRtn.Add("result", jaSettl);
            return joRtn;
        }

        private int queryDetailSumInfo(out string error)
        {
            error = "";
            try
            {
                //查询his中当月结算数据，用来比较
                string sql = "SELECT SUM(BillType*Sumamt) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt,SUM(BillType*PersonCashPay) AS cash_payamt,  ";
                sql += " SUM(billType*AccountPaySumamt) AS acct_pay,SUM(BillType*(HealthInsurancePay + EnterpriseSupplementPay +CivilserviceAllowancePay +OtherPay +MedicalAssistPay)) AS fund_pay_sumamt ";
                sql += "  FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
                sql += " and SettlementDateTime>'" + dpST_L.Text + "'";
                sql += " and SettlementDateTime<'" + dpED_L.Text + "'";
                string ref_sql = "";
                if (rbgSettlOrgan.SelectedIndex == 0)
                    ref_sql = " and ClearingOrgan='529900'";
                else
                    ref_sql = " and ClearingOrgan in ('520199','" + Global.inf.areaCode + "')";
                sql += ref_sql;
                sql += " and ClearingType <> '9902'";
                if (rbgValidFlag.SelectedIndex == 0)
                    sql += " and ValidFlag =1";
                if (rbgValidFlag.SelectedIndex == 1)
                    sql += " and ValidFlag =0";
                JObject jo2 = new JObject();
                jo2.Add("sqlStr", sql);
                JObject joCenterSum = mIS.DynamicQuerySettlInfo(jo2);
                // error is filled before the count check, so on success the caller reads the
                // totals from error; the zero-count branch overwrites it.
                error = joCenterSum.ToString();
                // The count is compared as text, so only an exact "0" counts as no data.
                if (JsonHelper.getDestValue(joCenterSum,"result.data[0].fixmedins_setl_cnt") == "0")
                {
                    error = "未查询到数据";
                    return -1;
                }
                return 0;
            }
            catch (Exception e)
            {
                error = "queryDetailSumInfo:" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// The first tab is selected even when the query fails, after the message has been shown.
        /// </summary>
        private void tsmHisRecord_Click(object sender, EventArgs e)
        {
            string error;
            if (queryHisSettlementInfo(out error) != 0)
            {
                MessageBox.Show(error);
            }
            tcLocalCheckDetail.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends content and a line break to fileName.txt under filePath, creating the folder and
        /// the file if needed. Exceptions are shown in a message box and not rethrown, so callers
        /// cannot tell whether the write succeeded.
        /// </summary>
        public static void writeToTxt(string content, string filePath, string fileName)
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    DirectoryInfo directoryInfo = Directory.CreateDirectory(filePath);
                }
               // The .txt extension is always added, so fileName is passed without it.
               string txtFile = filePath + @"\" + fileName + ".txt";

                if (!File.Exists(txtFile))
                {
                  FileStream fsCreate = File.Create(txtFile);
                  fsCreate.Close();
                }
                FileStream fs = new FileStream(txtFile, FileMode.Append, FileAccess.Write);
                StreamWriter streamWriter = new StreamWriter(fs);
                streamWriter.WriteLine(content);
                streamWriter.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据导入有问题:" + ex.Message);
            }
            
        }

        /// <summary>
        /// Writes the rows bound to dgvHisSettlRec as a tab-separated text file, one line per row.
        /// Each line holds SettlementID, MdtrtID, PersonnelNO, Sumamt, JJZFZE, AccountPaySumamt and
        /// the output validity flag. queryHisSettlementInfo must have bound the grid first. Returns
        /// 0 even when writeToTxt fails, because that method handles its own errors.
        /// </summary>
        private int HISDetailDataExport(string filePath, string fileName)
        {
            try
            {
                string txtFile = filePath + @"\" + fileName + ".txt";
                // Any existing file is deleted because writeToTxt appends; otherwise an earlier
                // export would stay in front of the new lines.
                if (File.Exists(txtFile))
                {
                    File.Delete(txtFile);
                }

                DataTable tbHisSettlement = (DataTable)dgvHisSettlRec.DataSource;
                string sContent = "";
                for (int i = 0; i < tbHisSettlement.Rows.Count; i++)
                {
                    string validFlag = "";  //有效性标志 0:有效记录;1:无效记录
                    // decimal.Parse uses the current culture and throws on an empty or non-numeric
                    // cell, which ends the export with -1.
                    decimal sumamt = decimal.Parse(tbHisSettlement.Rows[i]["Sumamt"].ToString());
                    decimal jjzfze = decimal.Parse(tbHisSettlement.Rows[i]["JJZFZE"].ToString());
                    decimal acctpaysum = decimal.Parse(tbHisSettlement.Rows[i]["AccountPaySumamt"].ToString());
                    // The flag is inverted for the file: a stored ValidFlag of 0 is written as 1,
                    // and any other value as 0. Only these rows have a BillType of -1 turned into
                    // negative amounts; for example, Sumamt 50 becomes -50.
                    if (tbHisSettlement.Rows[i]["ValidFlag"].ToString() == "0")
                    {
                        validFlag = "1";
                        if (tbHisSettlement.Rows[i]["BillType"].ToString() == "-1")
                        {
                            sumamt *= -1;
                            jjzfze *= -1;
                            acctpaysum *= -1;
                        }
                    }
                    else { validFlag = "0"; }

                    // Each new line is placed in front of the earlier ones with a leading CRLF, so
                    // the file lists rows in reverse grid order. Rows A then B give "\r\nB\r\nA",
                    // and removing the first two characters leaves "B\r\nA".
                    sContent = "\r\n" + tbHisSettlement.Rows[i]["SettlementID"].ToString() + "\t" + tbHisSettlement.Rows[i]["MdtrtID"].ToString() + "\t" + tbHisSettlement.Rows[i]["PersonnelNO"].ToString()
                        + "\t" + sumamt.ToString() + "\t" + jjzfze.ToString() + "\t"
                        + acctpaysum.ToString() + "\t" + validFlag + sContent;
                }
                // With no rows sContent is empty, so Remove throws and the catch shows the message
                // and returns -1 without writing a file.
                string finalContent = sContent.Remove(0, 2);
                writeToTxt(finalContent, filePath, fileName);
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("HISDetailDataExport" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Loads a tab-separated file into dgvCenterSettlRec, one row per line with a 1-based sn.
        /// The first ten fields map to psn_no through acct_pay, and any further fields are ignored.
        /// On any failure the grid is left unchanged and -1 is returned with the message.
        /// </summary>
        private int importToDgvCenterSetlRec(string fileName,out string outParam)
        {
            outParam = "";
            try
            {
                GridViewSetter gvSetter = new GridViewSetter();
                gvSetter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);

                // The file is read with ReadAllLines' default encoding, unlike the GB2312 read in
                // importToDgvCenterSettlData.
                string[] valArr = System.IO.File.ReadAllLines(fileName);
                DataTable dt = new DataTable();

                dt.Columns.Add("sn", typeof(int));
                dt.Columns.Add("psn_no", typeof(string));
                dt.Columns.Add("mdtrt_id", typeof(string));
                dt.Columns.Add("setl_id", typeof(string));
                dt.Columns.Add("msgid", typeof(string));
                dt.Columns.Add("stmt_rslt", typeof(string));
                dt.Columns.Add("refd_setl_flag", typeof(string));
                dt.Columns.Add("memo", typeof(string));
                dt.Columns.Add("medfee_sumamt", typeof(string));
                dt.Columns.Add("fund_pay_sumamt", typeof(string));
                dt.Columns.Add("acct_pay", typeof(string));

                for (int i = 0; i < valArr.Length; i++)
                {
                    // The added tab gives one extra empty field, so a line with only nine fields
                    // still loads with an empty acct_pay. A line with fewer fields, including a
                    // blank line, throws IndexOutOfRangeException and fails the whole import.
                    string[] val01 = (valArr[i] + "\t").Split('\t');
                    DataRow dr = dt.NewRow();
                    dr["sn"] = i + 1;
                    dr["psn_no"] = val01[0];
                    dr["mdtrt_id"] = val01[1];
                    dr["setl_id"] = val01[2];
                    dr["msgid"] = val01[3];
                    dr["stmt_rslt"] = val01[4];
                    dr["refd_setl_flag"] = val01[5];
                    dr["memo"] = val01[6];
                    dr["medfee_sumamt"] = val01[7];
                    dr["fund_pay_sumamt"] = val01[8];
                    dr["acct_pay"] = val01[9];
                    dt.Rows.Add(dr);
                }
                dgvCenterSettlRec.DataSource = dt;
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "importToDgvCenterSetlRec:" + ex.Message;
                return -1;
            } 
        }

        /// <summary>
        /// Uses the same line format and failure handling as importToDgvCenterSetlRec. The file is
        /// read as GB2312, and each line fills 33 columns from fields 0 to 32 after sn.
        /// </summary>
        private int importToDgvCenterSettlData(string fileName, out string outParam)
        {
            outParam = "";
            try
            {
                GridViewSetter gvSetter = new GridViewSetter();
                gvSetter.SetHeaderTextOfDgvCenterSettlData(dgvCenterSettlData);
                string[] valArr = System.IO.File.ReadAllLines(fileName, Encoding.GetEncoding("GB2312"));
                DataTable dt = new DataTable();

                dt.Columns.Add("sn", typeof(int));
                dt.Columns.Add("aac001", typeof(string));
                dt.Columns.Add("yka065", typeof(string));
                dt.Columns.Add("yka055", typeof(string));
                dt.Columns.Add("yka056", typeof(string));
                dt.Columns.Add("yka057", typeof(string));
                dt.Columns.Add("yka111", typeof(string));
                dt.Columns.Add("yka058", typeof(string));
                dt.Columns.Add("yka248", typeof(string));
                dt.Columns.Add("yka062", typeof(string));
                dt.Columns.Add("yke030", typeof(string));
                dt.Columns.Add("ykc177", typeof(string));
                dt.Columns.Add("ykb037", typeof(string));
                dt.Columns.Add("yka316", typeof(string));
                dt.Columns.Add("yka054", typeof(string));
                dt.Columns.Add("yae366", typeof(string));
                dt.Columns.Add("akc021", typeof(string));
                dt.Columns.Add("ykc121", typeof(string));
                dt.Columns.Add("ykc280", typeof(string));
                dt.Columns.Add("ykc281", typeof(string));
                dt.Columns.Add("aae036", typeof(string));
                dt.Columns.Add("akc190", typeof(string));
                dt.Columns.Add("aac003", typeof(string));
                dt.Columns.Add("yka103", typeof(string));
                dt.Columns.Add("ykb065", typeof(string));
                dt.Columns.Add("aka130", typeof(string));
                dt.Columns.Add("yab003", typeof(string));
                dt.Columns.Add("aae011", typeof(string));
                dt.Columns.Add("ykc141", typeof(string));
                dt.Columns.Add("yka469", typeof(string));
                dt.Columns.Add("yka471", typeof(string));
                dt.Columns.Add("ake183", typeof(string));
                dt.Columns.Add("ake173", typeof(string));
                dt.Columns.Add("yab139", typeof(string));

                for (int i = 0; i < valArr.Length; i++)
                {
                    // As in the other import, the extra tab lets a 32-field line load with an
                    // empty yab139, while shorter lines end the import with -1.
                    string[] val01 = (valArr[i] + "\t").Split('\t');
                    DataRow dr = dt.NewRow();
                    dr["sn"] = i + 1;
                    dr["aac001"] = val01[0];
                    dr["yka065"] = val01[1];
                    dr["yka055"] = val01[2];
                    dr["yka056"] = val01[3];
                    dr["yka057"] = val01[4];
                    dr["yka111"] = val01[5];
                    dr["yka058"] = val01[6];
                    dr["yka248"] = val01[7];
                    dr["yka062"] = val01[8];
                    dr["yke030"] = val01[9];
                    dr["ykc177"] = val01[10];
                    dr["ykb037"] = val01[11];
                    dr["yka316"] = val01[12];
                    dr["yka054"] = val01[13];
                    dr["yae366"] = val01[14];
                    dr["akc021"] = val01[15];
                    dr["ykc121"] = val01[16];
                    dr["ykc280"] = val01[17];
                    dr["ykc281"] = val01[18];
                    dr["aae036"] = val01[19];
                    dr["akc190"] = val01[20];
                    dr["aac003"] = val01[21];
                    dr["yka103"] = val01[22];
                    dr["ykb065"] = val01[23];
                    dr["aka130"] = val01[24];
                    dr["yab003"] = val01[25];
                    dr["aae011"] = val01[26];
                    dr["ykc141"] = val01[27];
                    dr["yka469"] = val01[28];
                    dr["yka471"] = val01[29];
                    dr["ake183"] = val01[30];
                    dr["ake173"] = val01[31];
                    dr["yab139"] = val01[32];


                    dt.Rows.Add(dr);
                }
                dgvCenterSettlData.DataSource = dt;
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "importToDgvCenterSettlData:" + ex.Message;
                return -1;
            } 
        }

        /// <summary>
        /// Converts the center's XML reply with xmler.ToJSON, parses the result as JSON, and binds
        /// the rows under output.sqldata.row to dgvUnCheckData_O. Any parse or conversion exception
        /// is returned as -1 with the method name prefixed.
        /// </summary>
        private int importToDgvUnCheckData_O(string centerRtn, out string outParam)
        {
            outParam = "";
            try
            {
                GridViewSetter gvSetter = new GridViewSetter();
                gvSetter.SetHeaderTextOfDgvUnCheckData_O(dgvUnCheckData_O);
                JObject jo = JObject.Parse(xmler.ToJSON(centerRtn));

                DataTable tb = (DataTable)JsonConvert.DeserializeObject(JsonHelper.getDestValue(jo, "output.sqldata.row"), typeof(DataTable));
                dgvUnCheckData_O.DataSource = tb;
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "importToDgvUnCheckData_O:" + ex.Message;
                return -1;
            }
        }

    }
}
