/*
 * Imports insurance catalogue data into the MI service. insertDirectoryToMIIrisByTxt reads a
 * tab-separated GB2312 text file, turns each row into a JObject with one of four row mappers
 * chosen by direcType, and sends the rows in batches through the shared MIIrisServices instance.
 * importDictionary sends a list of dictionary objects one at a time. The row mappers stamp each
 * record with the current user, hospital and interface from Global. Both public methods update a
 * UIProcessBar and call Application.DoEvents inside the loop. Both report their result as JSON
 * built by JsonHelper.setExceptionJson, where 0 means success.
 */
using System;
using System.Text;
using DordaVik.Helper;
using System.IO;
using DordaVik.Variables;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Sunny.UI;

namespace DordaVik.Business.MI
{
    class DataImport
    {
        /// <summary>
        /// One service instance shared by every method here, used both for the dictionary-name
        /// lookups and for the uploads.
        /// </summary>
        MIIrisServices mis = new MIIrisServices();
        /// <summary>
        /// Turns the literal text "null" read from a file column into an empty string. Any other
        /// value is returned unchanged, so "abc" stays "abc" and "" stays "".
        /// </summary>
        private string convertArrayNull(string arrayValue)
        {
            string value = string.Empty;

            switch (arrayValue)
            {
                case "null":
                    value = "";
                    break;
                default:
                    value = arrayValue;
                    break;
            }
            return value;
        }

        /// <summary>
        /// 转换his医技项目类型到医保类型
        /// <param name="chrgItmType">收费项目类型编码</param>
        /// <param name="hisType">医保项目分类</param>
        /// <param name="hisTypeName">医保项目分类名称</param>
        /// </summary>
        private void convertChrgItmTypeToMIType(string chrgItmType, out string hisType, out string hisTypeName)
        {
            // The switch below overwrites both values in every branch. The default branch also
            // catches null and unknown codes, so "201" maps to "2"/"诊疗".
            hisType = "";
            hisTypeName = "";
            switch (chrgItmType)
            {
                case "301"://301是耗材类型
                    hisType = "3";//3 耗材类型
                    hisTypeName = "材料";
                    break;

                case "101"://101是西药类型
                case "102"://102是中成药类型
                case "103"://103是中草药类型
                case "104"://104是饮片类型
                case "106":
                    hisType = "1";//1 药品类型
                    hisTypeName = "药品";
                    break;

                default:
                    hisType = "2";//2 诊疗
                    hisTypeName = "诊疗";
                    break;
            }
        }

        /// <summary>
        /// Asks the service for entries of the given dictionary type and code under the current
        /// interface. It returns the entry name only when exactly one entry matches. Zero or
        /// several matches, or any exception (which is logged), return the code itself, so a failed
        /// lookup never stops an import.
        /// </summary>
        private string convertDictionaryValue(string type, string code)
        {
            try
            {
                JObject jo = mis.getSpecDictionary(Global.inf.interfaceDr.ToString(), type, code);
                string dictionaryName = "";
                JArray dataArray = JArray.Parse(JsonHelper.getDestValue(jo, "result.data"));
                if (dataArray.Count == 1)
                {
                    return dataArray[0]["name"].ToString();
                }
                else
                {
                    return code;
                }
            }
            catch(Exception ex)
            {
                Global.writeLog("convertDictionaryValue", ex.Message, "");
                return code;
            }
        }
        /// <summary>
        /// Maps a catalogue row (direcType 0). The caller only passes rows with at least 31
        /// columns, so arr[29] is in range. Some columns feed two fields: arr[18] fills
        /// Instructions and LimitRange, arr[13] fills Company and PlaceOfProduct, arr[26] fills
        /// both unit fields, and arr[4] fills CategoryCode and ChargeItemType.
        /// </summary>
        private JObject GetMIDirectorynByTxt(string[] arr)
        {
            string hisType = "";
            string hisTypeName = "";

            dynamic param = new JObject();
            param.ID = "";
            param.updateUserID = Global.user.ID;
            param.HospitalDr = Global.inf.hospitalDr;
            param.InterfaceDr = Global.inf.interfaceDr;
            param.Code = arr[1];
            param.Name = arr[2];

            // arr[23] is used twice: converted into HisType/HisTypeName here, and stored raw as
            // ListType below.
            convertChrgItmTypeToMIType(arr[23], out hisType, out hisTypeName);
            param.HisType = hisType;
            param.HisTypeName = hisTypeName;

            param.LocateCode = "";
            param.LocateName = "";
            param.DosageFormCode = arr[28];
            param.DosageFormName = arr[9];

            param.CategoryCode = arr[4];
            // Each of the two lookups in this method is a separate service call, so every
            // catalogue row costs two round trips before it is batched.
            param.CategoryName = convertDictionaryValue("medChrgitmType", arr[4]);
            param.Specification = arr[8];
            param.UnitOfPackag = arr[26];
            param.UnitOfValuation = "";
            // Only the two date columns go through convertArrayNull; every other column is stored
            // exactly as read.
            param.StartDate = convertArrayNull(arr[21]);
            param.EndDate = convertArrayNull(arr[22]);
            param.PinyinSearchCode = "";
            param.Instructions = arr[18];
            param.ExceptContent = arr[17];
            param.Connotation = arr[16];
            param.ValidFlag = "1";
            param.Note = arr[10];
            param.VersionNO = arr[0];
            param.VersionName = "";
            param.UseFlag = 1;
            param.DrugSafetyStandardCode = arr[29];

            param.ApprovalNO = arr[15];
            param.SpecialFlag = "";
            param.LimitFlag = "";
            param.LimitRange = arr[18];
            param.UniqueRecordNO = "";
            param.Manufacturers = arr[12];
            param.Company = arr[13];

            param.ChargeItemLevel = arr[5];
            param.ChargeItemLevelName = convertDictionaryValue("chrgitmLv", arr[5]);
            param.ListType = arr[23];
            param.MinPackagingQuantity = arr[25];
            param.MinPackagingUnit = arr[26];
            param.PlaceOfProduct = arr[13];
            param.ChargeItemType = arr[4];

            return param;
        }

        /// <summary>
        /// Maps a self-pay proportion row (direcType 6). It reads columns 0 to 7, which is why that
        /// type needs 8 columns. SelfProportion is stored as the raw text of arr[7].
        /// </summary>
        private JObject GetMIDirSelfPersentInfoByTxt(string[] arr)
        {
            dynamic param = new JObject();
            param.ID = "";
            param.updateUserID = Global.user.ID;
            param.HospitalDr = Global.inf.hospitalDr;
            param.InterfaceDr = Global.inf.interfaceDr;
            param.Code = arr[1];
            param.Name = "";
            param.PersonnelType = arr[2]; 

            param.ProportionType = arr[5];
            param.InsuranceAreaCode = arr[4];
            param.BeginDate = arr[3];
            param.EndDate = arr[6];
            param.PoolAreaNO = "";
            param.ValidFlag = 1;

            param.RequiredID = arr[0];
            param.SelfProportion = arr[7];

            return param;
        }

        /// <summary>
        /// Maps a limit-price row (direcType 7). It shares the self-pay layout for the code, dates,
        /// area and arr[0]. Columns 2, 5 and 7 instead carry the limit type, disposal way and upper
        /// amount.
        /// </summary>
        private JObject GetMIDirLimitPriceByTxt(string[] arr)
        {
            dynamic param = new JObject();
            param.ID = "";
            param.updateUserID = Global.user.ID;
            param.HospitalDr = Global.inf.hospitalDr;
            param.InterfaceDr = Global.inf.interfaceDr;
            param.Code = arr[1];
            param.Name = "";

            param.LimitType = arr[2];
            param.DisposeWay = arr[5];
            param.InsuranceAreaCode = arr[4];
            param.BeginDate = arr[3];
            param.EndDate = arr[6];
            param.ValidFlag = 1;

            param.RequiredID = arr[0];
            param.UpLimitAmount = arr[7];

            return param;
        }

        /// <summary>
        /// Maps a disease row (direcType 1). It reads up to arr[5], hence the 6-column minimum.
        /// HisType is the number 4 here, while catalogue rows use the strings "1", "2" or "3".
        /// </summary>
        private JObject GetMIDiseByTxt(string[] arr)
        {
            dynamic param = new JObject();
            param.ID = "";
            param.updateUserID = Global.user.ID;
            param.HospitalDr = Global.inf.hospitalDr;
            param.InterfaceDr = Global.inf.interfaceDr;
            param.Code = arr[0];
            param.Name = arr[2];

            param.HisType = 4;
            param.HisTypeName = "疾病诊断";
            param.LocateCode = "";
            param.LocateName = "";
            param.DosageFormCode = "";
            param.DosageFormName = "";
            param.CategoryCode = arr[5];
            param.CategoryName = "";
            param.Specification = "";
            param.SpecificationCode = "";
            param.UnitOfPackag = "";
            param.UnitOfValuation = "";
            param.StartDate = "";
            param.EndDate = "";
            param.PinyinSearchCode = arr[3];
            param.Instructions = "";
            param.ExceptContent = "";
            param.Connotation = "";
            param.ValidFlag = "1";
            param.Note = "";
            param.VersionNO = "";
            param.VersionName = "";

            param.UseFlag = 1;
            param.DrugSafetyStandardCode = "";

            param.ApprovalNO = "";
            param.SpecialFlag = "";
            param.LimitFlag = "";
            param.LimitRange = "";
            param.UniqueRecordNO = "";
            param.Manufacturers = "";
            param.Company = "";

            return param;
        }

        /// <summary>
        /// Sends the file to the service in batches of `size` lines. currentMaxVerNO receives
        /// column 0 of the file's last line for types 0, 6 and 7, but only if that line passes the
        /// column check; otherwise it stays "". The result code is 0 on success, minus the number
        /// of failed batches otherwise, -1 on an exception, and -99999999 for an empty file.
        /// </summary>
        public JObject insertDirectoryToMIIrisByTxt(string txtPath, int size, int direcType, UIProcessBar processBar, out string currentMaxVerNO)
        {
            int errorNum = 0;
            string errmes = "";
            currentMaxVerNO = "";
            JObject jo = new JObject();
            int colNum = 0;
            // Each type gets the minimum column count that its row mapping reads.
            switch (direcType)
            {
                case 0:
                    colNum = 31;
                    break;
                case 1:
                    colNum = 6;
                    break;
                case 6:
                case 7:
                    colNum = 8;
                    break;
            }
            try
            {
                // An empty file is rejected before reading. A missing path makes FileInfo.Length
                // throw, which the catch turns into -1.
                long size1 = new FileInfo(txtPath).Length;
                if (size1 == 0)
                {
                    jo = JsonHelper.setExceptionJson(-99999999, "检查到文件大小为0", null);
                    return jo;
                }
                string[] dir1 = File.ReadAllLines(txtPath, Encoding.GetEncoding("GB2312"));
                dynamic joArr = new JArray();
                int dirLength = dir1.Length;
                // The bar maximum is the line count and its value is i + 1, so it reaches the
                // maximum on the last line.
                processBar.Maximum = dirLength;
                for (int i = 0; i < dir1.Length; i++)
                {
                    processBar.Value = i + 1;
                    Application.DoEvents();
                    string item = dir1[i];
                    string[] lineArr = item.Split('\t');
                    // The if only guards the switch. A short row is skipped without error, but it
                    // still counts toward the batch boundaries below, which are based on the line
                    // index.
                    if (lineArr.Length >= colNum)
                    switch (direcType)
                    {
                        case 0:
                            if (i == dirLength-1)
                            {
                                currentMaxVerNO = lineArr[0];
                            }
                            joArr.Add(GetMIDirectorynByTxt(lineArr));
                            break;
                        case 1:
                            joArr.Add(GetMIDiseByTxt(lineArr));
                            break;
                        case 6:
                            if (i == dirLength - 1)
                            {
                                currentMaxVerNO = lineArr[0];
                            }
                            joArr.Add(GetMIDirSelfPersentInfoByTxt(lineArr));
                            break;
                        case 7:
                            if (i == dirLength - 1)
                            {
                                currentMaxVerNO = lineArr[0];
                            }
                            joArr.Add(GetMIDirLimitPriceByTxt(lineArr));
                            break;
                    }
                    if ((i + 1) % size == 0 && i != 0)
                    {
                        switch (direcType)
                        {
                            case 6:
                                jo = mis.UpdateSelfPercent(joArr);
                                break;
                            case 7:
                                jo = mis.UpdateLimitPrice(joArr);
                                break;
                            default:
                                jo = mis.insertDirectory(joArr);
                                break;
                        }
                        // A failed batch does not stop the import. The error is counted and its
                        // message is added to errmes, with a line break placed in front of the
                        // text collected so far.
                        if (jo["errorCode"].ToString() != "0")
                        {
                            errorNum++;
                            errmes = "\r\n" + errmes + jo["errorMessage"].ToString();
                        }
                        // A fresh array after each send keeps the batches from overlapping.
                        joArr = new JArray();
                    }
                    // Sends the remainder on the last line. The modulo test stops a second send
                    // when the line count is an exact multiple of size, because the block above
                    // has already flushed it.
                    if ((i + 1) == dirLength && (i + 1) % size != 0)
                    {
                        switch (direcType)
                        {
                            case 6:
                                jo = mis.UpdateSelfPercent(joArr);
                                break;
                            case 7:
                                jo = mis.UpdateLimitPrice(joArr); ;
                                break;
                            default:
                                jo = mis.insertDirectory(joArr);
                                break;
                        }

                        if (jo["errorCode"].ToString() != "0")
                        {
                            errorNum++;
                            errmes = "\r\n" + errmes + jo["errorMessage"].ToString();
                        }
                        joArr = new JArray();

                    }

                }
                // For example, two failed batches give -2 along with their collected messages.
                jo = JsonHelper.setExceptionJson(0 - errorNum, errmes, null);
                return jo;
            }
            catch (Exception ex)
            {
                // An exception ends the loop early; batches already sent are not rolled back.
                jo = JsonHelper.setExceptionJson(-1, "insertDirectoryToMIIrisByTxt", ex.Message);
                return jo;
            }
            finally
            {
                // The finally block runs on every path, including the early empty-file return, so
                // the path and the final result are always logged.
                DordaVik.Variables.Global.writeLog("DordaVik.Business.MI.insertDirectoryToMIIrisByTxt", txtPath, jo.ToString());
            }

        }

        /// <summary>
        /// Sends each item separately after adding HospitalDr and InterfaceDr to it, which changes
        /// the caller's objects. If an item already has either property, JObject.Add throws and the
        /// whole import returns -1 from the catch.
        /// </summary>
        public JObject importDictionary(UIProcessBar uiProcessBar,JArray jaList)
        {
            int errorNum = 0;
            JObject jo = new JObject();

            string eMsg = "";
            string jsonSubmit = "";
            string errMsgs = "";
            bool bError = false;
            try
            {
                int count = jaList.Count;
                uiProcessBar.Maximum = count;
                for (int i = 0; i < count; i++)
                {
                    uiProcessBar.Value = i + 1;
                    Application.DoEvents();
                    JObject jo1 = (JObject)jaList[i];
                    jo1.Add("HospitalDr", Global.inf.hospitalDr);
                    jo1.Add("InterfaceDr", Global.inf.interfaceDr);
                    jo = mis.insertDictionarys(jo1);
                    // A nonzero result marks the run as failed but continues with the next item.
                    // All messages are concatenated and returned with -1 at the end.
                    if(JsonHelper.parseIrisRtnValue(jo,out eMsg)!=0)
                    {
                        bError = true;
                        errMsgs += eMsg;
                    }
                }
                if (bError)
                    return JsonHelper.setExceptionJson(-1, "importDictionary", errMsgs);
                else
                    return JsonHelper.setExceptionJson(0, "", "");
            }
            catch(Exception ex)
            {
                // An exception stops the import, so later items are not sent; earlier inserts
                // remain.
                jo = JsonHelper.setExceptionJson(-1, "importDictinary", ex.Message);
                jsonSubmit = jo.ToString();
                return jo;
            }

        }
    }
}
