using System;
using System.Security.Cryptography;
using System.Text;

namespace VelroVel.Service.Core.Crypto
{
    /// <summary>
    /// Symmetric encryption of short strings (passwords, licence rows): AES with key and IV
    /// derived from the given key, so the same text and key always give the same Base64 string
    /// (licence rows are looked up by the encrypted value). Decrypting fails to an empty string.
    /// </summary>
    public class Due_CryptographyManager
    {
        public const string CRYPTO_KEY = "VelroVel.Due_CryptographyManager";

        public string Encrypt(string testo, string chiave)
        {
            if (testo == null) return null;
            using (var aes = CreaAes(chiave))
            using (var encryptor = aes.CreateEncryptor())
            {
                var bytes = Encoding.UTF8.GetBytes(testo);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public string Decrypt(string testoCifrato, string chiave)
        {
            if (string.IsNullOrEmpty(testoCifrato)) return string.Empty;
            try
            {
                using (var aes = CreaAes(chiave))
                using (var decryptor = aes.CreateDecryptor())
                {
                    var bytes = Convert.FromBase64String(testoCifrato);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        public string DecryptPassword(string passwordCifrata, string chiave)
        {
            return Decrypt(passwordCifrata, chiave);
        }

        private static Aes CreaAes(string chiave)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(chiave));
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(chiave));
            }
            return aes;
        }
    }
}
