/*
 * Shows a text in a read-only, non-wrapping box, which the caller fills and reads through
 * Contenuto.
 */
using System;
using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    /// <summary>
    /// Visualizzazione di un testo in sola lettura
    /// </summary>
    partial class FrmLeggimi : Form
    {
        public FrmLeggimi()
        {
            InitializeComponent();
        }

        public string Contenuto
        {
            get { return this.txtContenuto.Text; }
            set
            {
                this.txtContenuto.Text = value;
                // The selection is collapsed after the text is replaced, so no part of the new
                // text is left highlighted.
                this.txtContenuto.SelectionLength = 0;
            }
        }
    }
}
