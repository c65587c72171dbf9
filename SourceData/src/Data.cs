/*
 * Maps short client tags and email addresses to bitmap icons, display names, SMTP and IMAP host
 * names and account checks, all through static methods with no shared state. Tags from getSoftList
 * and getWebList are looked up by exact string comparison in getNodeImage, getSoftName and
 * getWebName. Email addresses are reduced to the part after their first '@' for the icon and host
 * lookups. CheckMailAcc first checks an account against the domain its tag expects, then calls
 * CheckMailAccount for the general shape check. Anything unmatched falls back to a default image
 * or an empty string.
 */
using System;
using System.Drawing;
namespace SourceData
{
    public class Data
    {
        /// <summary>
        /// 根据传入的字符串返回类型图片
        /// </summary>
        /// <param name="target">类型字符串</param>
        /// <returns>图片</returns>
        public static Bitmap getNodeImage(string target){
            // Comparisons are exact and case-sensitive, tried in order; every tag in getSoftList
            // and getWebList has a branch here, plus "WebSite".
            if (target == "QQ")//qq标志
            {
                return Properties.Resources.QQLogo;
            }
            if (target == "Fetion")//飞信标志
            {
                return Properties.Resources.FetionLogo;
            }
            if (target == "QQGame")//qq游戏标志
            {
                return Properties.Resources.QQGame;
            }
            if (target == "MSN")//MSN标志
            {
                return Properties.Resources.MsnLogo;
            }
            if (target == "RenRen")//人人标志
            {
                return Properties.Resources.RenRenLogo;
            }
            if (target == "MailQQ")//qq邮箱标志
            {
                return Properties.Resources.MailQQ;
            }
            if (target == "Mail163")//163邮箱标志
            {
                return Properties.Resources.Mail163;
            }
            // Mail126 and Mailyeah reuse the Mail163 image, so three tags share one icon.
            if (target == "Mail126")//126邮箱标志
            {
                return Properties.Resources.Mail163;
            }
            if (target == "Mailyeah")//yeah邮箱标志
            {
                return Properties.Resources.Mail163;
            }
            if (target == "MailSohu")//sohu邮箱标志
            {
                return Properties.Resources.MailSohu;
            }
            if (target == "WebSite")//收藏网站标志
            {
                return Properties.Resources.Favorite;
            }
            if (target == "Mantis")//Mantis查询标志
            {
                return Properties.Resources.Mantis;
            }
            // Any other tag, including null, gets the generic image without throwing, since == on
            // a null string just returns false.
            return Properties.Resources.Other;
        }

        /// <summary>
        /// 根据传入的邮件账号，返回小类型图片
        /// </summary>
        /// <param name="target">邮件账号</param>
        /// <returns>小图片</returns>
        public static Bitmap getSmallNodeImage(string target)
        {
            // An account with no '@', or a bare "@", gets the generic mailbox icon; a null account
            // throws here because IndexOf is called on it.
            if (target.IndexOf('@') == -1 || target == "@")
            {
                return Properties.Resources.MailBox_other;
            }
            target = target.Substring(target.IndexOf('@'), target.Length - target.IndexOf('@')).Replace("@", "");
            if (target == "qq.com")//qq邮箱标志
            {
                return Properties.Resources.MailBox_QQ;
            }
            // yeah.net, 163.com and 126.com all share the MailBox_163 icon.
            if (target == "yeah.net")//yeah邮箱标志
            {
                return Properties.Resources.MailBox_163;
            }
            if (target == "163.com")//163邮箱标志
            {
                return Properties.Resources.MailBox_163;
            }
            if (target == "126.com")//126邮箱标志
            {
                return Properties.Resources.MailBox_163;
            }
            if (target == "sohu.com")//sohu邮箱标志
            {
                return Properties.Resources.MailBox_sohu;
            }
            return Properties.Resources.MailBox_other;

        }

        /// <summary>
        /// 根据传入的邮件账号，返回大类型图片
        /// </summary>
        /// <param name="target">邮件账号</param>
        /// <returns>大图片</returns>
        public static Bitmap getBigNodeImage(string target)
        {
            // Same domain extraction as getSmallNodeImage, but maps to the large logos and falls
            // back to the generic Other image.
            if (target.IndexOf('@') == -1 || target == "@")
            {
                return Properties.Resources.Other;
            }
            target = target.Substring(target.IndexOf('@'), target.Length - target.IndexOf('@')).Replace("@", "");
            // The qq.com domain returns the QQ client logo, not the MailQQ image that getNodeImage
            // returns for the "MailQQ" tag.
            if (target == "qq.com")//qq邮箱标志
            {
                return Properties.Resources.QQLogo;
            }
            if (target == "yeah.net")//yeah邮箱标志
            {
                return Properties.Resources.Mail163;
            }
            if (target == "163.com")//163邮箱标志
            {
                return Properties.Resources.Mail163;
            }
            if (target == "126.com")//126邮箱标志
            {
                return Properties.Resources.Mail163;
            }
            if (target == "sohu.com")//sohu邮箱标志
            {
                return Properties.Resources.MailSohu;
            }
            return Properties.Resources.Other;

        }

        /// <summary>
        /// 检测客户端名称与登录账号是否相符
        /// </summary>
        /// <param name="tagString">客户端名称</param>
        /// <param name="mailAcc">登录账号</param>
        /// <returns>相符--right;不相符--返回举例字符串;不检查的标志--exception</returns>
        public static string CheckMailAcc(string tagString,string mailAcc)
        {
            // Lowercasing first makes the domain checks below case-insensitive; a null account
            // throws here.
            mailAcc = mailAcc.ToLower();
            // RenRen accounts are accepted without any check.
            if (tagString == "RenRen")
            {
                return "right";
            }
            if (tagString == "MailQQ")//qq邮箱标志
            {
                if (mailAcc.IndexOf("@qq.com") == -1 || mailAcc == "@qq.com" || !CheckMailAccount(mailAcc))
                {
                    return "xxxxx@qq.com";
                }
                return "right";
            }
            if (tagString == "Mail163")//163邮箱标志
            {
                if (mailAcc.IndexOf("@163.com") == -1 || mailAcc == "@163.com" || !CheckMailAccount(mailAcc))
                {
                    return "xxxxx@163.com";
                }
                return "right";
            }
            if (tagString == "Mail126")//126邮箱标志
            {
                if (mailAcc.IndexOf("@126.com") == -1 || mailAcc == "@126.com" || !CheckMailAccount(mailAcc))
                {
                    return "xxxxx@126.com";
                }
                return "right";
            }
            if (tagString == "Mailyeah")//yeah邮箱标志
            {
                if (mailAcc.IndexOf("@yeah.net") == -1 || mailAcc == "@yeah.net" || !CheckMailAccount(mailAcc))
                {
                    return "xxxxx@yeah.net";
                }
                return "right";
            }
            if (tagString == "MailSohu")//sohu邮箱标志
            {
                if (mailAcc.IndexOf("@sohu.com") == -1 || mailAcc == "@sohu.com" || !CheckMailAccount(mailAcc))
                {
                    return "xxxxx@sohu.com";
                }
                return "right";
            }
            // Any other tag, such as Mantis or the client tags from getSoftList, returns
            // "exception", meaning the account is not checked.
            return "exception";
        }
        
        /// <summary>
        /// 获取客户端列表字符串数组
        /// </summary>
        /// <returns>测试客户端数组</returns>
        public static string[] getSoftList()
        {
            // A new array is built on each call, so a caller can change the one it gets without
            // affecting later calls.
            string[] softList ={"QQ","Fetion","QQGame","MSN"};
            return softList;
        }
        /// <summary>
        /// 获取web客户端列表字符串数组
        /// </summary>
        /// <returns>web客户端数组</returns>
        public static string[] getWebList()
        {
            string[] webList = { "RenRen", "MailQQ", "Mail163", "Mail126", "Mailyeah", "MailSohu", "Mantis" };
            return webList;
        }
        /// <summary>
        /// 获取客户端名称
        /// </summary>
        /// <param name="target">客户端英文标识</param>
        /// <returns>客户端名称</returns>
        public static string getSoftName(string target)
        {
            if (target == "QQ")
            {
                return "腾讯QQ";
            }
            if (target == "Fetion")
            {
                return "飞信";
            }
            if (target == "QQGame")
            {
                return "QQ游戏";
            }
            if (target == "MSN")
            {
                return "MSN";
            }
            // Unknown tags, including web tags such as "MailQQ", return an empty string rather
            // than null.
            return "";
        }
        /// <summary>
        /// 获取web客户端名称
        /// </summary>
        /// <param name="target">web客户端英文标识</param>
        /// <returns>客户端名称</returns>
        public static string getWebName(string target)
        {
            if (target == "RenRen")
            {
                return "人人网";
            }
            if (target == "MailQQ")
            {
                return "QQ邮箱";
            }
            if (target == "Mail163")
            {
                return "163邮箱";
            }
            if (target == "Mail126")
            {
                return "126邮箱";
            }
            if (target == "Mailyeah")
            {
                return "yeah邮箱";
            }
            if (target == "MailSohu")
            {
                return "sohu邮箱";
            }
            if (target == "Mantis")
            {
                return "Mantis";
            }
            return "";
        }
        /// <summary>
        /// 根据email获取smtp地址
        /// </summary>
        /// <param name="host">邮件账号</param>
        /// <returns>smtp地址</returns>
        public static string getSmtpHost(string host)
        {
            // Only the empty string exits here; a null value goes on into the try block.
            if (host == "")
            {
                return "";
            }
            try{
                host = host.Substring(host.IndexOf('@'), host.Length - host.IndexOf('@')).ToLower();
                if (host == "@yeah.net")
                {
                    return "smtp.yeah.net";
                }
                if (host == "@163.com")
                {
                    return "smtp.163.com";
                }
                if (host == "@126.com")
                {
                    return "smtp.126.com";
                }
                if (host == "@qq.com")
                {
                    return "smtp.qq.com";
                }
                if (host == "@sohu.com")
                {
                    return "smtp.sohu.com";
                }
                // A well-formed address on an unlisted domain also gives "", so callers cannot
                // tell it apart from bad input.
                return "";
            }catch{
                return "";
            }
        }
        /// <summary>
        /// 根据email获取Imap服务器地址
        /// </summary>
        /// <param name="host">邮件账号</param>
        /// <returns>Imap服务器地址</returns>
        public static string getImapHost(string host)
        {
            if (host == "")
            {
                return "";
            }
            try
            {
                // Same extraction and lowercasing as getSmtpHost, and the same five domains,
                // mapped to their IMAP host names.
                host = host.Substring(host.IndexOf('@'), host.Length - host.IndexOf('@')).ToLower();
                if (host == "@yeah.net")
                {
                    return "imap.yeah.net";
                }
                if (host == "@163.com")
                {
                    return "imap.163.com";
                }
                if (host == "@126.com")
                {
                    return "imap.126.com";
                }
                if (host == "@qq.com")
                {
                    return "imap.qq.com";
                }
                if (host == "@sohu.com")
                {
                    return "imap.sohu.com";
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 检测邮件账号是否合法
        /// </summary>
        /// <param name="target">邮件账号</param>
        /// <returns>正确/错误</returns>
        public static bool CheckMailAccount(string target)
        {
            // Null and empty input are rejected before any string method is called on them.
            if (target == null || target == "")
            {
                return false;
            }
            if (target.IndexOf('@') == -1 || target.IndexOf('.') == -1)
            {
                return false;
            }
            int first_at = target.IndexOf('@');
            // The dot is searched starting at the first '@', so a dot in the name part does not
            // count: "a.b@c" gives -1 here and fails. Since the '@' sits at first_at itself, any
            // dot found lies after it.
            int first_dot = target.IndexOf('.', first_at);
            if (first_dot <= first_at)
            {
                return false;
            }
            // A second '@' anywhere after the first rejects the address, so the split below gives
            // exactly two parts.
            if (target.IndexOf('@', first_at + 1) != -1)
            {
                return false;
            }
            string[] temp = target.Split('@');
            if (temp.Length != 2)
            {
                return false;
            }
            string name;
            string host;
            name = temp[0];
            host = temp[1];
            // An empty name catches input that starts with '@', such as "@a.b".
            if (name == "" || host == "")
            {
                return false;
            }
            temp = host.Split('.');
            for (int i = 0; i < temp.Length; i++)
            {
                if (temp[i] == "")
                {
                    return false;
                }
            }
            return true;
        }
    }
}
