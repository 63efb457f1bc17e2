/*
 * Main window that lists Oracle scheduler jobs in a grid and acts on the selected one. Load asks
 * for a login through FrmLogin and keeps the credentials in three fields, which every later DAL
 * call uses. Run, stop, enable, disable and drop go through EseguiJob. New and edit go from
 * CaricaEditJob to the FrmEditJob dialog, then GetScriptJob builds a single block that SalvaJob
 * executes. After each change, AggiornaRiga rereads only that job's row rather than reloading the
 * grid. Errors are caught in the handlers and shown with Log.VisualizzaErrore.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using OracleProfiler.Dialog;

namespace OracleProfiler
{
    /// <summary>
    /// Finestra principale del JOB Manager: job dello scheduler
    /// </summary>
    partial class FrmJobManager : Form
    {
        /// <summary>
        /// The placeholders take the owner and the job name of the selected row.
        /// </summary>
        private const string MSG_DROP = "Drop the job {0}.{1}?";

        /// <summary>
        /// Set only by Connetti, so every query method depends on Connetti having run first.
        /// </summary>
        private string DataSource;
        private string Username;
        private string Password;

        public FrmJobManager()
        {
            InitializeComponent();
        }

        #region connessione
        private void FrmJobManager_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " " + Application.ProductVersion + " - JOB Manager";
            FrmLogin login = new FrmLogin();
            if (login.ShowDialog() != DialogResult.OK)
            {
                // A cancelled login closes the main window straight from Load.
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
                // If the info query throws, CaricaJob is skipped and the error is shown, while the
                // credentials stay stored.
                lblDatabase.Text = string.Join(" - ", DAL.GetDatabaseInfo(DataSource, Username, Password));
                CaricaJob();
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("FrmJobManager::Connetti", ex.Message);
            }
        }
        #endregion

        #region elenco job
        /// <summary>
        /// Carica nella griglia i job dello scheduler
        /// </summary>
        internal void CaricaJob()
        {
            // The grid is rebound only when DAL.Valid accepts the result; otherwise the previous
            // rows stay.
            DataSet ds = DAL.Esegui(DataSource, Username, Password, SQLScheduler.GetListJob());
            if (DAL.Valid(ds))
            {
                GridJob.DataSource = ds.Tables[0];
            }
        }

        /// <summary>
        /// Returns null when there is no current row. The cast works because CaricaJob binds a
        /// DataTable, whose rows reach the grid as DataRowView items.
        /// </summary>
        private DataRow RigaSelezionata()
        {
            if (GridJob.CurrentRow == null)
            {
                return null;
            }
            return ((DataRowView)GridJob.CurrentRow.DataBoundItem).Row;
        }

        /// <summary>
        /// Rilegge la riga del job: aggiunta se nuova, tolta se il job non esiste piu'
        /// </summary>
        internal void AggiornaRiga(string owner, string name)
        {
            DataTable tb = (DataTable)GridJob.DataSource;
            DataSet ds = DAL.Esegui(DataSource, Username, Password, SQLScheduler.GetInfoJobList(),
                new OracleParameter("own", owner), new OracleParameter("name", name));
            DataRow riga = null;
            // The loop does not stop at a match, so if several rows match, the last one is used.
            foreach (DataRow row in tb.Rows)
            {
                if (Parser.Uguale(DAL.GetString(row["owner"]), owner) && Parser.Uguale(DAL.GetString(row["job_name"]), name))
                {
                    riga = row;
                }
            }
            // There are three cases. If the query finds the job and the grid lacks it, a row is
            // added. If both have it, the values are overwritten in place. If the query finds
            // nothing, the grid row is removed, as after a drop. Copying ItemArray assumes this
            // query returns the same columns, in the same order, as the list query.
            if (DAL.Valid(ds) && ds.Tables[0].Rows.Count > 0)
            {
                if (riga == null)
                {
                    tb.Rows.Add(ds.Tables[0].Rows[0].ItemArray);
                }
                else
                {
                    riga.ItemArray = ds.Tables[0].Rows[0].ItemArray;
                }
            }
            else if (riga != null)
            {
                tb.Rows.Remove(riga);
            }
        }
        #endregion

        #region azioni
        /// <summary>
        /// Esegue sul job selezionato il blocco dato (run, stop, enable, disable, drop) e ne rilegge la riga
        /// </summary>
        internal void EseguiJob(Func<string, string, string> GetSQL)
        {
            try
            {
                // With no selected row nothing is run; the delegate gets the owner first, then the
                // job name.
                DataRow row = RigaSelezionata();
                if (row != null)
                {
                    string owner = DAL.GetString(row["owner"]);
                    string name = DAL.GetString(row["job_name"]);
                    // The result is ignored; a failure arrives as an exception and skips
                    // AggiornaRiga.
                    DAL.Esegui(DataSource, Username, Password, GetSQL(owner, name));
                    AggiornaRiga(owner, name);
                }
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("FrmJobManager::EseguiJob", ex.Message);
            }
        }

        /// <summary>
        /// Dialog di modifica del job selezionato (GetJobInfoAll, GetArgsJob) o di un job nuovo
        /// </summary>
        internal FrmEditJob CaricaEditJob(bool nuovo)
        {
            // The flag passed is the opposite of nuovo, so it is true when an existing job is
            // edited.
            FrmEditJob frm = new FrmEditJob(!nuovo, DataSource, Username, Password);
            DataRow row = nuovo ? null : RigaSelezionata();
            // A new job gets an empty owner and name, which are still bound as parameters in the
            // arguments query.
            string owner = row == null ? string.Empty : DAL.GetString(row["owner"]);
            string name = row == null ? string.Empty : DAL.GetString(row["job_name"]);
            // anche per un job nuovo serve la struttura della tabella degli argomenti
            DataSet ds = DAL.Esegui(DataSource, Username, Password, SQLScheduler.GetArgsJob(),
                new OracleParameter("name", name), new OracleParameter("own", owner));
            frm.tbArgs = ds.Tables[0];
            if (row == null)
            {
                // valori predefiniti dello scheduler: solo quelli cambiati sono impostati
                frm.Restartable = "FALSE";
                frm.JobPriority = "3";
                frm.JobLogLevel = "RUNS";
                return frm;
            }
            ds = DAL.Esegui(DataSource, Username, Password, SQLScheduler.GetJobInfoAll(),
                new OracleParameter("name", name), new OracleParameter("own", owner));
            // Assumes the job still exists; if it was dropped meanwhile, the indexer throws and
            // ModificaJob shows the error.
            DataRow job = ds.Tables[0].Rows[0];
            frm.DbOwner = DAL.GetString(job["OWNER"]);
            frm.JobName = DAL.GetString(job["JOB_NAME"]);
            frm.JobClass = DAL.GetString(job["JOB_CLASS"]);
            frm.AutoDrop = DAL.GetString(job["AUTO_DROP"]);
            frm.Restartable = DAL.GetString(job["RESTARTABLE"]);
            frm.JobPriority = DAL.GetString(job["JOB_PRIORITY"]);
            frm.JobLogLevel = DAL.GetString(job["LOGGING_LEVEL"]);
            frm.JobComments = DAL.GetString(job["COMMENTS"]);
            frm.SetAction(DAL.GetString(job["JOB_TYPE"]), DAL.GetString(job["NUMBER_OF_ARGUMENTS"]),
                DAL.GetString(job["PROGRAM_OWNER"]), DAL.GetString(job["PROGRAM_NAME"]), DAL.GetString(job["JOB_ACTION"]));
            // GetData turns DBNull into null, so a job without start or end date gets an empty
            // value.
            frm.StartDateTime = GetData(job["START_DATE"]);
            frm.EndDateTime = GetData(job["END_DATE"]);
            frm.SetCalendar(DAL.GetString(job["SCHEDULE_TYPE"]), DAL.GetString(job["REPEAT_INTERVAL"]),
                DAL.GetString(job["SCHEDULE_OWNER"]), DAL.GetString(job["SCHEDULE_NAME"]));
            // Anything but "TRUE", including an empty value, marks the job as disabled.
            frm.JobDisabled = !Parser.Uguale(DAL.GetString(job["ENABLED"]), "TRUE");
            return frm;
        }

        /// <summary>
        /// Blocco di salvataggio: creazione del job nuovo, per uno esistente solo le parti cambiate
        /// </summary>
        internal string GetScriptJob(FrmEditJob frm, bool nuovo, string tipoOld, string scheduleTypeOld)
        {
            // The script text grows through sql: each SQLScheduler call gets the text so far and
            // returns it extended, and CreaBlocco wraps the whole at the end. The order is action
            // and schedule, then attributes, then arguments, with enable or disable last.
            string job = string.Format("{0}.{1}", frm.DbOwner, frm.JobName);
            string sql = string.Empty;
            string tipo;
            DataTable argsNuovi = SQLScheduler.GetArgsJob(frm, out tipo);
            // True only when the dialog produced a non-empty arguments table.
            bool argsScelti = argsNuovi != null && argsNuovi.Rows.Count > 0;
            if (nuovo)
            {
                sql = SQLScheduler.CreateNewJobScript(job, frm, sql);
            }
            else
            {
                bool azione = frm.TypeChanged || frm.OwnPrgChanged || frm.PrgChanged || frm.JobActionPLChanged || frm.JobActionStoredChanged;
                bool schedule = frm.ScheduleTypeChanged || frm.IntervalChanged || frm.OwnerScheduleChanged || frm.ScheduleChanged
                    || frm.OwnerWindowChanged || frm.WindowChanged || frm.StartDateTimeChanged || frm.EndDateTimeChanged;
                // Old arguments are removed using tipoOld, the type read before editing, not the
                // type chosen in the dialog.
                if (azione || argsScelti)
                {
                    sql = SQLScheduler.RemoveArgsScript(tipoOld, job, frm.tbArgs, sql);
                }
                if (azione || schedule)
                {
                    sql = SQLScheduler.UpdateActionScheduleJobScript(tipoOld, scheduleTypeOld, job, frm, sql);
                    // l'azione e' reimpostata con NUMBER_OF_ARGUMENTS a 0: una stored non cambiata riprende i suoi argomenti
                    if (!azione && !argsScelti && Parser.Uguale(tipo, FrmEditJob.TYPE_JOB_STORED))
                    {
                        frm.tbArgsNewStored = frm.tbArgs;
                    }
                }
                if (frm.JobClassChanged)
                {
                    // Text attributes go through QRY.ValidaVarchar, while auto_drop and the later
                    // flags are passed as they are.
                    sql += SQLScheduler.SetAttributeVarcharScript(job, "job_class", QRY.ValidaVarchar(frm.JobClass));
                }
                if (frm.AutoDropChanged)
                {
                    sql += SQLScheduler.SetAttributeScript(job, "auto_drop", frm.AutoDrop);
                }
                if (frm.JobCommentsChanged)
                {
                    sql += SQLScheduler.SetAttributeVarcharScript(job, "comments", QRY.ValidaVarchar(frm.JobComments));
                }
            }
            // These run for new jobs too, so the defaults set in CaricaEditJob appear only if the
            // user changes them.
            if (frm.RestartableChanged)
            {
                sql += SQLScheduler.SetAttributeScript(job, "restartable", frm.Restartable);
            }
            if (frm.JobPriorityChanged)
            {
                sql += SQLScheduler.SetAttributeScript(job, "job_priority", frm.JobPriority);
            }
            // For example, RUNS becomes DBMS_SCHEDULER.LOGGING_RUNS, while NONE becomes
            // LOGGING_OFF.
            if (frm.JobLogLevelChanged)
            {
                // NONE della lista e' la costante LOGGING_OFF
                sql += SQLScheduler.SetAttributeScript(job, "logging_level", "DBMS_SCHEDULER.LOGGING_" + (Parser.Uguale(frm.JobLogLevel, "NONE") ? "OFF" : frm.JobLogLevel));
            }
            sql = SQLScheduler.GetArgsJobScript(frm, sql, job);
            // Enable or disable is always appended, whether or not it changed, so the saved job
            // matches the checkbox.
            sql = frm.JobDisabled ? SQLScheduler.GetDisabilitaJobScript(job, sql) : SQLScheduler.GetAbilitaJobScript(job, sql);
            return SQLScheduler.CreaBlocco(sql);
        }

        internal void SalvaJob(FrmEditJob frm, bool nuovo, string tipoOld, string scheduleTypeOld)
        {
            DAL.Esegui(DataSource, Username, Password, GetScriptJob(frm, nuovo, tipoOld, scheduleTypeOld));
            // The row is reread with the names from the dialog, so a new job is added to the grid.
            AggiornaRiga(frm.DbOwner, frm.JobName);
        }

        private void ModificaJob(bool nuovo)
        {
            try
            {
                // Edit needs a selected row and returns silently without one; New needs none.
                if (!nuovo && RigaSelezionata() == null)
                {
                    return;
                }
                FrmEditJob frm = CaricaEditJob(nuovo);
                // tipo e schedule letti dal job, prima delle modifiche
                string tipoOld = frm.Type;
                // Read before ShowDialog, because GetScriptJob needs the type and schedule the job
                // had before the edits.
                string scheduleTypeOld = frm.ScheduleType;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    SalvaJob(frm, nuovo, tipoOld, scheduleTypeOld);
                }
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("FrmJobManager::ModificaJob", ex.Message);
            }
        }

        /// <summary>
        /// Storico delle esecuzioni del job selezionato
        /// </summary>
        internal FrmHistoryJob CreaStoria()
        {
            // Assumes a selected row; a null row throws, so callers check RigaSelezionata first.
            DataRow row = RigaSelezionata();
            DataSet ds = DAL.Esegui(DataSource, Username, Password, SQLScheduler.GetHistoryJob(),
                new OracleParameter("own", DAL.GetString(row["owner"])), new OracleParameter("name", DAL.GetString(row["job_name"])));
            return new FrmHistoryJob(ds.Tables[0]);
        }

        private static DateTime? GetData(object v)
        {
            if (v == null || Convert.IsDBNull(v))
            {
                return null;
            }
            return Convert.ToDateTime(v);
        }
        #endregion

        #region menu job
        private void mnNew_Click(object sender, EventArgs e)
        {
            ModificaJob(true);
        }

        private void mnEdit_Click(object sender, EventArgs e)
        {
            ModificaJob(false);
        }

        private void GridJob_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a double-click on the column header and is ignored.
            if (e.RowIndex >= 0)
            {
                ModificaJob(false);
            }
        }

        private void mnRun_Click(object sender, EventArgs e)
        {
            EseguiJob(SQLScheduler.GetSQLRunJob);
        }

        private void mnStop_Click(object sender, EventArgs e)
        {
            EseguiJob(SQLScheduler.GetSQLStopJob);
        }

        private void mnEnable_Click(object sender, EventArgs e)
        {
            EseguiJob(SQLScheduler.GetSQLEnableJob);
        }

        private void mnDisable_Click(object sender, EventArgs e)
        {
            EseguiJob(SQLScheduler.GetSQLDisableJob);
        }

        private void mnDrop_Click(object sender, EventArgs e)
        {
            DataRow row = RigaSelezionata();
            if (row != null && MessageBox.Show(string.Format(MSG_DROP, row["owner"], row["job_name"]), "Drop",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // EseguiJob reads the selection again, and AggiornaRiga then removes the row of
                // the dropped job.
                EseguiJob(SQLScheduler.GetSQLDeleteJob);
            }
        }

        private void mnHistory_Click(object sender, EventArgs e)
        {
            try
            {
                if (RigaSelezionata() != null)
                {
                    CreaStoria().ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("FrmJobManager::mnHistory_Click", ex.Message);
            }
        }

        private void mnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed reload is shown, and the grid keeps its current rows.
                CaricaJob();
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("FrmJobManager::mnRefresh_Click", ex.Message);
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
