/*
 * Drives the profiler form FrmMain against a database built by StandIn.Crea, whose tables carry
 * the names of the V$ views it reads. The tests check the trace grid, the event list, the filters
 * and the error label. Each form test calls Avvia before inserting statements, then calls Carica,
 * which repeats CaricaTrace the way the timer would until a result or an error text appears. The
 * audit test passes tables built by Tabella straight to AuditElementCollection and
 * TraceSQLField.RigaUguale, with no form or database. Ora writes every timestamp as a quoted SQL
 * literal taken from one DateTime, so the gaps between rows are exact seconds.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OracleProfiler.Types;
using Xunit;

namespace OracleProfiler.Tests
{
    /// <summary>
    /// Profiler (FrmMain): trace of V$SQLAREA on a stand-in database.
    /// </summary>
    public class ProfilerTests
    {
        [Fact]
        public void TraceRigheUnaVoltaEventiESql()
        {
            // Each test uses its own database name, so rows inserted here cannot reach another
            // test's trace.
            string db = StandIn.Crea("PROFTRACE");
            FrmMain frm = Apri(db);
            frm.Avvia();
            DateTime t = DateTime.Now;
            // eseguita prima dello Start: non entra nel trace
            Statement(db, 1, "SELECT 1 FROM DUAL", "SCOTT", 1, Ora(t, -3600));
            // Statement stores the address as 'A' plus the hash, so the bind rows below, keyed by
            // 'A100' and hash 100, belong to this statement. The V$SESSION row joins through
            // SQL_HASH_VALUE 100 and supplies MACHINE.
            Statement(db, 100, "SELECT * FROM EMP WHERE ENAME = :B1 AND DEPTNO IN (SELECT DEPTNO FROM DEPT WHERE LOC = :B2)", "SCOTT", 3, Ora(t, 0));
            StandIn.Esegui(db, "INSERT INTO \"V$SESSION\" (SADDR, SID, OSUSER, MACHINE, MODULE, SQL_HASH_VALUE) VALUES ('S1', 7, 'mario', 'pc01', 'app.exe', 100);" +
                "INSERT INTO \"V$SQL_BIND_CAPTURE\" VALUES ('A100', 100, ':B1', 1, 'SMITH', " + Ora(t, 0) + ");" +
                "INSERT INTO \"V$SQL_BIND_CAPTURE\" VALUES ('A100', 100, ':B2', 2, 'DALLAS', " + Ora(t, 0) + ");");
            // The second load sees the same rows, and the assertions below still expect one row
            // per bind and a single event, so a statement already traced is not added again.
            Carica(frm);
            Carica(frm);

            DataTable tb = (DataTable)frm.grdTrace.DataSource;
            // OrderBy length makes the order fixed: ":B1=SMITH" has 9 characters and ":B2=DALLAS"
            // has 10.
            Assert.Equal(new[] { ":B1=SMITH", ":B2=DALLAS" }, tb.Rows.Cast<DataRow>().Select(r => r["NAME"] + "=" + r["VALUE_STRING"]).OrderBy(s => s.Length));
            Assert.All(tb.Rows.Cast<DataRow>(), r => Assert.Equal("pc01", r["MACHINE"]));
            Assert.Equal("catturata", frm.lvEventi.Items[0].SubItems[1].Text);
            Assert.Matches("Last: .* s  Avg: .* s", frm.lblTempi.Text);

            // lo SQL della riga selezionata, formattato o scomposto nelle subquery
            frm.grdTrace.CurrentCell = frm.grdTrace.Rows[1].Cells[0];
            // Selecting a row fills txtSql with the formatted SQL_FULLTEXT of that row.
            Assert.Equal(Parser.FormattaSql(tb.Rows[1]["SQL_FULLTEXT"].ToString()), frm.txtSql.Text);
            frm.tsScomponi.Checked = true;
            // With tsScomponi checked, the same text is shown split into its subqueries, and the
            // inner SELECT on DEPT appears as SUB_QUERY_1.
            Assert.Contains("SUB_QUERY_1", frm.txtSql.Text);

            // rieseguita: la differenza delle esecuzioni; poi attiva 3 secondi e sparita: completata
            StandIn.Esegui(db, "UPDATE \"V$SQLAREA\" SET EXECUTIONS = 5, LAST_ACTIVE_TIME = " + Ora(t, 2) + " WHERE HASH_VALUE = 100");
            Carica(frm);
            // The event number is the rise in EXECUTIONS since the last load: 5 - 3 = 2.
            Assert.Equal(new[] { "rieseguita", "2" }, Evento(frm, 1));
            StandIn.Esegui(db, "UPDATE \"V$SQLAREA\" SET LAST_ACTIVE_TIME = " + Ora(t, 5) + " WHERE HASH_VALUE = 100");
            // LAST_ACTIVE_TIME moves from t+2 to t+5. Once the row is deleted, the completion
            // event reports those 3 seconds.
            Carica(frm);
            StandIn.Esegui(db, "DELETE FROM \"V$SQLAREA\"");
            Carica(frm);
            Assert.Equal(new[] { "completata", "3" }, Evento(frm, 2));
            Assert.Equal(3, frm.lvEventi.Items.Count);

            frm.Pulisci();
            // tb is the same DataTable the grid is bound to, so a sum of zero shows that Pulisci
            // emptied both the trace and the event list.
            Assert.Equal(0, tb.Rows.Count + frm.lvEventi.Items.Count);
            frm.Close();
        }

        [Fact]
        public void FiltriSchemiWhereColonneEdErrore()
        {
            string db = StandIn.Crea("PROFFILTRI");
            FrmMain frm = Apri(db);
            frm.Avvia();
            string ora = Ora(DateTime.Now, 0);
            Statement(db, 10, "SELECT * FROM EMP", "SCOTT", 1, ora);
            Statement(db, 11, "SELECT * FROM DEPT", "SCOTT", 1, ora);
            Statement(db, 12, "SELECT * FROM EMP", "SYS", 1, ora);
            // The condition on COLONNA_SQL is cleared later and the grid then holds two rows. Hash
            // 12 is left out by the SYS schema filter, and hash 13, whose text carries the
            // profiler's comment marker, is left out as well.
            Statement(db, 13, "Select /*GI ORACLE PROFILER*/ banner from v$version", "SCOTT", 1, ora);

            // Schemas are written as one comma-separated list, and statements parsed by these
            // schemas are excluded.
            frm.txtSchemi.Text = "SYS, SYSTEM";
            // un caricamento gia' partito con i filtri di prima non vale dopo la modifica
            frm.CaricaTrace();
            // The pause lets the load started with the old filters run. The next Carica must still
            // return only hash 10, so that stale result is dropped.
            Thread.Sleep(300);
            // In a grdFiltri row, cell 0 holds the column name, cell 1 the visible flag and cell 3
            // the SQL condition for that column.
            Filtro(frm, TraceSQLField.COLONNA_SQL, 3, "LIKE '%EMP%'");
            Filtro(frm, TraceSQLField.COLONNA_MACHINE, 1, false);
            Assert.True(Carica(frm));
            DataTable tb = (DataTable)frm.grdTrace.DataSource;
            Assert.Equal("10", string.Join(",", tb.Rows.Cast<DataRow>().Select(r => r["HASH"].ToString())));
            // Clearing the visible flag removes the column from the bound table, not just from the
            // view.
            Assert.False(tb.Columns.Contains(TraceSQLField.COLONNA_MACHINE));

            // una condizione sbagliata mostra l'errore del server, corretta vale al caricamento dopo
            Filtro(frm, TraceSQLField.COLONNA_SQL, 3, "= = 'X'");
            // Carica returns false as soon as lblErrore gets text, and here that text is the
            // database's own message.
            Assert.False(Carica(frm));
            Assert.Contains("syntax error", frm.lblErrore.Text);
            Filtro(frm, TraceSQLField.COLONNA_SQL, 3, "");
            Assert.True(Carica(frm));
            // Carica clears lblErrore before it polls, so this check only shows that the corrected
            // load set no new error.
            Assert.Equal("", frm.lblErrore.Text);
            Assert.Equal(2, frm.grdTrace.Rows.Count);
            frm.Close();
        }

        [Fact]
        public void AuditCambioQueryNonCompletaERigaUguale()
        {
            TraceSQLField filtri = new TraceSQLField();
            AuditElementCollection audit = new AuditElementCollection();
            string eventi = string.Empty;
            // Every Audit event appends its Tipo and a space, so the string records the order of
            // the events.
            audit.Audit += (s, e) => eventi += ((AuditElementEventArgs)e).Tipo + " ";
            DataTable tb = Tabella(1, 1, 0);
            tb.Rows.Add(2L, 1L, DateTime.Today, "S2", "SCOTT", "", "");
            // The first call sees hashes 1 and 2 with no excluded schemas, and each new row raises
            // "catturata".
            audit.AddItem(tb, filtri, new string[0]);
            // con la query cambiata la sparizione di una riga non e' un completamento
            audit.AddItem(Tabella(1, 1, 0), filtri, new[] { "SYS" });
            Assert.Equal("catturata catturata ", eventi);
            // Clone copies the columns without the rows, so hash 1 disappears under unchanged
            // schemas and counts as completed.
            audit.AddItem(Tabella(1, 1, 0).Clone(), filtri, new[] { "SYS" });
            Assert.Equal("catturata catturata completata ", eventi);

            // duplicata: anche esecuzioni e ora devono coincidere; le colonne fuori confronto no
            DataTable a = Tabella(1, 1, 0), b = Tabella(1, 2, 0);
            b.Rows[0]["MACHINE"] = "altro";
            // The fourth argument brings EXECUTIONS and LAST_ACTIVE_TIME into the comparison. With
            // false, rows differing in executions (1 against 2) and MACHINE are equal.
            Assert.True(TraceSQLField.RigaUguale(a.Rows[0], b.Rows[0], filtri, false));
            Assert.False(TraceSQLField.RigaUguale(a.Rows[0], b.Rows[0], filtri, true));
            // Setting Confronto on MACHINE adds that column to the comparison, so "altro" against
            // "" now makes the rows differ.
            filtri.MACHINE.Confronto = true;
            Assert.False(TraceSQLField.RigaUguale(a.Rows[0], b.Rows[0], filtri, false));
        }

        #region helper
        private static FrmMain Apri(string db)
        {
            FrmMain frm = new FrmMain();
            frm.Connetti(db, "scott", "tiger");
            // CreateControl creates the form's controls without showing it, which lets the tests
            // set grid cells and read labels.
            frm.CreateControl();
            return frm;
        }

        private static void Statement(string db, long hash, string sql, string schema, int exec, string quando)
        {
            // The SQL text fills both text columns. The third value is 'A' plus the hash, which
            // matches the addresses used for bind capture.
            StandIn.Esegui(db, string.Format("INSERT INTO \"V$SQLAREA\" VALUES ('{0}', '{0}', 'A{1}', {1}, '{2}', 'mod', {3}, 1000000, {4}, 0, 1)",
                sql, hash, schema, exec, quando));
        }

        private static string Ora(DateTime t, int secondi)
        {
            // For example, t at 10:00:00 and secondi -3600 give '...09:00:00' with its quotes,
            // ready to go into an INSERT or UPDATE.
            return "'" + t.AddSeconds(secondi).ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        private static void Filtro(FrmMain frm, string colonna, int cella, object valore)
        {
            // First throws if no filter row names the column, so a renamed column fails here.
            DataGridViewRow riga = frm.grdFiltri.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == colonna);
            riga.Cells[cella].Value = valore;
        }

        /// <summary>
        /// Chiama il caricamento come il timer finche' il risultato o l'errore arriva
        /// </summary>
        private static bool Carica(FrmMain frm)
        {
            // The label is cleared first so that an error from a previous load does not end the
            // wait at once.
            frm.lblErrore.Text = string.Empty;
            // Up to 500 tries with a 10 ms sleep, about five seconds plus the time spent in the
            // calls.
            for (int i = 0; i < 500; i++)
            {
                if (frm.CaricaTrace())
                    return true;
                if (frm.lblErrore.Text.Length > 0)
                    return false;
                Thread.Sleep(10);
            }
            throw new TimeoutException();
        }

        private static string[] Evento(FrmMain frm, int indice)
        {
            ListViewItem li = frm.lvEventi.Items[indice];
            // Sub-item 1 is the event type and sub-item 2 its number, such as executions or
            // seconds.
            return new[] { li.SubItems[1].Text, li.SubItems[2].Text };
        }

        private static DataTable Tabella(long hash, long exec, int secondi)
        {
            DataTable tb = new DataTable();
            tb.Columns.Add("HASH", typeof(long));
            tb.Columns.Add("EXECUTIONS", typeof(long));
            tb.Columns.Add("LAST_ACTIVE_TIME", typeof(DateTime));
            tb.Columns.Add("SQL_FULLTEXT");
            tb.Columns.Add("PARSING_SCHEMA_NAME");
            tb.Columns.Add("OBJECT_NAME");
            tb.Columns.Add("MACHINE");
            // The one row is dated secondi after midnight today, with empty OBJECT_NAME and
            // MACHINE, so two tables from the same arguments give equal rows.
            tb.Rows.Add(hash, exec, DateTime.Today.AddSeconds(secondi), "S" + hash, "SCOTT", "", "");
            return tb;
        }
        #endregion
    }
}
