// Stand-in for the e-Mitra kit's EncodingDecoding (the kit is not served): AES-128 (CBC, PKCS7) under the
// first 16 bytes of the SHA-256 of the key, with a random IV sent ahead of the cipher text, Base64 text.
using System;
using System.Security.Cryptography;
using System.Text;

namespace RenroNo
{
    public static class EncodingDecoding
    {
        public static string Encrypt(string plainText, string key)
        {
            using (Aes aes = Create(key))
            {
                aes.GenerateIV();
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                byte[] all = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(all, 0);
                cipher.CopyTo(all, aes.IV.Length);
                return Convert.ToBase64String(all);
            }
        }

        public static string Decrypt(string cipherText, string key)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            using (Aes aes = Create(key))
            {
                byte[] iv = new byte[16];
                Array.Copy(all, iv, 16);
                aes.IV = iv;
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
            }
        }

        private static Aes Create(string key)
        {
            Aes aes = Aes.Create();
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            byte[] k = new byte[16];
            Array.Copy(hash, k, 16);
            aes.Key = k;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }
    }
}
