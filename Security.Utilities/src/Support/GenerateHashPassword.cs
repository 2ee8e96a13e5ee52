/*
 * Computes SHA-256 password hashes in three ways: without salt, as password bytes followed by raw
 * salt bytes, and as a salt-first form used for checking. GenerateSalt returns random bytes as
 * Base64 text. GetHash prepends that text to the password and hashes the UTF-16 bytes. CompareHash
 * recomputes this hash and compares Base64 strings, so stored hashes must come from GetHash with
 * the same salt string, not from GenerateSaltedHash.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Security.Utilities.Support
{
    public static class GenerateHashPassword
    {

        public static byte[] GenerateHashWithoutSalt(string password)
        {
            byte[] originalBytes = Encoding.UTF8.GetBytes(password);

            using (var sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(originalBytes);
            }
        }

        public static byte[] GenerateSaltedHash(string password, byte[] salt)
        {
            byte[] passwordBytes = Encoding.UTF8.GetBytes(password);

            // For example, a 4-byte password and a 16-byte salt give a 20-byte buffer, with the
            // password first and then the salt.
            byte[] saltedPassword = new byte[passwordBytes.Length + salt.Length];

            Buffer.BlockCopy(passwordBytes, 0, saltedPassword, 0, passwordBytes.Length);
            Buffer.BlockCopy(salt, 0, saltedPassword, passwordBytes.Length, salt.Length);

            using (var sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(saltedPassword);
            }
        }
        public static string GenerateSalt(int length)
        {
            // The length counts bytes before encoding, so 16 bytes give a 24-character Base64
            // salt.
            byte[] saltBytes = new byte[length];
            RandomNumberGenerator.Fill(saltBytes);
            return Convert.ToBase64String(saltBytes);
        }

        public static byte[] GetHash(string password, string salt)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(salt + password);

            using(SHA256 sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(bytes);
            }
        }

        public static bool CompareHash(string attemptedPassword, string hash, string salt) {
            string hashOfAttemptedPassword = Convert.ToBase64String(GetHash(attemptedPassword, salt));
            // This is an ordinal string comparison, so the hash argument must be exact Base64 of
            // the GetHash output.
            return hash == hashOfAttemptedPassword;
        }
    }

}
