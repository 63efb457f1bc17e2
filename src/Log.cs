/*
 * Reports errors. VisualizzaErrore first traces the message under a module name prefixed with
 * "MessageBox::" and then shows a modal error box. Trace writes an Error-type entry to the Windows
 * event log, using the application's product name as the source.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace OracleProfiler
{
    class Log
    {
        public static void VisualizzaErrore(string modulo, string msg)
        {
            Trace(string.Format("MessageBox::{0}", modulo), msg);
            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Trace(string modulo, string msg)
        {
            ScriviNelRegistroEventi(modulo, msg);
        }

        private static void ScriviNelRegistroEventi(string modulo, string msg)
        {
            // Any exception from the event log write is discarded, so a failed trace does not stop
            // the message box from being shown.
            try
            {
                EventLog.WriteEntry(Application.ProductName, string.Format("{0} - {1}", modulo, msg), EventLogEntryType.Error);
            }
            catch
            {

            }
        }
    }
}
