using System;
using System.IO;
using System.Text;

namespace HisHost
{
    /// <summary>
    /// Does the HIS's part and no more: creates DordaVik.InsuBusiness, calls the method named on the
    /// command line with the text of a request file, and prints the string it returns.
    /// Usage: HisHost.exe Init|GetPatientInfo|Register|FeeUpload|Settlement|AgentFun|PlatformDirectConnect request.json
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: HisHost.exe <method> <request.json>");
                return 2;
            }
            Console.OutputEncoding = Encoding.UTF8;
            string request = File.ReadAllText(args[1], Encoding.UTF8);
            DordaVik.InsuBusiness insu = new DordaVik.InsuBusiness();
            var method = typeof(DordaVik.InsuBusiness).GetMethod(args[0], new[] { typeof(string) });
            if (method == null)
            {
                Console.Error.WriteLine("unknown method " + args[0]);
                return 2;
            }
            Console.WriteLine((string)method.Invoke(insu, new object[] { request }));
            return 0;
        }
    }
}
