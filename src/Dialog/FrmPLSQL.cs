/*
 * Shows a PL/SQL block in a multiline text box; PLSQLBlock reads and writes that box directly, so
 * the getter returns any edits.
 */
using System;
using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    /// <summary>
    /// Blocco PL/SQL eseguito dal job
    /// </summary>
    partial class FrmPLSQL : Form
    {
        public FrmPLSQL(string block)
        {
            InitializeComponent();
            this.PLSQLBlock = block;
        }

        public string PLSQLBlock
        {
            get { return this.txtBlock.Text; }
            set { this.txtBlock.Text = value; }
        }
    }
}
