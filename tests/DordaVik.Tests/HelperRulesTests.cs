using System;
using System.Xml;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>The JsonHelper / XmlHelper rules every job rests on.</summary>
    public class HelperRulesTests
    {
        [Fact]
        public void Envelopes_read_back_through_their_parsers()
        {
            JObject ok = JObject.Parse(JsonHelper.setIrisReturnValue(0, "登记成功", new JObject { ["settlInfo"] = new JObject { ["setl_id"] = "JS1" } }).ToString());
            Assert.Equal(0, JsonHelper.parseIrisRtnValue(ok, out string msg));
            Assert.Equal("登记成功", msg);
            Assert.Equal("JS1", JsonHelper.getDestValue(ok, "result.settlInfo.setl_id"));

            JObject error = JObject.Parse(JsonHelper.setExceptionJson(-100, "初始化银海COM组件失败", "找不到组件").ToString());
            Assert.Equal(-100, JsonHelper.parseIrisRtnValue(error, out msg));
            Assert.Contains("初始化银海COM组件失败", msg);
            Assert.Contains("找不到组件", msg);
            Assert.Equal("", JsonHelper.getDestValue(error, "result"));

            // A reply without the envelope's code is a failure too, whoever's shape it has.
            Assert.NotEqual(0, JsonHelper.parseIrisRtnValue(new JObject { ["data"] = "x" }, out msg));
            Assert.NotEqual(0, JsonHelper.parseCenterRtnValue(JObject.Parse(@"{""infcode"":-1,""err_msg"":""签到失败""}"), out msg));
            Assert.Equal("签到失败", msg);
            Assert.NotEqual(0, JsonHelper.parseMPRtnValue(JObject.Parse(@"{""infcode"":-1,""err_msg"":""解密失败""}"), out msg));
            Assert.Equal("解密失败", msg);
        }

        [Theory]
        [InlineData("output.prm_akc190", "ZY1")]
        [InlineData("output.sqldata.row[1].yka105", "2")]
        [InlineData("output.single.row[0].yka105", "9")]
        [InlineData("output.count", "3")]
        [InlineData("output.sqldata.row[0]", @"{""yka105"":""1""}")]
        [InlineData("output.prm_none", "")]
        [InlineData("output.sqldata.row[5].yka105", "")]
        [InlineData("nothing.at.all", "")]
        public void getDestValue_follows_dotted_and_indexed_paths(string path, string expected)
        {
            JObject jo = JObject.Parse(@"{""output"":{""prm_akc190"":""ZY1"",""count"":3,
                ""sqldata"":{""row"":[{""yka105"":""1""},{""yka105"":""2""}]},""single"":{""row"":{""yka105"":""9""}}}}");
            Assert.Equal(expected, JsonHelper.getDestValue(jo, path));
        }

        [Fact]
        public void Centre_XML_replies_become_JSON_under_their_root()
        {
            XmlHelper xml = new XmlHelper();
            const string ns = @" xmlns:json=""http://james.newtonking.com/projects/json""";
            JObject one = JObject.Parse(xml.ToJSON("<output" + ns + "><prm_akc190>ZY1</prm_akc190><sqldata><row json:Array=\"true\"><yka105>1</yka105></row></sqldata></output>"));
            Assert.Equal("ZY1", JsonHelper.getDestValue(one, "output.prm_akc190"));
            Assert.Single((JArray)one["output"]["sqldata"]["row"]);

            JObject several = JObject.Parse(xml.ToJSON("<output><sqldata><row><yka105>1</yka105></row><row><yka105>2</yka105></row></sqldata></output>"));
            Assert.Equal("2", JsonHelper.getDestValue(several, "output.sqldata.row[1].yka105"));

            Assert.Equal("<input><prm_akc190>ZY1</prm_akc190></input>", xml.ToXML(@"{""input"":{""prm_akc190"":""ZY1""}}"));
            Assert.Throws<XmlException>(() => xml.ToJSON("交易失败：就诊编号不存在"));
        }
    }
}
