/*
 * Links the selected HIS charge item to the selected insurance center directory entry. It copies
 * the center code and name into the HIS grid row and builds a one-record JSON request. It sends
 * the request through InvokeHelper.invokeInsuService and sets the row's flag cell from the
 * returned errorCode. The finally block writes the request and response to the insurance log and
 * the global log.
 */
using System;
using System.Windows.Forms;
using Msg = Sunny.UI.UIMessageBox;
using msg = System.Windows.Forms.MessageBox;
using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        private void Mapping()
        {
            JObject ResultStr = new JObject();
            JObject InputParamJson = new JObject();
            // ReturnValue starts at -1, so the finally logging records a non-success code when the
            // method returns early or the service call throws.
            int ReturnValue = -1;
            try
            {
                // On either early return the finally block still runs and logs the empty request
                // and result objects.
                if (dgvHISDirectory.CurrentRow == null)
                {
                    msg.Show("请选择HIS目录");
                    return;
                }
                int hisIndex = dgvHISDirectory.CurrentRow.Index;
                if (dgvCenterDirectory.CurrentRow == null)
                {
                    msg.Show("请查询中心目录");
                    return;
                }
                int cenIndex = dgvCenterDirectory.CurrentRow.Index;
                DataTable dtHIS = (DataTable)dgvHISDirectory.DataSource;
                DataTable dtCen = (DataTable)dgvCenterDirectory.DataSource;
                // The grid shows the center code and name before the service call, so they stay
                // visible even when the mapping then fails.
                dgvHISDirectory.Rows[hisIndex].Cells["insuCode"].Value = dgvCenterDirectory.Rows[cenIndex].Cells["Code"].Value.ToString();
                dgvHISDirectory.Rows[hisIndex].Cells["insuName"].Value = dgvCenterDirectory.Rows[cenIndex].Cells["Name"].Value.ToString();
              
                // rbType is one-based: selecting the first option (index 0) sends HisType 1, and
                // its item text becomes HisTypeName.
                int rbType = rbgDirecType_C.SelectedIndex + 1;
                string rbName = rbgDirecType_C.Items[rbType - 1].ToString();

                JArray data = new JArray();
                dynamic YHData = new JObject();
                // A MapID of "0" means the item has no stored mapping yet, so ID is sent empty;
                // any other MapID is sent unchanged with the record.
                if (((DataRowView)dgvHISDirectory.Rows[hisIndex].DataBoundItem)["MapID"].ToString() == "0")
                {
                    YHData.ID = "";
                }
                else
                {
                    YHData.ID = ((DataRowView)dgvHISDirectory.Rows[hisIndex].DataBoundItem)["MapID"];
                }
                YHData.HospitalDr = Global.inf.hospitalDr;
                YHData.updateUserID = Global.user.ID;
                YHData.InterfaceDr = Global.inf.interfaceDr;
                YHData.HISCode = dgvHISDirectory.Rows[hisIndex].Cells["itemCode"].Value;
                YHData.HISName = dgvHISDirectory.Rows[hisIndex].Cells["itemDesc"].Value;
                YHData.ChargeItemDr = ((DataRowView)dgvHISDirectory.Rows[hisIndex].DataBoundItem)["ID"];
                YHData.DiretoryDr = ((DataRowView)dgvCenterDirectory.Rows[cenIndex].DataBoundItem)["medInsuDirectoryID"];
                YHData.State = 1;
                YHData.HisType = rbType;
                YHData.HisTypeName = rbName;
                YHData.InsuCode = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Code"].Value;
                YHData.InsuName = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Name"].Value;
                YHData.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                data.Add(YHData);
                InputParamJson = new JObject();
                // The request is shaped as {"params":[record],"code":...}.
                InputParamJson.Add(new JProperty("params", data));
                InputParamJson.Add("code", "09010040");
                InvokeHelper invoker = new InvokeHelper();
                ResultStr = invoker.invokeInsuService(InputParamJson.ToString(), "插入对照信息");
                // The int cast throws if errorCode is absent or not numeric, which leaves
                // ReturnValue at -1 for the log.
                ReturnValue = (int)ResultStr["errorCode"];
                // Only errorCode 0 counts as success; every other value marks the row as failed.
                if (ReturnValue == 0)
                {
                    dgvHISDirectory.Rows[hisIndex].Cells["flag"].Value = "已对照";
                }
                else
                {
                    dgvHISDirectory.Rows[hisIndex].Cells["flag"].Value = "对照失败";
                }
            }
            finally
            {
              
                invoker.saveYHLog("数据对照", InputParamJson.ToString(), DateTime.Now.ToString("yyyyMMddHHmmssnnn"), "", ResultStr.ToString(), ReturnValue, Global.user.ID + ":" + Global.user.name);
                Global.writeLog("数据对照(" + Global.user.ID + ":" + Global.user.name + ")", InputParamJson.ToString(), ResultStr.ToString());
            }
        }
    }
}
