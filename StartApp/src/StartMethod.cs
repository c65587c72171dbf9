using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace StartApp
{
    /// <summary>
    /// 启动客户端、网页登录和网站
    /// </summary>
    public class StartMethod
    {
        /// <summary>
        /// 根据邮箱账号的域名登录邮箱
        /// </summary>
        public static void StartMailBox(string account, string password)
        {
            string domain = account.IndexOf('@') == -1 ? "" : account.Substring(account.IndexOf('@') + 1).ToLower();
            string key = domain == "qq.com" ? "MailQQ" : domain == "163.com" ? "Mail163" : domain == "126.com" ? "Mail126"
                : domain == "yeah.net" ? "Mailyeah" : domain == "sohu.com" ? "MailSohu" : "";
            if (key != "")
            {
                StartMailBox(key, account, password);
            }
        }

        /// <summary>
        /// 网页登录：生成一个填好账号和密码并自动提交到登录地址的页面，在浏览器中打开
        /// </summary>
        public static void StartMailBox(string key, string username, string password)
        {
            string[] form = GetLoginForm(key);
            if (form == null)
            {
                return;
            }
            string page = "<html><head><meta charset=\"utf-8\"><title>" + key + "</title></head>"
                + "<body onload=\"document.forms[0].submit()\">"
                + "<form method=\"post\" action=\"" + Html(form[0]) + "\">"
                + "<input type=\"hidden\" name=\"" + form[1] + "\" value=\"" + Html(username) + "\">"
                + "<input type=\"hidden\" name=\"" + form[2] + "\" value=\"" + Html(password) + "\">"
                + "<noscript><input type=\"submit\" value=\"登录\"></noscript></form></body></html>";
            string file = Path.Combine(Path.GetTempPath(), "AccountManager_" + key + ".html");
            File.WriteAllText(file, page, Encoding.UTF8);
            StartWebSite(file);
        }

        /// <summary>
        /// 登录地址、账号字段名、密码字段名；Mantis 的地址来自设置 MantisUrl
        /// </summary>
        private static string[] GetLoginForm(string key)
        {
            switch (key)
            {
                case "Mail163": return new[] { "https://mail.163.com/entry/cgi/ntesdoor", "username", "password" };
                case "Mail126": return new[] { "https://mail.126.com/entry/cgi/ntesdoor", "username", "password" };
                case "Mailyeah": return new[] { "https://mail.yeah.net/entry/cgi/ntesdoor", "username", "password" };
                case "MailQQ": return new[] { "https://mail.qq.com/cgi-bin/login", "u", "p" };
                case "MailSohu": return new[] { "https://mail.sohu.com/login", "username", "password" };
                case "RenRen": return new[] { "http://www.renren.com/PLogin.do", "email", "password" };
                case "Mantis":
                    string mantis = ConfigurationManager.AppSettings["MantisUrl"] ?? "";
                    return mantis == "" ? null : new[] { mantis.TrimEnd('/') + "/login.php", "username", "password" };
            }
            return null;
        }

        private static string Html(string text)
        {
            return HttpUtility.HtmlAttributeEncode(text);
        }

        public static string StartQQ(string key, string username, string password)
        {
            return StartSoft(key, "/START QQUIN:" + username + " PWDHASH:" + PasswordHash(password) + " /STAT:41");
        }

        public static string StartFetion(string key, string username, string password)
        {
            return StartSoft(key, "/u:" + username + " /p:" + password);
        }

        public static string StartMsn(string key, string username, string password)
        {
            return StartSoft(key, "/user:" + username + " /password:" + password);
        }

        public static string StartQQGame(string key, string username, string password)
        {
            return StartSoft(key, "/START QQUIN:" + username + " PWDHASH:" + PasswordHash(password));
        }

        /// <summary>
        /// QQ 的命令行登录只收密码的 MD5 (Base64)
        /// </summary>
        private static string PasswordHash(string password)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
        }

        /// <summary>
        /// 按 SoftPath 找到的路径启动客户端，找不到时返回 NotFound
        /// </summary>
        private static string StartSoft(string key, string arguments)
        {
            string path = new SoftPath().GetSoftPath(key);
            if (path == "NotFound" || !File.Exists(path))
            {
                return "NotFound";
            }
            Process.Start(new ProcessStartInfo(path, arguments) { UseShellExecute = false });
            return "right";
        }

        /// <summary>
        /// Paths are built with backslashes; a program that gets one as an argument on Unix needs '/'.
        /// </summary>
        private static string LocalPath(string path)
        {
            return Environment.OSVersion.Platform == PlatformID.Unix ? path.Replace('\\', '/') : path;
        }

        /// <summary>
        /// 在浏览器中打开网址或文件；Unix 上由 xdg-open 打开
        /// </summary>
        public static void StartWebSite(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + (File.Exists(url) ? LocalPath(url) : url) + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
