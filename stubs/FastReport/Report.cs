// Stand-in for the FastReport report library (FastReport.Report, FastReport.Utils.Res, the preview
// control and the designer control): written from this project's callers
// (Forms/SettlementChecklist.cs). There is no report engine: a Report keeps what it is given (the
// registered data, the loaded template, the properties) and its preview lists the registered data
// as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastReport
{
    public class Report : Component, ISupportInitialize
    {
        private readonly Dictionary<string, IEnumerable> data = new Dictionary<string, IEnumerable>();
        private string prepared;

        public bool NeedRefresh { get; set; }
        public string ReportResourceString { get; set; }
        public object Tag { get; set; }
        public Preview.PreviewControl Preview { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void RegisterData(IEnumerable data, string name)
        {
            this.data[name] = data;
        }

        /// <summary>
        /// Keeps the template text when the file is there.
        /// </summary>
        public void Load(string fileName)
        {
            if (File.Exists(fileName))
                ReportResourceString = File.ReadAllText(fileName);
        }

        /// <summary>
        /// Lists every registered source, one line per row with its public properties.
        /// </summary>
        public void Prepare()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, IEnumerable> source in data)
            {
                text.AppendLine("[" + source.Key + "]");
                if (source.Value == null)
                    continue;
                foreach (object row in source.Value)
                {
                    List<string> fields = new List<string>();
                    foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(row))
                        fields.Add(property.Name + "=" + property.GetValue(row));
                    text.AppendLine(string.Join("  ", fields));
                }
            }
            prepared = text.ToString();
        }

        public void ShowPrepared()
        {
            if (Preview != null)
                Preview.Text = prepared;
        }

        public void Show()
        {
            Prepare();
            ShowPrepared();
        }

        /// <summary>
        /// There is no designer; the report stays as it is.
        /// </summary>
        public void Design()
        {
        }
    }
}

namespace FastReport.Utils
{
    public static class Res
    {
        /// <summary>
        /// There are no texts to translate: nothing to load.
        /// </summary>
        public static void LoadLocale(string fileName)
        {
        }
    }
}

namespace FastReport.Preview
{
    /// <summary>
    /// Shows the prepared report text.
    /// </summary>
    public class PreviewControl : Control
    {
        public PreviewControl()
        {
            BackColor = Color.White;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}

namespace FastReport.Design.StandardDesigner
{
    public class DesignerControl : Control
    {
        public Report Report { get; set; }
    }
}

namespace FastReport.Data
{
    // BasicData.HISDirectory.cs imports this namespace and uses nothing from it.
    internal static class DataNamespace
    {
    }
}
