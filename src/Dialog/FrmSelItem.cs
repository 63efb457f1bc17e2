/*
 * A modal list picker. Callers fill it with AddItem, giving display text, a key name and an
 * attached object, then show it and read NameSel and objSel after an OK result. The OK button and
 * a double-click both go through CheckSetSelezione. It copies the selected entry into those public
 * fields, or beeps and keeps the dialog open when nothing is selected. The context-menu Delete
 * removes the selected entry and raises onDeleteItem with its name, so the owner can act on the
 * underlying item.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    partial class FrmSelItem : Form
    {
        public delegate void DeleteItemEventHandler(string name);
        /// <summary>
        /// Raised only when an entry was actually selected and removed, and it receives that
        /// entry's Name.
        /// </summary>
        public event DeleteItemEventHandler onDeleteItem;
        
        /// <summary>
        /// The ListBox shows ToString, so users see Display while Name and obj travel with the row.
        /// </summary>
        private class InfoItem
        {
            public string Display;
            public string Name;
            public object obj;
            public override string ToString()
            {
                return (Display);
            }
        }
        /// <summary>
        /// Only written by CheckSetSelezione, so a cancelled dialog leaves these untouched.
        /// </summary>
        public string NameSel = string.Empty;
        public object objSel;

        internal FrmSelItem()
        {
            InitializeComponent();
        }

        private void FrmSelItem_Load(object sender, EventArgs e)
        {
            if (lstItems.Items.Count > 0)
            {
                lstItems.SelectedIndex = 0;
            }
        }

        private void mnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ListBox objLst = this.lstItems;
                Int32 indice = objLst.SelectedIndex;
                if (indice >= 0)
                {
                    InfoItem objInfo = (InfoItem)objLst.SelectedItem;
                    objLst.Items.RemoveAt(indice);
                    // Deleting index 2 of 4 selects index 1. Deleting index 0 selects the new
                    // first entry, and nothing is selected if the list is now empty.
                    indice--;
                    if (indice < 0)
                    {
                        indice = 0;
                    }
                    if (objLst.Items.Count > 0)
                    {
                        objLst.SelectedIndex = indice;
                    }
                    if (onDeleteItem != null)
                    {
                        onDeleteItem(objInfo.Name);
                    }
                }
            }
            catch (Exception errore)
            {
                VisualizzaErrore(errore);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (!CheckSetSelezione())
            {
                // The button's DialogResult of OK would otherwise close the form, so resetting it
                // to None keeps the dialog open when there is no selection.
                this.DialogResult = DialogResult.None;
            }
        }

        private void cmdAnnulla_Click(object sender, EventArgs e)
        {

        }
        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            // A double-click carries no DialogResult of its own, so it sets OK and closes the form
            // explicitly.
            if (CheckSetSelezione())
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        public void AddItem(string display, string name, object itemObj)
        {
            this.lstItems.Items.Add(new InfoItem()
            {
                Display = display,
                Name = name,
                obj = itemObj
            });
        }
        public void ClearItem()
        {
            this.lstItems.Items.Clear();
        }
        private Boolean CheckSetSelezione()
        {
            Boolean blnRet = false;
            Int32 indice = lstItems.SelectedIndex;
            if (indice == -1)
            {
                try
                {
                    // Any exception from playing the beep is ignored, and the method still returns
                    // false.
                    System.Media.SystemSounds.Beep.Play();//alert sound
                }
                catch 
                {
                }
            }
            else
            {
                InfoItem objInfo = (InfoItem)lstItems.SelectedItem;
                this.NameSel = objInfo.Name;
                objSel = objInfo.obj;
                blnRet = true;
            }
            return (blnRet);
        }

        private static void VisualizzaErrore(Exception err)
        {
            MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        
    }
}
