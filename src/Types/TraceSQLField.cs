/*
 * Decides whether two trace rows count as the same SQL. Each public property holds a FieldObject,
 * and its Confronto flag marks whether the DataRow column with the property's name takes part in
 * the comparison. RigaUguale walks the properties by reflection and compares the flagged columns
 * as text. When duplicata is set, it also requires equal EXECUTIONS and LAST_ACTIVE_TIME.
 */
using System.Data;
using System.Reflection;

namespace OracleProfiler.Types
{
    public class TraceSQLField
    {
        /// <summary>
        /// Each constant equals a property name below, so both spellings refer to the same DataRow
        /// column.
        /// </summary>
        public const string COLONNA_TIME = "LAST_ACTIVE_TIME";
        public const string COLONNA_SQL = "SQL_FULLTEXT";
        public const string COLONNA_HASH = "HASH";
        public const string COLONNA_NAME = "NAME";
        public const string COLONNA_VALUE = "VALUE_STRING";
        public const string COLONNA_SCHEMA = "PARSING_SCHEMA_NAME";
        public const string COLONNA_MODULE = "MODULE";
        public const string COLONNA_SEC = "SEC_EXEC";
        public const string COLONNA_USER = "OSUSER";
        public const string COLONNA_MACHINE = "MACHINE";
        public const string COLONNA_EXECUTIONS = "EXECUTIONS";
        public const string COLONNA_PROGRAM = "OBJECT_NAME";
        /// <summary>
        /// Every property name doubles as the column name that RigaUguale reads, so renaming a
        /// property changes which column is compared.
        /// </summary>
        private FieldObject _LAST_ACTIVE_TIME;
        public FieldObject LAST_ACTIVE_TIME {
            get { return _LAST_ACTIVE_TIME; }
            set { _LAST_ACTIVE_TIME = value; }
        }
        private FieldObject _SQL_FULLTEXT;
        public FieldObject SQL_FULLTEXT {
            get { return _SQL_FULLTEXT; }
            set { _SQL_FULLTEXT = value; }
        }
        private FieldObject _OBJECT_NAME;
        public FieldObject OBJECT_NAME {
            get { return _OBJECT_NAME; }
            set { _OBJECT_NAME = value; }
        }
        private FieldObject _HASH;
        public FieldObject HASH {
            get { return _HASH; }
            set { _HASH = value; }
        }
        private FieldObject _NAME;
        public FieldObject NAME
        {
            get { return _NAME; }
            set { _NAME = value; }
        }
        private FieldObject _VALUE_STRING;
        public FieldObject VALUE_STRING {
            get { return _VALUE_STRING; }
            set { _VALUE_STRING = value; }
        }
        private FieldObject _PARSING_SCHEMA_NAME;
        public FieldObject PARSING_SCHEMA_NAME {
            get { return _PARSING_SCHEMA_NAME; }
            set { _PARSING_SCHEMA_NAME = value; }
        }
        private FieldObject _MODULE;
        public FieldObject MODULE {
            get { return _MODULE; }
            set { _MODULE = value; }
        }
        private FieldObject _SEC_EXEC;
        public FieldObject SEC_EXEC {
            get { return _SEC_EXEC; }
            set { _SEC_EXEC = value; }
        }
        private FieldObject _OSUSER;
        public FieldObject OSUSER {
            get { return _OSUSER; }
            set { _OSUSER = value; }
        }
        private FieldObject _MACHINE;
        public FieldObject MACHINE {
            get { return _MACHINE; }
            set { _MACHINE = value; }
        }
        private FieldObject _EXECUTIONS;
        public FieldObject EXECUTIONS {
            get { return _EXECUTIONS; }
            set { _EXECUTIONS = value; }
        }

        /// <summary>
        /// HASH and PARSING_SCHEMA_NAME are constructed with true and every other field with false.
        /// </summary>
        public TraceSQLField()
        {
            _HASH = new FieldObject(true);
            _PARSING_SCHEMA_NAME = new FieldObject(true);
            _OSUSER = new FieldObject(false);
            _MACHINE = new FieldObject(false);
            _LAST_ACTIVE_TIME = new FieldObject(false);
            _SQL_FULLTEXT = new FieldObject(false);
            _NAME = new FieldObject(false);
            _VALUE_STRING = new FieldObject(false);
            _MODULE = new FieldObject(false);
            _SEC_EXEC = new FieldObject(false);
            _EXECUTIONS = new FieldObject(false);
            _OBJECT_NAME = new FieldObject(false);
        }

        /// <summary>
        /// Every FieldObject property must be non-null, because Confronto is read without a check.
        /// A flagged property whose column is missing from a row makes the DataRow indexer throw.
        /// </summary>
        public static bool RigaUguale(DataRow riga1, DataRow riga2, TraceSQLField filtri, bool duplicata)
        {
            bool ret = true;
            System.Type type = filtri.GetType();
            // Only public properties are returned, and here all of them are FieldObject, so the
            // cast below holds.
            PropertyInfo[] pi = type.GetProperties();
            foreach (PropertyInfo p in pi)
            {
                FieldObject fo = (FieldObject)p.GetValue(filtri, null);
                if (fo.Confronto)
                {
                    object o1 = riga1[p.Name];
                    object o2 = riga2[p.Name];
                    // Empty cells come back as DBNull, not null, so they take this text branch.
                    // DBNull's text is empty, so it also matches an empty string. For example,
                    // HASH "ab12" against "ab12" passes, while differing MODULE values are ignored
                    // unless MODULE is flagged.
                    if (o1 != null && o2 != null)
                    {
                        if (o1.ToString() != o2.ToString())
                        {
                            ret = false;
                            break;
                        }
                    }
                    else if (o1 != o2)
                    {
                        ret = false;
                        break;
                    }
                }
            }
            if (ret)
            {
                // These two extra checks run even when those columns are not flagged.
                if (duplicata)
                {
                    ret = VerificaUgualeTotEsecuzione(riga1, riga2, ret);

                    if (ret)
                        ret = VerificaUgualeDataEsecuzione(riga1, riga2, ret);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns ret unchanged when the EXECUTIONS texts match, and false otherwise. For example,
        /// 12 against 12 keeps true, while 12 against 13 gives false. A passed-in false always
        /// stays false.
        /// </summary>
        public static bool VerificaUgualeTotEsecuzione(DataRow riga1, DataRow riga2, bool ret)
        {
            string e1 = riga1[COLONNA_EXECUTIONS].ToString();
            string e2 = riga2[COLONNA_EXECUTIONS].ToString();
            
            if (e1 != e2)
                ret = false;
            
            return ret;
        }

        /// <summary>
        /// Follows the same rule on the LAST_ACTIVE_TIME column's text.
        /// </summary>
        public static bool VerificaUgualeDataEsecuzione(DataRow riga1, DataRow riga2, bool ret)
        {
            string e1 = riga1[COLONNA_TIME].ToString();
            string e2 = riga2[COLONNA_TIME].ToString();

            if (e1 != e2)
                ret = false;

            return ret;
        }
    }
}
