  /*
   * Builds JSON requests for the insurance service and sends each one through
   * InvokeHelper.invokeInsuService, tagged with a numeric transaction code and an event label.
   * Most methods wrap a caller-supplied object with JsonHelper.setIrisInpar. GetMappedHISDir and
   * both getSpecDictionary overloads assemble the params/code envelope by hand. Values from Global
   * (curEvt.jaSession, inf.hospitalDr, inf.interfaceDr, user.ID) are read at call time, so they
   * must be set first. In methods with a try block, an exception becomes a setExceptionJson result
   * with code -1. The two private escape helpers clean values that are spliced into SQL text.
   */
  using System;
  using System.Linq;
  using DordaVik.Helper;
  using DordaVik.Variables;
  using Newtonsoft.Json.Linq;
  namespace DordaVik.Business
  {
      internal partial class MIIrisServices
      {
  		   /// <summary>
  		   /// The one shared instance for every part of this class; some methods below still create
  		   /// their own InvokeHelper for each call.
  		   /// </summary>
  		   InvokeHelper invoker =new InvokeHelper();
          /// <summary>
          /// 获取已对照目录分页
          /// </summary>
          /// <param name="jaPagination"></param>
          /// <returns></returns>
          public JObject GetMappedHISDir(JArray jaPagination, JArray jaParams)
          {
              try
              {
                  // The envelope is built directly with pagination, session, params and code
                  // fields rather than through setIrisInpar, so the session array from
                  // Global.curEvt is sent with it.
                  dynamic joPara = new JObject();
                  joPara.pagination = jaPagination;
                  joPara.session = Global.curEvt.jaSession;
                  joPara.@params = jaParams;
                  joPara.code = "09010058";

                  // Uses the shared invoker field, whereas most methods below create a fresh
                  // InvokeHelper.
                  return invoker.invokeInsuService(joPara.ToString(), "获取已对照目录分页");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "获取已对照目录分页异常：" , err.Message);
              }
          }
          /// <summary>
          /// 获取未对照目录
          /// </summary>
          /// <param name="joHisRtnDir"></param>
          /// <returns></returns>
          public JObject GetNoMappHISDir(JObject joHisRtnDir)
          {
              try
              {
                  dynamic joPara = new JObject();
                  // Reads result.TotalCount and result.Data from an earlier HIS reply. If that
                  // reply has no "result" object, indexing the null token throws, and the catch
                  // returns the -1 error object.
                  joPara.TotalCount=joHisRtnDir["result"]["TotalCount"];
                  joPara.HospitalDr=Global.inf.hospitalDr;
                  joPara.InterfaceDr=Global.inf.interfaceDr;
                  joPara.Data=joHisRtnDir["result"]["Data"];
                  return invoker.invokeInsuService(JsonHelper.setIrisInpar("09010088", joPara).ToString(), "获取未对照目录");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "获取未对照目录异常：", err.Message);
              }
          }

          /// <summary>
          /// 手动修改医保目录表
          /// </summary>
          /// <param name="joIn"></param>
          /// <returns></returns>
          public JObject UpdateDirectoryBySelf(JObject joIn)
          {
              try
              {
                  // Deep cloning keeps the three Add calls from changing the caller's object.
                  // JObject.Add throws if joIn already has updateUserID, HospitalDr or
                  // InterfaceDr, and that exception is caught below.
                  JObject joPara = (JObject)joIn.DeepClone();
                  joPara.Add("updateUserID", Global.user.ID);
                  joPara.Add("HospitalDr", Global.inf.hospitalDr);
                  joPara.Add("InterfaceDr", Global.inf.interfaceDr);

                  string sJsonPar = JsonHelper.setIrisInpar("09010035", joPara).ToString();
                  InvokeHelper invokeHelper = new InvokeHelper();
                  return invokeHelper.invokeInsuService(sJsonPar, "手动修改医保目录表");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "手动修改医保目录表异常：", err.Message);
              }
          }

          /// <summary>
          /// 查询交易日志（冲正）
          /// </summary>
          /// <param name="joSqlStr"></param>
          /// <returns></returns>
          public JObject QueryTransactionLog(JObject joSqlStr)
          {
              try
              {
                  // The caller's object is passed unchanged as the payload for transaction
                  // 09010060.
                  string sJsonPar = JsonHelper.setIrisInpar("09010060", joSqlStr).ToString();
                  InvokeHelper invokeHelper = new InvokeHelper();
                  return invokeHelper.invokeInsuService(sJsonPar, "查询交易日志（冲正）");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "查询交易日志（冲正）异常：", err.Message);
              }
          }
          /// <summary>
          /// 查询结算信息(自定义SQL语句)
          /// </summary>
          /// <param name="joSqlStr"></param>
          /// <returns></returns>
          public JObject QuerySettlementInfo(JObject joSqlStr)
          {
              try
              {
                  // Transaction 09010059. The caller's object goes through as-is, so any SQL text
                  // it carries is not escaped here.
                  string sJsonPar = JsonHelper.setIrisInpar("09010059", joSqlStr).ToString();
                  InvokeHelper invokeHelper = new InvokeHelper();
                  return invokeHelper.invokeInsuService(sJsonPar, "查询结算信息");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "查询结算信息异常：", err.Message);
              }
          }
          /// <summary>
          /// 动态查询结算信息
          /// </summary>
          /// <param name="joSqlStr"></param>
          /// <returns></returns>
          public JObject DynamicQuerySettlInfo(JObject joSqlStr)
          {
              try
              {
                  // Same transaction code as DynamicQuery. The only difference is the fixed event
                  // label.
                  string sJsonPar = JsonHelper.setIrisInpar("09010081", joSqlStr).ToString();
                  InvokeHelper invokeHelper = new InvokeHelper();
                  return invokeHelper.invokeInsuService(sJsonPar, "动态查询结算信息");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "查询结算信息异常：", err.Message);
              }
          }

          /// <summary>
          /// 动态查询
          /// </summary>
          /// <param name="joSqlStr"></param>
          /// <returns></returns>
          public JObject DynamicQuery(JObject joSqlStr,string eventName)
          {
              try
              {
                  // Generic form of transaction 09010081. eventName labels both the service call
                  // and the error text, so a null eventName yields just "异常：" in the message.
                  string sJsonPar = JsonHelper.setIrisInpar("09010081", joSqlStr).ToString();
                  InvokeHelper invokeHelper = new InvokeHelper();
                  return invokeHelper.invokeInsuService(sJsonPar, eventName);
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, eventName + "异常：", err.Message);
              }
          }

          /// <summary>
          /// 查询结算信息(自定义SQL语句)
          /// </summary>
          /// <param name="joSqlStr"></param>
          /// <returns></returns>
          public JObject QuerySettlementSumInfo(JObject joSqlStr)
          {
              try
              {
                  // Transaction 09010061 reuses QuerySettlementInfo's event label and error text,
                  // so only the code tells the two requests apart.
                  string sJsonPar = JsonHelper.setIrisInpar("09010061", joSqlStr).ToString();
                  InvokeHelper invokeHelper = new InvokeHelper();
                  return invokeHelper.invokeInsuService(sJsonPar, "查询结算信息");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "查询结算信息异常：", err.Message);
              }
          }

          /// <summary>
          /// 查询指定字典信息
          /// </summary>
          /// <param name="interfaceDr"></param>
          /// <returns></returns>
          public JObject getSpecDictionary(string interfaceDr, string dicType)
          {
              // The first SELECT yields one row with empty Code, Name and PinyinSearchCode.
              // Through UNION ALL, the result therefore starts with that empty row even when no
              // dictionary entry matches.
              string sqlStr = " select '' Code,'' Name,'' PinyinSearchCode union all ";
              // interfaceDr is reduced to digits, e.g. "12 OR 1" becomes "121". dicType has its
              // quotes doubled, e.g. a'b becomes a''b, so it stays inside its literal.
              sqlStr += " SELECT B.Code,B.Descripts AS Name,'' PinyinSearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr WHERE A.Interface_Dr= " + EscapeSqlNumber(interfaceDr) + " And A.InsuCode = '" + EscapeSqlText(dicType) + "' ";
              JObject jo = new JObject();
              jo.Add("sqlStr", sqlStr);
              JArray ja = new JArray();
              ja.Add(jo);
              // Unlike GetMappedHISDir, no session is attached. There is also no try block, so
              // exceptions from building or invoking reach the caller.
              dynamic joPar = new JObject();
              joPar.@params = ja;
              joPar.code = "09010063";
              InvokeHelper invokeHelper = new InvokeHelper();
              return invokeHelper.invokeInsuService(joPar.ToString(), "查询指定字典信息");
          }

          /// <summary>
          /// 查询指定字典信息
          /// </summary>
          /// <param name="interfaceDr"></param>
          /// <returns></returns>
          public JObject getSpecDictionary(string interfaceDr, string dicType, string dicCode)
          {
              // Unlike the two-argument overload, there is no leading empty row, and B.Code
              // narrows the result to entries with that exact code.
              string sqlStr = "  ";
              // All three inputs pass through the same escaping as in the other overload before
              // concatenation.
              sqlStr += " SELECT B.Code,B.Descripts AS Name,'' PinyinSearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr WHERE A.Interface_Dr= " + EscapeSqlNumber(interfaceDr) + " And A.InsuCode = '" + EscapeSqlText(dicType) + "'  And B.Code = '" + EscapeSqlText(dicCode) + "' ";
              JObject jo = new JObject();
              jo.Add("sqlStr", sqlStr);
              JArray ja = new JArray();
              ja.Add(jo);
              dynamic joPar = new JObject();
              joPar.@params = ja;
              joPar.code = "09010063";
              InvokeHelper invokeHelper = new InvokeHelper();
              return invokeHelper.invokeInsuService(joPar.ToString(), "查询指定字典信息");
          }

          /// <summary>
          /// 动态查询患者就诊参保信息
          /// </summary>
          /// <param name="joSqlStr"></param>
          /// <returns></returns>
          public JObject DynamicQueryPatCurrentInsuInfo(JObject joSqlStr)
          {
              try
              {
                  // Transaction 09010082. The catch below reuses the settlement error text rather
                  // than this method's own label.
                  string sJsonPar = JsonHelper.setIrisInpar("09010082", joSqlStr).ToString();
                  InvokeHelper invokeHelper = new InvokeHelper();
                  return invokeHelper.invokeInsuService(sJsonPar, "动态查询患者就诊参保信息");
              }
              catch (Exception err)
              {
                  return JsonHelper.setExceptionJson(-1, "查询结算信息异常：", err.Message);
              }
          }

          /// <summary>
          /// Doubling each single quote keeps the value inside a quoted SQL literal. Null is
          /// returned as null, and string concatenation then inserts it as empty text.
          /// </summary>
          private static string EscapeSqlText(string value)
          {
              return value == null ? null : value.Replace("'", "''");
          }

          /// <summary>
          /// Keeps only characters for which char.IsDigit is true, which includes non-ASCII decimal
          /// digits as well as 0-9. For example, "7;DROP" becomes "7". Input with no digits becomes
          /// an empty string.
          /// </summary>
          private static string EscapeSqlNumber(string value)
          {
              return value == null ? null : new string(value.Where(char.IsDigit).ToArray());
          }
  		
      }
  }
