using System;
using System.Security.Cryptography;
using System.Text;

namespace _1W340
{
    /// <summary>
    /// DES encryption for the web-interface calls in InterData: UTF-8 text, DES-CBC with PKCS7
    /// padding, key and IV the same fixed eight ASCII characters, base64 text.
    /// </summary>
    public static class DInter
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("W340iNtR");

        public static string Encrypt(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform encryptor = des.CreateEncryptor(Key, Key))
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>
        /// Encrypt, then escaped for use inside a URL query string.
        /// </summary>
        public static string EncryptN(string text)
        {
            return Uri.EscapeDataString(Encrypt(text));
        }

        public static string Decrypt(string text)
        {
            byte[] input = Convert.FromBase64String(text);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform decryptor = des.CreateDecryptor(Key, Key))
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
