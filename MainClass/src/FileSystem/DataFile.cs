using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MainClass.FileSystem
{
    /// <summary>
    /// 加密数据文件：一个 DictionaryEntry 列表，用由密码生成的密钥加密保存。
    /// 文件格式：16 字节盐、16 字节向量、AES 密文；明文以标记开头，密码错误时读不出标记。
    /// </summary>
    public class DataFile
    {
        private const string Marker = "AccountManagerData1";
        private const int Iterations = 10000;

        /// <summary>
        /// 读取文件，文件不存在或密码错误时返回 null
        /// </summary>
        public static ArrayList Read(string path, string password)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                byte[] data = File.ReadAllBytes(path);
                byte[] salt = new byte[16];
                byte[] iv = new byte[16];
                Array.Copy(data, 0, salt, 0, 16);
                Array.Copy(data, 16, iv, 0, 16);
                using (Aes aes = CreateAes(password, salt, iv))
                using (MemoryStream ms = new MemoryStream(data, 32, data.Length - 32))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (BinaryReader reader = new BinaryReader(cs, Encoding.UTF8))
                {
                    if (reader.ReadString() != Marker)
                    {
                        return null;
                    }
                    int count = reader.ReadInt32();
                    ArrayList list = new ArrayList();
                    for (int i = 0; i < count; i++)
                    {
                        string key = reader.ReadString();
                        string value = reader.ReadString();
                        list.Add(new DictionaryEntry(key, value));
                    }
                    return list;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 用新的盐和向量加密写入整个列表
        /// </summary>
        public static void Write(string path, string password, ArrayList list)
        {
            byte[] salt = new byte[16];
            byte[] iv = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
                rng.GetBytes(iv);
            }
            using (Aes aes = CreateAes(password, salt, iv))
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(salt, 0, 16);
                ms.Write(iv, 0, 16);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                using (BinaryWriter writer = new BinaryWriter(cs, Encoding.UTF8))
                {
                    writer.Write(Marker);
                    writer.Write(list.Count);
                    foreach (DictionaryEntry entry in list)
                    {
                        writer.Write(entry.Key + "");
                        writer.Write(entry.Value + "");
                    }
                }
                File.WriteAllBytes(path, ms.ToArray());
            }
        }

        private static Aes CreateAes(string password, byte[] salt, byte[] iv)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                aes.Key = kdf.GetBytes(32);
            }
            aes.IV = iv;
            return aes;
        }
    }
}
