/*
 * Keeps the saved logins held as XML strings in registry values under the "login" key, loads them
 * in sorted name order, and writes changes back. Add either replaces an entry whose text matches
 * or queues a new unnamed one. ShowDialog lists the live entries in FrmSelItem and returns the one
 * the user picks. Entries are flagged rather than removed, and Salva turns the flags into registry
 * writes and deletions. Salva also gives unnamed entries sequential numeric names.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using OracleProfiler.Dialog;
using OracleProfiler.Types;


namespace OracleProfiler
{
    class LoginManager
    {
        private const string KEY_LOGIN = "login";                   // Registry

        /// <summary>
        /// In-memory mirror of the registry values. Deleted entries stay in the list flagged
        /// cancellato, so Salva can still delete their registry value.
        /// </summary>
        private List<DatiLoginInfo> arLogin;

        /// <summary>
        /// name is the registry value name; an empty name means the entry is not yet stored, and
        /// Salva will number it.
        /// </summary>
        public class DatiLoginInfo
        {
            public DatiLogin login;
            public bool modificato;
            public bool cancellato;
            public string name = string.Empty;
        }
        
        public LoginManager()
        {
            arLogin = new List<DatiLoginInfo>();

            Dictionary<string, string> all = RegistryHelper.GetValues(KEY_LOGIN);
            if (all.Count > 0)
            {
                List<string> keys = new List<string>(all.Keys);
                // This uses the default string sort, so a name "10" comes before "2".
                keys.Sort();

                foreach (string key in keys)
                {
                    string valore = all[key];
                    DatiLogin login = Deserializza(valore);

                    arLogin.Add(new DatiLoginInfo { login = login, name = key, cancellato = false, modificato = false });
                }
            }
        }

        /// <summary>
        /// Entries match when their ToString texts are equal by Parser.Uguale. A match replaces the
        /// login in place and keeps its registry name; otherwise a new unnamed entry is added.
        /// Nothing is written until AcceptsChanges or a deletion triggers Salva.
        /// </summary>
        public void Add(DatiLogin info)
        {
            bool trovato = false;
            foreach(DatiLoginInfo e in arLogin)
            {
                if(!e.cancellato)
                {
                    if(Parser.Uguale(info.ToString(), e.login.ToString()))
                    {
                        e.login = info;
                        e.modificato = true;
                        trovato = true;
                        break;
                    }
                }
            }

            if(!trovato)
                arLogin.Add(new DatiLoginInfo { login = info, name = string.Empty, cancellato = false, modificato = true });
        }

        /// <summary>
        /// When the list is empty, Salva is skipped.
        /// </summary>
        public void AcceptsChanges()
        {
            if(arLogin.Count > 0)
                Salva();
        }

        /// <summary>
        /// Returns null unless the dialog closes with OK. A deletion made inside the dialog is
        /// saved at once through frm_onDeleteItem.
        /// </summary>
        public DatiLogin ShowDialog()
        {
            DatiLogin login = null;
            FrmSelItem frm = new FrmSelItem();
            foreach (DatiLoginInfo e in arLogin)
            {
                if(!e.cancellato)
                    frm.AddItem(e.login.ToString(), e.name, e.login);
            }
            frm.Text = "Select Login..";
            frm.onDeleteItem += new FrmSelItem.DeleteItemEventHandler(frm_onDeleteItem);

            frm.ShowDialog();
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                login = (DatiLogin)frm.objSel;
            frm.Dispose();

            return login;
        }

        /// <summary>
        /// Flags the first live entry with that registry name, then calls Salva. That call also
        /// writes any pending Add changes and names new entries.
        /// </summary>
        private void frm_onDeleteItem(string name)
        {
            foreach(DatiLoginInfo e in arLogin)
            {
                if(!e.cancellato)
                {
                    if(Parser.Uguale(e.name, name))
                    {
                        e.cancellato = true;
                        break;
                    }
                }
            }

            Salva();
        }

        private void Salva()
        {
            // lastnum ends as the highest numeric name among live entries, and new names continue
            // from it. For example, live names "1" and "3" plus one unnamed entry give the new
            // entry "4". A name that does not parse leaves num at 0, and deleted names are not
            // counted.
            int lastnum = 0;
            int num;
            bool senzaNome = false;
            foreach(DatiLoginInfo e in arLogin)
            {
                if(e.name != null && e.name.Length > 0)
                {
                    if(e.cancellato)
                        RegistryHelper.DelValue(KEY_LOGIN, e.name);
                    else
                    {
                        if(e.modificato)
                            SetValue(e, e.name);
                        
                        int.TryParse(e.name, out num);
                        if (num > lastnum)
                            lastnum = num;
                    }
                }
                else
                    senzaNome = true;
            }
            // This runs as a second pass so that lastnum already reflects every named entry before
            // any new number is handed out.
            if (senzaNome)
            {
                foreach (DatiLoginInfo e in arLogin)
                {
                    if (!e.cancellato && string.IsNullOrEmpty(e.name))
                    {
                        lastnum += 1;

                        SetValue(e, lastnum);
                    }
                }
            }
        }

        private static void SetValue(DatiLoginInfo e, int num)
        {
            SetValue(e, num.ToString());
        }

        /// <summary>
        /// The name is set before saving so the entry counts as stored. modificato is cleared so
        /// that later Salva calls skip the entry until it changes again.
        /// </summary>
        private static void SetValue(DatiLoginInfo e, string name)
        {
            e.name = name;
            string valore = Serializza(e.login);
            RegistryHelper.SetValue(KEY_LOGIN, name, valore);
            e.modificato = false;
        }

        private static DatiLogin Deserializza(string xml)
        {
            return XMLUtil<DatiLogin>.Deserializza(xml);
        }

        private static string Serializza(DatiLogin obj)
        {
            return XMLUtil<DatiLogin>.Serializza(obj);
        }
    }
}
