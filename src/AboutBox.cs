/*
 * Fills the about dialog's product label and two link captions when it is built, then passes each
 * link click to the matching SiteWeb call. The form keeps no state of its own.
 */
using System;
using System.Windows.Forms;

namespace OracleProfiler
{
    /// <summary>
    /// Informazioni sul programma: sito, e-mail e verifica aggiornamenti
    /// </summary>
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            // The caption joins the application's product name and version, with " v." between
            // them.
            lblProduct.Text = Application.ProductName + " v." + Application.ProductVersion;
            lnkSite.Text = SiteWeb.HOME;
            lnkEMail.Text = SiteWeb.EMAIL;
        }

        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SiteWeb.GoHome();
        }

        private void lnkEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SiteWeb.InviaEMail();
        }

        private void lnkUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SiteWeb.VerificaAggiornamento();
        }
    }
}
