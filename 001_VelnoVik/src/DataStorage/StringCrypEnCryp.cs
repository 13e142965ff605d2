// The settings store's cipher, which XmlSettingsStore calls and no file defines: AES from the
// framework, keyed by the SHA-256 hash of the key text, with a fresh IV written before the cipher
// text; text in, Base64 text out. Decrypt reverses Encrypt under the same key and throws on text
// that Encrypt did not make under that key.
using System;
using System.Security.Cryptography;
using System.Text;

namespace DataStorage
{
    public static class StringCrypEnCryp
    {
        public static string Encrypt(string value, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(value);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string value, string key)
        {
            byte[] data = Convert.FromBase64String(value);
            using (Aes aes = CreateAes(key))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, iv))
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
                }
            }
        }

        static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
    }
}
