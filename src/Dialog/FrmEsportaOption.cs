/*
 * Offers four export formats and an optional file path, which callers read through
 * FormatoSelezionato, FormatoDesc and Filename after the dialog closes. The browse button sets up
 * its save dialog from the chosen format, so the suggested extension and filter follow the combo
 * selection.
 */
using System;
using System.Windows.Forms;
using OracleProfiler.Types;

namespace OracleProfiler.Dialog
{
    /// <summary>
    /// Scelta del formato e del file di esportazione (senza file: negli appunti)
    /// </summary>
    partial class FrmEsportaOption : Form
    {
        internal FrmEsportaOption()
        {
            InitializeComponent();
            // I formati che ExportManager.Export produce
            cmbFormato.Items.Add(new ComboElement("CSV (separated by ;)", "CSV"));
            cmbFormato.Items.Add(new ComboElement("Text (separated by tab)", "TXT"));
            cmbFormato.Items.Add(new ComboElement("HTML table", "HTM"));
            cmbFormato.Items.Add(new ComboElement("XML", "XML"));
            // Selecting the first item keeps SelectedItem from being null, which both getters rely
            // on when they cast it.
            cmbFormato.SelectedIndex = 0;
        }

        #region proprieta'
        public string FormatoSelezionato
        {
            get { return ((ComboElement)cmbFormato.SelectedItem).Valore; }
            set
            {
                // A code that matches none of the four items leaves the current selection
                // unchanged.
                foreach (ComboElement c in cmbFormato.Items)
                    if (c.Valore == value)
                        cmbFormato.SelectedItem = c;
            }
        }

        public string FormatoDesc
        {
            get { return ((ComboElement)cmbFormato.SelectedItem).Testo; }
        }

        /// <summary>
        /// Vuoto: l'esportazione va negli appunti
        /// </summary>
        public string Filename
        {
            // Surrounding spaces are trimmed, so a path of only blanks counts as empty.
            get { return txtFile.Text.Trim(); }
            set { txtFile.Text = value; }
        }
        #endregion

        private void cmdSfoglia_Click(object sender, EventArgs e)
        {
            // For the HTML item the extension is "htm" and the filter becomes "HTML table|*.htm".
            string ext = FormatoSelezionato.ToLower();
            DlgSalva.DefaultExt = ext;
            DlgSalva.Filter = string.Format("{0}|*.{1}", FormatoDesc, ext);
            DlgSalva.Title = "Export as...";
            DlgSalva.OverwritePrompt = true;
            if (DlgSalva.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = DlgSalva.FileName;
            }
        }
    }
}
