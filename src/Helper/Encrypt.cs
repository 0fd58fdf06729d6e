using System;
using System.Security.Cryptography;
using System.Text;

namespace DordaVik.Helper
{
    /// <summary>
    /// 时间戳
    /// </summary>
    public static class TimeStamp
    {
        /// <summary>
        /// 10位时间戳: seconds since 1970-01-01 UTC.
        /// </summary>
        public static long get10()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }

    /// <summary>
    /// Nonce and hex helpers for the signed centre file download.
    /// </summary>
    public static class JAVASHA256
    {
        private const string chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        private static readonly Random random = new Random();

        /// <summary>
        /// 随机字符串 of letters and digits
        /// </summary>
        public static string getRandomString(int length)
        {
            StringBuilder sb = new StringBuilder(length);
            for (int i = 0; i < length; i++)
                sb.Append(chars[random.Next(chars.Length)]);
            return sb.ToString();
        }

        /// <summary>
        /// 字节转十六进制 (lower case)
        /// </summary>
        public static string byte2Hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }

    /// <summary>
    /// 加密
    /// </summary>
    public static class Encrypt
    {
        /// <summary>
        /// SHA-256 digest of the UTF-8 text
        /// </summary>
        public static byte[] SHA256Encrypt(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
        }
    }
}
