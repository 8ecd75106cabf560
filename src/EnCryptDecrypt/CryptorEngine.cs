using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace EnCryptDecrypt
{
    /// <summary>
    /// Encrypts and decrypts config values (the connection string, appSettings Key0): TripleDES, Base64 text.
    /// The key is appSettings "SecurityKey" when set, else the built-in key; with useHashing its MD5 hash is the key.
    /// </summary>
    public class CryptorEngine
    {
        private const string DefaultKey = "TableFlowBilling@Config#";

        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);
            using (TripleDESCryptoServiceProvider tdes = CreateProvider(useHashing))
            using (ICryptoTransform transform = tdes.CreateEncryptor())
            {
                byte[] resultArray = transform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
        }

        /// <summary>
        /// Throws (FormatException, CryptographicException) when the text is not this class's cipher text.
        /// </summary>
        public static string Decrypt(string cipherString, bool useHashing)
        {
            byte[] toDecryptArray = Convert.FromBase64String(cipherString);
            using (TripleDESCryptoServiceProvider tdes = CreateProvider(useHashing))
            using (ICryptoTransform transform = tdes.CreateDecryptor())
            {
                byte[] resultArray = transform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                return Encoding.UTF8.GetString(resultArray);
            }
        }

        private static TripleDESCryptoServiceProvider CreateProvider(bool useHashing)
        {
            string key = ConfigurationManager.AppSettings["SecurityKey"];
            if (string.IsNullOrEmpty(key)) key = DefaultKey;

            byte[] keyArray;
            if (useHashing)
            {
                using (MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider())
                    keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            else
                keyArray = Encoding.UTF8.GetBytes(key);

            return new TripleDESCryptoServiceProvider
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
        }
    }
}
