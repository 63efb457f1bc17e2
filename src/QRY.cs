/*
 * Builds the Oracle SQL text the profiler sends: the database version banner, the server sysdate,
 * and a trace query over recently active statements in the shared SQL area. Every generated query
 * embeds the marker as a comment, and the trace query excludes statements whose text contains it,
 * so the profiler's own queries never appear in its results. The trace query wraps a fixed inner
 * query in an outer select whose columns and filters come from the properties of a request object.
 * Two helpers double single quotes so values can be placed inside SQL string literals.
 */
using System;
using System.Linq;
using System.Reflection;
using OracleProfiler.Types;

namespace OracleProfiler
{
    /// <summary>
    /// Classe per la getsione delle query
    /// </summary>
    class QRY
    {
        #region nome riferimento applicazione 
        /// <summary>
        /// marcatore inserito nelle query dell'applicazione
        /// serve ad escluderle dal trace
        /// </summary>
        private const string APP_MODULE = "GI ORACLE PROFILER";
        #endregion

        #region query info database
        /// <summary>
        /// query per reperire la versione del database
        /// </summary>
        /// <returns></returns>
        public static string GetQryInfoDatabase()
        {
            return string.Format("Select /*{0}*/ banner from v$version", APP_MODULE);
        }
        #endregion

        #region query sysdate
        /// <summary>
        /// Return sysdate Oracle
        /// </summary>
        /// <returns></returns>
        public static string GetQrySysdate()
        {
            return string.Format("Select /*{0}*/ sysdate from Dual", APP_MODULE);
        }
        #endregion

        #region trace query attive
        /// <summary>
        /// The inner query must be executed with a :data bind parameter, which limits results to
        /// statements active at or after that time.
        /// </summary>
        public static string GetQryTraceSQL(TraceSQLField req, string[] schema_esclusione)
        {
            #region modifica query
            string base_qry = " SELECT last_active_time, \r\n";
                base_qry += "         S.SQL_FULLTEXT, \r\n";
                base_qry += "         S.HASH_VALUE hash,  \r\n";
                base_qry += "        P.NAME,  \r\n";
                base_qry += "        P.VALUE_STRING,\r\n";
                base_qry += "s.parsing_schema_name,\r\n";
                base_qry += " nvl(v.module, s.module) module,\r\n";
                // ELAPSED_TIME in V$SQLAREA is in microseconds, and decode turns zero executions
                // into 1 so the division never fails; for example, 6000000 over 3 executions gives
                // 2.000 seconds per execution.
                base_qry += " round(S.ELAPSED_TIME/decode(executions,0,1,executions)/1000000,3) SEC_EXEC,\r\n";
                base_qry += "        V.OSUSER\r\n";
                base_qry += ", V.MACHINE\r\n";
                base_qry += ", S.EXECUTIONS, NVL(o.object_name,'') OBJECT_NAME ";

                // Only bind captures taken at or after the statement's last active time are
                // joined, and each captured bind adds its own row, so one hash can appear several
                // times.
                base_qry += "    FROM (V$SQLAREA s left join (SELECT DISTINCT  NAME, VALUE_STRING, HASH_VALUE, ADDRESS, last_captured FROM V$SQL_BIND_CAPTURE   ) P  on S.HASH_VALUE= P.HASH_VALUE and S.ADDRESS= P.ADDRESS and last_captured >=s.last_active_time ) \r\n";

                // The union gathers session module, machine and OS user from open cursors, from
                // each session's current statement and from its previous statement, so a statement
                // can be matched to a session through any of the three.
                base_qry += "    LEFT JOIN (select distinct cu.sid, su.module, su.machine, su.osuser,  cu.hash_value from   v$open_cursor cu, v$session su where  cu.saddr = su.saddr ";
                base_qry += "    union  select sid,  module, machine,  osuser, sql_hash_value from v$session  where sql_hash_value <> 0 union  select sid,  module, machine,  osuser, prev_hash_value from v$session where prev_hash_value <> 0) v on (s.HASH_VALUE = v.HASH_VALUE )  \r\n";
                base_qry += "    LEFT JOIN all_objects o on s.PROGRAM_ID = O.OBJECT_ID and s.parsing_schema_name = O.owner ";

                base_qry += "    where s.last_active_time >= :data\r\n";

                // Each excluded schema is quoted as a literal, with null entries treated as empty
                // strings.
                foreach (string s in schema_esclusione)
                {
                    base_qry += string.Format("    and s.parsing_schema_name != '{0}' \r\n", ValidaVarchar(s ?? string.Empty));
                }
                // This excludes the profiler's own statements, because each query built here
                // carries the marker in its text.
                base_qry += "    and not S.SQL_TEXT LIKE '%" + APP_MODULE +"%' \r\n";
                base_qry += "    order by s.last_active_time desc, s.PROGRAM_LINE# desc, S.HASH_VALUE, P.NAME desc \r\n";
            #endregion

            //substitute condition
            FieldObject fo;

            Type type = req.GetType();
            PropertyInfo[] props = type.GetProperties();
            string Att = string.Empty, Cond = string.Empty;

            // Property names are used directly as column identifiers, so they must match the inner
            // query's aliases such as HASH, MODULE or SEC_EXEC, and each property value must be a
            // non-null FieldObject with a non-null Where.
            foreach (PropertyInfo p in props)
            {
                fo = (FieldObject)p.GetValue(req, null);

                if (fo.Select)
                {
                    if (Att.Length > 0)
                    {
                        Att += ", ";
                    }
                    Att += p.Name;
                }

                if (fo.Where.Length > 0)
                {
                    if (Cond.Length == 0)
                    {
                        Cond += " WHERE ";
                    }
                    else
                    {
                        Cond += " AND ";
                    }

                    // The Where text is appended after the upper-cased column, so for a MODULE
                    // property whose Where is "LIKE '%X%'" the result is " WHERE Upper(MODULE)
                    // LIKE '%X%'"; later filters are joined with AND.
                    Cond += "Upper(" + p.Name + ") " + fo.Where;
                }
            }

            return String.Format("Select /*{0}*/ {1} From ({2}) {3}", APP_MODULE, Att, base_qry, Cond);
        }
        #endregion

        #region ToSQLJoinString
        /// <summary>
        /// Creazione stringa per istruzione IN per query
        /// dato in input stringa del tipo Value1, value2
        /// in output viene rigenerata con le sostituzioni di apici ' per il join in query
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToJoinSQLString(string input, char sep)
        {
            // Each piece is trimmed, escaped and quoted, and the separator is put back with no
            // spaces; "a, b" split on ',' becomes "'a','b'", and an empty input gives "''".
            string[] valori = input.Split(sep);
            input = string.Empty;

            foreach (string valore in valori)
            {
                if (input.Length > 0)
                {
                    input += sep;
                }
                input += string.Format("'{0}'", ValidaVarchar(valore.Trim()));
            }

            return input;
        }
        #endregion

        #region ValidaVarchar
        /// <summary>
        /// Metodo che ritorna un testo valido affinchè non dia errore su query
        /// </summary>
        /// <param name="testo"></param>
        /// <returns></returns>
        public static string ValidaVarchar(string testo)
        {
            // The input must not be null; a value such as it's becomes it''s, which Oracle reads
            // back as a single quote inside a literal.
            return testo.Replace("'", "''");
        }
        #endregion
    }
}
