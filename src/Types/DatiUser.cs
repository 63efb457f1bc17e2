using System;

namespace OracleProfiler.Types
{
    /// <summary>
    /// Coppia chiave/valore dei dati utente salvati da Config
    /// </summary>
    [Serializable()]
    public class DatiUser
    {
        public string Chiave = string.Empty;
        public string Valore = string.Empty;
    }
}
