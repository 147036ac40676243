using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// DES加密/解密类
    /// The 8-byte key comes from the MD5 of the key text and also serves as the IV, so the same
    /// text and key always give the same Base64 ciphertext (login compares ciphertexts).
    /// </summary>
    public static class DESEncrypt
    {
        const string DefaultKey = "panelkey";

        /// <summary>
        /// 使用默认密钥加密
        /// </summary>
        public static string Encrypt(string Text)
        {
            return Encrypt(Text, DefaultKey);
        }

        /// <summary>
        /// 加密数据
        /// </summary>
        public static string Encrypt(string Text, string sKey)
        {
            byte[] input = Encoding.UTF8.GetBytes(Text);
            using (DESCryptoServiceProvider des = Create(sKey))
            using (ICryptoTransform t = des.CreateEncryptor())
            {
                return Convert.ToBase64String(t.TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>
        /// 解密数据
        /// </summary>
        public static string Decrypt(string Text, string sKey)
        {
            byte[] input = Convert.FromBase64String(Text);
            using (DESCryptoServiceProvider des = Create(sKey))
            using (ICryptoTransform t = des.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(t.TransformFinalBlock(input, 0, input.Length));
            }
        }

        static DESCryptoServiceProvider Create(string sKey)
        {
            byte[] key = new byte[8];
            using (MD5 md5 = MD5.Create())
            {
                Array.Copy(md5.ComputeHash(Encoding.UTF8.GetBytes(sKey)), key, 8);
            }
            return new DESCryptoServiceProvider { Key = key, IV = key };
        }
    }
}
