using System;
using System.Windows.Forms;

namespace OracleProfiler
{
    partial class FrmProfileSel : Form
    {
        public int Selezione { get; set; }

        /// <summary>
        /// Costruttore
        /// </summary>
        public FrmProfileSel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Apertura della maschera
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmProfileSel_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " " + Application.ProductVersion;
            // The item order sets the index stored in Selezione: 0 Profiler, 1 SQL Client, 2 JOB
            // Manager.
            cboProfile.Items.Add("Profiler");
            cboProfile.Items.Add("SQL Client");
            cboProfile.Items.Add("JOB Manager");
            cboProfile.SelectedIndex = 0;
        }

        /// <summary>
        /// Conferma della selezione
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // This is set only on OK. On Close it keeps its earlier value, so callers check
            // DialogResult first.
            Selezione = cboProfile.SelectedIndex;
        }
    }
}
