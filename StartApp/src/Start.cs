/*
 * Maps a text key to one of several StartMethod launch calls, passing along the given username and
 * password. StartWebByKey covers the mail and site keys and returns nothing. StartSoftByKey covers
 * the four client keys and returns whatever StartMethod hands back. StartAllByKey merges both
 * sets, adds a WebSite key, and gives the empty string for every non-client key.
 */
namespace StartApp
{
    public class Start
    {

        /// <summary>
        /// Each mail or site key forwards all three arguments unchanged to
        /// StartMethod.StartMailBox, so the key itself tells that call which target to use.
        /// Matching is exact and case-sensitive, so "mail163", null or any unlisted key does
        /// nothing.
        /// </summary>
        public static void StartWebByKey(string key, string username, string password)
        {
            if (key == "Mail163")
            {
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "Mail126")
            {
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "Mailyeah")
            {
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "MailQQ")
            {
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "MailSohu")
            {
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "RenRen")
            {
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "Mantis")
            {
                StartMethod.StartMailBox(key, username, password);
            }
        }

        /// <summary>
        /// For QQ, Fetion, MSN and QQGame, the result comes straight from the matching StartMethod
        /// call.
        /// </summary>
        public static string StartSoftByKey(string key, string username, string password)
        {
            if (key == "QQ")
            {
                return StartMethod.StartQQ(key, username, password);
            }
            else if (key == "Fetion")
            {
                return StartMethod.StartFetion(key, username, password);
            }
            else if (key == "MSN")
            {
                return StartMethod.StartMsn(key, username, password);
            }
            else if (key == "QQGame")
            {
                return StartMethod.StartQQGame(key, username, password);
            }
            // Any other key, including null or a differently cased name such as "qq", gets the
            // empty string without calling StartMethod.
            return "";
        }

        /// <summary>
        /// Checks keys in order, so a mail key calls StartMailBox and never reaches the client
        /// branches. Callers get an empty string for every mail, site or unknown key, and only a
        /// client key can return anything else.
        /// </summary>
        public static string StartAllByKey(string key, string username, string password)
        {
            if (key == "Mail163")
            {
                StartMethod.StartMailBox(key, username, password);
                return "";
            }
            else if (key == "Mail126")
            {
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "Mailyeah")
            {
                StartMethod.StartMailBox(key, username, password);
                return "";
            }
            else if (key == "MailQQ")
            {
                StartMethod.StartMailBox(key, username, password);
                return "";
            }
            else if (key == "MailSohu")
            {
                StartMethod.StartMailBox(key, username, password);
                return "";
            }
            else if (key == "RenRen")
            {
                StartMethod.StartMailBox(key, username, password);
                return "";
            }
            else if (key == "WebSite")
            {
                // Only the password value is passed here; the key and username are ignored for
                // WebSite.
                StartMethod.StartWebSite(password);
                return "";
            }
            else if (key == "Mantis")
            {
                // Like Mail126, this branch has no return of its own, so after the call it reaches
                // the final return and also yields "".
                StartMethod.StartMailBox(key, username, password);
            }
            else if (key == "QQ")
            {
                return StartMethod.StartQQ(key, username, password);
            }
            else if (key == "Fetion")
            {
                return StartMethod.StartFetion(key, username, password);
            }
            else if (key == "MSN")
            {
                return StartMethod.StartMsn(key, username, password);
            }
            else if (key == "QQGame")
            {
                return StartMethod.StartQQGame(key, username, password);
            }
            // Reached by unmatched keys and by the Mail126 and Mantis branches.
            return "";
        }
    }
}
