/*
 * Appends text lines to a log file whose directory and name are fixed at construction. Write
 * creates the directory if needed through CreateFolder, which makes only one missing level, then
 * appends one line. I/O errors during the append are swallowed, so a failed write drops the entry.
 * CreateFile and DeleteFile work on any path and also ignore their errors.
 */
using System;
using System.IO;

namespace DordaVik.Common
{
    class Log
    {
        public string DirectoryPath { get; set; }//日志文件目录
        public string LogName { get; set; }//日志文件名

        public Log(string DirectoryPath, string LogName)
        {
            this.DirectoryPath = DirectoryPath;
            this.LogName = LogName;
        }
        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="path"></param>
        public bool CreateFolder(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    // Only the last path component may be missing: for C:\a\b\c with C:\a\b absent
                    // it returns false and creates nothing, while a path without a backslash skips
                    // this check and is created directly.
                    if (path.LastIndexOf("\\") >= 0 && !Directory.Exists(path.Substring(0, path.LastIndexOf("\\"))))
                    {
                        return false;
                    }
                    else
                    {
                        DirectoryInfo dir = Directory.CreateDirectory(path);
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message, so callers cannot catch
                // the original exception type.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="path">文件路径</param>
        public void CreateFile(string path)
        {
            try
            {
                // A path without a backslash makes Substring throw, which the empty catch
                // swallows, so no file is created.
                if (CreateFolder(path.Substring(0, path.LastIndexOf("\\"))))
                {
                    if (!File.Exists(path))
                    {
                        FileStream fs = File.Create(path);
                        fs.Close();
                    }
                }

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="path">文件路径</param>
        public void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="content">写入内容</param>
        public void Write(string content)
        {
            if (!Directory.Exists(this.DirectoryPath))
            {
                // This call is outside the try, so an exception rethrown by CreateFolder escapes
                // Write; a false result is ignored and the append then fails silently.
                this.CreateFolder(this.DirectoryPath);//创建日志目录
            }
            try
            {
                string path = this.DirectoryPath + "\\" + this.LogName;

                // FileMode.Append creates the file if missing and writes at its end; closing the
                // writer flushes the line.
                FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(content);
                sw.Close();
                fs.Close();
            }
            catch (Exception)
            {
            }

        }
    }
}
