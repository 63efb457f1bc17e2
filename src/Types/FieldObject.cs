namespace OracleProfiler.Types
{
    /// <summary>
    /// Caratteristiche di un campo:
    /// Confronto = true; nel confronto bisogna includerlo
    /// Select    = true; nella select bisogna visualizzarlo
    /// Where     = lencondizioni e operatore_logico che compongono la sua WHERE
    /// </summary>
    public class FieldObject
    {
        private bool _confronto;
        public bool Confronto
        {
            get { return _confronto; }
            set { _confronto = value; }
        }
        private bool _select;
        public bool Select
        {
            get { return _select; }
            set { _select = value; }
        }
        private string _where = string.Empty;
        public string Where
        {
            get { return _where; }
            set { _where = value; }
        }
        public FieldObject(bool confronto)
        {
            // A new field always starts selected; only Confronto is chosen by the caller, and
            // Where starts empty.
            _select = true;
            _confronto = confronto;
        }
    }
}
