using System;
using System.Windows.Forms;
using OracleProfiler.Dialog;

namespace OracleProfiler
{
    /// <summary>
    /// Finestra principale (MDI) del SQL Client
    /// </summary>
    partial class MDIMain : Form
    {
        private string DataSource;
        private string Username;
        private string Password;

        public MDIMain()
        {
            InitializeComponent();
        }

        #region connessione
        private void MDIMain_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " " + Application.ProductVersion + " - SQL Client";
            FrmLogin login = new FrmLogin();
            if (login.ShowDialog() != DialogResult.OK)
            {
                Close();
                return;
            }
            Connetti(login.DataSource, login.Username, login.Password);
        }

        /// <summary>
        /// Imposta la connessione e visualizza la versione del database
        /// </summary>
        internal void Connetti(string DataSource, string Username, string Password)
        {
            this.DataSource = DataSource;
            this.Username = Username;
            this.Password = Password;
            try
            {
                lblDatabase.Text = string.Join(" - ", DAL.GetDatabaseInfo(DataSource, Username, Password));
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("MDIMain::Connetti", ex.Message);
            }
        }
        #endregion

        #region finestre
        /// <summary>
        /// Nuova finestra SQL con la connessione del SQL Client
        /// </summary>
        internal FrmSqlClient CreaSqlClient()
        {
            FrmSqlClient frm = new FrmSqlClient();
            frm.MdiParent = this;
            frm.DataSource = DataSource;
            frm.Username = Username;
            frm.Password = Password;
            return frm;
        }

        private void mnNewSQL_Click(object sender, EventArgs e)
        {
            CreaSqlClient().Show();
        }

        /// <summary>
        /// Apre un file in una nuova finestra SQL; se il caricamento e' annullato la finestra non resta
        /// </summary>
        private void mnOpenFile_Click(object sender, EventArgs e)
        {
            FrmSqlClient frm = CreaSqlClient();
            frm.Show();
            if (!frm.LoadFile())
                frm.Close();
        }

        private void mnStored_Click(object sender, EventArgs e)
        {
            FrmCallerStored frm = new FrmCallerStored();
            frm.MdiParent = this;
            frm.DataSource = DataSource;
            frm.Username = Username;
            frm.Password = Password;
            frm.Show();
        }
        #endregion

        #region menu
        private void mnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnAbout_Click(object sender, EventArgs e)
        {
            new AboutBox().ShowDialog(this);
        }
        #endregion
    }
}
