/*
 * Reads the MAC address of the first IP-enabled network adapter through WMI and the machine's
 * local IPv4 address through DNS.
 */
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
                // Adapters are checked in WMI's enumeration order and the loop stops at the first
                // with IPEnabled true; if none qualifies, mac stays empty.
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
                // Any WMI failure, including a missing or null property, yields the fixed text
                // "unknow" instead of an exception.
                return "unknow";
            }
        }
        /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <returns></returns>
        public string GetIP()
        {
            // The first IPv4 address the host name resolves to.
            IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());
            // Needs at least one IPv4 address: otherwise Array.Find returns null, ToString throws,
            // and nothing here catches it.
            String LocalIP = Array.Find(ipEntry.AddressList, a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).ToString();
            return LocalIP;
        }
    }
}
