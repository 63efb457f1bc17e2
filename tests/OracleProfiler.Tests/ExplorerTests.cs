/*
 * Tests of the MDIMain object explorer run against a database that Apri creates under a per-test
 * name, seeds with catalog rows for the SCOTT and HR schemas, and connects to as scott. The tests
 * reach non-public members by reflection. Nodo walks a path of node texts and expands each node so
 * its children exist, Figli reads child texts, and Info reads the InfoObjectExplorer kept in a
 * node's Tag. Clicca and Menu set the tree's selected node before invoking a private handler,
 * because the handlers act on whichever node is selected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OracleProfiler.Dialog;
using OracleProfiler.MyControl;
using Xunit;

namespace OracleProfiler.Tests
{
    /// <summary>
    /// Object explorer of the SQL Client (MDIMain) on a stand-in database with two schemas and an
    /// object of each kind in SCOTT. The name box of "New" is not shown: NuovoOggetto gets the name.
    /// </summary>
    public class ExplorerTests
    {
        /// <summary>
        /// NonPublic lets the lookups find non-public fields and handlers as well as public ones. A
        /// member that GetField or GetMethod misses comes back null, and the GetValue or Invoke
        /// that follows then throws NullReferenceException.
        /// </summary>
        private const BindingFlags TUTTI = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Each test passes its own name, so no test sees another test's rows.
        /// </summary>
        private static MDIMain Apri(string nome)
        {
            string db = StandIn.Crea(nome);
            // The rows are chosen to test filtering and ordering. HR gets a column row for an EMP
            // table it does not own and its own AUMENTA source. SCOTT's AUMENTA source lines and
            // IX_ENAME's index columns are inserted out of position order. UK_EMP has constraint
            // columns but no index-column row, and the public synonyms point at both SCOTT and HR
            // tables.
            StandIn.Esegui(db, @"
INSERT INTO ALL_USERS (USERNAME) VALUES ('SCOTT'), ('HR');
INSERT INTO ALL_TABLES (OWNER, TABLE_NAME, PARTITIONED) VALUES ('SCOTT', 'EMP', 'NO'), ('SCOTT', 'DEPT', 'NO'), ('HR', 'JOBS', 'NO');
INSERT INTO ALL_TAB_COLUMNS VALUES ('SCOTT', 'EMP', 'ENAME', 'VARCHAR2', 10, NULL, NULL, 'Y', 2), ('SCOTT', 'EMP', 'EMPNO', 'NUMBER', 22, 4, 0, 'N', 1),
  ('HR', 'EMP', 'ALTRA', 'DATE', 7, NULL, NULL, 'Y', 1);
INSERT INTO ALL_OBJECTS (OWNER, OBJECT_NAME, OBJECT_ID, OBJECT_TYPE, STATUS, CREATED) VALUES
  ('SCOTT', 'V_EMP', 1, 'VIEW', 'VALID', '2024-01-01 10:00:00'), ('SCOTT', 'AUMENTA', 2, 'PROCEDURE', 'INVALID', '2024-01-02 10:00:00'),
  ('SCOTT', 'CALC', 3, 'FUNCTION', 'VALID', NULL), ('SCOTT', 'PKG', 4, 'PACKAGE', 'VALID', NULL), ('SCOTT', 'PKG', 5, 'PACKAGE BODY', 'VALID', NULL),
  ('HR', 'AUMENTA', 6, 'PROCEDURE', 'VALID', NULL);
INSERT INTO ALL_SOURCE VALUES ('SCOTT', 'AUMENTA', 'PROCEDURE', 3, 'END;'), ('SCOTT', 'AUMENTA', 'PROCEDURE', 1, 'PROCEDURE AUMENTA IS' || char(10)),
  ('SCOTT', 'AUMENTA', 'PROCEDURE', 2, 'BEGIN NULL;'), ('HR', 'AUMENTA', 'PROCEDURE', 1, 'HR'),
  ('SCOTT', 'PKG', 'PACKAGE', 1, 'PACKAGE PKG IS END;'), ('SCOTT', 'PKG', 'PACKAGE BODY', 1, 'PACKAGE BODY PKG IS END;');
INSERT INTO ALL_CONSTRAINTS VALUES ('SCOTT', 'PK_EMP', 'P', 'EMP', 'ENABLED'), ('SCOTT', 'UK_EMP', 'U', 'EMP', 'ENABLED');
INSERT INTO ALL_CONS_COLUMNS VALUES ('SCOTT', 'PK_EMP', 'EMP', 'EMPNO', 1), ('SCOTT', 'UK_EMP', 'EMP', 'ENAME', 1);
INSERT INTO ALL_INDEXES VALUES ('SCOTT', 'PK_EMP', 'NORMAL', 'SCOTT', 'EMP', 'UNIQUE', 'VALID'), ('SCOTT', 'UK_EMP', 'NORMAL', 'SCOTT', 'EMP', 'UNIQUE', 'VALID'),
  ('SCOTT', 'IX_ENAME', 'NORMAL', 'SCOTT', 'EMP', 'NONUNIQUE', 'VALID');
INSERT INTO ALL_IND_COLUMNS VALUES ('SCOTT', 'PK_EMP', 'SCOTT', 'EMP', 'EMPNO', 1, 'ASC'), ('SCOTT', 'IX_ENAME', 'SCOTT', 'EMP', 'EMPNO', 2, 'ASC'),
  ('SCOTT', 'IX_ENAME', 'SCOTT', 'EMP', 'ENAME', 1, 'ASC');
INSERT INTO ALL_SEQUENCES VALUES ('SCOTT', 'SEQ_EMP', 1, 999, 1, 'N', 'N', 20, 41);
INSERT INTO ALL_TRIGGERS VALUES ('SCOTT', 'TRG_EMP', 'BEFORE EACH ROW', 'INSERT', 'SCOTT', 'EMP', 'ENABLED');
INSERT INTO ALL_SYNONYMS VALUES ('SCOTT', 'S_EMP', 'SCOTT', 'EMP', NULL), ('PUBLIC', 'P_EMP', 'SCOTT', 'EMP', NULL), ('PUBLIC', 'P_JOBS', 'HR', 'JOBS', NULL);
INSERT INTO ALL_DB_LINKS VALUES ('SCOTT', 'REMOTO', 'U', 'host', '2024-01-01 00:00:00');");
            MDIMain mdi = new MDIMain();
            // Connecting fills the explorer. The root nodes are expected to be the ALL_USERS names
            // sorted, HR before SCOTT, although SCOTT was inserted first.
            mdi.Connetti(db, "scott", "tiger");
            return mdi;
        }

        [Fact]
        public void OgniTipoElencaGliOggettiDelloSchema()
        {
            MDIMain mdi = Apri("EXPLIST");
            Assert.Equal(new[] { "HR", "SCOTT" }, Figli(Albero(mdi).Nodes));
            TreeNode scott = Nodo(mdi, "SCOTT");
            // The category nodes come in a fixed order that is not alphabetical, and Assert.Equal
            // on the arrays checks that order as well as the names.
            Assert.Equal(new[] { "Tables", "Views", "Procedures", "Functions", "Packages", "Sequences", "Triggers", "Synonyms", "Public Synonyms", "Database Links" }, Figli(scott));
            // DEPT is expected before EMP although EMP was inserted first, so tables are listed by
            // name.
            Assert.Equal(new[] { "DEPT", "EMP" }, Figli(Nodo(mdi, "SCOTT", "Tables")));
            Assert.Equal(new[] { "V_EMP" }, Figli(Nodo(mdi, "SCOTT", "Views")));
            Assert.Equal(new[] { "AUMENTA" }, Figli(Nodo(mdi, "SCOTT", "Procedures")));
            Assert.Equal(new[] { "CALC" }, Figli(Nodo(mdi, "SCOTT", "Functions")));
            // The package body shares its name with the spec and is told apart only by the "
            // [BODY]" suffix on its node text. Its Info still keeps the plain name and the type
            // PACKAGE BODY.
            Assert.Equal(new[] { "PKG", "PKG [BODY]" }, Figli(Nodo(mdi, "SCOTT", "Packages")));
            Assert.Equal(new[] { "SEQ_EMP" }, Figli(Nodo(mdi, "SCOTT", "Sequences")));
            Assert.Equal(new[] { "TRG_EMP" }, Figli(Nodo(mdi, "SCOTT", "Triggers")));
            Assert.Equal(new[] { "S_EMP" }, Figli(Nodo(mdi, "SCOTT", "Synonyms")));
            // Only P_EMP appears under SCOTT: P_JOBS, a public synonym for an HR table, is
            // expected to be left out.
            Assert.Equal(new[] { "P_EMP" }, Figli(Nodo(mdi, "SCOTT", "Public Synonyms")));
            Assert.Equal(new[] { "REMOTO" }, Figli(Nodo(mdi, "SCOTT", "Database Links")));
            Assert.Equal(new[] { "JOBS" }, Figli(Nodo(mdi, "HR", "Tables")));
            InfoObjectExplorer body = Info(Nodo(mdi, "SCOTT", "Packages", "PKG [BODY]"));
            Assert.Equal("SCOTT PACKAGE BODY PKG", body.Owner + " " + body.Type + " " + body.Name);
            // The Packages category node carries one ds row per package object, spec and body,
            // hence two.
            Assert.Equal(2, Info(Nodo(mdi, "SCOTT", "Packages")).ds.Rows.Count);
        }

        [Fact]
        public void TabellaMostraColonneEIndici()
        {
            MDIMain mdi = Apri("EXPTAB");
            Assert.Equal(new[] { "Columns", "Indexes" }, Figli(Nodo(mdi, "SCOTT", "Tables", "EMP")));
            // Columns are expected as "name (type)" in column-id order, EMPNO (1) before ENAME
            // (2), although ENAME was inserted first. HR's ALTRA, filed under an EMP owned by HR,
            // must not appear.
            Assert.Equal(new[] { "EMPNO (NUMBER)", "ENAME (VARCHAR2)" }, Figli(Nodo(mdi, "SCOTT", "Tables", "EMP", "Columns")));
            // The primary key comes first. IX_ENAME lists ENAME before EMPNO by column position,
            // although EMPNO was inserted first. UK_EMP shows ENAME even though it has only a
            // constraint-column row and no index-column row.
            Assert.Equal(new[] { "PK_EMP (Primary Key): EMPNO", "IX_ENAME (Index): ENAME, EMPNO", "UK_EMP (Index): ENAME" },
                Figli(Nodo(mdi, "SCOTT", "Tables", "EMP", "Indexes")));
            // DEPT has no constraint or index rows, so its Indexes node expands to no children.
            Assert.Empty(Figli(Nodo(mdi, "SCOTT", "Tables", "DEPT", "Indexes")));
        }

        [Fact]
        public void CodiceApreUnaFinestraSqlInOrdineDiRiga()
        {
            MDIMain mdi = Apri("EXPCODE");
            Clicca(mdi, Nodo(mdi, "SCOTT", "Procedures", "AUMENTA"), "mnScript_Click");
            // The HR AUMENTA source row, text "HR", must not be appended.
            Assert.Equal("PROCEDURE AUMENTA IS\nBEGIN NULL;\nEND;\n", Testo(mdi.MdiChildren.Last()));
            Clicca(mdi, Nodo(mdi, "SCOTT", "Packages", "PKG [BODY]"), "mnScript_Click");
            Assert.Equal("PACKAGE BODY PKG IS END;\n", Testo(mdi.MdiChildren.Last()));
            // Each Script click opens one MDI child, so the two clicks leave two windows.
            Assert.Equal(2, mdi.MdiChildren.Length);
        }

        [Fact]
        public void DettagliLettiComeTesto()
        {
            MDIMain mdi = Apri("EXPINFO");
            // Info opens a FrmLeggimi owned by the main form; its content is "COLUMN: value" pairs
            // joined by CRLF.
            Clicca(mdi, Nodo(mdi, "SCOTT", "Procedures", "AUMENTA"), "mnInfo_Click");
            string testo = ((FrmLeggimi)mdi.OwnedForms.Last()).Contenuto;
            Assert.StartsWith("OWNER: SCOTT\r\nOBJECT_NAME: AUMENTA\r\n", testo);
            Assert.Contains("\r\nOBJECT_TYPE: PROCEDURE\r\n", testo);
            // INVALID is the seeded status, so the value is read from the catalog row.
            Assert.Contains("\r\nSTATUS: INVALID\r\n", testo);
            Clicca(mdi, Nodo(mdi, "SCOTT", "Sequences", "SEQ_EMP"), "mnInfo_Click");
            // For a sequence the text is expected to start at MIN_VALUE, so no owner or name lines
            // are listed. It ends at LAST_NUMBER with no trailing CRLF.
            Assert.Equal("MIN_VALUE: 1\r\nMAX_VALUE: 999\r\nINCREMENT_BY: 1\r\nCYCLE_FLAG: N\r\nORDER_FLAG: N\r\nCACHE_SIZE: 20\r\nLAST_NUMBER: 41",
                ((FrmLeggimi)mdi.OwnedForms.Last()).Contenuto);
        }

        [Fact]
        public void NuovoApreIlModelloConINomi()
        {
            MDIMain mdi = Apri("EXPNEW");
            // The Indexes node's info is the context here; it still names owner SCOTT and table
            // EMP, which the key and index templates below use.
            InfoObjectExplorer emp = Info(Nodo(mdi, "SCOTT", "Tables", "EMP", "Indexes"));
            // Each drop-down item's Tag is the object type passed to NuovoOggetto. The name is
            // NUOVO_ plus the tag with spaces turned into underscores, so "PRIMARY KEY" gives
            // NUOVO_PRIMARY_KEY, and each template must contain that name.
            foreach (ToolStripItem mn in Campo<ToolStripMenuItem>(mdi, "mnNew").DropDownItems)
                Assert.Contains("NUOVO_" + mn.Tag.ToString().Replace(' ', '_'), Testo(mdi.NuovoOggetto(emp, (string)mn.Tag, "NUOVO_" + mn.Tag.ToString().Replace(' ', '_'))));
            // NuovoOggetto opens one MDI child per call, so 13 windows are expected after the
            // loop, one per drop-down item.
            Assert.Equal(13, mdi.MdiChildren.Length);
            // The owner comes from the context info, giving SCOTT.NUOVA.
            Assert.StartsWith("CREATE OR REPLACE PROCEDURE SCOTT.NUOVA\n", Testo(mdi.NuovoOggetto(emp, "PROCEDURE", "NUOVA")));
            string pk = Testo(mdi.NuovoOggetto(emp, "PRIMARY KEY", "PK_NUOVA"));
            // The primary-key template first creates the unique index on the context table and
            // then adds the constraint with ALTER TABLE.
            Assert.StartsWith("CREATE UNIQUE INDEX SCOTT.PK_NUOVA ON SCOTT.EMP", pk);
            Assert.Contains("ALTER TABLE SCOTT.EMP \n  ADD CONSTRAINT PK_NUOVA", pk);
            // A table node works as context too, giving an index on that table.
            Assert.StartsWith("CREATE INDEX SCOTT.IX_NUOVO ON SCOTT.EMP", Testo(mdi.NuovoOggetto(Info(Nodo(mdi, "SCOTT", "Tables", "EMP")), "INDEX", "IX_NUOVO")));
        }

        [Fact]
        public void CompilaSchemaRegistraIlBloccoConLoSchema()
        {
            MDIMain mdi = Apri("EXPCOMP");
            // Compile is clicked on the HR schema node while connected as scott.
            Clicca(mdi, Nodo(mdi, "HR"), "mnCompile_Click");
            DataTable tb = StandIn.Leggi("EXPCOMP", "SELECT TESTO, VALORI FROM STANDIN_BLOCKS");
            Assert.Equal(1, tb.Rows.Count);
            // Exactly one block is expected: the invalid-object compile text, with the owner bound
            // as HR. The schema therefore comes from the selected node, not from the login.
            Assert.Equal(QRYExplorer.GetCompileInvalidObject(), tb.Rows[0]["TESTO"]);
            Assert.Equal("own=HR", tb.Rows[0]["VALORI"]);
        }

        [Fact]
        public void MenuSecondoIlNodo()
        {
            MDIMain mdi = Apri("EXPMENU");
            // nodo: Script, Info, Compile, chiavi e indici abilitati
            Menu(mdi, Nodo(mdi, "SCOTT"), false, false, true, false);
            // A category node is expected to enable none of the four groups.
            Menu(mdi, Nodo(mdi, "SCOTT", "Tables"), false, false, false, false);
            Menu(mdi, Nodo(mdi, "SCOTT", "Tables", "EMP"), false, true, false, true);
            // A column node enables only the key and index items, as its table does.
            Menu(mdi, Nodo(mdi, "SCOTT", "Tables", "EMP", "Columns", "EMPNO (NUMBER)"), false, false, false, true);
            Menu(mdi, Nodo(mdi, "SCOTT", "Views", "V_EMP"), true, true, false, false);
            Menu(mdi, Nodo(mdi, "SCOTT", "Packages", "PKG [BODY]"), true, true, false, false);
            Menu(mdi, Nodo(mdi, "SCOTT", "Sequences", "SEQ_EMP"), false, true, false, false);
            // With no node selected, the Opening handler is expected to cancel, so no menu shows.
            Albero(mdi).SelectedNode = null;
            CancelEventArgs e = new CancelEventArgs();
            Invoca(mdi, "mnuExplorer_Opening", e);
            Assert.True(e.Cancel);
        }

        #region supporto
        private static void Menu(MDIMain mdi, TreeNode nodo, bool script, bool info, bool compila, bool indici)
        {
            // Selects the node, fires the context menu's Opening handler and requires it not to
            // cancel. It then compares six Enabled flags in order; the last three share one flag
            // because primary key, unique index and index are expected to switch together.
            Albero(mdi).SelectedNode = nodo;
            CancelEventArgs e = new CancelEventArgs();
            Invoca(mdi, "mnuExplorer_Opening", e);
            Assert.False(e.Cancel);
            Assert.Equal(new[] { script, info, compila, indici, indici, indici },
                new[] { "mnScript", "mnInfo", "mnCompile", "mnNewPrimaryKey", "mnNewUniqueIndex", "mnNewIndex" }.Select(n => Campo<ToolStripMenuItem>(mdi, n).Enabled));
        }

        private static TreeView Albero(MDIMain mdi)
        {
            return Campo<TreeView>(mdi, "treeExplorer");
        }

        /// <summary>
        /// Il nodo al percorso di testi, aprendo ogni nodo lungo la strada come fa l'utente
        /// </summary>
        private static TreeNode Nodo(MDIMain mdi, params string[] percorso)
        {
            TreeNodeCollection nodi = Albero(mdi).Nodes;
            TreeNode nodo = null;
            foreach (string testo in percorso)
            {
                // Single throws when no child or more than one child has this text, so each step
                // of the path must name exactly one node.
                nodo = nodi.Cast<TreeNode>().Single(n => n.Text == testo);
                // Expanding before reading Nodes makes the next level's children available, as a
                // user's expansion would.
                nodo.Expand();
                nodi = nodo.Nodes;
            }
            // An empty path returns null.
            return nodo;
        }

        private static string[] Figli(TreeNode nodo)
        {
            // Expand first, so that children loaded on expansion are there to read.
            nodo.Expand();
            return Figli(nodo.Nodes);
        }

        private static string[] Figli(TreeNodeCollection nodi)
        {
            return nodi.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static InfoObjectExplorer Info(TreeNode nodo)
        {
            // The cast throws InvalidCastException when the Tag holds another type; a null Tag
            // gives null.
            return (InfoObjectExplorer)nodo.Tag;
        }

        private static string Testo(Form frm)
        {
            // The SQL text is read from the form's txtSQL editor field.
            return Campo<SQLEditor>(frm, "txtSQL").Text;
        }

        private static void Clicca(MDIMain mdi, TreeNode nodo, string metodo)
        {
            // Selection comes first because the handler acts on the selected node.
            Albero(mdi).SelectedNode = nodo;
            Invoca(mdi, metodo, EventArgs.Empty);
        }

        private static void Invoca(object o, string metodo, EventArgs e)
        {
            // The target object is passed as sender together with e. GetMethod by name alone
            // throws AmbiguousMatchException if the name is overloaded.
            o.GetType().GetMethod(metodo, TUTTI).Invoke(o, new object[] { o, e });
        }

        private static T Campo<T>(object o, string nome)
        {
            // Reads a field, not a property; the cast throws if the field holds another type.
            return (T)o.GetType().GetField(nome, TUTTI).GetValue(o);
        }
        #endregion
    }
}
