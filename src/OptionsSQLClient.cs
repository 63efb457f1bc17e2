/*
 * Loads, edits and saves the display options of a SQLEditor: font family and size, back and fore
 * colors, and the keyword, string and comment colors. Each option is stored through StorageHelper
 * in the file OptionsSQLClient.xml under a key that prefixes the window name, so each window keeps
 * its own set. Colors are stored as the decimal text of their ARGB integer. DialogChangeOptions
 * fills the options dialog from the editor, applies the choices and saves them on OK; LoadOptions
 * reads the stored values, using the editor's current ones as defaults. Errors in both are logged
 * with Log.VisualizzaErrore.
 */
namespace OracleProfiler
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using OracleProfiler.Dialog;
    using OracleProfiler.MyControl;

    /// <summary>
    /// Opzioni dell'editor Oracle
    /// Font
    /// Colori
    /// </summary>
    class OptionsSQLClient
    {
        /// <summary>
        /// These names are combined with the window name by GetKey, e.g. window "Main" and
        /// KEY_FONTSIZE give the stored key "Main.FONTSIZE".
        /// </summary>
        public const string KEY_FONTNAME = "FONTNAME";
        public const string KEY_FONTSIZE = "FONTSIZE";
        public const string KEY_BACKCOLOR = "BACKCOLOR";
        public const string KEY_FORECOLOR = "FORECOLOR";
        public const string KEY_KEYSCOLOR = "KEYSCOLOR";
        public const string KEY_STRINGCOLOR = "STRINGCOLOR";
        public const string KEY_COMMENTSCOLOR = "COMMENTSCOLOR";

        /// <summary>
        /// Finestra chiamante
        /// </summary>
        /// <param name="window"></param>
        /// <returns></returns>
        public static DialogResult DialogChangeOptions(string window, SQLEditor txtSQL)
        {
            // Stays None if an exception occurs anywhere below, even after the dialog has returned
            // OK.
            DialogResult d = DialogResult.None;
            try
            {
                FrmOptionsSqlEditor frm = new FrmOptionsSqlEditor();
                frm.FontFamilySel = txtSQL.Font.FontFamily.Name;
                // The size goes to the dialog as text and is parsed back with float.Parse on OK.
                frm.FontSizeSel = txtSQL.Font.SizeInPoints.ToString();
                frm.BackColorSel = GetNameColor(txtSQL.BackColor);
                frm.ForeColorSel = GetNameColor(txtSQL.ForeColor);
                frm.CommentsColorSel = GetNameColor(txtSQL.CommentColor);
                frm.StringColorSel = GetNameColor(txtSQL.StringaColor);
                frm.KeysColorSel = GetNameColor(txtSQL.KeyColor);
                d = frm.ShowDialog();
                if (d == DialogResult.OK)
                {
                    // The font is set first; if float.Parse throws, no color is applied, nothing
                    // is saved and the error is only logged.
                    txtSQL.Font = new Font(frm.FontFamilySel, float.Parse(frm.FontSizeSel));
                    txtSQL.BackColor = GetColorFromName(frm.BackColorSel);
                    txtSQL.ForeColor = GetColorFromName(frm.ForeColorSel);
                    txtSQL.CommentColor = GetColorFromName(frm.CommentsColorSel);
                    txtSQL.StringaColor = GetColorFromName(frm.StringColorSel);
                    txtSQL.KeyColor = GetColorFromName(frm.KeysColorSel);
                    txtSQL.Refresh();
                    // Saving comes after the editor has been updated, so the stored values are the
                    // ones just applied.
                    SaveOptions(window, frm);
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                d = DialogResult.None;
                Log.VisualizzaErrore("DialogChangeOptions::", ex.Message);
            }
            return d;
        }

        /// <summary>
        /// Salva le impostazioni dell'editor Oracle
        /// </summary>
        /// <param name="frm"></param>
        public static void SaveOptions(string window, FrmOptionsSqlEditor frm)
        {
            // Seven separate StorageHelper.SetValue calls are made, one per option, all under keys
            // prefixed with the window name.
            SetValue(window, KEY_FONTNAME,frm.FontFamilySel);
            SetValue(window, KEY_FONTSIZE,frm.FontSizeSel);
            SetValue(window, KEY_BACKCOLOR,frm.BackColorSel);
            SetValue(window, KEY_FORECOLOR,frm.ForeColorSel);
            SetValue(window, KEY_KEYSCOLOR,frm.KeysColorSel);
            SetValue(window, KEY_STRINGCOLOR,frm.StringColorSel);
            SetValue(window, KEY_COMMENTSCOLOR,frm.CommentsColorSel);
        }
        
        /// <summary>
        /// Carica le impostazioni dell'editor Oracle
        /// </summary>
        /// <param name="txtSQL"></param>
        public static void LoadOptions(string window, SQLEditor txtSQL)
        {
            try
            {
                // The current editor values serve as defaults, so a missing key leaves that
                // property as it is; an exception partway through leaves the earlier properties
                // already applied and the later ones unchanged.
                string fontFamily = GetOption(window, KEY_FONTNAME, txtSQL.Font.Name);
                string fontSize = GetOption(window, KEY_FONTSIZE, txtSQL.Font.SizeInPoints.ToString());
                txtSQL.Font = new Font(fontFamily, float.Parse(fontSize));
                txtSQL.BackColor = GetColorOption(window, KEY_BACKCOLOR, txtSQL.BackColor);
                txtSQL.ForeColor = GetColorOption(window, KEY_FORECOLOR, txtSQL.ForeColor);
                txtSQL.CommentColor = GetColorOption(window, KEY_COMMENTSCOLOR, txtSQL.CommentColor);
                txtSQL.StringaColor = GetColorOption(window, KEY_STRINGCOLOR, txtSQL.StringaColor);
                txtSQL.KeyColor = GetColorOption(window, KEY_KEYSCOLOR, txtSQL.KeyColor);
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("LoadOptions::", ex.Message);
            }
        }
        /// <summary>
        /// Legge una stringa dal file di configurazione
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string GetOption(string window, string key, string def)
        {
            return GetValue(window, key, def);
        }

        /// <summary>
        /// Legge un colore dal file di configurazione
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static Color GetColorOption(string window, string key, Color def)
        {
            // The default color is turned into its stored text form first, so a missing key yields
            // a color with the same ARGB value as the default.
            string name = GetOption(window, key, GetNameColor(def));
            return GetColorFromName(name);
        }
        #region STORAGE
        private const string NOME_FILE = "OptionsSQLClient.xml";

        public static void SetValue(string window, string nome, string valore)
        {
            // This overload adds the window prefix; the two-argument one below writes the key
            // exactly as given.
            SetValue(GetKey(window, nome), valore);
        }
        public static void SetValue(string nome, string valore)
        {
            StorageHelper.SetValue(NOME_FILE, nome, valore);
        }

        public static string GetValue(string window, string nome, string defValore)
        {
            return GetValue(GetKey(window, nome), defValore);
        }
        public static string GetValue(string nome, string defValore)
        {
            string valore = defValore;
            // The whole file's values are read on every lookup; the ContainsKey check makes a
            // missing key return the default instead of throwing.
            Dictionary<string, string> valori = StorageHelper.GetValues(NOME_FILE);
            if (valori.ContainsKey(nome)) valore = valori[nome];
            return valore;
        }
        #endregion

        /// <summary>
        /// Restituisce il nome di un colore
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string GetNameColor(Color c)
        {
            // The ARGB value is written as a signed decimal, e.g. opaque white (0xFFFFFFFF) gives
            // "-1".
            return c.ToArgb().ToString();
        }

        /// <summary>
        /// Restituisce il codice di un colore
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Color GetColorFromName(string name)
        {
            // Inverse of GetNameColor: "-1" gives alpha, red, green and blue all 255; non-numeric
            // text makes int.Parse throw, which the callers' try blocks catch.
            return Color.FromArgb(int.Parse(name));
        }

        private static string GetKey(string window, string nome)
        {
            // The window name and option name are joined with a dot; nothing stops a dot inside
            // either part from making two different pairs give the same key.
            return string.Format("{0}.{1}", window, nome);
        }

    }
}
