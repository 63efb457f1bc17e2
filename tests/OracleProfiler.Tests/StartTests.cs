using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using OracleProfiler.Dialog;
using OracleProfiler.Types;
using Xunit;

namespace OracleProfiler.Tests
{
    /// <summary>
    /// Start, login and the three main windows on a stand-in database.
    /// </summary>
    public class StartTests
    {
        private const string KEY_LOGIN = "login";

        [Fact]
        public void AboutAggiornamentoConVersioneESeriale()
        {
            // The private static method is reached by reflection; the expected text joins the
            // version parts with '+' and turns drive C's hex serial into decimal, so a serial "1A"
            // gives "?ver=1+0+0+26".
            string args = (string)typeof(SiteWeb).GetMethod("GetArgsVerificaUpdate", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal("?ver=1+0+0+" + Convert.ToInt32(WMI.GetSerialNumberHD("c"), 16), args);
            Assert.NotEqual("None", WMI.GetSerialNumberHD("c"));
        }

        [Fact]
        public void SelezioneSceglieLoStrumento()
        {
            FrmProfileSel frm = new FrmProfileSel();
            frm.Show();
            ((ComboBox)frm.Controls["cboProfile"]).SelectedIndex = 2;
            // Clicking the accept button must both close with OK and store the chosen combo index
            // in Selezione.
            frm.AcceptButton.PerformClick();
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(2, frm.Selezione);
            frm.Close();
        }

        [Fact]
        public void LoginTnsHostSidServiceNameSalvataECancellata()
        {
            string db = StandIn.Crea("LOGINDB");
            // Keys present before the test, so that only entries added by these logins are counted
            // later.
            List<string> prima = new List<string>(RegistryHelper.GetValues(KEY_LOGIN).Keys);
            // A user name from the clock ticks differs on each run.
            string user = "u" + DateTime.Now.Ticks;

            FrmLogin frm = Login(db, "", "", "", false, user, "tiger");
            frm.Connetti();
            Assert.Equal(db, frm.DataSource);
            Assert.Equal("tiger", frm.Password);

            // host, porta e servizio come SID e come Service Name raggiungono lo stesso database
            foreach (bool sid in new[] { true, false })
            {
                frm = Login("", "localhost", "1521", db, sid, user, "tiger");
                frm.Connetti();
                // The data source built from host, port and service carries a SID clause or a
                // SERVICE_NAME clause, chosen by the radio button.
                Assert.Contains(sid ? "(SID=" + db + ")" : "(SERVICE_NAME=" + db + ")", frm.DataSource);
            }

            // il login salvato torna con la sua password, la cancellazione lo toglie
            List<string> nuovi = new List<string>(RegistryHelper.GetValues(KEY_LOGIN).Keys);
            // Dropping the earlier keys leaves only this test's entries; the three successful
            // connections are expected to leave two.
            nuovi.RemoveAll(prima.Contains);
            Assert.Equal(2, nuovi.Count);
            LoginManager lm = new LoginManager();
            foreach (string nome in nuovi)
            {
                DatiLogin salvato = XMLUtil<DatiLogin>.Deserializza(RegistryHelper.GetValues(KEY_LOGIN)[nome]);
                FrmLogin nuovo = new FrmLogin();
                nuovo.VisualizzaLogin(salvato);
                Assert.Equal("tiger", nuovo.Controls["txtPassword"].Text);
                // The private delete handler is invoked with the entry name, as the login list
                // would raise it.
                typeof(LoginManager).GetMethod("frm_onDeleteItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lm, new object[] { nome });
                Assert.False(RegistryHelper.GetValues(KEY_LOGIN).ContainsKey(nome));
            }
        }

        [Fact]
        public void AliasErratoNonConnetteENonSalva()
        {
            StandIn.Crea("LOGINDB2");
            int prima = RegistryHelper.GetValues(KEY_LOGIN).Count;
            FrmLogin frm = Login("LOGINDB2X", "", "", "", false, "scott", "tiger");
            // The alias differs from the created database, so the connection must fail, leaving
            // DataSource null and adding no registry entry.
            Assert.ThrowsAny<Exception>(() => frm.Connetti());
            Assert.Null(frm.DataSource);
            Assert.Equal(prima, RegistryHelper.GetValues(KEY_LOGIN).Count);
        }

        [Fact]
        public void FinestrePrincipaliMostranoIlBanner()
        {
            string db = StandIn.Crea("BANNERDB");
            string banner = StandIn.Leggi(db, "select banner from v$version").Rows[0][0].ToString();
            foreach (Form frm in new Form[] { new FrmMain(), new MDIMain(), new FrmJobManager() })
            {
                // Each form's private Connetti takes database, user and password.
                frm.GetType().GetMethod("Connetti", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { db, "scott", "tiger" });
                Assert.Equal(banner, ((StatusStrip)frm.Controls["stsMain"]).Items["lblDatabase"].Text);
            }
        }

        /// <summary>
        /// Both radio buttons are set, so exactly one of SID and Service Name is checked.
        /// </summary>
        private static FrmLogin Login(string tns, string host, string port, string service, bool sid, string user, string pwd)
        {
            FrmLogin frm = new FrmLogin();
            frm.Controls["txtTNS"].Text = tns;
            frm.Controls["txtHost"].Text = host;
            frm.Controls["txtPort"].Text = port;
            frm.Controls["txtService"].Text = service;
            ((RadioButton)frm.Controls["optSID"]).Checked = sid;
            ((RadioButton)frm.Controls["optSN"]).Checked = !sid;
            frm.Controls["txtUser"].Text = user;
            frm.Controls["txtPassword"].Text = pwd;
            return frm;
        }
    }
}
