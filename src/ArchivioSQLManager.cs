using System.Collections.Generic;
using System.Windows.Forms;
using OracleProfiler.Dialog;

namespace OracleProfiler
{
    /// <summary>
    /// Archivio dei blocchi SQL salvati nel registro, scelti e cancellati in FrmSelItem
    /// </summary>
    class ArchivioSQLManager
    {
        private const string KEY_ARCHIVIO = "archivio";             // Registry

        private Dictionary<string, string> blocchi;

        public ArchivioSQLManager()
        {
            blocchi = RegistryHelper.GetValues(KEY_ARCHIVIO);
        }

        /// <summary>
        /// Il blocco prende come nome il numero seguente al piu' alto gia' salvato
        /// </summary>
        public void Add(string testo)
        {
            int lastnum = 0;
            int num;
            foreach (string nome in blocchi.Keys)
            {
                int.TryParse(nome, out num);
                if (num > lastnum)
                    lastnum = num;
            }
            string name = (lastnum + 1).ToString();
            RegistryHelper.SetValue(KEY_ARCHIVIO, name, testo);
            blocchi.Add(name, testo);
        }

        /// <summary>
        /// Restituisce il blocco scelto, o una stringa vuota se annullato
        /// </summary>
        public string ShowDialog()
        {
            FrmSelItem frm = CaricaDialog();
            frm.ShowDialog();
            return GetBloccoScelto(frm);
        }

        internal FrmSelItem CaricaDialog()
        {
            FrmSelItem frm = new FrmSelItem();
            List<string> keys = new List<string>(blocchi.Keys);
            keys.Sort();
            foreach (string key in keys)
                frm.AddItem(blocchi[key].Replace("\r\n", " ").Replace('\n', ' '), key, blocchi[key]);
            frm.Text = "Select SQL block..";
            // Le cancellazioni fatte nella finestra vanno subito nel registro
            frm.onDeleteItem += new FrmSelItem.DeleteItemEventHandler(frm_onDeleteItem);
            return frm;
        }

        internal static string GetBloccoScelto(FrmSelItem frm)
        {
            string testo = string.Empty;
            if (frm.DialogResult == DialogResult.OK)
                testo = (string)frm.objSel;
            return testo;
        }

        private void frm_onDeleteItem(string name)
        {
            RegistryHelper.DelValue(KEY_ARCHIVIO, name);
            blocchi.Remove(name);
        }
    }
}
