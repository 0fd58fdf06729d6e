using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DordaVik.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using Xunit.Abstractions;

namespace DordaVik.Tests
{
    /// <summary>Jobs 44-62: the form 异常处理 that AgentFun Exception opens.</summary>
    public class HandleExceptionTests
    {
        readonly ITestOutputHelper log;
        public HandleExceptionTests(ITestOutputHelper log) { this.log = log; }

        /// <summary>Opens 异常处理 as AgentFun Exception does, lets the operator work on it, closes it.</summary>
        static void OnForm(Action<HandleException> work)
        {
            Task answer = Ui.Answer<HandleException>(f => { try { work(f); } finally { f.Close(); } });
            JObject ret = His.Call(His.Insu.AgentFun, His.Request("Exception"));
            answer.Wait();
        }

        static T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>Clicks a button of the form (its Click event, as the designer wired it).</summary>
        static void Click(Form f, string button) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(f, button), new object[] { EventArgs.Empty });

        /// <summary>Outpatient settlement of admID 2001 through 门诊综合服务 (jobs 10, 27, 28).</summary>
        static JObject OutpatientSettlement()
        {
            Task t = Ui.Answer<OutPatientIntegratedServices>(f => { Click(f, "btReadCard"); Click(f, "btSettlement"); });
            JObject ret = His.Call(His.Insu.Settlement, His.Request("M5", new JObject { ["admID"] = 2001, ["recordID"] = "2001001", ["billID"] = "2001001" }));
            t.Wait();
            return ret;
        }

        [Fact]
        public void Explore()
        {
            JObject ret = OutpatientSettlement();
            log.WriteLine(ret.ToString());
            log.WriteLine(string.Join("\n", Ui.TakeMessages()));
            OnForm(f =>
            {
                Click(f, "btnQuerySettleRec");
                DataGridView g = Get<DataGridView>(f, "dgvSettlRecord");
                log.WriteLine("rows " + g.Rows.Count + " current " + (g.CurrentRow?.Index.ToString() ?? "null"));
            });
            log.WriteLine(string.Join("\n", Ui.TakeMessages()));
        }
    }
}
