/*
 * Keeps string key/value pairs in one XML file per name, under the user's application data folder
 * and product name. SetValue loads the whole list, changes or appends one pair and rewrites the
 * file. GetValues loads the list into a dictionary, and nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OracleProfiler.Types;

namespace OracleProfiler
{
    /// <summary>
    /// Coppie chiave/valore in un file XML della cartella dati dell'utente
    /// (&lt;ApplicationData&gt;\&lt;ProductName&gt;\&lt;file&gt;)
    /// </summary>
    class StorageHelper
    {
        public static void SetValue(string file, string nome, string valore)
        {
            List<DatiUser> dati = Carica(file);
            // Find takes the first pair with the key, so if the file holds duplicate keys only the
            // first one is changed.
            DatiUser d = dati.Find(x => x.Chiave == nome);
            if (d != null)
                d.Valore = valore;
            else
                dati.Add(new DatiUser { Chiave = nome, Valore = valore });
            // The folder has to exist before the file is written the first time.
            Directory.CreateDirectory(Path.GetDirectoryName(GetPercorso(file)));
            File.WriteAllText(GetPercorso(file), XMLUtil<List<DatiUser>>.Serializza(dati));
        }

        /// <summary>
        /// Un file che non esiste ancora da' un dizionario vuoto
        /// </summary>
        public static Dictionary<string, string> GetValues(string file)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // The indexer overwrites, so with duplicate keys the last pair wins.
            foreach (DatiUser u in Carica(file))
                d[u.Chiave] = u.Valore;
            return d;
        }

        private static List<DatiUser> Carica(string file)
        {
            string percorso = GetPercorso(file);
            if (!File.Exists(percorso))
                return new List<DatiUser>();
            return XMLUtil<List<DatiUser>>.Deserializza(File.ReadAllText(percorso));
        }

        private static string GetPercorso(string file)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, file);
        }
    }
}
