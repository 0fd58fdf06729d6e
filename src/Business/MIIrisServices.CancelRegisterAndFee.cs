/*
 * Three methods share one pattern: each builds a JSON request from the shared Global interface,
 * patient and user state, sends it through invoker.invokeInsuService, and checks the reply with
 * JsonHelper.parseIrisRtnValue. Each returns PtConst.SUCCESS or PtConst.ERROR and passes the reply
 * or an error text back through an out string. Exceptions are caught and turned into ERROR with
 * the exception message. Global.pat must already hold the current patient, because every request
 * reads its mdtrtID.
 */
using System;

using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 取消登记
        /// </summary>
        /// <param name="type"></param>
        /// <param name="outParam">输出：成功返回平台返回信息，失败返回错误信息</param>
        /// <returns></returns>
        public int cancleRegister( int type, out string outParam ) {
            outParam = "";
            try {
                string msg;
                // On a dynamic JObject, each property assignment below adds a key of that name to
                // the request.
                dynamic par = new JObject();
                par.HospitalDr = Global.inf.hospitalDr;
                par.InterfaceDr = Global.inf.interfaceDr;
                par.AdmDr = Global.pat.adm_Dr;
                par.PersonalNO = Global.pat.psn_no;
                par.InsuRegID = Global.pat.mdtrtID;
                // The cancel time is taken from the local clock as text, for example 2024-01-05
                // 09:30:00.
                par.CancleRegDate = DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" );
                par.Type = type;
                par.ValidFlag = -1;
                par.updateUserID = Global.user.ID;
                string sql = "09010044";
                // The service code and par are wrapped into one request by setIrisInpar, and its
                // string form is what gets sent.
                string retStr = JsonHelper.setIrisInpar( sql, par ).ToString();
                JObject jo = invoker.invokeInsuService( retStr, "取消云医保平台登记信息" );
                if ( JsonHelper.parseIrisRtnValue( jo, out msg ) != PtConst.SUCCESS ) {
                    outParam = "退结算失败，请根据输入条件检查是否存在该笔数据！" + msg;
                    return PtConst.ERROR;
                }
                // On success the caller receives the full reply JSON rather than just the parsed
                // message.
                outParam = jo.ToString();
                return PtConst.SUCCESS;
            } catch ( Exception x ) {
                outParam = ( "取消登记异常:" + x.Message );
                return PtConst.ERROR;
            }
        }

        /// <summary>
        /// 删除医保平台活动患者的费用|还是单条
        /// </summary>
        /// <param name="errMsg">返回错误信息</param>
        /// <returns></returns>
        public int deleteFee( out string errMsg ) {
            try {
                dynamic par = new JObject();
                // Unlike the other two methods, the service code goes straight into par as a field
                // instead of through setIrisInpar.
                par.code = "09010048";
                par.HospitalDr = Global.inf.hospitalDr;
                par.admID = Global.pat.adm_Dr;
                par.mdtrt_id = Global.pat.mdtrtID;
                par.updateUserID = Global.user.ID;
                JObject jo = invoker.invokeInsuService( par.ToString(), "删除2301明细" );

                // errMsg is assigned by parseIrisRtnValue on both outcomes, so on success it holds
                // whatever that call wrote.
                if ( JsonHelper.parseIrisRtnValue( jo, out errMsg ) != PtConst.SUCCESS ) {
                    return PtConst.ERROR;
                }
                return PtConst.SUCCESS;
            } catch ( Exception e ) {
                errMsg = ( "deleteFee 异常：" + e.Message );
                return PtConst.ERROR;
            }
        }

        /// <summary>
        /// his传入的费用明细 转换为 医保码明细
        /// </summary>
        public int convertHisFeeWithInsuCode( JObject joHisFee, out string outParam )
        {
            outParam = "";
            try
            {
                string msg;
                // joHisFee["result"] must hold an array. Anything else makes FromObject throw, and
                // the catch below turns that into ERROR.
                JArray jaHisFee = JArray.FromObject(joHisFee["result"]);
                JObject par = JsonHelper.setIrisInpar( "09010045", jaHisFee );
                // These keys are added at the top level of the wrapped request. JObject.Add throws
                // on a duplicate name, which would also end in the catch.
                par.Add( "mdtrt_id", Global.pat.mdtrtID );
                par.Add( "med_type", Global.pat.medType );
                par.Add( "psn_no", Global.pat.psn_no );
                
                JObject jo = invoker.invokeInsuService( par.ToString(), "根据HIS的费用明细获取对照关系" );
                if ( JsonHelper.parseIrisRtnValue( jo, out msg ) != PtConst.SUCCESS )
                {
                    outParam = msg;
                    return PtConst.ERROR;
                }
                outParam = jo.ToString();
                return PtConst.SUCCESS;
            }
            catch ( Exception x )
            {
                outParam = "convertHisFeeWithInsuCode 异常：" + x.Message;
                return PtConst.ERROR;
            }
        }
    }
}
