/*
 * Reads and writes a Windows INI file through the kernel32 private-profile functions, always
 * against the path given to the constructor. Values are read and written by section and key.
 * Deleting a section uses the same write call with a null key. DeleteAllSection first enumerates
 * the section names, then deletes each one and finally flushes the file.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DordaVik.Common
{
    class IniFile
    {
        public string FullPath;

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Ansi)]
        private static extern long WritePrivateProfileString(string section, string key,
            string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string section, string key,
            string def, StringBuilder retVal, int size, string filePath);

        //'用于读取所有Section的名称
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileSectionNames", CharSet = CharSet.Auto)]
        private static extern uint GetPrivateProfileSectionNames(IntPtr lpszReturnBuffer,
            uint nSize, string lpFileName);
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path"></param>
        public IniFile(string path)
        {
            this.FullPath = path;
        }
        /// <summary>
        /// 写入数据
        /// </summary>
        public void WriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.FullPath);
        }
        /// <summary>
        /// 取得所有的Section下的名称
        /// </summary>
        /// <returns></returns>
        public string[] getAllSectionName()
        {

            // 32767 characters, allocated as 65534 bytes because char is two bytes; the Auto
            // import resolves to the wide-character API, which matches that size.
            UInt32 MAX_BUFFER = 32767;
            string[] value = new string[0];
            IntPtr pReturnedString = Marshal.AllocCoTaskMem((Int32)MAX_BUFFER * sizeof(char));
            UInt32 bytesReturned = GetPrivateProfileSectionNames(pReturnedString, MAX_BUFFER, this.FullPath);
            if (bytesReturned != 0)
            {
                // The API returns names separated by null characters and counts them without the
                // final terminator: "A\0B\0\0" gives 4, reads as "A\0B\0", and splitting on the
                // single '\0' in new char[1] yields A and B.
                string local = Marshal.PtrToStringAuto(pReturnedString, (int)bytesReturned).ToString();
                value = local.Split(new char[1], StringSplitOptions.RemoveEmptyEntries);
            }
            // With no sections bytesReturned is 0, so the empty array is returned after the buffer
            // is freed.
            Marshal.FreeCoTaskMem(pReturnedString);  //释放内存 
            return value;
        }
        /// <summary>
        /// 取得该Section下对应的值
        /// </summary>
        public string ReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // A missing key yields the empty default; values longer than 254 characters are cut
            // off because the 255-character buffer includes the terminating null.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.FullPath);
            return temp.ToString();
        }
        /// <summary>
        /// 删除一个Section
        /// </summary>
        /// <param name="section"></param>
        public void DeleteSection(string section)
        {
            // A null key tells the API to remove the whole section with all its keys.
            WritePrivateProfileString(section, null, null, this.FullPath);
        }
        /// <summary>
        /// 删除所有的Section
        /// </summary>
        public void DeleteAllSection()
        {
            foreach (string name in getAllSectionName())
                DeleteSection(name);
            // With section, key and value all null the API flushes its cached copy of the file, so
            // the deletions reach disk.
            WritePrivateProfileString(null, null, null, this.FullPath);
        }
    }
}
