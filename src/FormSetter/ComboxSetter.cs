/*
 * Fills Sunny.UI combo boxes from JSON returned by MIIrisServices and reads values back out of the
 * bound rows. Each loader parses the array at "result.data", converts it to a DataTable and binds
 * it with fixed display and value columns. The getters index that bound DataTable by
 * SelectedIndex, so a load must come first. getCurrentPageInterfaceInfo copies the selected
 * interface row into Global.inf and Global.pat.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;

namespace DordaVik.FormSetter
{
    class ComboxSetter
    {
        InvokeHelper invoker = new InvokeHelper();

        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();

        /// <summary>
        /// 获取交易接口
        /// </summary>
        /// <param name="cbx"></param>
        public void setCbxInterfaceDataSource(UIComboBox cbx)
        {
            DataTable dt = new DataTable();
            JObject json = mIS.getInterface();
            JArray arr = new JArray();
            // JArray.Parse throws if the value found at "result.data" is not JSON array text, and
            // nothing here catches it.
            arr = JArray.Parse(JsonHelper.getDestValue(json, "result.data"));
            if (arr.Count == 0)
            {
                DataTableSetter dtS = new DataTableSetter();
                dt = dtS.setDgvInterfaceDataTable();
            }
            else
            {
                // Newtonsoft builds the columns from the JSON property names, so each object must
                // carry InterfaceName and ID for the bindings below; AcceptChanges marks the
                // converted rows as unchanged.
                dt = (DataTable)arr.ToObject(typeof(DataTable));
                dt.AcceptChanges();
                cbx.DataSource = dt;
                cbx.DisplayMember = "InterfaceName";
                cbx.ValueMember = "ID";
            }
        }

        public void setCbxDictionaryDataSource(string interfaceDr, string dicType, UIComboBox cbx)
        {
            MIIrisServices miS = new MIIrisServices();
            DataTable dt = new DataTable();
            JObject json = miS.getSpecDictionary(interfaceDr, dicType);
            JArray arr = new JArray();
            arr = JArray.Parse(JsonHelper.getDestValue(json, "result.data"));
            if (arr.Count == 0)
            {
                DataTableSetter dtS = new DataTableSetter();
                dt = dtS.setDgvInterfaceDataTable();
                // Unbinding stops entries from an earlier dictionary type staying visible when the
                // new query returns nothing.
                cbx.DataSource = null;
            }
            else
            {
                dt = (DataTable)arr.ToObject(typeof(DataTable));
                dt.AcceptChanges();
                cbx.DataSource = dt;
                cbx.DisplayMember = "name";
                cbx.ValueMember = "code";
            }
        }

        public string getCbxSelectedValue(UIComboBox cbx, string selectedName)
        {
            // Any failure, such as no bound table, SelectedIndex -1 or an unknown column name,
            // yields an empty string.
            try
            {
                DataTable dtTemp = (DataTable)cbx.DataSource;
                int indexNum = cbx.SelectedIndex;
                return dtTemp.Rows[indexNum][selectedName].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 仅供[医保接口管理]使用！获取交易接口信息
        /// </summary>
        /// <param name="cbx"></param>
        public void getCurrentPageInterfaceInfo(UIComboBox cbx)
        {
            int indexNum = cbx.SelectedIndex;
            DataTable dtTemp = (DataTable)cbx.DataSource;

            // The choice depends only on row position, so the order of rows in the bound table
            // decides which interface sits at index 2.
            if (indexNum != 2)
            {
                Global.pat.insuplc_admdvs = "";
            }
            else// 省医保才作区分
            {
                Global.pat.insuplc_admdvs = "519900";
            }
            // Unlike getCbxSelectedValue there is no catch, so a missing selection, an absent
            // column or a non-numeric ID throws partway, after insuplc_admdvs has already been
            // set.
            Global.inf.hospitalNO = dtTemp.Rows[indexNum]["HospitalNO"].ToString();
            Global.inf.hospitalName = dtTemp.Rows[indexNum]["HospitalName"].ToString();
            Global.inf.centerURL = dtTemp.Rows[indexNum]["CenterURL"].ToString();
            Global.inf.areaCode = dtTemp.Rows[indexNum]["AreaCode"].ToString();
            Global.inf.interfaceDr = int.Parse(dtTemp.Rows[indexNum]["ID"].ToString());
        }


    }
}
