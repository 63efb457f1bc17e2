using System;

namespace OracleProfiler.Types
{
    /// <summary>
    /// Classe per il passaggio della stringa di connessione
    /// </summary>
    [Serializable()]
    public class DatiLogin
    {
        /// <summary>
        /// user name 
        /// </summary>
        public string User = string.Empty;
        public string PasswordCriptata = string.Empty;
        /// <summary>
        /// servizio
        /// </summary>
        public string TNS = string.Empty;
        public string Host = string.Empty;
        public string Port = string.Empty;
        public string Service = string.Empty;
        public string optSID = string.Empty;
        public string optSN = string.Empty;
        public override string ToString()
        {
            // Shows the user, then the TNS alias if set, otherwise host, port and service, e.g.
            // "user    dbhost:1521:svc".
            return string.Format("{0}    {1}",User,!string.IsNullOrEmpty(TNS)?TNS:(string.Format("{0}:{1}:{2}",Host,Port,Service)));
        }
    }
}
