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
