namespace OracleProfiler.Types
{
    /// <summary>
    /// Struttura di elemento di una combo
    /// </summary>
    class ComboElement
    {
        /// <summary>
        /// Testo della combo
        /// </summary>
        private string _testo = string.Empty;
        public string Testo
        {
            get { return _testo; }
            set { _testo = value; }
        }

        /// <summary>
        /// Valore
        /// </summary>
        private string _valore = string.Empty;
        public string Valore
        {
            get { return _valore; }
            set { _valore = value; }
        }

        /// <summary>
        /// Costructor
        /// </summary>
        /// <param name="testo"></param>
        /// <param name="valore"></param>
        public ComboElement(string testo, string valore)
        {
            // Either argument may be null; the empty-string field defaults only apply when the
            // constructor is not used.
            _testo = testo;
            _valore = valore;
        }

        /// <summary>
        /// The combo box shows the result of ToString, so only Testo is displayed while Valore
        /// stays hidden.
        /// </summary>
        public override string ToString()
        {
            return Testo;
        }
    }
}
