using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using MainClass.FileSystem;
using Microsoft.Win32;

namespace MainClass
{
    /// <summary>
    /// 用户和每个用户的加密存储：用户目录在 StartupPath\user\用户名\，
    /// 每个 .dat 文件都用该用户的密码加密。
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 用户身份文件，能用密码读出即密码正确
        /// </summary>
        private const string UserFile = "User.dat";
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string AppName = "AccountManager";

        private static string UserDir(string userName)
        {
            return Application.StartupPath + "\\user\\" + userName + "\\";
        }

        /// <summary>
        /// 创建用户，成功返回 right
        /// </summary>
        public static string CreateUser(string userName, string passWord)
        {
            string dir = UserDir(userName);
            if (Directory.Exists(dir))
            {
                return "sameusername";
            }
            try
            {
                Directory.CreateDirectory(dir);
                ArrayList list = new ArrayList();
                list.Add(new DictionaryEntry(userName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                DataFile.Write(dir + UserFile, passWord, list);
                return "right";
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// 检查用户名和密码：badusername、badpassword 或 right
        /// </summary>
        public static string CheckPassWord(string userName, string passWord)
        {
            if (!Directory.Exists(UserDir(userName)))
            {
                return "badusername";
            }
            return DataFile.Read(UserDir(userName) + UserFile, passWord) == null ? "badpassword" : "right";
        }

        /// <summary>
        /// 读取用户列表：用户名 -> 头像图片路径
        /// </summary>
        public static ArrayList ReadUserList()
        {
            ArrayList list = new ArrayList();
            string root = Application.StartupPath + "\\user\\";
            if (!Directory.Exists(root))
            {
                return list;
            }
            string[] dirs = Directory.GetDirectories(root);
            Array.Sort(dirs, StringComparer.Ordinal);
            foreach (string dir in dirs)
            {
                string name = Path.GetFileName(dir);
                if (File.Exists(UserDir(name) + UserFile))
                {
                    list.Add(new DictionaryEntry(name, UserDir(name) + "Head.png"));
                }
            }
            return list;
        }

        /// <summary>
        /// 读取用户的一个加密文件，文件不存在或密码错误时返回 null
        /// </summary>
        public static ArrayList ReadPassWord(string userName, string passWord, string fileName)
        {
            return DataFile.Read(UserDir(userName) + fileName, passWord);
        }

        /// <summary>
        /// 保存或删除单个条目（键 -> 值）。添加时放在最前，键已存在返回 sameusername
        /// </summary>
        public static string SavePassWord(string userName, string passWord, string key, string value, string fileName, bool delete)
        {
            return Change(userName, passWord, fileName, list =>
            {
                int index = FindEntry(list, key, null, 1);
                if (delete)
                {
                    if (index >= 0) list.RemoveAt(index);
                    return "right";
                }
                if (index >= 0) return "sameusername";
                list.Insert(0, new DictionaryEntry(key, value));
                return "right";
            });
        }

        /// <summary>
        /// 保存或删除一个账号：两个条目 [类型 -> 账号, 昵称 -> 密码]。
        /// 添加时放在最前，同类型同账号已存在返回 sameusername；删除不存在的账号也返回 right
        /// </summary>
        public static string SaveAccount(string userName, string passWord, string kindKey, string account, string nickName, string accountPassWord, string fileName, bool delete)
        {
            return Change(userName, passWord, fileName, list =>
            {
                int index = FindEntry(list, kindKey, account, 2);
                if (delete)
                {
                    if (index >= 0) list.RemoveRange(index, Math.Min(2, list.Count - index));
                    return "right";
                }
                if (index >= 0) return "sameusername";
                list.Insert(0, new DictionaryEntry(nickName, accountPassWord));
                list.Insert(0, new DictionaryEntry(kindKey, account));
                return "right";
            });
        }

        /// <summary>
        /// 修改密码：用新密码重新加密该用户的所有文件
        /// </summary>
        public static string ChangePassWord(string userName, string oldPassWord, string newPassWord)
        {
            string dir = UserDir(userName);
            if (CheckPassWord(userName, oldPassWord) != "right")
            {
                return "badpassword";
            }
            try
            {
                // Every file is read first, so a file the old password cannot open changes nothing.
                string[] files = Directory.GetFiles(dir, "*.dat");
                ArrayList[] contents = new ArrayList[files.Length];
                for (int i = 0; i < files.Length; i++)
                {
                    contents[i] = DataFile.Read(files[i], oldPassWord);
                    if (contents[i] == null) return "error";
                }
                for (int i = 0; i < files.Length; i++)
                {
                    DataFile.Write(files[i], newPassWord, contents[i]);
                }
                return "right";
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// 设置或删除开机启动项（当前用户的 Run 键）；名称为 null 时删除本程序的启动项
        /// </summary>
        public static string SetAutoRun(string name, string path, bool delete)
        {
            try
            {
                using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    if (delete)
                    {
                        run.DeleteValue(name ?? AppName, false);
                    }
                    else
                    {
                        run.SetValue(name, path);
                    }
                }
                return "right";
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// Index of the first entry with this key (and value, when given), stepping by the record size.
        /// </summary>
        private static int FindEntry(ArrayList list, string key, string value, int step)
        {
            for (int i = 0; i < list.Count; i += step)
            {
                DictionaryEntry entry = (DictionaryEntry)list[i];
                if (entry.Key + "" == key && (value == null || entry.Value + "" == value))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads a file (absent: empty), applies the change and writes it back when it answered right.
        /// </summary>
        private static string Change(string userName, string passWord, string fileName, Func<ArrayList, string> change)
        {
            string path = UserDir(userName) + fileName;
            try
            {
                ArrayList list = File.Exists(path) ? DataFile.Read(path, passWord) : new ArrayList();
                if (list == null)
                {
                    return "badpassword";
                }
                string result = change(list);
                if (result == "right")
                {
                    DataFile.Write(path, passWord, list);
                }
                return result;
            }
            catch (Exception)
            {
                return "error";
            }
        }
    }
}
