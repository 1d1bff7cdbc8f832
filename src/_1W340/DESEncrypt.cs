using System;
using System.Security.Cryptography;
using System.Text;

namespace _1W340
{
    /// <summary>
    /// DES text encryption for the saved password (Settings.PWD) and the login form fields.
    /// The result is upper-case hex text of the UTF-8 bytes encrypted with DES-CBC and PKCS7
    /// padding; key and IV are the same fixed eight ASCII characters.
    /// </summary>
    public static class DESEncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("W340dEsK");

        public static string Encrypt(string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform encryptor = des.CreateEncryptor(Key, Key))
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                byte[] output = encryptor.TransformFinalBlock(input, 0, input.Length);
                StringBuilder hex = new StringBuilder(output.Length * 2);
                foreach (byte b in output)
                {
                    hex.Append(b.ToString("X2"));
                }
                return hex.ToString();
            }
        }

        /// <summary>
        /// Reverses Encrypt. Text that is not such hex, or was made with another key, throws.
        /// </summary>
        public static string Decrypt(string text)
        {
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform decryptor = des.CreateDecryptor(Key, Key))
            {
                byte[] output = decryptor.TransformFinalBlock(input, 0, input.Length);
                return Encoding.UTF8.GetString(output);
            }
        }
    }
}
