/*
 * Checks that AES encryption through EncryptionAlgorithm changes the text and that Decrypt gives
 * the original back.
 */
using System.Security.Cryptography;
using Model.Encryption;
using Xunit;

namespace FTApiCall.Tests
{
    public class EncryptionAlgorithmTests
    {
        [Fact]
        public void DecryptGivesBackWhatEncryptHid()
        {
            string strText = "user1";
            string strCipher = EncryptionAlgorithm.Encrypt<AesManaged>(strText);

            Assert.NotEqual(strText, strCipher);
            Assert.Equal(strText, EncryptionAlgorithm.Decrypt<AesManaged>(strCipher));
        }
    }
}
