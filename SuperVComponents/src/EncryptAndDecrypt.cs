/*
 * Encrypts and decrypts strings with Triple DES in ECB mode, keyed by the MD5 hash of the key
 * text, and turns the cipher bytes into URL-safe Base64 and back.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SuperVComponents
{
    /// <summary>
    /// 3DES 加密解密：密钥为 key 的 MD5，结果为 URL 安全的 Base64（- _ 代替 + /，无 =），可直接放入查询串
    /// </summary>
    public class EncryptAndDecrypt
    {
        public string Encrypt(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            data = Create(key).CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public string Decrypt(string text, string key)
        {
            string base64 = text.Replace('-', '+').Replace('_', '/');
            // Restores the '=' padding removed by Encrypt: a length of 10 gives (4 - 2) % 4 = 2
            // pad characters, and a length of 12 gives 0.
            byte[] data = Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
            return Encoding.UTF8.GetString(Create(key).CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
        }

        private static TripleDES Create(string key)
        {
            TripleDES des = TripleDES.Create();
            // MD5 yields 16 bytes, which TripleDES accepts as a two-key key.
            using (MD5 md5 = MD5.Create()) des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            des.Mode = CipherMode.ECB;
            return des;
        }
    }
}
