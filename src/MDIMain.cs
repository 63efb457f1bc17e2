/*
 * Hosts the SQL client as an MDI container: after login it stores the credentials, shows the
 * database info and lists the schemas in a tree that loads its children only when expanded. Each
 * node carries an InfoObjectExplorer in Tag whose Type, Owner, Parent and Name decide which query
 * fills it and which context menu items are enabled. Child SQL and stored procedure windows are
 * created with the stored credentials, and tree actions open generated SQL, scripts or info in new
 * windows or compile invalid objects of a schema.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using OracleProfiler.Dialog;

namespace OracleProfiler
{
    /// <summary>
    /// Finestra principale (MDI) del SQL Client
    /// </summary>
    partial class MDIMain : Form
    {
        /// <summary>
        /// Set by Connetti and given to each child window when it is created.
        /// </summary>
        private string DataSource;
        private string Username;
        private string Password;

        public MDIMain()
        {
            InitializeComponent();
        }

        #region connessione
        private void MDIMain_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " " + Application.ProductVersion + " - SQL Client";
            FrmLogin login = new FrmLogin();
            if (login.ShowDialog() != DialogResult.OK)
            {
                Close();
                return;
            }
            // A cancelled login closes the form before any credentials are stored.
            Connetti(login.DataSource, login.Username, login.Password);
        }

        /// <summary>
        /// Imposta la connessione e visualizza la versione del database
        /// </summary>
        internal void Connetti(string DataSource, string Username, string Password)
        {
            this.DataSource = DataSource;
            this.Username = Username;
            this.Password = Password;
            try
            {
                lblDatabase.Text = string.Join(" - ", DAL.GetDatabaseInfo(DataSource, Username, Password));
                // Skipped when GetDatabaseInfo throws, leaving the tree as it was.
                CaricaSchemi();
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("MDIMain::Connetti", ex.Message);
            }
        }
        #endregion

        #region finestre
        /// <summary>
        /// Nuova finestra SQL con la connessione del SQL Client
        /// </summary>
        internal FrmSqlClient CreaSqlClient()
        {
            FrmSqlClient frm = new FrmSqlClient();
            // MdiParent is set before the window is shown, so it opens inside this container.
            frm.MdiParent = this;
            frm.DataSource = DataSource;
            frm.Username = Username;
            frm.Password = Password;
            return frm;
        }

        private void mnNewSQL_Click(object sender, EventArgs e)
        {
            CreaSqlClient().Show();
        }

        /// <summary>
        /// Apre un file in una nuova finestra SQL; se il caricamento e' annullato la finestra non resta
        /// </summary>
        private void mnOpenFile_Click(object sender, EventArgs e)
        {
            FrmSqlClient frm = CreaSqlClient();
            // Shown before LoadFile; a false result closes the window again.
            frm.Show();
            if (!frm.LoadFile())
                frm.Close();
        }

        private void mnStored_Click(object sender, EventArgs e)
        {
            FrmCallerStored frm = new FrmCallerStored();
            frm.MdiParent = this;
            frm.DataSource = DataSource;
            frm.Username = Username;
            frm.Password = Password;
            frm.Show();
        }
        #endregion

        #region explorer
        /// <summary>
        /// TIPI_SCHEMA and CARTELLE_SCHEMA are parallel arrays: index i pairs a node type with its
        /// folder caption, so both must keep the same length and order.
        /// </summary>
        private static readonly string[] TIPI_SCHEMA = { "TABLE", "VIEW", "PROCEDURE", "FUNCTION", "PACKAGE", "SEQUENCE", "TRIGGER", "SYNONYM", "PUBLIC SYNONYM", "DATABASE LINK" };
        private static readonly string[] CARTELLE_SCHEMA = { "Tables", "Views", "Procedures", "Functions", "Packages", "Sequences", "Triggers", "Synonyms", "Public Synonyms", "Database Links" };
        /// <summary>
        /// Types whose named nodes can use Script.
        /// </summary>
        private static readonly string[] TIPI_CODICE = { "PROCEDURE", "FUNCTION", "PACKAGE", "PACKAGE BODY", "TRIGGER", "VIEW" };

        private DataTable Carica(string sql, params OracleParameter[] par)
        {
            // Only the first table of the result is used.
            return DAL.Esegui(DataSource, Username, Password, sql, par).Tables[0];
        }

        /// <summary>
        /// Nodo con il suo InfoObjectExplorer; un figlio senza Tag fa comparire il + finche' il nodo non viene aperto
        /// </summary>
        private static TreeNode CreaNodo(string testo, string owner, string tipo, string parent, string nome, bool espandibile)
        {
            InfoObjectExplorer info = new InfoObjectExplorer();
            info.Owner = owner;
            info.Type = tipo;
            info.Parent = parent;
            info.Name = nome;
            TreeNode nodo = new TreeNode(testo);
            nodo.Tag = info;
            if (espandibile)
                nodo.Nodes.Add("...");
            return nodo;
        }

        private void CaricaSchemi()
        {
            // Cleared first, so repeated calls to Connetti rebuild the tree instead of adding
            // duplicate schemas.
            treeExplorer.Nodes.Clear();
            foreach (DataRow r in Carica(QRYExplorer.GetDatabases()).Rows)
            {
                string schema = r["USERNAME"].ToString();
                // A schema node uses the schema name as Owner and as Name.
                treeExplorer.Nodes.Add(CreaNodo(schema, schema, "SCHEMA", string.Empty, schema, true));
            }
        }

        /// <summary>
        /// Figli di un nodo che si apre: le cartelle di uno schema o di una tabella, gli oggetti di una cartella
        /// </summary>
        private void CaricaNodo(TreeNode nodo)
        {
            InfoObjectExplorer info = (InfoObjectExplorer)nodo.Tag;
            // Removes the placeholder child before adding the real children.
            nodo.Nodes.Clear();
            // Folder nodes have an empty Name; that is how a Tables folder is told apart from a
            // table node in the next test.
            if (info.Type == "SCHEMA")
            {
                for (int i = 0; i < TIPI_SCHEMA.Length; i++)
                    nodo.Nodes.Add(CreaNodo(CARTELLE_SCHEMA[i], info.Owner, TIPI_SCHEMA[i], string.Empty, string.Empty, true));
                return;
            }
            if (info.Type == "TABLE" && info.Name.Length > 0)
            {
                nodo.Nodes.Add(CreaNodo("Columns", info.Owner, "COLUMN", info.Name, string.Empty, true));
                nodo.Nodes.Add(CreaNodo("Indexes", info.Owner, "INDEX", info.Name, string.Empty, true));
                return;
            }
            // Most queries take only the owner; the COLUMN and default branches put the table from
            // Parent before it.
            OracleParameter own = new OracleParameter("own", info.Owner);
            OracleParameter[] par = { own };
            string sql, campo = "OBJECT_NAME";
            switch (info.Type)
            {
                case "TABLE": sql = QRYExplorer.GetTables(); campo = "TABLE_NAME"; break;
                case "VIEW": sql = QRYExplorer.GetViews(); break;
                case "PROCEDURE": sql = QRYExplorer.GetProcedure(); break;
                case "FUNCTION": sql = QRYExplorer.GetFunction(); break;
                case "PACKAGE": sql = QRYExplorer.GetPackage(); break;
                case "SEQUENCE": sql = QRYExplorer.GetSequences(); campo = "SEQUENCE_NAME"; break;
                case "TRIGGER": sql = QRYExplorer.GetTriggers(); campo = "TRIGGER_NAME"; break;
                case "SYNONYM": sql = QRYExplorer.GetSynonyms(); campo = "SYNONYM_NAME"; break;
                case "PUBLIC SYNONYM": sql = QRYExplorer.GetPublicSynonyms(); campo = "SYNONYM_NAME"; break;
                case "DATABASE LINK": sql = QRYExplorer.GetDBlink(); campo = "DB_LINK"; break;
                case "COLUMN":
                    sql = QRYExplorer.GetColumns(); campo = "NAME";
                    par = new OracleParameter[] { new OracleParameter("tb", info.Parent), own };
                    break;
                // Covers the INDEX folder created for tables, and any type without its own case.
                default:
                    sql = QRYExplorer.GetIndiciTabella(); campo = "CONSTRAINT_NAME";
                    par = new OracleParameter[] { new OracleParameter("tab", info.Parent), own };
                    break;
            }
            // The rows stay on the folder node in info.ds.
            info.ds = Carica(sql, par);
            TreeNode ultimo = null;
            foreach (DataRow r in info.ds.Rows)
            {
                string nome = r[campo].ToString();
                string testo = nome;
                string tipo = info.Type;
                if (tipo == "COLUMN")
                    testo += " (" + r["TYPE"] + ")";
                if (tipo == "INDEX")
                {
                    // una riga per colonna: le colonne di uno stesso indice vanno sul suo nodo
                    if (ultimo != null && ((InfoObjectExplorer)ultimo.Tag).Name == nome)
                    {
                        ultimo.Text += ", " + r["COLUMN_NAME"];
                        continue;
                    }
                    testo += " (" + r["TYPE"] + "): " + r["COLUMN_NAME"];
                }
                if (tipo == "PACKAGE" && nome.EndsWith(" [BODY]"))
                {
                    // The caption keeps the suffix while Name drops it: "PKG [BODY]" becomes Name
                    // "PKG" with type PACKAGE BODY.
                    nome = nome.Substring(0, nome.Length - " [BODY]".Length);
                    tipo = "PACKAGE BODY";
                }
                // Only table nodes are expandable; Parent is passed on, so column and index nodes
                // keep their table.
                ultimo = CreaNodo(testo, info.Owner, tipo, info.Parent, nome, tipo == "TABLE");
                nodo.Nodes.Add(ultimo);
            }
        }

        private InfoObjectExplorer NodoSelezionato()
        {
            // Null when nothing is selected.
            return treeExplorer.SelectedNode == null ? null : (InfoObjectExplorer)treeExplorer.SelectedNode.Tag;
        }

        /// <summary>
        /// La tabella del nodo: la tabella stessa o quella delle sue colonne e dei suoi indici
        /// </summary>
        private static string TabellaDi(InfoObjectExplorer info)
        {
            // For a folder node both Name and Parent are empty, so the result is "" and the key
            // and index items are disabled.
            return info.Type == "TABLE" ? info.Name : info.Parent;
        }

        private FrmSqlClient ApriSQL(string sql)
        {
            FrmSqlClient frm = CreaSqlClient();
            frm.Show();
            frm.SetSQL(sql);
            return frm;
        }

        private void treeExplorer_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Loads only when the only child is the placeholder, so each node queries the
                // database once.
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
                    CaricaNodo(e.Node);
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("MDIMain::treeExplorer_BeforeExpand", ex.Message);
            }
        }

        /// <summary>
        /// Il tasto destro seleziona il nodo su cui si apre il menu
        /// </summary>
        private void treeExplorer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                treeExplorer.SelectedNode = treeExplorer.GetNodeAt(e.X, e.Y);
        }

        private void mnuExplorer_Opening(object sender, CancelEventArgs e)
        {
            InfoObjectExplorer info = NodoSelezionato();
            e.Cancel = info == null;
            if (info == null)
                return;
            // Script needs a named node of a code type; Info excludes schemas and columns.
            mnScript.Enabled = info.Name.Length > 0 && Array.IndexOf(TIPI_CODICE, info.Type) >= 0;
            mnInfo.Enabled = info.Name.Length > 0 && info.Type != "SCHEMA" && info.Type != "COLUMN";
            mnCompile.Enabled = info.Type == "SCHEMA";
            // Primary key and index templates need a table, either the node itself or its parent.
            mnNewPrimaryKey.Enabled = mnNewUniqueIndex.Enabled = mnNewIndex.Enabled = TabellaDi(info).Length > 0;
        }

        private void mnScript_Click(object sender, EventArgs e)
        {
            try
            {
                InfoObjectExplorer info = NodoSelezionato();
                string sql = string.Empty;
                foreach (DataRow r in Carica(QRYExplorer.GetCodeObject(), new OracleParameter("own", info.Owner),
                    new OracleParameter("name", info.Name), new OracleParameter("type", info.Type)).Rows)
                {
                    // ogni riga di ALL_SOURCE porta il suo a capo
                    string riga = r["TEXT"].ToString();
                    // A row "BEGIN" is added as "BEGIN\n"; a row already ending in "\n" is added
                    // unchanged.
                    sql += riga.EndsWith("\n") ? riga : riga + "\n";
                }
                ApriSQL(sql);
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("MDIMain::mnScript_Click", ex.Message);
            }
        }

        private void mnInfo_Click(object sender, EventArgs e)
        {
            try
            {
                InfoObjectExplorer info = NodoSelezionato();
                // Sequences use their own query; every other type uses GetInfoObject.
                string sql = info.Type == "SEQUENCE" ? QRYExplorer.GetSequenceInfo() : QRYExplorer.GetInfoObject();
                // i sinonimi pubblici stanno sotto PUBLIC
                string own = info.Type == "PUBLIC SYNONYM" ? "PUBLIC" : info.Owner;
                FrmLeggimi frm = new FrmLeggimi();
                // The title shows the node's Owner even when the query used PUBLIC.
                frm.Text = info.Owner + "." + info.Name;
                frm.Contenuto = DAL.GetTextFromDataTable(Carica(sql, new OracleParameter("own", own), new OracleParameter("name", info.Name)));
                frm.Show(this);
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("MDIMain::mnInfo_Click", ex.Message);
            }
        }

        private void mnNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem mn = (ToolStripMenuItem)sender;
                string nome = string.Empty;
                // The menu item's Tag carries the object type; a cancelled dialog or an empty name
                // does nothing.
                if (InputBox.ShowDialog(mn.Text, "Name:", ref nome) == DialogResult.OK && nome.Length > 0)
                    NuovoOggetto(NodoSelezionato(), (string)mn.Tag, nome);
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("MDIMain::mnNewItem_Click", ex.Message);
            }
        }

        /// <summary>
        /// Modello SQL di un nuovo oggetto nello schema del nodo (e, per chiavi e indici, sulla sua tabella) in una nuova finestra SQL
        /// </summary>
        internal FrmSqlClient NuovoOggetto(InfoObjectExplorer info, string tipo, string nome)
        {
            string own = info.Owner;
            string sql;
            switch (tipo)
            {
                case "TABLE": sql = SQLTemplate.GetNewTable(own, nome); break;
                case "VIEW": sql = SQLTemplate.GetNewView(own, nome); break;
                case "PROCEDURE": sql = SQLTemplate.GetNewProcedure(own, nome); break;
                case "FUNCTION": sql = SQLTemplate.GetNewFunction(own, nome); break;
                case "PACKAGE": sql = SQLTemplate.GetNewPackage(own, nome); break;
                case "SEQUENCE": sql = SQLTemplate.GetNewSequence(own, nome); break;
                case "TRIGGER": sql = SQLTemplate.GetNewTrigger(own, nome); break;
                case "SYNONYM": sql = SQLTemplate.GetNewSynonyms(own, nome); break;
                case "DATABASE LINK": sql = SQLTemplate.GetNewDBLink(own, nome); break;
                case "PRIMARY KEY": sql = SQLTemplate.GetNewPrimaryKey(own, nome, TabellaDi(info)); break;
                case "UNIQUE INDEX": sql = SQLTemplate.GetNewUniqueIndex(own, nome, TabellaDi(info)); break;
                case "INDEX": sql = SQLTemplate.GetNewIndex(own, nome, TabellaDi(info)); break;
                // FOREIGN KEY and any other tag fall here, without a table name.
                default: sql = SQLTemplate.GetNewForeignKey(own, nome); break;
            }
            return ApriSQL(sql);
        }

        private void mnCompile_Click(object sender, EventArgs e)
        {
            try
            {
                // Enabled only on schema nodes; nothing is shown on success, only errors reach the
                // user.
                DAL.Esegui(DataSource, Username, Password, QRYExplorer.GetCompileInvalidObject(), new OracleParameter("own", NodoSelezionato().Owner));
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("MDIMain::mnCompile_Click", ex.Message);
            }
        }
        #endregion

        #region menu
        private void mnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnAbout_Click(object sender, EventArgs e)
        {
            new AboutBox().ShowDialog(this);
        }
        #endregion
    }
}
