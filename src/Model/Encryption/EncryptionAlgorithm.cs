using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Model.Encryption
{
    /// <summary>
    /// A class implementing the basic symmetric algorithms for encryption and decryption.
    /// </summary>
    public class EncryptionAlgorithm
    {
        /// <summary>
        /// The string used as a Password while encrypting
        /// </summary>
        private const string PASS = "YOUR_PASSPHRASE";

        /// <summary>
        /// The string used as a Salt while encrypting
        /// </summary>
        private const string SALT = "YOUR_SALT";

        /// <summary>
        /// The function that handles the encryption for the given text using a specified symmetric algorithm (Triple DES, AES (Rijndael))
        /// </summary>
        /// <typeparam name="T">SymmetricAlgorithm</typeparam>
        /// <param name="value">Text to be encrypted</param>
        /// <returns>Encrypted Text</returns>
        /// <example>
        /// string text = "sample text";
        /// string pass1=EncryptionAlgorithm.Encrypt <AesManaged>(text);
        /// Console.WriteLine(pass1);
        /// </example>
        public static string Encrypt<T>(string value)
            where T : SymmetricAlgorithm, new()
        {
            using DeriveBytes rgb = new Rfc2898DeriveBytes(PASS, Encoding.Unicode.GetBytes(SALT));

            using SymmetricAlgorithm algorithm = new T();

            // Both values come from one derivation stream, so the IV is the bytes that follow the
            // key. Decrypt must request them in the same order. For AesManaged that is 256>>3=32
            // key bytes, then 128>>3=16 IV bytes.
            byte[] rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
            byte[] rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);

            using ICryptoTransform transform = algorithm.CreateEncryptor(rgbKey, rgbIV);

            using (MemoryStream buffer = new MemoryStream())
            {
                using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Write))
                {
                    // The text is written as UTF-16, and Decrypt reads it back with the same
                    // encoding.
                    using (StreamWriter writer = new StreamWriter(stream, Encoding.Unicode))
                    {
                        writer.Write(value);
                    }
                }

                // The buffer is read only after the CryptoStream has been disposed, which writes
                // the final padded block. Reading it earlier would lose that block.
                return System.Convert.ToBase64String(buffer.ToArray());
            }
        }

        /// <summary>
        /// The function that handles the decryption for the given encrypted text using the specified symmetric algorithm (Triple DES, AES (Rijndael))
        /// </summary>
        /// <typeparam name="T">SymmetricAlgorithm</typeparam>
        /// <param name="text">Text to be decrypted</param>
        /// <returns>Decrypted Text</returns>
        /// <example>
        /// string pass2=EncryptionAlgorithm.Decrypt <AesManaged>(pass1);
        /// Console.WriteLine(pass2);
        /// </example>
        public static string Decrypt<T>(string text)
            where T : SymmetricAlgorithm, new()
        {
            using DeriveBytes rgb = new Rfc2898DeriveBytes(PASS, Encoding.Unicode.GetBytes(SALT));

            using SymmetricAlgorithm algorithm = new T();

            byte[] rgbKey = rgb.GetBytes(algorithm.KeySize >> 3);
            byte[] rgbIV = rgb.GetBytes(algorithm.BlockSize >> 3);

            using ICryptoTransform transform = algorithm.CreateDecryptor(rgbKey, rgbIV);

            // The input must be Base64 produced by Encrypt. Other text fails in FromBase64String
            // or during decryption.
            using (MemoryStream buffer = new MemoryStream(System.Convert.FromBase64String(text)))
            {
                using (CryptoStream stream = new CryptoStream(buffer, transform, CryptoStreamMode.Read))
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.Unicode))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
}
