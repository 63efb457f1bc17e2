/*
 * Tests of FrmJobManager and its edit dialogs run on a database that Db seeds with scheduler
 * catalog rows for SCOTT. PULIZIA is a running, enabled PL/SQL job with two run-log rows, and
 * PAGHE is a disabled stored-procedure job on a named schedule with two argument values. Apri
 * connects the manager and can select a job row, which CaricaEditJob, EseguiJob and CreaStoria
 * then act on. Tests set FrmEditJob through properties or, via Campo, non-public members and
 * handlers, confirm with Conferma and call SalvaJob. Blocco then compares the PL/SQL text recorded
 * in STANDIN_BLOCKS and checks the block count, so each save or action is expected to record
 * exactly one block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OracleProfiler.Dialog;
using Xunit;

namespace OracleProfiler.Tests
{
    /// <summary>
    /// JOB Manager on a stand-in database with two jobs, a program, a schedule and a window.
    /// The dialogs are not shown: each test sets what the dialog would hand back on OK.
    /// </summary>
    public class JobManagerTests
    {
        /// <summary>
        /// NonPublic lets Campo and GetMethod reach non-public properties, helpers and handlers of
        /// the forms as well as public ones.
        /// </summary>
        private const BindingFlags PRIV = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        private static string Db(string nome)
        {
            // Each test passes its own name, giving it its own database.
            string db = StandIn.Crea(nome);
            // PAGHE has no start date and points at schedule NOTTE owned by SYS; its argument
            // values 3 and marzo are what editing later shows and resends. In the verbatim string
            // the doubled quotes reach the database as the quoted identifier "ERROR#". The failed
            // run has the higher LOG_ID.
            StandIn.Esegui(db, @"
INSERT INTO ALL_USERS (USERNAME) VALUES ('SCOTT');
INSERT INTO ALL_OBJECTS (OWNER, OBJECT_NAME, OBJECT_TYPE, STATUS) VALUES ('SCOTT', 'CALCOLA', 'PROCEDURE', 'VALID');
INSERT INTO ALL_ARGUMENTS (OWNER, OBJECT_NAME, ARGUMENT_NAME, POSITION, DATA_TYPE, IN_OUT) VALUES
  ('SCOTT', 'CALCOLA', 'P_MESE', 1, 'NUMBER', 'IN'), ('SCOTT', 'CALCOLA', 'P_NOTE', 2, 'VARCHAR2', 'IN');
INSERT INTO ALL_SCHEDULER_JOB_CLASSES (JOB_CLASS_NAME) VALUES ('DEFAULT_JOB_CLASS'), ('BATCH');
INSERT INTO ALL_SCHEDULER_SCHEDULES (OWNER, SCHEDULE_NAME, SCHEDULE_TYPE, REPEAT_INTERVAL) VALUES ('SYS', 'NOTTE', 'CALENDAR', 'FREQ=DAILY;BYHOUR=2');
INSERT INTO ALL_SCHEDULER_WINDOWS (WINDOW_NAME) VALUES ('WEEKNIGHT_WINDOW');
INSERT INTO ALL_SCHEDULER_PROGRAMS (OWNER, PROGRAM_NAME, PROGRAM_TYPE, PROGRAM_ACTION, NUMBER_OF_ARGUMENTS, ENABLED) VALUES
  ('SCOTT', 'PRG_EXPORT', 'STORED_PROCEDURE', 'SCOTT.ESPORTA', 1, 'TRUE');
INSERT INTO ALL_SCHEDULER_PROGRAM_ARGS (OWNER, PROGRAM_NAME, ARGUMENT_NAME, ARGUMENT_POSITION, ARGUMENT_TYPE, DEFAULT_VALUE, OUT_ARGUMENT) VALUES
  ('SCOTT', 'PRG_EXPORT', 'P_FILE', 1, 'VARCHAR2', 'x.dmp', 'FALSE');
INSERT INTO ALL_SCHEDULER_JOBS (OWNER, JOB_NAME, JOB_TYPE, JOB_ACTION, NUMBER_OF_ARGUMENTS, SCHEDULE_TYPE, START_DATE, REPEAT_INTERVAL,
  JOB_CLASS, ENABLED, AUTO_DROP, RESTARTABLE, STATE, JOB_PRIORITY, RUN_COUNT, FAILURE_COUNT, LAST_START_DATE, NEXT_RUN_DATE, LOGGING_LEVEL, COMMENTS) VALUES
  ('SCOTT', 'PULIZIA', 'PLSQL_BLOCK', 'begin pulisci; end;', 0, 'CALENDAR', '2024-01-01 08:00:00', 'FREQ=DAILY',
   'DEFAULT_JOB_CLASS', 'TRUE', 'FALSE', 'FALSE', 'RUNNING', 3, 5, 1, '2024-03-01 08:00:00', '2024-03-02 08:00:00', 'RUNS', 'pulizia');
INSERT INTO ALL_SCHEDULER_JOBS (OWNER, JOB_NAME, JOB_TYPE, JOB_ACTION, NUMBER_OF_ARGUMENTS, SCHEDULE_OWNER, SCHEDULE_NAME, SCHEDULE_TYPE,
  JOB_CLASS, ENABLED, AUTO_DROP, RESTARTABLE, STATE, JOB_PRIORITY, RUN_COUNT, FAILURE_COUNT, LOGGING_LEVEL, COMMENTS) VALUES
  ('SCOTT', 'PAGHE', 'STORED_PROCEDURE', 'SCOTT.CALCOLA', 2, 'SYS', 'NOTTE', 'NAMED',
   'BATCH', 'FALSE', 'FALSE', 'TRUE', 'DISABLED', 2, 0, 0, 'FULL', 'paghe');
INSERT INTO ALL_SCHEDULER_JOB_ARGS (OWNER, JOB_NAME, ARGUMENT_NAME, ARGUMENT_POSITION, ARGUMENT_TYPE, VALUE, OUT_ARGUMENT) VALUES
  ('SCOTT', 'PAGHE', 'P_MESE', 1, 'NUMBER', '3', 'FALSE'), ('SCOTT', 'PAGHE', 'P_NOTE', 2, 'VARCHAR2', 'marzo', 'FALSE');
INSERT INTO ALL_SCHEDULER_RUNNING_JOBS (OWNER, JOB_NAME) VALUES ('SCOTT', 'PULIZIA');
INSERT INTO ALL_SCHEDULER_JOB_RUN_DETAILS (LOG_ID, LOG_DATE, OWNER, JOB_NAME, STATUS, ""ERROR#"", REQ_START_DATE, ACTUAL_START_DATE, RUN_DURATION, ADDITIONAL_INFO) VALUES
  (1, '2024-02-29 08:00:05', 'SCOTT', 'PULIZIA', 'SUCCEEDED', 0, '2024-02-29 08:00:00', '2024-02-29 08:00:01', '+00 00:00:04', NULL),
  (2, '2024-03-01 08:00:09', 'SCOTT', 'PULIZIA', 'FAILED', 1403, '2024-03-01 08:00:00', '2024-03-01 08:00:00', '+00 00:00:09', 'ORA-01403: no data found');");
            return db;
        }

        private static FrmJobManager Apri(string db, string job)
        {
            FrmJobManager frm = new FrmJobManager();
            // CreateControl creates the form and its child controls without showing the form,
            // before Connetti binds the grid.
            frm.CreateControl();
            frm.Connetti(db, "scott", "tiger");
            if (job != null)
            {
                // Making a cell of the matching row current selects that job. With job null, or
                // with no match, the grid's current row is left as it is.
                foreach (DataGridViewRow r in frm.GridJob.Rows)
                    if ((string)r.Cells["JOB_NAME"].Value == job)
                        frm.GridJob.CurrentCell = r.Cells[0];
            }
            return frm;
        }

        /// <summary>
        /// The block the stand-in recorded last, and their count.
        /// </summary>
        private static string Blocco(string db, int n)
        {
            // Ordering by ID puts the newest block last.
            DataTable tb = StandIn.Leggi(db, "SELECT TESTO FROM STANDIN_BLOCKS ORDER BY ID");
            // The count check fails the test if a call recorded no block or more than one. n must
            // be at least 1.
            Assert.Equal(n, tb.Rows.Count);
            return (string)tb.Rows[n - 1][0];
        }

        private static object Campo(object frm, string nome, object valore)
        {
            // If a property with that name exists, it is set to valore. Otherwise the name is
            // taken as a method: it is called with no arguments when valore is null, or as a
            // handler with valore as sender and EventArgs.Empty. This is why callers pass the form
            // itself as valore for click handlers.
            PropertyInfo p = frm.GetType().GetProperty(nome, PRIV);
            if (p != null) p.SetValue(frm, valore);
            else frm.GetType().GetMethod(nome, PRIV).Invoke(frm, valore == null ? new object[0] : new object[] { valore, EventArgs.Empty });
            return frm;
        }

        private static Control Ctl(Form frm, string nome)
        {
            // Find with true searches nested containers too; [0] throws IndexOutOfRangeException
            // when no control has that name.
            return frm.Controls.Find(nome, true)[0];
        }

        /// <summary>
        /// What FrmSchedules hands back on OK: the controls rebuild the interval.
        /// </summary>
        private static void Calendario(FrmEditJob frm, string interval, DateTime inizio)
        {
            // A fresh FrmSchedules gets the interval and start time and no end time.
            FrmSchedules dlg = new FrmSchedules();
            dlg.RepeatInterval = interval;
            dlg.StartDateTime = inizio;
            dlg.EndDateTime = null;
            // The OK handler rebuilds RepeatInterval from the dialog's controls, so the text read
            // back is the dialog's own form. For example, "FREQ=HOURLY; INTERVAL=2" comes back as
            // "FREQ = HOURLY; INTERVAL = 2", and "FREQ=WEEKLY; BYDAY=MON" gains "INTERVAL = 1".
            Campo(dlg, "cmdOK_Click", dlg);
            Campo(frm, "Interval", dlg.RepeatInterval);
            frm.StartDateTime = dlg.StartDateTime;
            frm.EndDateTime = dlg.EndDateTime;
            // VisualizzaSchedule runs last, so the shown schedule reflects all the copied values.
            Campo(frm, "VisualizzaSchedule", null);
        }

        private static bool Conferma(FrmEditJob frm)
        {
            // DialogResult is set to OK first, as the OK button would leave it, so the handler's
            // outcome can be read from it afterwards.
            frm.DialogResult = DialogResult.OK;
            Campo(frm, "cmdOK_Click", frm);
            // True only if DialogResult is still OK after cmdOK_Click ran.
            return frm.DialogResult == DialogResult.OK;
        }

        [Fact]
        public void ElencoJobConStatoContiEDate()
        {
            FrmJobManager frm = Apri(Db("JOBLIST"), null);
            DataTable tb = (DataTable)frm.GridJob.DataSource;
            Assert.Equal(2, tb.Rows.Count);
            // PAGHE is expected first although it was seeded after PULIZIA.
            DataRow paghe = tb.Rows[0], pulizia = tb.Rows[1];
            Assert.Equal("PAGHE", paghe["JOB_NAME"]);
            // RUNNING is derived: YES only for PULIZIA, the job that has an
            // ALL_SCHEDULER_RUNNING_JOBS row.
            Assert.Equal("NO", paghe["RUNNING"]);
            // PAGHE was seeded with schedule type NAMED, yet the list is expected to show
            // CALENDAR.
            Assert.Equal("CALENDAR", paghe["SCHEDULE_TYPE"]);
            Assert.Equal("YES", pulizia["RUNNING"]);
            Assert.Equal("PLSQL_BLOCK", pulizia["JOB_TYPE"]);
            // Convert.ToInt64 keeps the check independent of the numeric type the column arrives
            // in.
            Assert.Equal(5L, Convert.ToInt64(pulizia["RUN_COUNT"]));
            Assert.Equal(1L, Convert.ToInt64(pulizia["FAILURE_COUNT"]));
            Assert.Equal(new DateTime(2024, 3, 2, 8, 0, 0), Convert.ToDateTime(pulizia["NEXT_RUN_DATE"]));
            frm.Close();
        }

        [Fact]
        public void NuovoJobPLSQLUnBlocco()
        {
            string db = Db("JOBPLSQL");
            FrmJobManager man = Apri(db, null);
            FrmEditJob frm = man.CaricaEditJob(true);
            // The type and schedule type are captured before any edit because SalvaJob compares
            // the new values with them.
            string tipoOld = frm.Type, scheduleOld = frm.ScheduleType;
            // The owner is given in lower case, yet the block is expected to name SCOTT.NOTTURNO.
            frm.DbOwner = "scott";
            frm.JobName = "NOTTURNO";
            // The apostrophe must come out doubled in the block's literal, just like the quotes in
            // the PL/SQL action.
            frm.JobComments = "it's late";
            ((NumericUpDown)Ctl(frm, "txtJobPriority")).Value = 1;
            // FrmPLSQL starts from the job's current action; its block is copied back and
            // VisualizzaAction then refreshes the shown action.
            FrmPLSQL pl = new FrmPLSQL(frm.JobActionPL);
            pl.PLSQLBlock = "begin log('x'); end;";
            frm.JobActionPL = pl.PLSQLBlock;
            Campo(frm, "VisualizzaAction", null);
            Calendario(frm, "FREQ=HOURLY; INTERVAL=2", new DateTime(2024, 5, 6, 14, 30, 0));
            Assert.True(Conferma(frm));
            man.SalvaJob(frm, true, tipoOld, scheduleOld);

            string b = Blocco(db, 1);
            // create_job carries name, type, action, interval, the start time formatted
            // day-month-year, class and comments, and always enabled => FALSE.
            Assert.StartsWith("begin\ndbms_scheduler.create_job(job_name => 'SCOTT.NOTTURNO',job_type => 'PLSQL_BLOCK',job_action => 'begin log(''x''); end;',", b);
            Assert.Contains("repeat_interval => 'FREQ = HOURLY; INTERVAL = 2',start_date => to_timestamp_tz('06-05-2024 14:30:00',", b);
            Assert.Contains("job_class => 'DEFAULT_JOB_CLASS',comments => 'it''s late',auto_drop => FALSE,enabled => FALSE);", b);
            // of the attributes outside create_job only the priority was changed
            Assert.Contains("attribute => 'job_priority', value => 1);", b);
            // Restartable was not touched, so no attribute line may name it.
            Assert.DoesNotContain("restartable", b);
            // The job, created disabled, is enabled only at the very end, after the attribute
            // calls.
            Assert.EndsWith("dbms_scheduler.enable('SCOTT.NOTTURNO');\n\nend;", b);
            man.Close();
        }

        [Fact]
        public void NuovoJobStoredConValoriDegliArgomenti()
        {
            string db = Db("JOBSTORED");
            FrmJobManager man = Apri(db, null);
            FrmEditJob frm = man.CaricaEditJob(true);
            frm.DbOwner = "SCOTT";
            frm.JobName = "STIPENDI";
            ((ComboBox)Ctl(frm, "cboJobType")).SelectedItem = FrmEditJob.TYPE_JOB_STORED;
            // The job type was picked through the combo so the form's handlers react as to a
            // user's choice. FrmStored opens on SCOTT.CALCOLA with the job's argument tables, and
            // Show fills its grid with CALCOLA's two arguments.
            FrmStored dlg = new FrmStored(db, "scott", "tiger", "SCOTT.CALCOLA", frm.tbArgs, string.Empty, frm.tbArgsNewStored, null);
            dlg.Show();
            DataTable griglia = (DataTable)((DataGridView)Ctl(dlg, "GridParam")).DataSource;
            // Values are typed into the grid's DataTable by row: P_MESE first, then P_NOTE.
            griglia.Rows[0]["VALUE"] = "7";
            griglia.Rows[1]["VALUE"] = "luglio";
            dlg.DialogResult = DialogResult.OK;
            Campo(dlg, "cmdOk_Click", dlg);
            // The chosen owner and name are joined as OWNER.NAME for the action, and the dialog's
            // argument table replaces the job's.
            frm.JobActionStored = string.Format("{0}.{1}", dlg.OwnerStoredSelected, dlg.NameStoredSelected);
            frm.tbArgsNewStored = dlg.NewTableArgsSelected;
            Campo(frm, "VisualizzaAction", null);
            ((ComboBox)Ctl(frm, "cboScheduleType")).SelectedItem = FrmEditJob.CALENDAR_WINDOW;
            FrmSetItemCombo combo = new FrmSetItemCombo();
            // The window list comes from the form's GetWindows and is offered through
            // FrmSetItemCombo.
            combo.AddList((List<string>)frm.GetType().GetMethod("GetWindows", PRIV).Invoke(frm, null));
            combo.SelectedValue = "WEEKNIGHT_WINDOW";
            Campo(frm, "Window", combo.SelectedValue);
            // Window and owner are set separately and expected joined as SYS.WEEKNIGHT_WINDOW in
            // schedule_name.
            Campo(frm, "OwnerWindow", "SYS");
            Campo(frm, "VisualizzaSchedule", null);
            // A disabled job makes the block end with disable instead of enable.
            frm.JobDisabled = true;
            Assert.True(Conferma(frm));
            man.SalvaJob(frm, true, string.Empty, FrmEditJob.CALENDAR_INLINE);

            string b = Blocco(db, 1);
            Assert.Contains("job_type => 'STORED_PROCEDURE',job_action => 'SCOTT.CALCOLA',schedule_name => 'SYS.WEEKNIGHT_WINDOW',", b);
            // The argument count is set before the values, each value is bound by position, and
            // the job is then disabled.
            Assert.Contains("dbms_scheduler.set_attribute(name => 'SCOTT.STIPENDI', attribute => 'NUMBER_OF_ARGUMENTS', value => 2);\n" +
                "dbms_scheduler.set_job_argument_value( job_name => 'SCOTT.STIPENDI', argument_position => 1, argument_value => '7');\n" +
                "dbms_scheduler.set_job_argument_value( job_name => 'SCOTT.STIPENDI', argument_position => 2, argument_value => 'luglio');\n" +
                "dbms_scheduler.disable('SCOTT.STIPENDI');", b);
            dlg.Close();
            man.Close();

            // a stored job edited: its saved values in the grid; another owner's CALCOLA shows its
            // own parameters
            StandIn.Esegui(db, "INSERT INTO ALL_USERS (USERNAME) VALUES ('HR'); INSERT INTO ALL_OBJECTS (OWNER, OBJECT_NAME, OBJECT_TYPE, STATUS) VALUES ('HR', 'CALCOLA', 'PROCEDURE', 'VALID');" +
                "INSERT INTO ALL_ARGUMENTS (OWNER, OBJECT_NAME, ARGUMENT_NAME, POSITION, DATA_TYPE, IN_OUT) VALUES ('HR', 'CALCOLA', 'P_ANNO', 1, 'NUMBER', 'IN')");
            // A second owner's CALCOLA with a single parameter now exists, to check the dialog
            // switches procedures by owner.
            man = Apri(db, "PAGHE");
            frm = man.CaricaEditJob(false);
            // The dialog now opens on the job's saved action, argument tables and argument owner.
            dlg = new FrmStored(db, "scott", "tiger", frm.JobActionStored, frm.tbArgs, frm.OwnerArgs, frm.tbArgsNewStored, null);
            dlg.Show();
            griglia = (DataTable)((DataGridView)Ctl(dlg, "GridParam")).DataSource;
            // The grid shows the values saved for PAGHE rather than empty ones.
            Assert.Equal(new object[] { "P_MESE", "3", "P_NOTE", "marzo" }, new[] { griglia.Rows[0]["ARGUMENT_NAME"], griglia.Rows[0]["VALUE"], griglia.Rows[1]["ARGUMENT_NAME"], griglia.Rows[1]["VALUE"] });
            ((ComboBox)Ctl(dlg, "cboOwner")).SelectedValue = "HR";
            // After switching the owner to HR, the DataSource is read again and must hold
            // HR.CALCOLA's parameters.
            griglia = (DataTable)((DataGridView)Ctl(dlg, "GridParam")).DataSource;
            // Only P_ANNO is expected, so SCOTT's two arguments are not carried over.
            Assert.Equal("P_ANNO", Assert.Single(griglia.Rows.Cast<DataRow>())["ARGUMENT_NAME"]);
            dlg.Close();
            man.Close();
        }

        [Fact]
        public void NuovoJobProgramConSchedule()
        {
            string db = Db("JOBPRG");
            FrmJobManager man = Apri(db, null);
            FrmEditJob frm = man.CaricaEditJob(true);
            frm.DbOwner = "SCOTT";
            frm.JobName = "EXPORT";
            ((ComboBox)Ctl(frm, "cboJobType")).SelectedItem = FrmEditJob.TYPE_JOB_PROGRAM;
            // FrmProgram gets the job's program owner, program name and argument tables. Its grid
            // starts with the program's default value.
            FrmProgram dlg = new FrmProgram(db, "scott", "tiger", frm.OwnPrg, frm.Prg, frm.tbArgs, string.Empty, frm.tbArgsNewProgram, frm.OwnerArgsNewProgram);
            dlg.Show();
            DataTable griglia = (DataTable)((DataGridView)Ctl(dlg, "GridParam")).DataSource;
            Assert.Equal("x.dmp", griglia.Rows[0]["VALUE"]);
            griglia.Rows[0]["VALUE"] = "exp.dmp";
            // The OK handler runs directly, and the selected owner and program name go back
            // through Campo.
            Campo(dlg, "cmdOk_Click", dlg);
            Campo(frm, "OwnPrg", dlg.OwnerProgramSelected);
            Campo(frm, "Prg", dlg.NameProgramSelected);
            frm.tbArgsNewProgram = dlg.NewTableArgsSelected;
            Campo(frm, "VisualizzaAction", null);
            ((ComboBox)Ctl(frm, "cboScheduleType")).SelectedItem = FrmEditJob.CALENDAR_SCHEDULE;
            // The named schedule's owner and name are set separately and expected joined as
            // SYS.NOTTE.
            Campo(frm, "OwnerSchedule", "SYS");
            Campo(frm, "Schedule", "NOTTE");
            Campo(frm, "VisualizzaSchedule", null);
            Assert.True(Conferma(frm));
            man.SalvaJob(frm, true, string.Empty, FrmEditJob.CALENDAR_INLINE);

            string b = Blocco(db, 1);
            // The program name is quoted part by part, unlike the job and schedule names.
            Assert.Contains("job_name => 'SCOTT.EXPORT',program_name => '\"SCOTT\".\"PRG_EXPORT\"',schedule_name => 'SYS.NOTTE',", b);
            // Program arguments are set by name, not position, and no argument count is written,
            // unlike the stored-procedure job. The job is enabled because JobDisabled was left
            // untouched.
            Assert.Contains("dbms_scheduler.set_job_argument_value( job_name => 'SCOTT.EXPORT', argument_name => 'P_FILE', argument_value => 'exp.dmp');\n" +
                "dbms_scheduler.enable('SCOTT.EXPORT');", b);
            Assert.DoesNotContain("NUMBER_OF_ARGUMENTS", b);
            dlg.Close();
            man.Close();
        }

        [Fact]
        public void ModificaScheduleECommentiSoloLeModifiche()
        {
            string db = Db("JOBEDIT");
            FrmJobManager man = Apri(db, "PULIZIA");
            FrmEditJob frm = man.CaricaEditJob(false);
            string tipoOld = frm.Type, scheduleOld = frm.ScheduleType;
            // PULIZIA has a repeat interval and no named schedule, so it loads as an inline
            // calendar, with its interval shown in lblInfoSchedule and its block in lblViewAction.
            Assert.Equal(FrmEditJob.CALENDAR_INLINE, scheduleOld);
            Assert.Equal("FREQ=DAILY", Ctl(frm, "lblInfoSchedule").Text);
            Assert.Equal("begin pulisci; end;", Ctl(frm, "lblViewAction").Text);
            // The start time is kept as loaded, yet start_date is still sent; end_date is set null
            // because the dialog hands back no end.
            Calendario(frm, "FREQ=WEEKLY; BYDAY=MON", frm.StartDateTime.Value);
            // The comment is changed through the text box, not the property.
            Ctl(frm, "txtComments").Text = "settimanale";
            Assert.True(Conferma(frm));
            man.SalvaJob(frm, false, tipoOld, scheduleOld);

            string b = Blocco(db, 1);
            // Only the schedule attributes and the comment are written, followed by enable because
            // PULIZIA was enabled.
            Assert.Contains("attribute => 'repeat_interval', value => 'FREQ = WEEKLY; INTERVAL = 1; BYDAY = MON');\n" +
                "dbms_scheduler.set_attribute(name => 'SCOTT.PULIZIA', attribute => 'start_date', value => to_timestamp_tz('01-01-2024 08:00:00','DD-MM-YYYY HH24:MI:SS'));\n" +
                "dbms_scheduler.set_attribute_null(name => 'SCOTT.PULIZIA', attribute => 'end_date');\n" +
                "dbms_scheduler.set_attribute(name => 'SCOTT.PULIZIA', attribute => 'comments', value => 'settimanale');\n" +
                "dbms_scheduler.enable('SCOTT.PULIZIA');", b);
            // Nothing unchanged may appear: no creation, schedule name, class, flags, priority,
            // logging or argument reset.
            foreach (string no in new[] { "create_job", "schedule_name", "job_class", "auto_drop", "restartable", "job_priority", "logging_level", "reset_job_argument_value" })
                Assert.DoesNotContain(no, b);

            // a stored job: only the comments change, its arguments are untouched; a schedule
            // change sets the action again and hands its own arguments back
            foreach (bool schedule in new[] { false, true })
            {
                man = Apri(db, "PAGHE");
                frm = man.CaricaEditJob(false);
                tipoOld = frm.Type; scheduleOld = frm.ScheduleType;
                // PAGHE uses a named schedule and was seeded disabled.
                Assert.Equal(FrmEditJob.CALENDAR_SCHEDULE, scheduleOld);
                Assert.True(frm.JobDisabled);
                Ctl(frm, "txtComments").Text = "paghe!";
                if (schedule)
                {
                    ((ComboBox)Ctl(frm, "cboScheduleType")).SelectedItem = FrmEditJob.CALENDAR_INLINE;
                    // Switching to an inline calendar replaces the named schedule with a monthly
                    // interval.
                    Calendario(frm, "FREQ=MONTHLY", new DateTime(2024, 6, 1));
                }
                man.SalvaJob(frm, false, tipoOld, scheduleOld);
                // One block comes from the PULIZIA save, plus one per loop pass, so 2 are expected
                // on the first pass and 3 on the second.
                b = Blocco(db, schedule ? 3 : 2);
                // The schedule_name attribute is cleared only when the schedule type changed.
                Assert.Equal(schedule, b.Contains("attribute => 'schedule_name');\n"));
                Assert.Equal(schedule, b.Contains("argument_position => 2, argument_value => 'marzo');"));
                Assert.DoesNotContain("reset_job_argument_value", b);
                // When the schedule changed, the argument count and both saved values are sent
                // again by position after the comment. Either way the block ends by disabling
                // PAGHE, as it was.
                Assert.EndsWith("comments', value => 'paghe!');\n" + (schedule ? "dbms_scheduler.set_attribute(name => 'SCOTT.PAGHE', attribute => 'NUMBER_OF_ARGUMENTS', value => 2);\n" +
                    "dbms_scheduler.set_job_argument_value( job_name => 'SCOTT.PAGHE', argument_position => 1, argument_value => '3');\n" +
                    "dbms_scheduler.set_job_argument_value( job_name => 'SCOTT.PAGHE', argument_position => 2, argument_value => 'marzo');\n" : "") +
                    "dbms_scheduler.disable('SCOTT.PAGHE');\n\nend;", b);
            }
        }

        [Fact]
        public void AzioniSulJobERilettura()
        {
            string db = Db("JOBACT");
            FrmJobManager man = Apri(db, "PAGHE");
            // Each expected statement maps to the SQLScheduler builder that produces it. The
            // builders take two strings, and EseguiJob runs the result on the selected job, here
            // PAGHE.
            var azioni = new Dictionary<string, Func<string, string, string>>
            {
                { "DBMS_SCHEDULER.RUN_JOB(\n'\"SCOTT\".\"PAGHE\"',\nfalse);", SQLScheduler.GetSQLRunJob },
                { "DBMS_SCHEDULER.STOP_JOB(\n'\"SCOTT\".\"PAGHE\"',\ntrue);", SQLScheduler.GetSQLStopJob },
                { "DBMS_SCHEDULER.ENABLE(\n'\"SCOTT\".\"PAGHE\"');", SQLScheduler.GetSQLEnableJob },
                { "DBMS_SCHEDULER.DISABLE(\n'\"SCOTT\".\"PAGHE\"',\ntrue);", SQLScheduler.GetSQLDisableJob },
            };
            int n = 0;
            foreach (var a in azioni)
            {
                // STATE is changed to S0, S1 and so on before each action, so finding it in the
                // current row afterwards shows the row was read again.
                StandIn.Esegui(db, "UPDATE ALL_SCHEDULER_JOBS SET STATE = 'S" + n + "' WHERE JOB_NAME = 'PAGHE'");
                man.EseguiJob(a.Value);
                // ++n makes n the expected block count. The Replace folds a blank line before end;
                // so that blocks ending either way compare equal.
                Assert.Equal("begin\n" + a.Key + "\nend;", Blocco(db, ++n).Replace(";\n\nend;", ";\nend;"));
                // the job's row is read again
                Assert.Equal("S" + (n - 1), ((DataRowView)man.GridJob.CurrentRow.DataBoundItem)["STATE"]);
            }
            // The row is deleted first, as DROP_JOB would remove it, so the re-read leaves only
            // PULIZIA and the drop is the fifth block.
            StandIn.Esegui(db, "DELETE FROM ALL_SCHEDULER_JOBS WHERE JOB_NAME = 'PAGHE'");
            man.EseguiJob(SQLScheduler.GetSQLDeleteJob);
            Assert.Contains("DBMS_SCHEDULER.DROP_JOB(\n'\"SCOTT\".\"PAGHE\"',\ntrue);", Blocco(db, 5));
            Assert.Equal(1, ((DataTable)man.GridJob.DataSource).Rows.Count);
            man.Close();
        }

        [Fact]
        public void StoriaConInfoAggiuntive()
        {
            FrmJobManager man = Apri(Db("JOBHIST"), "PULIZIA");
            // CreaStoria builds the history of the selected job, PULIZIA.
            FrmHistoryJob frm = man.CreaStoria();
            frm.Show();
            DataGridView grid = (DataGridView)Ctl(frm, "GridDati");
            // Both run-log rows are expected, with the FAILED run, the one with the higher LOG_ID,
            // first.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("FAILED", grid.Rows[0].Cells["status"].Value);
            // PosizioneAddInfoColumn is the grid index of the additional_info column.
            Assert.Equal("additional_info", grid.Columns[frm.PosizioneAddInfoColumn].Name);
            Assert.Equal("ORA-01403: no data found", ((DataRowView)grid.Rows[0].DataBoundItem)["additional_info"]);
            FrmLeggimi leggimi = new FrmLeggimi();
            leggimi.Contenuto = "riga1\r\nriga2";
            // FrmLeggimi shows its content in a read-only text box.
            Assert.True(((TextBox)Ctl(leggimi, "txtContenuto")).ReadOnly);
            frm.Close();
            man.Close();
        }
    }
}
