using System;
using System.Windows.Forms;

namespace OracleProfiler
{
    static class Program
    {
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

            // The selection dialog runs before any message loop; cancelling it ends the program
            // without opening a tool.
            FrmProfileSel a = new FrmProfileSel();
            a.ShowDialog();
            if (a.DialogResult == DialogResult.OK)
            {
                // Selezione values 0, 1 and 2 map to the query monitor, SQL client and job
                // manager; any other value exits.
                if (a.Selezione == PROFILER)
                {
                    Application.Run(new FrmMain());
                    return;
                }
                if (a.Selezione == SQL_CLIENT)
                {
                    Application.Run(new MDIMain());
                    return;
                }
                if (a.Selezione == JOB_MANAGER)
                {
                    Application.Run(new FrmJobManager());
                    
                }
            }
        }
    }
}
