using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace DordaVik.Tests
{
    /// <summary>
    /// Does the HIS's part in the tests: builds requests as the HIS sends them (the shared sample
    /// hospital, operator and patient) and calls InsuBusiness with them.
    /// </summary>
    static class His
    {
        public static readonly InsuBusiness Insu = new InsuBusiness();

        public static JObject Request(string businessType, JObject param = null, JObject insuAdmObj = null)
        {
            JObject jo = new JObject
            {
                ["businessType"] = businessType,
                ["hospID"] = 1,
                ["session"] = new JArray(new JObject { ["userCode"] = "demo", ["userName"] = "演示收费员" }),
                ["interfaceinfo"] = new JObject
                {
                    ["HospitalDr"] = 1, ["HospitalName"] = "示例医院", ["ID"] = 1, ["insuRegionInterfaceDr"] = "1",
                    ["InterfaceID"] = "1", ["CenterURL"] = "", ["CenterURL2"] = "", ["AreaCode"] = "520100",
                    ["DLLName"] = "DordaVik.dll", ["HospitalNO"] = "H52010000001"
                },
                ["params"] = new JArray(param ?? new JObject())
            };
            if (insuAdmObj != null) jo["insuAdmObj"] = insuAdmObj;
            return jo;
        }

        /// <summary>insuAdmObj of the sample inpatient (admID 1001) registered under the centre's visit id.</summary>
        public static JObject AdmObj(string mdtrtID, string setlID = "") => new JObject
        {
            ["admID"] = 1001, ["psn_no"] = "520000000001", ["mdtrt_id"] = mdtrtID, ["insuplc_admdvs"] = "520100", ["psn_name"] = "张三", ["insutype"] = "310",
            ["setl_id"] = setlID, ["inDays"] = "3", ["inTimes"] = "1", ["admDateTime"] = "2026-12-01 08:00:00", ["disDateTime"] = "2026-12-04 10:00:00"
        };

        /// <summary>Z2C of the sample inpatient's registration.</summary>
        public static JObject CancelRegistration(string mdtrtID) =>
            Call(Insu.Register, Request("Z2C", new JObject { ["admID"] = 1001, ["psn_no"] = "520000000001", ["mdtrt_id"] = mdtrtID }, AdmObj(mdtrtID)));

        /// <summary>Calls one InsuBusiness method and parses what it returns ("" stays an empty object).</summary>
        public static JObject Call(Func<string, string> method, JObject request)
        {
            string ret = method(request.ToString());
            return string.IsNullOrEmpty(ret) || !ret.TrimStart().StartsWith("{") ? new JObject { ["text"] = ret } : JObject.Parse(ret);
        }
    }

    /// <summary>
    /// Answers the windows a job opens, as the operator would: waits for a form of the given type
    /// to show and runs the answer on the form's own thread.
    /// </summary>
    static class Ui
    {
        /// <summary>Texts of the message boxes the jobs showed, in order.</summary>
        public static readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
        /// <summary>The button the next message boxes are answered with.</summary>
        public static DialogResult MessageAnswer = DialogResult.OK;

        /// <summary>Answers every message box a job shows, as the operator would, and records its text.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void AnswerMessageBoxes()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(200);
                    Form box;
                    try { box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible); }
                    catch (InvalidOperationException) { continue; }
                    if (box == null) continue;
                    Messages.Enqueue((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                    try { box.Invoke(new Action(() => box.DialogResult = MessageAnswer)); } catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public static string[] TakeMessages()
        {
            List<string> texts = new List<string>();
            while (Messages.TryDequeue(out string text)) texts.Add(text);
            return texts.ToArray();
        }

        /// <summary>Runs the answer on the form's thread once a form of type T shows (and, given <paramref name="ready"/>, is ready on its thread).</summary>
        public static Task Answer<T>(Action<T> act, int seconds = 90, Func<T, bool> ready = null) where T : Form
        {
            return Task.Run(() =>
            {
                DateTime until = DateTime.Now.AddSeconds(seconds);
                while (DateTime.Now < until)
                {
                    T form = Open<T>();
                    if (form != null && ready != null && !(bool)form.Invoke(new Func<bool>(() => ready(form)))) form = null;
                    if (form != null)
                    {
                        Thread.Sleep(300);
                        form.Invoke(new Action(() => { MarshalToThisThread(); act(form); }));
                        return;
                    }
                    Thread.Sleep(100);
                }
                throw new TimeoutException(typeof(T).Name + " did not open");
            });
        }

        /// <summary>
        /// Mono keeps ONE marshalling control for WindowsFormsSynchronizationContext, made on the first thread that
        /// used it (an earlier form's thread, ended by now), so a BackgroundWorker of a later form would never report
        /// back to that form's thread (.NET keeps one per thread): point it at the calling form's thread.
        /// </summary>
        public static void MarshalToThisThread()
        {
            Control marshal = new Control();
            IntPtr handle = marshal.Handle;
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, marshal);
        }

        /// <summary>Runs a form's control handler (private *_Click and the like) as a click on it would.</summary>
        public static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>A control (or other field) of a form by its name.</summary>
        public static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        public static T Open<T>() where T : Form
        {
            try
            {
                return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>Runs a form's job code on a thread of its own, as STA.cs does, and waits for it.</summary>
        public static void OnStaThread(Action job)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { job(); } catch (Exception ex) { error = ex; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw error;
        }
    }

    /// <summary>Reads the stand-ins' stores, to see what a job wrote there.</summary>
    static class Store
    {
        static string Dir => Environment.GetEnvironmentVariable("DORDAVIK_STUBDATA") ?? "stubdata";

        public static DataTable Query(string dbFile, string sql, params object[] args)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(Dir, dbFile)))
            {
                con.Open();
                SqliteCommand cmd = new SqliteCommand(sql, con);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                DataTable dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
