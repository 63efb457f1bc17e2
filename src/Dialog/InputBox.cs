using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    /// <summary>
    /// Richiesta di un testo all'utente
    /// </summary>
    partial class InputBox : Form
    {
        internal InputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// value e' il testo proposto e, con OK, quello scritto dall'utente
        /// </summary>
        public static DialogResult ShowDialog(string title, string prompt, ref string value)
        {
            InputBox frm = new InputBox();
            frm.Text = title;
            frm.lblPrompt.Text = prompt;
            frm.txtValore.Text = value;
            DialogResult r = frm.ShowDialog();
            if (r == DialogResult.OK)
                value = frm.txtValore.Text;
            return r;
        }
    }
}
