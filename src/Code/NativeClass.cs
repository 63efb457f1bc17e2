using System.Drawing;
using System.Windows.Forms;

namespace OracleProfiler.Code
{
    /// <summary>
    /// Posizione di scorrimento e blocco del disegno dell'editor, in codice gestito (gira anche
    /// dove le chiamate a user32 non esistono)
    /// </summary>
    static class NativeClass
    {
        /// <summary>
        /// Indice del primo carattere visibile in alto a sinistra
        /// </summary>
        public static int GetPosScroll(RichTextBox editor)
        {
            return editor.GetCharIndexFromPosition(new Point(1, 1));
        }

        /// <summary>
        /// Riporta in vista il carattere letto da GetPosScroll, lasciando la selezione com'era
        /// </summary>
        public static void SetPosScroll(RichTextBox editor, int pos)
        {
            if (editor.GetCharIndexFromPosition(new Point(1, 1)) == pos)
                return;
            int inizio = editor.SelectionStart;
            int lunghezza = editor.SelectionLength;
            editor.Select(editor.TextLength, 0);
            editor.ScrollToCaret();
            editor.Select(pos, 0);
            editor.ScrollToCaret();
            editor.Select(inizio, lunghezza);
        }

        /// <summary>
        /// Il chiamante nasconde già il controllo mentre lo colora: nulla da bloccare
        /// </summary>
        public static void LockLayout(Control c)
        {
        }

        public static void UnlockLayout(Control c)
        {
        }
    }
}
