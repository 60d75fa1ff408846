/*
 * Hashes a password with SHA-256 and returns it as hex text, giving an empty string for null or
 * empty input.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SelvaRa.Online
{
    public class Password
    {
        public static string HashPassword(string pwd)
        {
            if (string.IsNullOrEmpty(pwd)) return "";
            SHA256 sha256 = new SHA256Managed();

            byte[] sha256Bytes = Encoding.Default.GetBytes(pwd);
            byte[] cryString = sha256.TransformFinalBlock(sha256Bytes, 0, sha256Bytes.Length);
            string hash = "";

            foreach (byte b in sha256.Hash)
            {
                // Each byte becomes its lowercase hex digits, so 0xAB gives "ab".
                hash += Convert.ToString(b, 16);
            }
            sha256.Clear();
            return hash;
        }
    }
}
