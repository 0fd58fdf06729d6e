/*
 * Exports a DataTable to an Excel file in one of two ways. DataTabletoExcel drives an installed
 * Excel through COM automation, fills worksheets from string arrays and saves a copy to disk.
 * ExportDataTableToExcel writes the file directly with EPPlus and does not start Excel. The COM
 * path always ends by building a throwaway ExportToExcel instance that holds the Excel application
 * in m_xlApp and calling EndReport, which quits Excel, releases the COM objects and forces a
 * garbage collection.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Excel;
using OfficeOpenXml;

namespace DordaVik.Common
{
    public class ExportToExcel
    {
        /// <summary>
        /// Returns strFileName on success. Returns an empty string when the table is null, or when
        /// any step throws, after showing a warning box. The file is written only through
        /// SaveCopyAs, so the workbook itself stays unsaved and is discarded.
        /// </summary>
        public static string DataTabletoExcel(System.Data.DataTable tmpDataTable, String strFileName)
        {
            if (tmpDataTable == null)
                return "";
            long rowNum = tmpDataTable.Rows.Count;
            int columnNum = tmpDataTable.Columns.Count;

            //建立Excel应用程序对象
            Microsoft.Office.Interop.Excel.Application m_objExcel = new Microsoft.Office.Interop.Excel.Application();
            // Excel runs hidden and without prompts, so closing the unsaved workbook later does
            // not stop on a dialog.
            m_objExcel.DisplayAlerts = false;
            m_objExcel.Visible = false;
            //在打开的窗体中("book1"的简写)
            Microsoft.Office.Interop.Excel.Workbooks m_objBooks = m_objExcel.Workbooks;
            // xlWBATWorksheet creates a workbook with a single sheet, which is why Worksheets[1]
            // below is that sheet.
            _Workbook m_objBook = m_objBooks.Add(XlWBATemplate.xlWBATWorksheet);
            _Worksheet m_objSheet = (_Worksheet)m_objBook.Worksheets[1];//第一张工作表	
            try
            {
                //写入数据
                if (rowNum > 65536)
                {
                    // Each sheet holds 65535 data rows plus the header row. Example: 140000 rows
                    // gives 140000 / 65535 = 2 with a remainder, so intsheet rises to 3. The
                    // chunks are then rows 0–65534, 65535–131069 and 131070–139999.
                    long onesheetrow = 0xffff;//定义每页记录数
                    int intsheet = (int)(rowNum / onesheetrow);//获得总页数
                    if (intsheet * onesheetrow < rowNum)
                    {
                        intsheet = intsheet + 1;
                    }
                    for (int i = 1; i <= (intsheet); i++)
                    {
                        // Row 0 of the array is the header, so data starts at array row 1. The
                        // array is sized for a full chunk even when the last chunk is shorter, and
                        // only its first k+1 rows are written out.
                        string[,] strValue = new string[onesheetrow + 1, columnNum];//初始化全局数组
                        if (i > 1)
                        {
                            //增加一个新的工作表
                            m_objSheet = m_objBook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        }
                        else
                        {
                            m_objSheet = m_objBook.Worksheets[i];//第一张工作表
                        }
                        for (int j = 0; j < columnNum; j++) //把DataTable标题赋给全局数组表头
                        {
                            string strjvalue = tmpDataTable.Columns[j].Caption;
                            strValue[0, j] = strjvalue;
                        }
                        Range rg = m_objSheet.Range[m_objSheet.Cells[1, 1], m_objSheet.Cells[1, columnNum]];
                        rg.Interior.ColorIndex = 15;
                        rg.Font.Bold = true;
                        rg.Font.Size = 9;
                        // m and n bound the half-open range [m, n) of DataTable rows for sheet i.
                        // The string round-trip only narrows the long to an int.
                        int m = int.Parse(((i - 1) * onesheetrow).ToString());	//起始记录段，记录集的数据是从0开始的，每次从零开始
                        int v = 0;
                        int k = 0;
                        int n;
                        if (onesheetrow * i < rowNum)
                        {
                            n = int.Parse((onesheetrow * i).ToString()); //每段的结束记录
                        }
                        else
                        {
                            n = (int)rowNum; //字数不够一段的记录数目					
                        }
                        for (v = m; v < n; v++)
                        {
                            k = k + 1;		//数组下标从1开始，因为数组第一行已经被表头赋值字符串数组	
                            for (int w = 0; w < columnNum; w++) //行数据容到数组中
                            {
                                object tmpstr = tmpDataTable.Rows[v][tmpDataTable.Columns[w].ToString()];
                                // The leading apostrophe makes Excel store each value as text, so
                                // numbers and dates keep their string form from the DataTable
                                // instead of being reinterpreted.
                                strValue[k, w] = tmpstr == null ? "" : "'" + tmpstr.ToString().Trim();
                            }
                            // DoEvents lets the WinForms message loop run during long copies, so
                            // the calling window keeps repainting.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        //给单元格赋值
                        Range tmpRange = m_objSheet.Range[m_objSheet.Cells[1, 1], m_objSheet.Cells[k + 1, columnNum]];
                        // Assigning the whole 2-D array to Value2 writes every cell of the chunk
                        // in one COM call. The target range must match the filled part of the
                        // array, k+1 rows by columnNum columns.
                        tmpRange.Value2 = strValue;
                        m_objSheet.Columns.EntireColumn.AutoFit();
                        m_objExcel.WindowState = XlWindowState.xlMaximized;

                        tmpRange = m_objSheet.Range[m_objSheet.Cells[1, 1], m_objSheet.Cells[k + 1, columnNum]];
                        tmpRange.Font.Size = 9;
                        tmpRange.RowHeight = 14.25;
                        tmpRange.Borders.LineStyle = 1;
                        tmpRange.HorizontalAlignment = 1;
                    }
                }
                else
                {
                    // A table of this size fits on one sheet, using rowNum+1 rows with the header
                    // in row 0. Cell row r+2 holds DataTable row r.
                    string[,] strValue = new string[rowNum + 1, columnNum];//初始化全局数组
                    //将标题赋值到数组第一行
                    for (int j = 0; j < columnNum; j++)
                    {
                        string strjvalue = tmpDataTable.Columns[j].Caption;

                        strValue[0, j] = strjvalue;
                    }
                    Range rg = m_objSheet.Range[m_objSheet.Cells[1, 1], m_objSheet.Cells[1, columnNum]];
                    rg.Interior.ColorIndex = 15;
                    rg.Font.Bold = true;
                    rg.Font.Size = 9;
                    //将值赋值给数组
                    int k;
                    for (k = 0; k < rowNum; k++)
                    {
                        for (int w = 0; w < columnNum; w++)
                        {
                            object tmpstr = tmpDataTable.Rows[k][tmpDataTable.Columns[w].ToString()];
                            strValue[k + 1, w] = tmpstr == null ? "" : "'" + tmpstr.ToString().Trim();
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                    //给单元格赋值
                    Range tmpRange = m_objSheet.Range[m_objSheet.Cells[1, 1], m_objSheet.Cells[rowNum + 1, columnNum]];
                    tmpRange.Value2 = strValue;
                    m_objSheet.Columns.EntireColumn.AutoFit();
                    m_objExcel.WindowState = XlWindowState.xlMaximized;

                    tmpRange = m_objSheet.Range[m_objSheet.Cells[1, 1], m_objSheet.Cells[rowNum + 1, columnNum]];
                    tmpRange.Font.Size = 9;
                    tmpRange.RowHeight = 14.25;
                    tmpRange.Borders.LineStyle = 1;
                    tmpRange.HorizontalAlignment = 1;
                }
                // Marking the workbook as saved and writing with SaveCopyAs leaves it an untitled
                // book that closes without a save prompt.
                m_objBook.Saved = true;

                m_objBook.SaveCopyAs(strFileName);
                m_objExcel.Workbooks.Close();
                m_objExcel.Workbooks.Application.Quit();
                m_objExcel.Application.Quit();
                m_objExcel.Quit();
                return strFileName;
            }
            catch (Exception e)
            {
                MessageBox.Show("导出异常：" + e.Message, "导出异常"
    , MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return "";
            }
            finally
            {
                // This runs on success and on failure alike, so the Excel instance created above
                // is quit and released even after the catch has returned.
                new ExportToExcel { m_xlApp = m_objExcel }.EndReport();
            }
        }

        /// <summary>
        /// Unlike the COM path, headers use ColumnName rather than Caption, and cell values keep
        /// their original types instead of being turned into text. EPPlus cells are 1-based, and
        /// row 1 holds the header.
        /// </summary>
        public static void ExportDataTableToExcel(System.Data.DataTable table, string filePath)
        {
            using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(filePath)))
            {
                // ExcelPackage opens the existing file at filePath if there is one, so adding
                // "Sheet1" requires that no sheet of that name exists yet.
                ExcelWorksheet worksheet = excelPackage.Workbook.Worksheets.Add("Sheet1");

                // 设置表头
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    worksheet.Cells[1, i + 1].Value = table.Columns[i].ColumnName;
                }

                // 设置数据
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        // DataTable row i goes to sheet row i+2, below the header.
                        worksheet.Cells[i + 2, j + 1].Value = table.Rows[i][j];
                    }
                }

                // 保存Excel文件
                excelPackage.Save();
            }
        }

        //声明
        public Microsoft.Office.Interop.Excel.Application m_xlApp = null;

        /// <summary>
        /// Each cleanup step sits in its own try with an empty catch, so a failure in one, such as
        /// m_xlApp already being null, does not stop the rest. GC.Collect at the end lets any
        /// remaining runtime callable wrappers be finalized so the Excel process can exit.
        /// </summary>
        public void EndReport()
        {
            Object oMissing = System.Reflection.Missing.Value;
            try
            {
                if (m_xlApp != null)
                {
                    m_xlApp.Workbooks.Close();
                    m_xlApp.Workbooks.Application.Quit();
                    m_xlApp.Application.Quit();
                    m_xlApp.Quit();
                }
            }
            catch
            {
            }
            finally
            {
                try
                {
                    // ReleaseComObject drops the runtime's references to the workbooks collection,
                    // to the application reached through it and to the application itself. m_xlApp
                    // is set to null only if all three calls succeed.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_xlApp.Workbooks);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_xlApp.Application);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_xlApp);
                    m_xlApp = null;
                }
                catch
                {
                }

                try
                {
                    this.killProcessThread();
                }
                catch
                {
                }

                GC.Collect();
            }
        }

        //关闭进程的方法
        public void killProcessThread()
        {
            System.Collections.ArrayList alProcessId = new System.Collections.ArrayList();
            int iProcessId;
            for (int i = 0; i < alProcessId.Count; i++)
            {
                try
                {
                    // Each entry is cast to string and parsed as a process id. A bad entry, or a
                    // process that has already exited, throws and is passed over by the empty
                    // catch.
                    iProcessId = int.Parse((string)alProcessId[i]);
                    Process myProcess = Process.GetProcessById(iProcessId);
                    myProcess.Kill();
                }
                catch
                {
                }
            }
        }
    }
}
