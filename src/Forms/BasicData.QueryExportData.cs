/*
 * Gives the BasicData form a private export-query entry point that hands all work to
 * queryExportData_CallBack.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DordaVik.Helper;
using DordaVik.Properties;
using DordaVik.Services;
using System.IO.Compression;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// The callback's int result and errMsg are passed back unchanged, with no extra checks.
        /// </summary>
        private int QueryExportData(out string errMsg) => queryExportData_CallBack(out errMsg);
    }
}
