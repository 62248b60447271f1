using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BellaLia.Helper
{
    /// <summary>
    /// AES encryption of the texts the program stores and sends: the tracker logs on disk, the
    /// signed-in request bodies and the tenancy name. Output is base64 of the random IV followed by
    /// the cipher text. The file depends on nothing else of the program, so the server compiles the
    /// same file.
    /// </summary>
    public static class ElbetoCryptography
    {
        private static readonly byte[] key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("BellaLia.ElbetoCryptography.SharedKey.v1"));

        public static string Encrypt(string plainText)
        {
            if (plainText == null)
            {
                return string.Empty;
            }

            using var aes = Aes.Create();
            aes.Key = key;
            aes.GenerateIV();
            using var output = new MemoryStream();
            output.Write(aes.IV, 0, aes.IV.Length);
            using (var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
            {
                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                cryptoStream.Write(plainBytes, 0, plainBytes.Length);
            }
            return Convert.ToBase64String(output.ToArray());
        }

        /// <summary>
        /// Empty for text that is not base64 or not encrypted with this key.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            try
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                using var aes = Aes.Create();
                aes.Key = key;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(cipherBytes, iv, iv.Length);
                aes.IV = iv;
                using var input = new MemoryStream(cipherBytes, iv.Length, cipherBytes.Length - iv.Length);
                using var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
                using var reader = new StreamReader(cryptoStream, Encoding.UTF8);
                return reader.ReadToEnd();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
