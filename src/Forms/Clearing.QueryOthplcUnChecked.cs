/*
 * Gives the Clearing form a private query method that only forwards to QueryOthplcUnCheckData.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using PTControl;
using DordaVik.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// Adds no handling of its own, so the result and errMsg come straight from
        /// QueryOthplcUnCheckData.
        /// </summary>
        private int QueryOthplcUnChecked(out string errMsg) => QueryOthplcUnCheckData(out errMsg);
    }
}
