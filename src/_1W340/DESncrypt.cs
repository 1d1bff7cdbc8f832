using System;
using System.Security.Cryptography;
using System.Text;

namespace _1W340
{
    /// <summary>
    /// TripleDES encryption for the encrypted copies of the data files (CSVDemo). Each line is
    /// encrypted on its own (UTF-8, CBC, PKCS7) and written as base64 text.
    /// </summary>
    public static class DESncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("1W340-Data-Record-Key-24");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("W340IVec");

        public static string Encrypt3DES(string text)
        {
            using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
            using (ICryptoTransform encryptor = des.CreateEncryptor(Key, IV))
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
