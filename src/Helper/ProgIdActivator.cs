/*
 * Resolves a COM ProgID to a Type. It asks the platform first, and if that throws
 * NotImplementedException it scans the DLLs beside this assembly for an exported type whose
 * ProgIdAttribute is exactly equal; it returns null if none matches.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DordaVik.Helper
{
    /// <summary>
    /// 按ProgID取COM组件类型。平台不能按ProgID激活时（Mono），像注册表那样在本程序目录的程序集中
    /// 找带该[ProgId]的类型。
    /// </summary>
    static class ProgIdActivator
    {
        public static Type GetTypeFromProgID(string progID)
        {
            try
            {
                // An unregistered ProgID gives null here, and no DLL scan happens.
                return Type.GetTypeFromProgID(progID);
            }
            catch (NotImplementedException)
            {
                string dir = Path.GetDirectoryName(typeof(ProgIdActivator).Assembly.Location);
                foreach (string dll in Directory.GetFiles(dir, "*.dll"))
                {
                    try
                    {
                        // DLLs that fail to load or to enumerate their types are skipped.
                        foreach (Type t in Assembly.LoadFrom(dll).GetExportedTypes())
                        {
                            ProgIdAttribute attr = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
                            if (attr != null && attr.Value == progID) return t;
                        }
                    }
                    catch (Exception) { }
                }
                return null;
            }
        }
    }
}
