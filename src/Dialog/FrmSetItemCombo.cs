using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    /// <summary>
    /// Scelta di un elemento da una lista (schedule, window)
    /// </summary>
    partial class FrmSetItemCombo : Form
    {
        public FrmSetItemCombo()
        {
            InitializeComponent();
        }

        public void AddList(List<string> lista)
        {
            this.cboItems.Items.AddRange(lista.ToArray());
        }

        public string SelectedValue
        {
            get { return this.cboItems.SelectedIndex == -1 ? string.Empty : (string)this.cboItems.SelectedItem; }
            set { this.cboItems.SelectedItem = value; }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Senza una scelta la dialog resta aperta
            if (this.cboItems.SelectedIndex == -1)
            {
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
