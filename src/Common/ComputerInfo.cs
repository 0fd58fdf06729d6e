using System;
using System.Management;
using System.Net;

namespace DordaVik.Common
{
    class ComputerInfo
    {
        /// <summary>
        /// 获取Mac地址
        /// </summary>
        /// <returns></returns>
        public String GetMAC()
        {
            try
            {
                string mac = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        mo.Dispose();
                        break;
                    }
                }
                moc = null;
                mc = null;

                return mac;
            }
            catch
            {
                return "unknow";
            }
        }
        /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <returns></returns>
        public string GetIP()
        {
            // This uses the second resolved address. It throws if the host resolves to fewer than
            // two addresses, and which family it is depends on the resolver's order.
            IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());
            String LocalIP = ipEntry.AddressList[1].ToString();
            return LocalIP;
        }
    }
}
