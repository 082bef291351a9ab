/*
 * Encrypt and Decrypt both build their cipher through Create, so bytes decrypt only with the same
 * key and useHashing flag that made them.
 */
using System.Security.Cryptography;
using System.Text;

namespace CydeTo.Utils
{
    /// <summary>
    /// Triple-DES (ECB, PKCS7) over UTF-8 text; with useHashing the key is the MD5 of the given key.
    /// </summary>
    public static class CryptorEngine
    {
        static TripleDESCryptoServiceProvider Create(string key, bool useHashing)
        {
            // Without hashing, the UTF-8 key must be 16 or 24 bytes long or the Key setter throws.
            // With hashing, MD5 always yields 16 bytes, so any key text works.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            if (useHashing)
            {
                using (var md5 = new MD5CryptoServiceProvider())
                    keyBytes = md5.ComputeHash(keyBytes);
            }
            return new TripleDESCryptoServiceProvider { Key = keyBytes, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
        }

        public static byte[] Encrypt(string text, string key, bool useHashing)
        {
            // PKCS7 pads to whole 8-byte blocks: 5 bytes of text give 8 bytes out, and exactly 8
            // give 16.
            var data = Encoding.UTF8.GetBytes(text);
            using (var des = Create(key, useHashing))
            using (var transform = des.CreateEncryptor())
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        public static string Decrypt(byte[] data, string key, bool useHashing)
        {
            using (var des = Create(key, useHashing))
            using (var transform = des.CreateDecryptor())
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
        }
    }
}
