/*
 * Downloads one kind of directory or base data through the center DownLoad class, then imports or
 * displays it, returning 0 on success and -1 on failure. The method first picks a function number
 * and builds the request XElement from directoryType, then calls DownloadDictionary for type 2 and
 * DownloadDirectory for the rest. When the download status is 0, it does one of three things.
 * Types 0, 1, 6 and 7 hand the written text file to DataImport, type 2 imports the returned rows,
 * and types 3 to 5 load the file into a grid. The status of that step then decides the return
 * value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace DordaVik.Business.HIS
{
    class DownLoad
    {
        private DordaVik.Business.Center.DownLoad cDL = new DordaVik.Business.Center.DownLoad();
        /// <summary>
        /// Receives the file path or row array after a successful download, together with the
        /// progress control.
        /// </summary>
        private Business.MI.DataImport mDI = new Business.MI.DataImport();
        /// <summary>
        /// uiProcessBar must be a Sunny.UI.UIProcessBar for types 0, 1, 2, 6 and 7 and a
        /// DataGridView for types 3 to 5, because each case casts it. errMsg and currentMaxVerNO
        /// are cleared first, since out parameters must be assigned on every path. currentMaxVerNO
        /// stays empty unless a text-file import sets it.
        /// </summary>
        public int DownloadMIDiretoryBySpecifyVerNO(string ver, int directoryType, Control uiProcessBar, out string errMsg, out string currentMaxVerNO)
        {
            string dataLocation = string.Empty;
            currentMaxVerNO = "";
            errMsg = "";
            // Stays -1 unless both the download and the import report status 0.
            int rtn = -1;
            string funNO = "";
            // Default request with no child elements. Type 2 and any value outside 0 to 7 send it
            // unchanged, and an unmatched type also leaves funNO empty.
            XElement inParam =new XElement("input","");
            // The timestamp runs down to ten-thousandths of a second, so each call writes its own
            // file. The file name joins the path, the DownLoad folder, the timestamp, an
            // underscore and funNO; for type 0 it ends in _91A.txt.
            string formatDateTime = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
            switch (directoryType)
            {
                // Types 0, 1, 6 and 7 send the requested version in prm_aaalsh together with the
                // output file path.
                case 0:
                    funNO = "91A";
                    inParam=new XElement("input",
                                                  new XElement("prm_aaalsh", ver),
                                                  new XElement("prm_outputfile",((Variables.Global.curEvt.path+ "\\DownLoad\\") + formatDateTime + "_" + funNO + ".txt" ))
                                          );
                    break;
                case 1:
                    funNO = "61";
                    inParam=new XElement("input",
                                                  new XElement("prm_aaalsh", ver),
                                                   new XElement("prm_outputfile",((Variables.Global.curEvt.path+ "\\DownLoad\\") + formatDateTime + "_" + funNO + ".txt" ))
                                          );
                    break;
                case 2:
                    funNO = "57";
                    break;
                // Types 3 and 4 request page 1 with page size 999 for the hospital number; no
                // further pages are fetched here.
                case 3:
                    funNO = "GB001";
                    inParam=new XElement("input",
                                                  new XElement("prm_akb020", Variables.Global.inf.hospitalNO),
                                                    new XElement("page_num", 1),
                                                    new XElement("page_size", 999),
                                                   new XElement("prm_outputfile", ((Variables.Global.curEvt.path + "\\DownLoad\\") + formatDateTime + "_" + funNO + ".txt"))
                                          );
                    break;
                case 4:
                    funNO = "GB002";
                     inParam=new XElement("input",
                                                  new XElement("prm_akb020", Variables.Global.inf.hospitalNO),
                                                    new XElement("page_num", 1),
                                                    new XElement("page_size", 999),
                                                    new XElement("prm_outputfile",((Variables.Global.curEvt.path+ "\\DownLoad\\") + formatDateTime + "_" + funNO + ".txt" ))
                                          );
                     break;
                 // Type 5 sends only the hospital number and the output path, without paging.
                 case 5:
                    funNO = "GB003";
                     inParam=new XElement("input",
                                                  new XElement("prm_akb020", Variables.Global.inf.hospitalNO),
                                                  new XElement("prm_outputfile", ((Variables.Global.curEvt.path + "\\DownLoad\\") + formatDateTime + "_" + funNO + ".txt"))
                                          );
                    break;
                case 6:
                    funNO = "91C";
                    inParam = new XElement("input",
                                                  new XElement("prm_aaalsh", ver),
                                                   new XElement("prm_outputfile", ((Variables.Global.curEvt.path + "\\DownLoad\\") + formatDateTime + "_" + funNO + ".txt"))
                                          );
                    break;
                case 7:
                    funNO = "91B";
                    inParam = new XElement("input",
                                                  new XElement("prm_aaalsh", ver),
                                                   new XElement("prm_outputfile", ((Variables.Global.curEvt.path + "\\DownLoad\\") + formatDateTime + "_" + funNO + ".txt"))
                                          );
                    break;
            }

            try
            {
                JObject joDirectory = new JObject();
                if(directoryType == 2)
                    joDirectory = cDL.DownloadDictionary(funNO, inParam);
                else
                    joDirectory = cDL.DownloadDirectory(funNO, inParam);
                // A nonzero download status skips the import block, so rtn stays -1 and errMsg
                // holds the message from parseIrisRtnValue.
                if (Helper.JsonHelper.parseIrisRtnValue(joDirectory, out errMsg) == 0)
                {
                    JObject joImportDirectory = new JObject();
                    switch (directoryType)
                    {
                        case 0:
                            // The path read back is the prm_outputfile value sent in the request,
                            // because DownloadDirectory returns the request input rather than the
                            // component output.
                            dataLocation=Helper.JsonHelper.getDestValue(joDirectory,"result.input.prm_outputfile");
                            joImportDirectory = this.mDI.insertDirectoryToMIIrisByTxt(dataLocation, 50, directoryType,(Sunny.UI.UIProcessBar)uiProcessBar,out currentMaxVerNO);
                            break;
                        case 1:
                            dataLocation=Helper.JsonHelper.getDestValue(joDirectory,"result.input.prm_outputfile");
                             joImportDirectory = this.mDI.insertDirectoryToMIIrisByTxt(dataLocation, 50, directoryType, (Sunny.UI.UIProcessBar)uiProcessBar,out currentMaxVerNO);
                            break;
                        case 2:
                            // Dictionary rows come from the component output instead of a file.
                            // JArray.Parse throws unless the value at that path is a JSON array,
                            // and the outer catch then returns -1.
                            JArray jrPatientDict = JArray.Parse(Helper.JsonHelper.getDestValue(joDirectory, "result.output.sqldata.row"));
                             joImportDirectory = this.mDI.importDictionary((Sunny.UI.UIProcessBar)uiProcessBar, jrPatientDict);
                             break;
                        case 3:
                             // Types 3 to 5 only display the file in the grid passed as
                             // uiProcessBar and import nothing. Failures such as a bad cast stay
                             // inside this try.
                             try
                            {
                                dataLocation = Helper.JsonHelper.getDestValue(joDirectory, "result.input.prm_outputfile");
                                // The second argument to ToDataTable differs per type: 16 here, 14
                                // for type 4 and 32 for type 5.
                                DataTable dt = DordaVik.Common.TxtHelper.ToDataTable(dataLocation,16);
                                Forms.BasicDatas.FormSetter fSetter = new Forms.BasicDatas.FormSetter();
                                 fSetter.SetHeaderTextOfDownloadDoctorInfo((DataGridView)uiProcessBar);
                                ((DataGridView)uiProcessBar).DataSource = dt;
                                // A status-0 result with no data marks the display as successful,
                                // so the check below can set rtn to 0.
                                joImportDirectory = Helper.JsonHelper.setIrisReturnValue(0, "", null);
                            }
                            catch (Exception ex)
                            {
                                // The status is -1 on failure, so the check below treats it as an
                                // error, and rtn stays -1 with errMsg holding the exception
                                // text.
                                joImportDirectory = Helper.JsonHelper.setIrisReturnValue(-1, ex.Message, null);
                            }
                             break;
                        case 4:
                             try
                            {
                                dataLocation = Helper.JsonHelper.getDestValue(joDirectory, "result.input.prm_outputfile");
                                DataTable dt = DordaVik.Common.TxtHelper.ToDataTable(dataLocation,14);
                                Forms.BasicDatas.FormSetter fSetter = new Forms.BasicDatas.FormSetter();
                                 fSetter.SetHeaderTextOfDownloadNurseInfo((DataGridView)uiProcessBar);
                                ((DataGridView)uiProcessBar).DataSource = dt;
                                joImportDirectory = Helper.JsonHelper.setIrisReturnValue(0, "", null);
                            }
                            catch (Exception ex)
                            {
                                joImportDirectory = Helper.JsonHelper.setIrisReturnValue(-1, ex.Message, null);
                            }
                             break;
                        case 5:
                             try
                            {
                                dataLocation = Helper.JsonHelper.getDestValue(joDirectory, "result.input.prm_outputfile");
                                DataTable dt = DordaVik.Common.TxtHelper.ToDataTable(dataLocation,32);
                                Forms.BasicDatas.FormSetter fSetter = new Forms.BasicDatas.FormSetter();
                                 fSetter.SetHeaderTextOfDownloadHospitalInfo((DataGridView)uiProcessBar);
                                ((DataGridView)uiProcessBar).DataSource = dt;
                                joImportDirectory = Helper.JsonHelper.setIrisReturnValue(0, "", null);
                            }
                            catch (Exception ex)
                            {
                                joImportDirectory = Helper.JsonHelper.setIrisReturnValue(-1, ex.Message, null);
                            }
                             break;
                        case 6:
                            dataLocation = Helper.JsonHelper.getDestValue(joDirectory, "result.input.prm_outputfile");
                            // Types 6 and 7 import the same way as types 0 and 1, passing
                            // directoryType through unchanged.
                            joImportDirectory = this.mDI.insertDirectoryToMIIrisByTxt(dataLocation, 50, directoryType, (Sunny.UI.UIProcessBar)uiProcessBar,out currentMaxVerNO);
                          
                            break;
                        case 7:
                            dataLocation = Helper.JsonHelper.getDestValue(joDirectory, "result.input.prm_outputfile");
                            joImportDirectory = this.mDI.insertDirectoryToMIIrisByTxt(dataLocation, 50, directoryType, (Sunny.UI.UIProcessBar)uiProcessBar, out currentMaxVerNO);
                          
                            break;
                    }
                    if (Helper.JsonHelper.parseIrisRtnValue(joImportDirectory, out errMsg) == 0)
                    {
                        rtn = 0;
                    }
                    else
                    {
                        // The import error text is appended after a fixed prefix that tells the
                        // user to check the log.
                        errMsg = "导入数据出现错误，请查看日志！"+errMsg;
                        return rtn; 
                    }
                }
                return rtn;
            }
            catch (Exception ex)
            {
                // Any exception outside the per-case catches, such as a failed cast to
                // UIProcessBar or a failed JArray.Parse, returns -1 with the method name prefixed
                // to the message.
                errMsg = "DordaVik.Business.HIS.DownLoad.DownloadMIDiretoryBySpecifyVerNO提示:" + ex.Message;
                return -1;
            }
        }
    }
}
