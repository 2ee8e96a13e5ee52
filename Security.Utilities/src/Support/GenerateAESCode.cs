/*
 * Encrypts a string with AES under a newly generated key and decrypts it again.
 * GeneratEncryptedCode creates a random key and encrypts the UTF-8 bytes in ECB mode with PKCS7
 * padding. It returns the ciphertext and the key together, and the caller must keep both to pass
 * back to GetDecryptCode. No state is kept between calls, and each method builds and disposes its
 * own Aes instance.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Security.Utilities.Support
{

    public static class GenerateAESCode
    {
        public static (byte[] encryptedData, byte[] key) GeneratEncryptedCode(string originalData) {

            // The key length is the default key size of the Aes instance that Aes.Create returns.
            byte[] encryptionKey = GenerateRandomKey();
            byte[] encodedMessageData = EncodeMessage(originalData, encryptionKey);
            return (encodedMessageData, encryptionKey);
        }

        public static string GetDecryptCode(byte[] encryptedData, byte[] key) {
            // A null argument returns an empty string instead of throwing, which is the same
            // result an encrypted empty string decrypts to.
            if (encryptedData == null || key == null) return string.Empty;

            // DecodeMessage takes Base64 text, so the bytes are encoded here and decoded again at
            // the start of that method.
            return DecodeMessage(Convert.ToBase64String(encryptedData), key);


        }

        private static byte[] GenerateRandomKey()
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.GenerateKey();
                return aesAlg.Key;
            }
        }


        private static byte[] EncodeMessage(string message, byte[] encryptionKey)
        {
            byte[] encryptedBytes;
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = encryptionKey;
                // ECB uses no IV, so the key alone is enough to decrypt, provided DecodeMessage
                // uses the same mode and padding.
                aesAlg.Mode = CipherMode.ECB;
                aesAlg.Padding = PaddingMode.PKCS7;
                ICryptoTransform encryptor = aesAlg.CreateEncryptor();

                byte[] inputBytes = Encoding.UTF8.GetBytes(message);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        // With PKCS7, a 5-byte message becomes 16 bytes of ciphertext, and a
                        // 16-byte message becomes 32 bytes, because a full padding block is added.
                        cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                    }
                    // This read comes after the CryptoStream is disposed, because disposal writes
                    // the final padded block into the memory stream.
                    encryptedBytes = memoryStream.ToArray();
                }
            }
            return encryptedBytes;
        }

        private static string DecodeMessage(string encodedMessage, byte[] encryptionKey)
        {
            byte[] encryptedBytes = Convert.FromBase64String(encodedMessage);
            byte[] decryptedBytes;
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = encryptionKey;
                aesAlg.Mode = CipherMode.ECB;
                aesAlg.Padding = PaddingMode.PKCS7;
                ICryptoTransform decryptor = aesAlg.CreateDecryptor();

                using (MemoryStream memoryStream = new MemoryStream(encryptedBytes))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                    using (StreamReader streamReader = new StreamReader(cryptoStream))
                    {
                        // A wrong key or altered ciphertext can make the padding check fail and
                        // throw a CryptographicException here.
                        var result = streamReader.ReadToEnd();
                        decryptedBytes = Encoding.UTF8.GetBytes(result);

                    }
                }
            }

            return Encoding.UTF8.GetString(decryptedBytes);
        }
    }
}
