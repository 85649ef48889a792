// Stand-in for the e-Mitra kit's EncryptDecrypt3DES (the kit is not served): Triple DES (ECB, PKCS7)
// under the MD5 of the key, Base64 text. The gateway stand-in compiles this same file.
using System;
using System.Security.Cryptography;
using System.Text;

namespace RenroNo
{
    public class EncryptDecrypt3DES
    {
        private readonly byte[] key;

        public EncryptDecrypt3DES(string key)
        {
            using (MD5 md5 = MD5.Create())
                this.key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
        }

        public string encrypt(string plainText)
        {
            byte[] data = Encoding.UTF8.GetBytes(plainText);
            using (TripleDES des = Create())
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
        }

        public string decrypt(string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (TripleDES des = Create())
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
        }

        private TripleDES Create()
        {
            TripleDES des = TripleDES.Create();
            des.Key = key;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
