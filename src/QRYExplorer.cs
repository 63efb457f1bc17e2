/*
 * Builds the SQL text that the explorer runs against Oracle data dictionary views such as
 * ALL_TABLES, ALL_OBJECTS, ALL_SOURCE and ALL_INDEXES. Each query is returned by a static method
 * as a new string, and no method opens a connection or shares state with another. The caller must
 * bind the named placeholders in the text: :own for the schema in most queries, plus :tb, :tab,
 * :name, :type, :proc or :pack where one object is meant. GetCompileInvalidObject is the one
 * method that returns a PL/SQL block instead of a query.
 */
using System;

namespace OracleProfiler
{
    /// <summary>
    /// Query per la gestione dell'explorer
    /// </summary>
    class QRYExplorer
    {
        /// <summary>
        /// Elenco dei database presenti
        /// </summary>
        /// <returns>restituisce la stringa sql per ricavare i vari database</returns>
        public static string GetDatabases()
        {
            // Lists every user name in ALL_USERS, which the explorer treats as its list of
            // databases; this query takes no bind variables.
            return "Select username from sys.ALL_USERS order by username";
        }

        /// <summary>
        /// Elenco dei database presenti
        /// </summary>
        /// <returns>restituisce la stringa sql per ricavare i vari database</returns>
        public static string GetDatabasesUpper()
        {
            // Returns the same list as GetDatabases, but upper-cases each name and keeps the
            // column alias username, so callers read the same column name from both queries.
            return "Select UPPER(username) username from sys.ALL_USERS order by username";
        }

        /// <summary>
        /// Query che restituisce elenco delle tabelle
        /// </summary>
        /// <returns></returns>
        public static string GetTables()
        {
            // Reads the tables of the schema bound to :own from ALL_TABLES; each appended piece
            // starts or ends with a space or comma, so the joined text stays valid SQL.
            string sql = " Select   tabs.table_name, tabs.owner, tabs.cluster_name ";
            sql += ", partitioned, iot_type ";
            sql += ", TEMPORARY ";
            sql += ", tablespace_name";
            sql += ", NESTED ";
            sql += ", last_analyzed";
            sql += ", Dropped ";
            // is_External is YES only when buffer_pool is null, partitioned is NO and iot_type is
            // null, because each null becomes 'z' and that case joins to 'zNOz'; a table with
            // buffer_pool DEFAULT gives 'DEFAULTNOz' and so NO.
            sql += ", decode(nvl(buffer_pool, 'z') || upper(partitioned) || nvl(iot_type, ";
            sql += " 'z'), 'zNOz', 'YES', 'NO') is_External       , NUM_ROWS ";
            sql += " from ALL_TABLES tabs ";
            sql += " where tabs.owner = :own order by tabs.table_name";
            return sql;
        }        

        /// <summary>
        /// Query che restituisce elenco delle viste
        /// </summary>
        /// <returns></returns>
        public static string GetViews()
        {
            // Views come from ALL_OBJECTS rather than ALL_VIEWS; status is cut to its first
            // character, so VALID shows as V and INVALID as I.
            string sql = "Select o.object_name, substr(o.status, 1, 1) status, o.last_ddl_time, ";
            sql += "o.object_id, o.created, o.owner from ALL_OBJECTS o "; 
            sql += "where      o.object_type = 'VIEW' ";
            sql += "and o.owner = :own order by o.object_name ";
            return sql ;
        }

        /// <summary>
        /// Information Colonne
        /// </summary>
        /// <returns></returns>
        public static string GetColumns()
        {
            // Columns of one table, identified by :tb and :own, returned in their declared order
            // by column_id.
            string sql = " Select cols.column_id, cols.column_name as Name, nullable, ";
            sql += " data_type as Type, ";
            // For NUMBER the Length column is precision plus scale, so NUMBER(10,2) gives 12;
            // other types use data_length. A NUMBER with no declared precision gives a null
            // Length, because one operand of the sum is null.
            sql += " Decode( data_type, 'NUMBER', data_precision + data_scale, data_length ) Length, ";
            sql += "data_precision Precision, data_scale Scale ";
            sql += " FROM ";
            sql += " sys.ALL_TAB_COLUMNS cols ";
            sql += "where cols.table_name = :tb ";
            sql += "and cols.owner = :own order by cols.column_id";
            return sql;
        }

        /// <summary>
        /// Query che restituisce elenco delle procedure
        /// </summary>
        /// <returns></returns>
        public static string GetProcedure()
        {
            // Procedures owned by :own, with status shortened by DECODE: VALID becomes V and any
            // other status becomes I.
            string sql = "Select object_name, decode(status, 'VALID', 'V', 'I')  status, last_ddl_time, object_id, created from ALL_OBJECTS where owner = :own ";
            sql += " and object_type = 'PROCEDURE' order by object_name ";
            return sql;
        }

        /// <summary>
        /// Elenco delle funzioni
        /// </summary>
        /// <returns></returns>
        public static string GetFunction()
        {
            // Returns the same columns and status shortening as GetProcedure, filtered on FUNCTION
            // instead of PROCEDURE.
            string sql = "Select object_name, decode(status, 'VALID', 'V', 'I')  status, last_ddl_time, object_id, created from ALL_OBJECTS where owner = :own ";
            sql += " and object_type = 'FUNCTION' order by object_name ";
            return sql;         
        }

        /// <summary>
        /// Elenco dele Package
        /// </summary>
        /// <returns></returns>
        public static string GetPackage()
        {
            // Package specs and bodies come from two branches joined by UNION. Bodies get '
            // [BODY]' added to the name, so package PKG shows as PKG and as PKG [BODY]. The final
            // ORDER BY sorts the combined rows, which normally puts each body right after its
            // spec.
            string sql = "Select object_name, decode(status, 'VALID', 'V', 'I')  status, last_ddl_time, object_id, created from ALL_OBJECTS where owner = :own ";
            sql += " and object_type = 'PACKAGE' UNION ";
            sql += "Select object_name || ' [BODY]', decode(status, 'VALID', 'V', 'I')  status, last_ddl_time, object_id, created from ALL_OBJECTS where owner = :own ";
            sql += " and object_type = 'PACKAGE BODY' order by object_name ";
            return sql;
        }

        /// <summary>
        /// Script di una vista,trigger,ecc...
        /// </summary>
        /// <returns></returns>
        public static string GetCodeObject()
        {
            // Reads the stored source of one object from ALL_SOURCE, one row per source line;
            // :type must hold the ALL_SOURCE type text, for example PACKAGE BODY, and ordering by
            // LINE keeps the rows in source order.
            string sql = "Select ";
            sql += " TEXT ";

            sql += " from ALL_SOURCE ";
            sql += " where OWNER=:own ";
            sql += " and NAME=:name ";
            sql += " and TYPE=:type "; //PACKAGE,PACKAGE BODY,PROCEDURE
            sql += " order by LINE ";

            return sql;
        }        

        /// <summary>
        /// Elenco indici di una tabella
        /// </summary>
        /// <returns></returns>
        public static string GetIndiciTabella()
        {
            // Three UNION branches: primary-key constraints whose backing index has the
            // constraint's name, other constraints backed by an index of the same name, and
            // indexes with no constraint of that name, so one index is not listed under two
            // headings.
            string tmp = "SELECT   'Primary Key' Type, uniqueness, ix.status, c.constraint_name, c.column_name, c.position   FROM   ALL_CONS_COLUMNS c, ALL_CONSTRAINTS ac, ALL_INDEXES ix " +
                                " WHERE       ac.table_name = c.table_name" +
                                "          AND ac.constraint_name = c.constraint_name" +
                                "          AND ix.table_name = ac.table_name" +
                                "          AND ix.table_owner = ac.owner" +
                                "          AND ix.index_name = ac.constraint_name" +
                                "          AND ac.constraint_type = 'P'" +
                                "          AND ac.table_name = :tab" +
                                "          AND c.owner = ac.owner" +
                                "          AND ac.owner = :own UNION " +
                                " SELECT   'Index' Type, uniqueness, ix.status, c.constraint_name, c.column_name, c.position   FROM   ALL_CONS_COLUMNS c, ALL_CONSTRAINTS ac, ALL_INDEXES ix " +
                                " WHERE       ac.table_name = c.table_name" +
                                "          AND ac.constraint_name = c.constraint_name" +
                                "          AND ix.table_name = ac.table_name" +
                                "          AND ix.table_owner = ac.owner" +
                                "          AND ix.index_name = ac.constraint_name" +
                                "          AND ac.constraint_type <> 'P'" +
                                "          AND ac.table_name = :tab" +
                                "          AND c.owner = ac.owner" +
                                "          AND ac.owner = :own UNION " +
                            "   SELECT   'Index' Type, uniqueness, ix.status, ix.INDEX_NAME constraint_name, c.column_name, c.column_position position " +
                            "   FROM   ALL_IND_COLUMNS c, ALL_INDEXES ix " +
                            "    WHERE  ix.table_name = :tab " +
                            "           AND ix.table_owner = :own" +
                            "          AND c.table_name= ix.table_name" +
                            "          AND C.table_owner = IX.table_owner" +
                            "          and C.INDEX_NAME = IX.INDEX_NAME"
                            + " and not exists (select * from ALL_CONSTRAINTS ac where "
                            + "           ac.table_name= ix.table_name"
                            + "          AND ac.OWNER = IX.table_owner"
                            + "          and AC.CONSTRAINT_NAME = IX.INDEX_NAME) ";

            // TYPE DESC puts 'Primary Key' rows before 'Index' rows because P sorts after I;
            // within each group, rows are ordered by constraint or index name and then by column
            // position.
            tmp += " ORDER BY TYPE DESC, constraint_name, position ";

            return tmp;
        }

        /// <summary>
        /// Verifica stato di tutti i parametri di una stored procedure
        /// </summary>
        /// <returns></returns>
        public static string GetArgomentiProcedura()
        {
            // Lists the arguments of a procedure or function. Owner and object name match
            // regardless of case. When :pack is null any package, or none, matches; a non-null
            // :pack must equal package_name exactly.
            string strbuffer = "Select "+
                    "       ag.position,"+
	                "       ag.data_type DATA_TYPE,"+
	                "       ag.argument_name ARGUMENT_NAME,"+
                    "       ag.data_length,"+
                    "       ag.data_precision,"+
                    "       ag.data_scale,"+
	                "       ag.in_out IN_OUT, '' VALUE "+
                    "from all_arguments ag " +
                    "WHERE upper(ag.owner) = upper(:own) " +
                    "and upper(ag.object_name) =upper(:proc) and " +
                    "(ag.package_name = :pack or :pack is null) "+
                    "order by position ";
            return strbuffer;
        }

        /// <summary>
        /// Comole Invalid Objects
        /// </summary>
        /// <returns></returns>
        public static string GetCompileInvalidObject()
        {
            // This is a PL/SQL block, not a query: DBMS_UTILITY.COMPILE_SCHEMA with FALSE
            // recompiles only the invalid objects in the schema bound to :own.
            return "begin DBMS_UTILITY.COMPILE_SCHEMA(:own, FALSE ); end;";        
        }

        /// <summary>
        /// Sequence per un oenter schema
        /// </summary>
        /// <returns></returns>
        public static string GetSequences()
        {
            // Sequence names owned by :own, sorted by name.
            string sql = "select sequence_name " +
                               " from all_sequences where sequence_owner=:own order by sequence_name ";
            return sql;                    
        }

        /// <summary>
        /// Informazioni di una sequenza
        /// </summary>
        /// <returns></returns>
        public static string GetSequenceInfo()
        {
            // Settings of the one sequence identified by :own and :name, read from ALL_SEQUENCES.
            string sql = "SELECT   MIN_VALUE, "+ 
              "MAX_VALUE, INCREMENT_BY, CYCLE_FLAG, "+  
              "ORDER_FLAG, CACHE_SIZE, LAST_NUMBER FROM ALL_SEQUENCES WHERE sequence_owner=:own AND sequence_name= :name " ;
            
            return sql;
        }

        /// <summary>
        /// Elenco dei trigger
        /// </summary>
        public static string GetTriggers()
        {
            // Triggers owned by :own, with their type, firing event, target table and status,
            // sorted by trigger name.
            string strbuffer = "SELECT " +  
	          "TRIGGER_NAME, TRIGGER_TYPE, " +
	          "TRIGGERING_EVENT, " +
	          "TABLE_NAME, " +
              "STATUS " +
            "FROM all_triggers WHERE owner= :own order by trigger_name " ;
            
            return strbuffer;
        }

        /// <summary>
        /// Informazione per un object
        /// </summary>
        /// <returns></returns>
        public static string GetInfoObject()
        {
            // Returns all ALL_OBJECTS columns for one name in :own; a name shared by several
            // object types, such as a package and its body, returns several rows.
            string strbuffer = "Select  * from all_objects "+
                                " where OWNER=:own " +
                                 " and object_name=:name "+
                                " order by OWNER, object_name ";
            return strbuffer;
        }

        /// <summary>
        /// Elenco dei sinonimi
        /// </summary>
        /// <returns></returns>
        public static string GetSynonyms()
        {
            // Synonyms owned by :own; db_link is filled only for synonyms that point through a
            // database link.
            string strbuffer = "Select s.synonym_name, s.table_name, s.table_owner, s.db_link from "+ 
	            "ALL_SYNONYMS s where "+
	            "s.synonym_name is not null and "+
	            "(s.owner=:own) order by s.synonym_name " ;
            
            return strbuffer;
        }

        /// <summary>
        /// Elenco dei syonimi public
        /// </summary>
        /// <returns></returns>
        public static string GetPublicSynonyms()
        {
            // Public synonyms are not owned by the schema, so this query filters on owner PUBLIC
            // and matches :own against the target owner instead.
            string sql = "Select s.synonym_name, s.table_name, s.table_owner, s.db_link from "+
	            "ALL_SYNONYMS s where "+
	            "s.synonym_name is not null and "+
	            "s.owner='PUBLIC' AND s.table_owner=:own order by s.synonym_name "  ;
            
            return sql;
        }

        /// <summary>
        /// Elenco dei database link
        /// </summary>
        /// <returns></returns>
        public static string GetDBlink()
        {
            // Database links owned by :own; a public link has owner PUBLIC, so it is left out
            // unless :own is PUBLIC.
            string sql = "SELECT " + 
	"DB_LINK, USERNAME, HOST, CREATED " + 
	"FROM ALL_DB_LINKS "+
	"where "+
	" DB_LINK is not null and "+
	" (owner=:own) "+ 
 "order by DB_LINK " ;
            
            return sql;
        }
    }
}
