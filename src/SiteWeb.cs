/*
 * Opens the home page, a pre-addressed mail message or an update-check page by passing a URL to
 * Process.Start; launch failures are logged rather than thrown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace OracleProfiler
{
    class SiteWeb
    {
        public const string HOME = "http://www.vendor.example";
        public const string PAGE = "oracleprofiler.asp";
        public const string EMAIL = "info@vendor.example";

        public static void GoHome()
        {
            Navigate(HOME);
        }

        public static void InviaEMail()
        {
            // The subject names the product and its version, and SpaceEscape turns each space into
            // %20 before the link is opened.
            Navigate(SpaceEscape(string.Format("MAILTO:{0}?SUBJECT=SW {1} v.{2}", EMAIL, Application.ProductName, Application.ProductVersion)));
        }

        public static void VerificaAggiornamento()
        {
            string url = string.Format("{0}/{1}{2}", HOME, PAGE, GetArgsVerificaUpdate());

            Navigate(url);            
        }
                     
        private static string GetArgsVerificaUpdate()
        {
            string args = string.Empty;
            string[] v = Application.ProductVersion.Split('.');
            args = string.Format("?ver={0}+{1}+{2}+{3}", v[0], v[1], v[2], Convert.ToInt32(WMI.GetSerialNumberHD("c"), 16));

            return args;
        }
        
        private static string SpaceEscape(string url)
        {
            return url.Replace(" ", "%20");
        }

        private static void Navigate(string url)
        {
            try
            {
                // The shell picks the handler for the URL scheme, such as the default browser or
                // mail client.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("AboutBox::lnkSite_LinkClicked", ex.Message);
            }
        }
    }
}
