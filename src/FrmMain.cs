/*
 * Polls the server trace on a timer and accumulates the rows it returns into one table bound to
 * grdTrace, leaving out rows equal to ones already listed. Connetti must store the credentials
 * before Avvia reads the server time that every later load passes to the trace request. Each valid
 * batch also goes to the audit collection, whose Audit event adds a row to lvEventi. The filter
 * grid is built once by reflection from TraceSQLField and read back on every load. The selected
 * row's SQL is shown formatted or split into subqueries.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using OracleProfiler.Dialog;
using OracleProfiler.Types;

namespace OracleProfiler
{
    /// <summary>
    /// Finestra principale del Profiler: trace delle query eseguite dal server
    /// </summary>
    partial class FrmMain : Form
    {
        /// <summary>
        /// Set by Connetti and passed unchanged to every DAL call in this form.
        /// </summary>
        private string DataSource;
        private string Username;
        private string Password;

        /// <summary>
        /// The constructor subscribes audit_Audit, so every event this collection raises becomes a
        /// row in lvEventi.
        /// </summary>
        private AuditElementCollection audit = new AuditElementCollection();
        /// <summary>
        /// Read once by Avvia and passed to every trace load; a stop followed by a start reads a
        /// new value.
        /// </summary>
        private DateTime dataInizio;
        /// <summary>
        /// Null until the first valid load; Pulisci empties its rows but keeps its columns.
        /// </summary>
        private DataTable tbTrace;
        /// <summary>
        /// Column names of tbTrace, each followed by a semicolon (columns SQL and PROGRAM give
        /// "SQL;PROGRAM;"), used to detect a change of the selected columns.
        /// </summary>
        private string colonneTrace;

        public FrmMain()
        {
            InitializeComponent();
            audit.Audit += new EventHandler(audit_Audit);
            // The filter grid is filled here, before FrmMain_Load shows the login.
            CaricaFiltri();
        }

        #region connessione
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " " + Application.ProductVersion + " - Profiler";
            FrmLogin login = new FrmLogin();
            // A cancelled login closes the form before any connection value is stored.
            if (login.ShowDialog() != DialogResult.OK)
            {
                Close();
                return;
            }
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
                // On failure the credentials stay stored, so Avvia can still be tried.
                lblDatabase.Text = string.Join(" - ", DAL.GetDatabaseInfo(DataSource, Username, Password));
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("FrmMain::Connetti", ex.Message);
            }
        }
        #endregion

        #region trace
        /// <summary>
        /// Il trace parte dall'ora del server
        /// </summary>
        internal void Avvia()
        {
            try
            {
                // If GetDate throws, the timer is not started and the buttons keep their state.
                dataInizio = DAL.GetDate(DataSource, Username, Password);
                tmrTrace.Start();
                tsStart.Enabled = false;
                tsStop.Enabled = true;
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("FrmMain::Avvia", ex.Message);
            }
        }

        internal void Ferma()
        {
            // Rows, events and audit state stay in place; only Pulisci removes them.
            tmrTrace.Stop();
            tsStart.Enabled = true;
            tsStop.Enabled = false;
        }

        internal void Pulisci()
        {
            if (tbTrace != null)
                tbTrace.Rows.Clear();
            lvEventi.Items.Clear();
            // Grid rows, events, audit state and SQL text are reset together so the views stay
            // consistent.
            audit.Clear();
            txtSql.Clear();
        }

        /// <summary>
        /// Legge il risultato del caricamento in corso (null finche' non e' pronto);
        /// un errore del caricamento arriva una volta sola e resta nella barra di stato
        /// </summary>
        internal bool CaricaTrace()
        {
            // True only when a valid dataset was processed; the timer tick ignores the result.
            bool caricato = false;
            try
            {
                // The same filtri object drives the query, the duplicate test and the audit, so
                // all three agree within one load.
                TraceSQLField filtri = GetFiltri();
                string[] schemi = GetSchemiEsclusi();
                DataSet ds = DAL.GetTraceAsync(DataSource, Username, Password, filtri, dataInizio, schemi);
                if (DAL.Valid(ds))
                {
                    AggiungiRighe(ds.Tables[0], filtri);
                    audit.AddItem(ds.Tables[0], filtri, schemi);
                    // Three decimals: 0.1234 seconds is shown as "0.123 s".
                    lblTempi.Text = string.Format("Last: {0:0.000} s  Avg: {1:0.000} s", DAL.TotalSecUltimaGetTrace, DAL.AvgSecExecGetTrace);
                    // A successful load removes the message left by an earlier failure.
                    lblErrore.Text = string.Empty;
                    caricato = true;
                }
            }
            catch (Exception ex)
            {
                // The timer keeps running, so the next tick retries and replaces the message.
                VisualizzaErrore(ex.Message);
            }
            return caricato;
        }

        /// <summary>
        /// Aggiunge le righe nuove: quelle uguali a una riga gia' in lista sono escluse;
        /// se le colonne visualizzate cambiano la lista passa alle nuove colonne
        /// </summary>
        private void AggiungiRighe(DataTable tb, TraceSQLField filtri)
        {
            string colonne = string.Empty;
            foreach (DataColumn dc in tb.Columns)
                colonne += dc.ColumnName + ";";

            // Rebuilt on the first load or when the column signature changes; earlier rows are
            // carried into the new schema by ImportRow.
            if (tbTrace == null || colonne != colonneTrace)
            {
                DataTable nuova = tb.Clone();
                if (tbTrace != null)
                    foreach (DataRow dr in tbTrace.Rows)
                        nuova.ImportRow(dr);
                tbTrace = nuova;
                colonneTrace = colonne;
                // Rebinding is needed because tbTrace is now a different object.
                grdTrace.DataSource = tbTrace;
            }

            // Counted before the loop, so each new row is compared only with rows present before
            // this batch: two equal rows in one batch are both added.
            int totPresenti = tbTrace.Rows.Count;
            // Walking from the last row makes the batch appear reversed: rows A, B, C are appended
            // as C, B, A.
            for (int r = tb.Rows.Count - 1; r >= 0; r--)
            {
                bool presente = false;
                for (int c = 0; c < totPresenti && !presente; c++)
                    presente = TraceSQLField.RigaUguale(tbTrace.Rows[c], tb.Rows[r], filtri, true);

                if (!presente)
                    tbTrace.ImportRow(tb.Rows[r]);
            }
        }

        private string[] GetSchemiEsclusi()
        {
            // RemoveEmptyEntries drops only empty strings: " SYS, ,SYSTEM" becomes "SYS", "" and
            // "SYSTEM" after trimming.
            string[] schemi = txtSchemi.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < schemi.Length; i++)
                schemi[i] = schemi[i].Trim();
            return schemi;
        }

        private void VisualizzaErrore(string msg)
        {
            // Tagged with CaricaTrace, its only caller.
            Log.Trace("FrmMain::CaricaTrace", msg);
            lblErrore.Text = msg;
        }

        private void audit_Audit(object sender, EventArgs e)
        {
            // The cast expects every Audit event to carry AuditElementEventArgs; any other
            // argument type throws InvalidCastException.
            AuditElementEventArgs ev = (AuditElementEventArgs)e;
            ListViewItem li = new ListViewItem(ev.Item.Active.ToString());
            li.SubItems.Add(ev.Tipo.ToString());
            // Convert.ToString turns a null Valore into an empty string.
            li.SubItems.Add(Convert.ToString(ev.Valore));
            li.SubItems.Add(ev.Item.Hash.ToString());
            li.SubItems.Add(ev.Item.Program);
            li.SubItems.Add(ev.Item.Sql);
            lvEventi.Items.Add(li);
        }

        private void tmrTrace_Tick(object sender, EventArgs e)
        {
            CaricaTrace();
        }

        private void tsStart_Click(object sender, EventArgs e)
        {
            Avvia();
        }

        private void tsStop_Click(object sender, EventArgs e)
        {
            Ferma();
        }

        private void tsClear_Click(object sender, EventArgs e)
        {
            Pulisci();
        }
        #endregion

        #region filtri
        /// <summary>
        /// Una riga per ogni colonna del trace, con i valori di partenza
        /// </summary>
        private void CaricaFiltri()
        {
            TraceSQLField filtri = new TraceSQLField();
            foreach (PropertyInfo p in filtri.GetType().GetProperties())
            {
                // Every public property of TraceSQLField must hold a FieldObject, or this cast
                // fails; the property name in the first column is how GetFiltri finds the property
                // again.
                FieldObject fo = (FieldObject)p.GetValue(filtri, null);
                grdFiltri.Rows.Add(p.Name, fo.Select, fo.Confronto, fo.Where);
            }
        }

        /// <summary>
        /// Filtri nuovi a ogni caricamento: il trace in memoria confronta la query
        /// con cui e' stato caricato, cosi' una modifica vale dal prossimo caricamento
        /// </summary>
        private TraceSQLField GetFiltri()
        {
            TraceSQLField filtri = new TraceSQLField();
            foreach (DataGridViewRow riga in grdFiltri.Rows)
            {
                // Convert.ToBoolean of a null cell gives false and Convert.ToString gives an empty
                // string, so unset cells never throw here.
                FieldObject fo = new FieldObject(Convert.ToBoolean(riga.Cells[colConfronto.Index].Value));
                fo.Select = Convert.ToBoolean(riga.Cells[colSelect.Index].Value);
                fo.Where = Convert.ToString(riga.Cells[colWhere.Index].Value).Trim();
                // If the Campo cell no longer holds an exact property name, GetProperty returns
                // null and SetValue throws; CaricaTrace catches it and shows the message.
                filtri.GetType().GetProperty(riga.Cells[colCampo.Index].Value.ToString()).SetValue(filtri, fo, null);
            }
            return filtri;
        }

        private void grdFiltri_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox at once, so the next GetFiltri sees the new value even while the
            // cell still has focus.
            if (grdFiltri.CurrentCell is DataGridViewCheckBoxCell)
                grdFiltri.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region sql
        /// <summary>
        /// SQL della riga selezionata, formattato o scomposto nelle sue subquery
        /// </summary>
        private void VisualizzaSql()
        {
            string sql = string.Empty;
            // The SQL column may be missing when it is not selected; with no current row or no
            // column, an empty string goes to the parser.
            if (grdTrace.CurrentRow != null && tbTrace.Columns.Contains(TraceSQLField.COLONNA_SQL))
                sql = DAL.GetString(((DataRowView)grdTrace.CurrentRow.DataBoundItem)[TraceSQLField.COLONNA_SQL]);

            // Called both on selection change and on toggling tsScomponi, so the text always
            // matches the current row and mode.
            if (tsScomponi.Checked)
                txtSql.Text = Parser.ScomponiSql(sql);
            else
                txtSql.Text = Parser.FormattaSql(sql);
        }

        private void grdTrace_SelectionChanged(object sender, EventArgs e)
        {
            VisualizzaSql();
        }

        private void tsScomponi_CheckedChanged(object sender, EventArgs e)
        {
            VisualizzaSql();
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
