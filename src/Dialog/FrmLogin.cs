/*
 * Collects Oracle connection data, either a TNS name or a host, port and service with a SID or
 * Service Name choice, and tests it before handing it back through DataSource, Username and
 * Password. On OK, Connetti builds the data source, opens a test connection, saves the fields as a
 * login through LoginManager, and only then sets the three properties. Any exception is shown and
 * DialogResult stays unset, so the form stays open for correction. VisualizzaLogin does the
 * reverse, filling the fields from a login picked in the LoginManager dialog.
 */
using System;
using System.Windows.Forms;
using OracleProfiler.Types;

namespace OracleProfiler.Dialog
{
    /// <summary>
    /// Richiesta della connessione: TNS oppure host, porta e servizio (SID o Service Name)
    /// </summary>
    partial class FrmLogin : Form
    {
        /// <summary>
        /// Null until Connetti has succeeded once; callers should read these only after a
        /// DialogResult of OK.
        /// </summary>
        public string DataSource { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }

        public FrmLogin()
        {
            InitializeComponent();
        }

        #region eventi
        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                Connetti();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // la maschera resta aperta per correggere i dati
                Log.VisualizzaErrore("FrmLogin::cmdOK_Click", ex.Message);
            }
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            // A null result means no login was picked, and the fields are left as they are.
            DatiLogin login = new LoginManager().ShowDialog();
            if (login != null)
                VisualizzaLogin(login);
        }

        private void txt_Enter(object sender, EventArgs e)
        {
            GUIUtil.SelezionaTesto(sender);
        }
        #endregion

        #region connessione
        /// <summary>
        /// Verifica la connessione e la salva tra i login; un errore lascia i dati com'erano
        /// </summary>
        internal void Connetti()
        {
            // The TNS name wins: host, port and service are used only when the TNS box is empty
            // after trimming, so a box holding only spaces counts as empty.
            string ds = txtTNS.Text.Trim();
            if (ds.Length == 0)
                ds = DAL.GetDataSource(txtHost.Text.Trim(), txtPort.Text.Trim(), txtService.Text.Trim(), optSID.Checked);

            // If the test throws, nothing is saved and the properties keep their earlier values;
            // user and password are passed untrimmed.
            DAL.TestConnection(ds, txtUser.Text, txtPassword.Text);

            LoginManager lm = new LoginManager();
            lm.Add(new DatiLogin
            {
                User = txtUser.Text,
                PasswordCriptata = Security.Cripta(txtUser.Text, txtPassword.Text),
                TNS = txtTNS.Text.Trim(),
                Host = txtHost.Text.Trim(),
                Port = txtPort.Text.Trim(),
                Service = txtService.Text.Trim(),
                optSID = optSID.Checked.ToString(),
                optSN = optSN.Checked.ToString()
            });
            lm.AcceptsChanges();

            DataSource = ds;
            Username = txtUser.Text;
            Password = txtPassword.Text;
        }

        internal void VisualizzaLogin(DatiLogin login)
        {
            txtUser.Text = login.User;
            // Decrypted with the same user name that Connetti passed to Security.Cripta, so the
            // saved User must not change.
            txtPassword.Text = Security.Decripta(login.User, login.PasswordCriptata);
            txtTNS.Text = login.TNS;
            txtHost.Text = login.Host;
            txtPort.Text = login.Port;
            txtService.Text = login.Service;
            // optSID was saved as bool.ToString(), so it is compared with bool.TrueString; the
            // saved optSN is not read, and the option is taken as the opposite of optSID.
            optSID.Checked = login.optSID == bool.TrueString;
            optSN.Checked = !optSID.Checked;
        }
        #endregion
    }
}
