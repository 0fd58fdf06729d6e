/*
 * Declares, inside the HandleException form, a callback delegate type that takes one error message
 * string and returns nothing.
 */
using System.Management;
using System.Windows.Forms;
using FastReport.Utils;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Forms
{
    public partial class HandleException : System.Windows.Forms.Form
    {
        public delegate void callBack(string errMsg);
    }
}
