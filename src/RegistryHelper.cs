/*
 * Stores string values under HKEY_CURRENT_USER\SOFTWARE\<product name>\<nomeKey>, and GetKey
 * creates any missing level of that path along the way. Each public method opens the three levels,
 * does its work and then closes them from the innermost outward.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;

namespace OracleProfiler
{
    class RegistryHelper
    {
        private const string KEY_SOFTWARE = "SOFTWARE";

        public RegistryHelper()
        {
        }

        public static void SetValue(string nomeKey, string nome, string valore)
        {
            RegistryKey ks = GetKey(KEY_SOFTWARE, Registry.CurrentUser);
            RegistryKey kApp = GetKey(Application.ProductName, ks);
        
            RegistryKey k = GetKey(nomeKey, kApp);

            k.SetValue(nome, valore);
            k.Close();

            kApp.Close();
            ks.Close();
        }

        public static void DelValue(string nomeKey, string nome)
        {
            RegistryKey ks = GetKey(KEY_SOFTWARE, Registry.CurrentUser);
            RegistryKey kApp = GetKey(Application.ProductName, ks);

            RegistryKey k = GetKey(nomeKey, kApp);

            // Passing false means that a missing value is ignored rather than raising an
            // exception.
            k.DeleteValue(nome, false);
            k.Close();

            kApp.Close();
            ks.Close();
        }

        public static Dictionary<string, string> GetValues(string nomeKey)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();

            RegistryKey ks = GetKey(KEY_SOFTWARE, Registry.CurrentUser);
            RegistryKey kApp = GetKey(Application.ProductName, ks);

            RegistryKey k = GetKey(nomeKey, kApp);

            string[] nomi = k.GetValueNames();

            string valore;
            foreach (string nome in nomi)
            {
                // A value that disappears between listing and reading comes back as an empty
                // string.
                valore = (string)k.GetValue(nome, string.Empty);
                d.Add(nome, valore);
            }

            k.Close();
            kApp.Close();
            ks.Close();

            return d;
        }

        /// <summary>
        /// Opens the subkey with write access and creates it when it does not exist.
        /// </summary>
        private static RegistryKey GetKey(string nome, RegistryKey keyRoot)
        {
            RegistryKey k = keyRoot.OpenSubKey(nome, true);
            if (k == null)
            {
                k = keyRoot.CreateSubKey(nome);
            }
            return k;
        }
        
    }
}
