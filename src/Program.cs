/*
 * Starts the application by showing a profile-selection dialog and then running one of three main
 * forms as the message loop, chosen by the dialog's Selezione value. A cancelled dialog, or a
 * value other than 0, 1 or 2, lets Main return, so the process ends without opening a main window.
 */
using System;
using System.Windows.Forms;

namespace OracleProfiler
{
    static class Program
    {
        /// <summary>
        /// These values are compared against Selezione, so they must match the indexes that the
        /// selection dialog returns.
        /// </summary>
        private const int PROFILER = 0;
        private const int SQL_CLIENT = 1;
        private const int JOB_MANAGER = 2;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FrmProfileSel frm = new FrmProfileSel();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                if (frm.Selezione == PROFILER)
                {
                    Application.Run(new FrmMain());
                    return;
                }
                if (frm.Selezione == SQL_CLIENT)
                {
                    Application.Run(new MDIMain());
                    return;
                }
                if (frm.Selezione == JOB_MANAGER)
                {
                    Application.Run(new FrmJobManager());
                    
                }
            }
        }
    }
}
