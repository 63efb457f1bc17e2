/*
 * Selects all the text of the TextBox that raised the event, doing nothing when the box is empty.
 */
using System.Windows.Forms;

namespace OracleProfiler
{
    class GUIUtil
    {
        public static void SelezionaTesto(object sender)
        {
            // The cast throws if the sender is not a TextBox.
            TextBox txt = (TextBox)sender;
            if (txt.Text.Length > 0)
            {
                txt.SelectAll();
            }
        }
    }
}
