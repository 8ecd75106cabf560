/*
 * Checks how GetSmartConnectionString treats text from CryptorEngine. A connection string
 * encrypted by the engine is turned back into the plain string. Base64 text that Decrypt rejects
 * yields an empty string.
 */
using System;
using System.Text;
using EnCryptDecrypt;
using Xunit;

namespace HotelAndBar_V1.Tests
{
    public class CryptorEngineTests
    {
        [Fact]
        public void EncryptedConnectionStringIsDecrypted()
        {
            string plain = "Data Source=127.0.0.1,14330;Initial Catalog=HotelAndBar_V1;User ID=sa;Password=x";
            string encrypted = CryptorEngine.Encrypt(plain, true);
            // Without this check, an Encrypt that returned its input would let the next assert
            // pass with no decryption at all.
            Assert.NotEqual(plain, encrypted);
            Assert.Equal(plain, CommonUtility.GetSmartConnectionString(encrypted));
        }

        [Fact]
        public void ForeignTextIsNeitherDecryptedNorKept()
        {
            // Base64 of 16 bytes that are not this engine's cipher: Decrypt throws, and it is no connection string.
            string foreign = Convert.ToBase64String(Encoding.ASCII.GetBytes("not-a-cipher-16b"));
            Assert.ThrowsAny<Exception>(() => CryptorEngine.Decrypt(foreign, true));
            Assert.Equal(string.Empty, CommonUtility.GetSmartConnectionString(foreign));
        }
    }
}
