/*
 * Keeps a list of key/value pairs (DatiUser, with Chiave and Valore) in one application setting,
 * as XML that is written through Security.Cripta and read through Security.Decripta, both keyed
 * with the value WMI returns for "c". No pairs are cached: every read decodes and parses the whole
 * setting, and every write rebuilds and saves it. ValidateDataCryptata can be called first to
 * discard a stored value that no longer decodes and parses.
 */
namespace OracleProfiler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Xml.Serialization;
    using OracleProfiler.Types;

    class Config
    {
        #region Values
        
        /// <summary>
        /// Assigning this property also calls Save, so each write is persisted at once; an empty
        /// string stands for "no pairs stored".
        /// </summary>
        private static string RAW_DATA
        {
            get { return Properties.Settings.Default.DATACRYPTATA; }
            set 
            {
                Properties.Settings.Default.DATACRYPTATA = value;
                Properties.Settings.Default.Save();
            }
        }
        
        /// <summary>
        /// Returns true when nothing is stored or the data decode and parse; any exception from the
        /// serial lookup, Decripta or Deserializza clears the setting and returns false.
        /// </summary>
        public static bool ValidateDataCryptata()
        {
            bool ok = true;
            string s = RAW_DATA;
            if (s.Length > 0)
            {
                try
                {
                    string k = GetHDSerialNumber();
                    string v = Security.Decripta(k, s);
                    Deserializza(v);
                }
                catch
                {
                    // Configurazione corrotta
                    // Cancellala
                    RAW_DATA = string.Empty;
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Leggi da file di configurazione la chiave
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            // Returns an empty string both when nothing is stored and when the key is absent;
            // unlike ValidateDataCryptata, exceptions here reach the caller.
            string value = string.Empty;
            string s = RAW_DATA;
            if (s.Length > 0)
            {
                string v = Security.Decripta(GetHDSerialNumber(), s);
                var x = Deserializza(v);
                DatiUser d = GetElement(key, x);
                if (d != null) value = d.Valore;
            }
            return value;
        }

        /// <summary>
        /// Scrivi il valore per la chiave corrispondente
        /// </summary>
        /// <param name="key"></param>
        /// <param name="valore"></param>
        public static void SetValue(string key, string valore)
        {
            List<DatiUser> user = null;
            string v = string.Empty;
            string c = RAW_DATA;
            // The serial is read once and used both to decode the old data and to encode the new
            // data.
            string k = GetHDSerialNumber();
            if (c.Length > 0)
            {
                v = Security.Decripta(k, c);
                user = Deserializza(v);

                DatiUser d = GetElement(key, user);
                if (d != null)
                {
                    d.Valore = valore;
                }
                else
                {
                    // A key is only appended when no match exists, so keys stay unique as long as
                    // pairs are added only here.
                    user.Add(new DatiUser { Chiave = key, Valore = valore });
                }
            }
            else
            {
                user = new List<DatiUser>();
                user.Add(new DatiUser { Chiave = key, Valore = valore });
            }
            // The whole list is re-serialized and re-encoded on every call, even for a single
            // changed value.
            v = Serializza(user);
            RAW_DATA = Security.Cripta(k, v);
        }

        #endregion

        /// <summary>
        /// All reads and writes use this value as the key, so the stored data are tied to what WMI
        /// returns for "c".
        /// </summary>
        private static string GetHDSerialNumber()
        {
            string serial = WMI.GetSerialNumberHD("c");
            return serial;
        }

        /// <summary>
        /// Returns the first pair whose Chiave equals the key with ordinal, case-sensitive string
        /// equality, or null when none matches.
        /// </summary>
        private static DatiUser GetElement(string key, List<DatiUser> obj)
        {
            DatiUser element = null;
            var x = from P in obj
                    where P.Chiave == key
                    select P;
            if (x.Count() > 0) element = x.First();
            return element;
        }

        /// <summary>
        /// Malformed XML throws here; only ValidateDataCryptata catches it.
        /// </summary>
        private static List<DatiUser> Deserializza(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<DatiUser>));
            StringReader readr = new StringReader(xml);
            var v = (List<DatiUser>)serializer.Deserialize(readr);
            readr.Close();
            return v;
        }

        private static string Serializza(List<DatiUser> obj)
        {
            string v = string.Empty;
            XmlSerializer serializer = new XmlSerializer(typeof(List<DatiUser>));
            StringWriter writr = new StringWriter();
            serializer.Serialize(writr, obj);
            v = writr.ToString();
            writr.Close();
            return v;
        }
    }
}
