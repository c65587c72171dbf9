using System.Drawing;
using System.Resources;

namespace AccountManager.Properties
{
    public partial class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("AccountManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Logo
        {
            get { return (Bitmap)ResourceManager.GetObject("Logo"); }
        }

        internal static Bitmap PanelBack
        {
            get { return (Bitmap)ResourceManager.GetObject("PanelBack"); }
        }

        internal static Bitmap Delete
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete"); }
        }

        internal static Bitmap QQtopback
        {
            get { return (Bitmap)ResourceManager.GetObject("QQtopback"); }
        }

        internal static Bitmap Confirm
        {
            get { return (Bitmap)ResourceManager.GetObject("Confirm"); }
        }

        internal static Bitmap ADD
        {
            get { return (Bitmap)ResourceManager.GetObject("ADD"); }
        }

        internal static Bitmap Back
        {
            get { return (Bitmap)ResourceManager.GetObject("Back"); }
        }

        internal static Bitmap Folder
        {
            get { return (Bitmap)ResourceManager.GetObject("Folder"); }
        }

        internal static Bitmap DreamwordLeft
        {
            get { return (Bitmap)ResourceManager.GetObject("DreamwordLeft"); }
        }

        internal static Bitmap Refresh
        {
            get { return (Bitmap)ResourceManager.GetObject("Refresh"); }
        }

        internal static Bitmap SearchButton
        {
            get { return (Bitmap)ResourceManager.GetObject("SearchButton"); }
        }

        internal static Bitmap Tool
        {
            get { return (Bitmap)ResourceManager.GetObject("Tool"); }
        }

        internal static Bitmap BaiduLogo
        {
            get { return (Bitmap)ResourceManager.GetObject("BaiduLogo"); }
        }

        internal static Bitmap MailBox_GetMail
        {
            get { return (Bitmap)ResourceManager.GetObject("MailBox_GetMail"); }
        }

        internal static Bitmap MailBox_SendMail
        {
            get { return (Bitmap)ResourceManager.GetObject("MailBox_SendMail"); }
        }

        internal static Bitmap MailBox_Manager
        {
            get { return (Bitmap)ResourceManager.GetObject("MailBox_Manager"); }
        }
    }
}
