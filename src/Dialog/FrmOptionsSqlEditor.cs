/*
 * Lets the user choose the SQL editor's font family, font size and five colours (background, text,
 * comments, strings, keywords). The choices live only in the controls: the font in two disabled
 * text boxes, each colour as a picture box's BackColor. A caller sets the *Sel string properties
 * before showing the form and reads them back afterwards, with colours turned into names and back
 * by OptionsSQLClient. The font button opens a FontDialog; the five colour buttons all go through
 * GetColor, which recolours the given picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    partial class FrmOptionsSqlEditor : Form
    {
        public string FontFamilySel
        {
            get
            {
                string sRet = txtFont.Text;

                // txtFont is disabled, so its text comes only from the setter or the font dialog.
                // When it is empty, the form's own font name is returned instead.
                if (sRet.Length == 0)
                {
                    sRet = this.Font.Name;
                }

                return sRet;
            }
            set
            {
                txtFont.Text = value;
            }
        }

        public string FontSizeSel
        {
            get
            {
                string sRet = txtSize.Text;
                // Single.Parse here only checks the text. If parsing fails, for example on "" or
                // "abc", the form's font size in points is returned. That keeps the Single.Parse
                // in cmdFont_Click from failing on a bad value.
                try
                {
                    Single.Parse(sRet);
                }
                catch
                {
                    sRet = this.Font.SizeInPoints.ToString();
                }

                return sRet;
            }
            set
            {
                txtSize.Text = value;
            }
        }

        public string BackColorSel
        {
            get
            {
                // The box's BackColor is the stored colour. This getter and the others like it
                // return its name as given by OptionsSQLClient.GetNameColor.
                return OptionsSQLClient.GetNameColor(picBackcolor.BackColor);
            }
            set
            {
                // The name is turned back into a colour and shown as the swatch. The other colour
                // setters follow the same pattern.
                picBackcolor.BackColor = OptionsSQLClient.GetColorFromName(value);
            }
        }

        public string ForeColorSel
        {
            get
            {
                return OptionsSQLClient.GetNameColor(picForecolor.BackColor);
            }
            set
            {
                picForecolor.BackColor = OptionsSQLClient.GetColorFromName(value);
            }
        }

        public string CommentsColorSel
        {
            get
            {
                return OptionsSQLClient.GetNameColor(picComments.BackColor);
            }
            set
            {
                picComments.BackColor = OptionsSQLClient.GetColorFromName(value);
            }
        }

        public string StringColorSel
        {
            get
            {
                return OptionsSQLClient.GetNameColor(picString.BackColor);
            }
            set
            {
                picString.BackColor = OptionsSQLClient.GetColorFromName(value);
            }
        }

        public string KeysColorSel
        {
            get
            {
                return OptionsSQLClient.GetNameColor(picKeys.BackColor);
            }
            set
            {
                picKeys.BackColor = OptionsSQLClient.GetColorFromName(value);
            }
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public FrmOptionsSqlEditor()
        {
            InitializeComponent();

            // These defaults replace the Gray set by the designer. Any setter call made after
            // construction overrides them.
            picBackcolor.BackColor = Color.White;
            picForecolor.BackColor = Color.Black;
            picComments.BackColor = Color.Green;
            picString.BackColor = Color.Red;
            picKeys.BackColor = Color.Blue;
        }


        /// <summary>
        /// Selezione font
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdFont_Click(object sender, EventArgs e)
        {
            DlgFont.ShowColor = false;
            DlgFont.ShowApply = false;
            DlgFont.FontMustExist = true;
            DlgFont.ShowEffects = false;

            // The getter falls back to the form's font when txtFont is empty. The dialog therefore
            // opens on either the chosen font or the form's font.
            if (FontFamilySel != String.Empty)
            {
                // new FontFamily throws ArgumentException when no installed family has this name.
                DlgFont.Font = new Font(new FontFamily(FontFamilySel), Single.Parse(FontSizeSel));
            }

            DialogResult risp = DlgFont.ShowDialog();

            if (risp == DialogResult.OK)
            {
                // On Cancel both fields keep their earlier values. The size is stored as text in
                // the current culture, which is the same culture Single.Parse reads it with.
                FontFamilySel = DlgFont.Font.FontFamily.Name;
                FontSizeSel = DlgFont.Font.SizeInPoints.ToString();
            }
        }

        /// <summary>
        /// Scelta background
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdBackcolor_Click(object sender, EventArgs e)
        {
            GetColor(picBackcolor);
        }

        /// <summary>
        /// Scelta colore dei caratteri
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdForecolor_Click(object sender, EventArgs e)
        {
            GetColor(picForecolor);
        }

        /// <summary>
        /// Scelta colore dei commenti
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdComments_Click(object sender, EventArgs e)
        {
            GetColor(picComments);
        }

        /// <summary>
        /// Scelta colore delle stringe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdString_Click(object sender, EventArgs e)
        {
            GetColor(picString);
        }

        /// <summary>
        /// Scelta colore delle parole chiave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdKeys_Click(object sender, EventArgs e)
        {
            GetColor(picKeys);
        }


        /// <summary>
        /// Effettua la selezione del colore di una immagine
        /// e aggiorna il suo colore di sfondo
        /// </summary>
        /// <param name="box"></param>
        private void GetColor(PictureBox box)
        {
            // The dialog opens on the box's current colour. The box is recoloured only on OK, so
            // cancelling keeps the earlier choice.
            DlgColor.SolidColorOnly = true;
            DlgColor.Color = box.BackColor;
            DialogResult dlg = DlgColor.ShowDialog();

            if (dlg == DialogResult.OK)
            {
                box.BackColor = DlgColor.Color;
            }
        }
    }
}
