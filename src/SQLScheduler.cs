/*
 * Builds PL/SQL and SQL text for DBMS_SCHEDULER and the ALL_SCHEDULER_* dictionary views, without
 * running any of it. Each GetSQL…Job method wraps one scheduler call in a begin/end block through
 * CreaBlocco. The Get… query methods return SELECTs whose placeholders, mainly :own and :name, the
 * caller binds. The …Script methods take a running sql string, append scheduler calls and return
 * it, so one edit can be built up step by step: create or update, then argument changes, then
 * enable or disable, with any begin/end wrapping left to the caller. Job details come from
 * FrmEditJob, whose Type chooses among a program, a stored procedure and a PL/SQL block.
 */
using System;
using System.Data;

namespace OracleProfiler
{
    /// <summary>
    /// Gestione SQL per la creazione di un JOB
    /// </summary>
    class SQLScheduler
    {
        /// <summary>
        /// Crea stringa di creazione JOB
        /// </summary>
        /// <param name="owner">owner</param>
        /// <param name="name">nome</param>        
        /// <param name="startDate">data inizio</param>
        /// <param name="endDate">data fine</param>
        /// <param name="tipo">tipo sql (procedura,plsql,eseguibile)</param>
        /// <param name="comando">comando da eseguire</param>
        /// <param name="repeat">intervallo</param>
        /// <param name="commento">commento</param>
        /// <returns>restituisce sql di creazione di un job</returns>
        public static string GetSQLCreateJob(string owner, string name, DateTime startDate, Nullable<DateTime> endDate, string tipo, string comando, 
                                             string repeat, string commento)
        {

            // Builds one CREATE_JOB call with named parameters; each text value goes through
            // ValidaStringa before it is placed between quotes.
            string strbuffer = string.Empty;
           

            strbuffer += "DBMS_SCHEDULER.CREATE_JOB (\n";
            // job_name is written as owner.name inside a single string literal.
            strbuffer += String.Format("job_name             => '{0}.{1}',\n", ValidaStringa(owner), ValidaStringa(name));
            strbuffer += String.Format("job_type             => '{0}',\n", ValidaStringa(tipo));
            strbuffer += String.Format("job_action           => '{0}',\n", ValidaStringa(comando));

            // The .NET pattern dd-MM-yyyy HH:mm:ss matches the Oracle mask DD-MM-YYYY HH24:MI:SS
            // field by field, so both sides agree on day-month order and on a 24-hour clock.
            strbuffer += String.Format("start_date           => to_timestamp_tz('{0}','DD-MM-YYYY HH24:MI:SS'),\n", startDate.ToString("dd-MM-yyyy HH:mm:ss"));
            strbuffer += String.Format("repeat_interval      => '{0}',\n",ValidaStringa(repeat));

            // A null endDate is written as the literal null, which gives the job no end date.
            if (endDate == null)
                strbuffer += "end_date             => null,\n";
            else
                strbuffer += String.Format("end_date           => to_timestamp_tz('{0}','DD-MM-YYYY HH24:MI:SS'),\n", endDate.Value.ToString("dd-MM-yyyy HH:mm:ss"));
            
            
            // Unlike CreateNewJobScript, this method creates the job already enabled; the comments
            // line that follows closes the call with ');'.
            strbuffer += "enabled              =>  TRUE,\n";
            strbuffer += string.Format("comments             => '{0}');\n", ValidaStringa(commento));
            
            
            return CreaBlocco(strbuffer);
        }

        /// <summary>
        /// Runs a job now. The name is written as "owner"."name" inside the literal, so each part
        /// is used with its exact case. Passing false as the second argument runs the job in a
        /// background session rather than in the caller's session.
        /// </summary>
        public static string GetSQLRunJob(string owner,string name)
        {
            string strbuffer = string.Empty;
        
            strbuffer += "DBMS_SCHEDULER.RUN_JOB(\n";
            strbuffer += String.Format("'\"{0}\".\"{1}\"',\n", ValidaStringa(owner), ValidaStringa(name));
            strbuffer += "false);\n";
            return CreaBlocco(strbuffer);
        }

        /// <summary>
        /// Stops a running job; true as the second argument forces the stop.
        /// </summary>
        public static string GetSQLStopJob(string owner, string name)
        {
            string strbuffer = string.Empty;
            strbuffer += "DBMS_SCHEDULER.STOP_JOB(\n";
            strbuffer += String.Format("'\"{0}\".\"{1}\"',\n", ValidaStringa(owner), ValidaStringa(name));
            strbuffer += "true);\n";
            return CreaBlocco(strbuffer);

        }

        /// <summary>
        /// Drops the job; true forces the drop, which also stops the job first if it is running.
        /// </summary>
        public static string GetSQLDeleteJob(string owner, string name)
        {
            string strbuffer = string.Empty;
            strbuffer += "DBMS_SCHEDULER.DROP_JOB(\n";
            strbuffer += String.Format("'\"{0}\".\"{1}\"',\n", ValidaStringa(owner), ValidaStringa(name));
            strbuffer += "true);\n";
            return CreaBlocco(strbuffer);
        }

        /// <summary>
        /// Disables the job, with the force argument set to true.
        /// </summary>
        public static string GetSQLDisableJob(string owner, string name)
        {
            string strbuffer = string.Empty;
            strbuffer += "DBMS_SCHEDULER.DISABLE(\n";
            strbuffer += String.Format("'\"{0}\".\"{1}\"',\n", ValidaStringa(owner), ValidaStringa(name));
            strbuffer += "true);\n";
            return CreaBlocco(strbuffer);
        }

        /// <summary>
        /// Enables the job; unlike the other calls in this group, it passes only the name.
        /// </summary>
        public static string GetSQLEnableJob(string owner, string name)
        {
            string strbuffer = string.Empty;
            strbuffer += "DBMS_SCHEDULER.ENABLE(\n";
            strbuffer += String.Format("'\"{0}\".\"{1}\"');", ValidaStringa(owner), ValidaStringa(name));
            return CreaBlocco(strbuffer);
        }






        /// <summary>
        /// Lists every job class visible to the user; this query takes no bind variables.
        /// </summary>
        public static string GetListClasses()
        {
            string strbuffer = "SELECT  A.JOB_CLASS_NAME, A.RESOURCE_CONSUMER_GROUP, A.SERVICE," +
                                "    A.LOGGING_LEVEL, A.LOG_HISTORY, A.COMMENTS " +
                                "FROM ALL_SCHEDULER_JOB_CLASSES A ORDER BY JOB_CLASS_NAME ";
            return strbuffer;
        }


        /// <summary>
        /// RUNNING is YES when the job has a row in all_scheduler_running_jobs. job_type falls back
        /// to the program's type for jobs defined through a program. schedule_type prefers the
        /// named schedule's type over the job's own.
        /// </summary>
        public static string GetListJob()
        {
            string strbuffer = "select j.owner, j.job_name, decode(s.owner, null, 'NO', 'YES') RUNNING, NVL(j.job_type, P.PROGRAM_TYPE) job_type, j.state, j.run_count, j.failure_count, ";
            strbuffer += "nvl(C.schedule_type, J.schedule_type) schedule_type, j.last_start_date, j.last_run_duration, j.next_run_date, j.comments \n";
            strbuffer += "from (ALL_SCHEDULER_JOBS J LEFT JOIN ALL_SCHEDULER_SCHEDULES C ON (J.SCHEDULE_NAME = C.SCHEDULE_NAME AND J.SCHEDULE_OWNER = C.OWNER)) LEFT JOIN ALL_SCHEDULER_PROGRAMS P ON (J.PROGRAM_NAME = P.PROGRAM_NAME AND J.PROGRAM_OWNER = P.OWNER) left join all_scheduler_running_jobs s on (s.owner= j.owner and s.job_name = j.job_name) \n";
            strbuffer += "order by j.owner, j.job_name ";

            return strbuffer;
        }

        /// <summary>
        /// Uses the same columns and joins as GetListJob, narrowed to the job whose owner and name
        /// match :own and :name regardless of case.
        /// </summary>
        public static string GetInfoJobList()
        {
            string strbuffer = "select j.owner, j.job_name, decode(s.owner, null, 'NO', 'YES') RUNNING, NVL(j.job_type, P.PROGRAM_TYPE) job_type, j.state, j.run_count, j.failure_count, ";
            strbuffer += "nvl(C.schedule_type, J.schedule_type) schedule_type, j.last_start_date, j.last_run_duration, j.next_run_date, j.comments \n";
            strbuffer += "from (ALL_SCHEDULER_JOBS J LEFT JOIN ALL_SCHEDULER_SCHEDULES C ON (J.SCHEDULE_NAME = C.SCHEDULE_NAME AND J.SCHEDULE_OWNER = C.OWNER)) LEFT JOIN ALL_SCHEDULER_PROGRAMS P ON (J.PROGRAM_NAME = P.PROGRAM_NAME AND J.PROGRAM_OWNER = P.OWNER) left join all_scheduler_running_jobs s on (s.owner= j.owner and s.job_name = j.job_name) \n";
            strbuffer += "where upper(j.owner)=upper(:own) ";
            strbuffer += "    and upper(j.job_name)=upper(:name) ";

            return strbuffer;
        }

        /// <summary>
        /// Returns every job column plus the joined schedule and program columns. The S_ and P_
        /// aliases keep these apart from the job's own OWNER, COMMENTS and similar names. When the
        /// job has no named schedule or program, the S_ or P_ columns are null.
        /// </summary>
        public static string GetJobInfoAll()
        { 
             string strbuffer = "SELECT  J.OWNER, J.JOB_NAME, J.JOB_SUBNAME," +
                                "    J.JOB_CREATOR, J.CLIENT_ID, J.GLOBAL_UID," +
                                "    J.PROGRAM_OWNER, J.PROGRAM_NAME, J.JOB_TYPE," +
                                "    J.JOB_ACTION, J.NUMBER_OF_ARGUMENTS, J.SCHEDULE_OWNER," +
                                "    J.SCHEDULE_NAME, J.SCHEDULE_TYPE, J.START_DATE," +
                                "    J.REPEAT_INTERVAL, J.EVENT_QUEUE_OWNER, J.EVENT_QUEUE_NAME," +
                                "    J.EVENT_QUEUE_AGENT, J.EVENT_CONDITION, J.EVENT_RULE," +
                                "    J.END_DATE, J.JOB_CLASS, J.ENABLED," +
                                "    J.AUTO_DROP, J.RESTARTABLE, J.STATE," +
                                "    J.JOB_PRIORITY, J.RUN_COUNT, J.MAX_RUNS," +
                                "    J.FAILURE_COUNT, J.MAX_FAILURES, J.RETRY_COUNT," +
                                "    J.LAST_START_DATE, J.LAST_RUN_DURATION, J.NEXT_RUN_DATE," +
                                "    J.SCHEDULE_LIMIT, J.MAX_RUN_DURATION, J.LOGGING_LEVEL," +
                                "    J.STOP_ON_WINDOW_CLOSE, J.INSTANCE_STICKINESS, J.RAISE_EVENTS," +
                                "    J.SYSTEM, J.JOB_WEIGHT, J.NLS_ENV," +
                                "    J.SOURCE, J.DESTINATION, J.COMMENTS," +
                                "    J.FLAGS," +
                                "   S.OWNER S_OWNER, S.SCHEDULE_NAME S_SCHEDULE_NAME, S.SCHEDULE_TYPE S_SCHEDULE_TYPE," +
                                "    S.START_DATE S_START_DATE, S.REPEAT_INTERVAL S_REPEAT_INTERVAL, S.EVENT_QUEUE_OWNER S_EVENT_QUEUE_OWNER," +
                                "    S.EVENT_QUEUE_NAME S_EVENT_QUEUE_NAME, S.EVENT_QUEUE_AGENT S_EVENT_QUEUE_AGENT, S.EVENT_CONDITION S_EVENT_CONDITION," +
                                "    S.END_DATE S_END_DATE, S.COMMENTS S_COMMENTS," +
                                "   P.OWNER P_OWNER, P.PROGRAM_NAME P_PROGRAM_NAME, P.PROGRAM_TYPE P_PROGRAM_TYPE," +
                                "    P.PROGRAM_ACTION P_PROGRAM_ACTION, P.NUMBER_OF_ARGUMENTS P_NUMBER_OF_ARGUMENTS, P.ENABLED P_ENABLED," +
                                "    P.DETACHED P_DETACHED, P.COMMENTS P_COMMENTS FROM (ALL_SCHEDULER_JOBS J LEFT JOIN ALL_SCHEDULER_SCHEDULES S ON (J.SCHEDULE_NAME = S.SCHEDULE_NAME AND J.SCHEDULE_OWNER = S.OWNER)) LEFT JOIN ALL_SCHEDULER_PROGRAMS P ON (J.PROGRAM_NAME = P.PROGRAM_NAME AND J.PROGRAM_OWNER = P.OWNER) "+
                                " where upper(J.job_name)= upper(:name) "+
                                " and upper(J.owner)=upper(:own) ";
             return strbuffer;
        }

        /// <summary>
        /// Arguments of one job, matched on :name and :own regardless of case and returned in
        /// position order.
        /// </summary>
        public static string GetArgsJob()
        {
            string strbuffer = "SELECT     A.ARGUMENT_NAME,     A.ARGUMENT_POSITION, A.ARGUMENT_TYPE, A.VALUE,     A.OUT_ARGUMENT FROM ALL_SCHEDULER_JOB_ARGS A  " +
                               " where upper(A.job_name)= upper(:name) " +
                               " and upper(A.owner)=upper(:own) "+
                               " ORDER BY ARGUMENT_POSITION ";
            return strbuffer;
        }

        /// <summary>
        /// ROW_NUMBER numbers each job's log entries from newest to oldest, and the outer filter
        /// prg &lt;= 100 keeps the 100 latest. The join also drops entries logged before the job's
        /// START_DATE or started after its LAST_START_DATE.
        /// </summary>
        public static string GetHistoryJob()
        {
            string strbuffer = "select * from ( select d.owner, d.job_name, d.req_start_date, d.actual_start_date, d.run_duration, d.status, d.error#,log_date, " +
                               " d.additional_info, ROW_NUMBER() " +
                               "   OVER (PARTITION BY d.job_name ORDER BY d.log_date desc) prg " +
                               " from ALL_SCHEDULER_JOB_RUN_DETAILS d inner join all_scheduler_jobs j on "+
                               " (d.owner = j.owner and D.JOB_NAME= J.JOB_NAME) where upper(d.owner)=upper(:own)"+
                               "     and upper(d.job_name)=upper(:name)  "+
                               "    and d.log_date >= J.START_DATE and D.ACTUAL_START_DATE <= J.LAST_START_DATE " +
                               "       order by d.log_date desc "+
                               ") where prg <= 100 ";
            return strbuffer;
        }

        /// <summary>
        /// An aggregate with no GROUP BY always returns one row, so when no job matches, TOT is 0
        /// and DATA_SUCC is null instead of the result being empty.
        /// </summary>
        public static string GetInfoJob()
        {
            string strbuffer = "select Count(*) TOT, MAX(NEXT_RUN_DATE) DATA_SUCC from all_scheduler_jobs \n";
            strbuffer += " where upper(job_name)= upper(:name) ";
            strbuffer += " and upper(owner)=upper(:own) ";
            
            return strbuffer;
        }

        /// <summary>
        /// Lists programs, with owner and name joined as owner.name in a single PROGRAM column.
        /// </summary>
        public static string GetListProgram()
        {
            string strbuffer = "select OWNER || '.' || PROGRAM_NAME PROGRAM, " +
                                " PROGRAM_TYPE, " +
                                " NUMBER_OF_ARGUMENTS, " +
                                " ENABLED from all_scheduler_programs order by OWNER, PROGRAM_NAME ";
            return strbuffer;
        }

        /// <summary>
        /// OUT_ARGUMENT FALSE maps to IN and any other value to OUT. The aliases POSITION,
        /// DATA_TYPE, ARGUMENT_NAME, IN_OUT and VALUE give the same column names as
        /// GetArgomentiProcedura below.
        /// </summary>
        public static string GetProgramArgs()
        {
            string strbuffer = "select   A.ARGUMENT_POSITION POSITION, " +
                                " A.ARGUMENT_TYPE DATA_TYPE, " +
                                " A.ARGUMENT_NAME, " +
                                "DECODE(A.OUT_ARGUMENT,'FALSE', 'IN', 'OUT') IN_OUT, " +
	                            "A.DEFAULT_VALUE VALUE "+
                                " from all_scheduler_program_args a " +
                                " where upper(PROGRAM_NAME)= upper(:name) "+
	                            " and upper(owner)=upper(:own) "+
                                " ORDER BY A.ARGUMENT_POSITION ";
            return strbuffer;
        }

        

        /// <summary>
        /// Uses the same filter as QRYExplorer.GetArgomentiProcedura but leaves out length,
        /// precision and scale, so its column names match GetProgramArgs; a null :pack matches any
        /// package.
        /// </summary>
        public static string GetArgomentiProcedura()
        {
            string strbuffer = "Select "+
                    "       ag.position,"+
	                "       ag.data_type DATA_TYPE,"+
	                "       ag.argument_name ARGUMENT_NAME,"+
	                "       ag.in_out IN_OUT, '' VALUE "+
                    "from all_arguments ag " +
                    "WHERE upper(ag.owner) = upper(:own) " +
                    "and upper(ag.object_name) =upper(:proc) and " +
                    "(ag.package_name = :pack or :pack is null) "+
                    "order by position ";
            return strbuffer;
        }

        /// <summary>
        /// Named schedules returned as one upper-cased OWNER.NAME value; order by 1 sorts on that
        /// combined value.
        /// </summary>
        public static string GetListSchedules()
        {
            string strbuffer = "select upper(owner || '.' || schedule_name) schedule_name " +
                                " from all_scheduler_schedules order by 1 ";
            return strbuffer;   
        }

        /// <summary>
        /// Window names, upper-cased and without their owner.
        /// </summary>
        public static string GetListWindows()
        {
            string strbuffer = "select upper(window_name) window_name from all_scheduler_windows order by 1 ";
            return strbuffer;
        }




        /// <summary>
        /// Wraps the given statements in an anonymous PL/SQL block: begin, the text, a newline,
        /// then end;.
        /// </summary>
        public static string CreaBlocco(string sql)
        {
            return string.Format("begin\n{0}\nend;", sql);
        }





        /// <summary>
        /// Creaione della stringa degli argomenti
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="sql"></param>
        /// <param name="job"></param>
        /// <returns></returns>
        public static string GetArgsJobScript(FrmEditJob frm, string sql, string job)
        {
            // GetArgsJob picks the form's argument table and reports through tipo whether the job
            // runs a program or a stored procedure; for any other type the table is null and
            // nothing is appended.
            string tipo = string.Empty;
            DataTable tbArgs = GetArgsJob(frm, out tipo);

            if (tbArgs != null && tbArgs.Rows.Count > 0)
            {
                // A stored-procedure job has no program to declare its arguments, so
                // NUMBER_OF_ARGUMENTS is set to the row count first. For example, with two rows
                // the text gains a set_attribute call with value => 2, followed by two argument
                // calls.
                if (tipo != "PROGRAM")
                    sql += SetAttributeScript(job, "NUMBER_OF_ARGUMENTS", tbArgs.Rows.Count.ToString());

                string arg, val;
                string position = string.Empty;
                for (int i = 0; i < tbArgs.Rows.Count; i++)
                {
                    // Column 0 holds the argument name, column 1 its position and column 3 its
                    // value.
                    arg = tbArgs.Rows[i][0].ToString();
                    val = tbArgs.Rows[i][3].ToString();
                    position = tbArgs.Rows[i][1].ToString();

                    // Program arguments are set by name; stored-procedure arguments are set by
                    // position, which is inserted unquoted and so must be numeric text.
                    if (tipo == "PROGRAM")
                    {
                        sql += string.Format("dbms_scheduler.set_job_argument_value( job_name => '{0}', argument_name => '{1}', argument_value => '{2}');\n",
                                                   QRY.ValidaVarchar(job), QRY.ValidaVarchar(arg), QRY.ValidaVarchar(val));
                    }
                    else
                    {
                        sql += string.Format("dbms_scheduler.set_job_argument_value( job_name => '{0}', argument_position => {1}, argument_value => '{2}');\n",
                                                  QRY.ValidaVarchar(job), position, QRY.ValidaVarchar(val));
                    }

                }

            }

            return sql;
        }



        /// <summary>
        /// Appends an enable call; jobs created by CreateNewJobScript start disabled, so this call
        /// is what lets them run.
        /// </summary>
        public static string GetAbilitaJobScript(string job, string sql)
        {
            sql += string.Format("dbms_scheduler.enable('{0}');\n", QRY.ValidaVarchar(job));

            return sql;
        }

        /// <summary>
        /// Appends a disable call for the job.
        /// </summary>
        public static string GetDisabilitaJobScript(string job, string sql)
        {
            sql += string.Format("dbms_scheduler.disable('{0}');\n", QRY.ValidaVarchar(job));
            return sql;
        }

        /// <summary>
        /// Date overload: formats valore with the same day-month-year, 24-hour mask used by the
        /// create calls.
        /// </summary>
        public static string SetAttributeScript(string JobName, string attributo, DateTime valore)
        {
            return string.Format("dbms_scheduler.set_attribute(name => '{0}', attribute => '{1}', value => to_timestamp_tz('{2}','DD-MM-YYYY HH24:MI:SS'));\n",
                                      QRY.ValidaVarchar(JobName), attributo, valore.ToString("dd-MM-yyyy HH:mm:ss"));
        }

        /// <summary>
        /// String overload: valore is inserted unquoted, so it must already be a valid PL/SQL
        /// expression, such as the number 0.
        /// </summary>
        public static string SetAttributeScript(string JobName, string attributo, string valore)
        {
            return string.Format("dbms_scheduler.set_attribute(name => '{0}', attribute => '{1}', value => {2});\n",
                                     QRY.ValidaVarchar(JobName), attributo, valore);
        }

        /// <summary>
        /// Quotes valore but does not pass it through QRY.ValidaVarchar;
        /// UpdateActionScheduleJobScript applies that to the form's action and program text before
        /// calling.
        /// </summary>
        public static string SetAttributeVarcharScript(string JobName, string attributo, string valore)
        {
            return string.Format("dbms_scheduler.set_attribute(name => '{0}', attribute => '{1}', value => '{2}');\n",
                                     QRY.ValidaVarchar(JobName), attributo, valore);
        }

        /// <summary>
        /// Two-argument overload: clears the attribute with set_attribute_null instead of giving it
        /// a value.
        /// </summary>
        public static string SetAttributeScript(string JobName, string attributo)
        {
            return string.Format("dbms_scheduler.set_attribute_null(name => '{0}', attribute => '{1}');\n", QRY.ValidaVarchar(JobName), attributo);
        }





        /// <summary>
        /// Creazione script per creazione nuovo job
        /// </summary>
        /// <param name="jobName"></param>
        /// <param name="frm"></param>
        /// <returns></returns>
        public static string CreateNewJobScript(string jobName, FrmEditJob frm, string sql)
        {
            // Appends one create_job call. An empty Type means a program-based job; a type other
            // than STORED_PROCEDURE or PLSQL_BLOCK adds neither a program nor an action.
            string type = frm.Type;
            string scheduleType = frm.ScheduleType;

            sql += "dbms_scheduler.create_job(";
            sql += string.Format("job_name => '{0}',", QRY.ValidaVarchar(jobName));


            if (type.Length == 0)
            {
                // The program is named as "owner"."program", so each part keeps its exact case.
                sql += string.Format("program_name => '{0}',",
                                QRY.ValidaVarchar(string.Format("\"{0}\".\"{1}\"", frm.OwnPrg, frm.Prg)));
            }
            else if (Parser.Uguale(type, "STORED_PROCEDURE"))
            {
                sql += string.Format("job_type => '{0}',", type);
                sql += string.Format("job_action => '{0}',", QRY.ValidaVarchar(frm.JobActionStored));
            }
            else if (Parser.Uguale(type, "PLSQL_BLOCK"))
            {
                sql += string.Format("job_type => '{0}',", type);
                sql += string.Format("job_action => '{0}',", QRY.ValidaVarchar(frm.JobActionPL));
            }

            // A schedule type not listed in this switch adds no schedule parameter.
            switch (scheduleType)
            {
                case "CALENDAR_INLINE":

                    sql += string.Format("repeat_interval => '{0}',", QRY.ValidaVarchar(frm.Interval));
                    // StartDateTime.Value throws InvalidOperationException when the form has no
                    // start date, so an inline calendar needs one; the end date is optional.
                    sql += string.Format("start_date => to_timestamp_tz('{0}','DD-MM-YYYY HH24:MI:SS'),\n", frm.StartDateTime.Value.ToString("dd-MM-yyyy HH:mm:ss"));

                    if (frm.EndDateTime != null)
                    {
                        sql += string.Format("end_date => to_timestamp_tz('{0}','DD-MM-YYYY HH24:MI:SS'),\n", frm.EndDateTime.Value.ToString("dd-MM-yyyy HH:mm:ss"));
                    }

                    break;
                case "WINDOW":
                    // WINDOW and CALENDAR_SCHEDULE both write owner.name into schedule_name, each
                    // taking it from its own form fields.
                    sql += string.Format("schedule_name => '{0}.{1}',", QRY.ValidaVarchar(frm.OwnerWindow), QRY.ValidaVarchar(frm.Window));
                    break;
                case "CALENDAR_SCHEDULE":
                    sql += string.Format("schedule_name => '{0}.{1}',", QRY.ValidaVarchar(frm.OwnerSchedule), QRY.ValidaVarchar(frm.Schedule));
                    break;
            }
            sql += string.Format("job_class => '{0}',", QRY.ValidaVarchar(frm.JobClass));
            sql += string.Format("comments => '{0}',", QRY.ValidaVarchar(frm.JobComments));
            sql += string.Format("auto_drop => {0},", (frm.AutoDrop));
            // The job is created disabled, which leaves room to set argument values with
            // GetArgsJobScript before GetAbilitaJobScript enables it. Because enabled is the last
            // parameter, every earlier one can end with a comma.
            sql += "enabled => FALSE);\n";

            return sql;
        }






        /// <summary>
        /// Resets each argument listed in tbArgs by its position; a null or empty table leaves sql
        /// unchanged.
        /// </summary>
        public static string RemoveArgsScript(string type, string job, DataTable tbArgs, string sql)
        {


            if (tbArgs != null && tbArgs.Rows.Count > 0)
            {
                for (int i = 0; i < tbArgs.Rows.Count; i++)
                {
                    string position = tbArgs.Rows[i][1].ToString();
                    sql += string.Format("dbms_scheduler.reset_job_argument_value( job_name => '{0}', argument_position => {1});\n", QRY.ValidaVarchar(job), position);
                }

                // For a stored-procedure job, the argument count is also set back to 0.
                if (Parser.Uguale(type, "STORED_PROCEDURE"))
                    sql += SetAttributeScript(job, "NUMBER_OF_ARGUMENTS", "0");
            }

            return sql;
        }



        /// <summary>
        /// Appends set_attribute calls that move an existing job from its old action and schedule
        /// kind to the ones now on the form. Attributes that belong to the old kind are cleared
        /// before the new values are set.
        /// </summary>
        public static string UpdateActionScheduleJobScript(string oldType, string scheduleTypeOld, string jobName, FrmEditJob frm, string sql)
        {
            string type = frm.Type;


            if (type.Length == 0)
            {
                // When leaving an inline action for a program, job_type, job_action and
                // NUMBER_OF_ARGUMENTS are cleared first; when the job already used a program, only
                // program_name is rewritten.
                if (oldType.Length > 0)
                {
                    sql += SetAttributeScript(jobName, "job_type");
                    sql += SetAttributeScript(jobName, "job_action");
                    sql += SetAttributeScript(jobName, "NUMBER_OF_ARGUMENTS");
                }
                sql += SetAttributeVarcharScript(jobName, "program_name", string.Format("{0}.{1}", QRY.ValidaVarchar(frm.OwnPrg), QRY.ValidaVarchar(frm.Prg)));
            }
            else if (Parser.Uguale(type, "STORED_PROCEDURE"))
            {
                // When coming from a program, program_name is cleared before the inline type and
                // action are written.
                if (oldType.Length == 0)
                    sql += SetAttributeScript(jobName, "program_name");

                sql += SetAttributeVarcharScript(jobName, "job_type", type);
                sql += SetAttributeVarcharScript(jobName, "job_action", QRY.ValidaVarchar(frm.JobActionStored));
                // The argument count is set to 0 here; GetArgsJobScript can later set it to the
                // number of rows in the argument table.
                sql += SetAttributeScript(jobName, "NUMBER_OF_ARGUMENTS", "0");
            }
            else if (Parser.Uguale(type, "PLSQL_BLOCK"))
            {
                if (oldType.Length == 0)
                    sql += SetAttributeScript(jobName, "program_name");

                sql += SetAttributeVarcharScript(jobName, "job_type", type);
                sql += SetAttributeVarcharScript(jobName, "job_action", QRY.ValidaVarchar(frm.JobActionPL));
                sql += SetAttributeScript(jobName, "NUMBER_OF_ARGUMENTS", "0");
            }


            string scheduleType = frm.ScheduleType;
            switch (scheduleType)
            {
                case "CALENDAR_INLINE":

                    // Moving to an inline calendar from a window or named schedule clears
                    // schedule_name first; start_date then reads StartDateTime.Value, which must
                    // be set.
                    if (scheduleTypeOld != "CALENDAR_INLINE")
                        sql += SetAttributeScript(jobName, "schedule_name");

                    sql += SetAttributeVarcharScript(jobName, "repeat_interval", QRY.ValidaVarchar(frm.Interval));
                    sql += SetAttributeScript(jobName, "start_date", frm.StartDateTime.Value);

                    if (frm.EndDateTime != null)
                    {
                        sql += SetAttributeScript(jobName, "end_date", frm.EndDateTime.Value);
                    }
                    else
                    {
                        // Without an end date the attribute is cleared, so an earlier end date
                        // does not survive the edit.
                        sql += SetAttributeScript(jobName, "end_date");
                    }

                    break;
                case "WINDOW":

                    // Leaving an inline calendar clears the interval, start date and end date
                    // before the window name is set; the CALENDAR_SCHEDULE case below does the
                    // same.
                    if (scheduleTypeOld == "CALENDAR_INLINE")
                    {
                        sql += SetAttributeScript(jobName, "repeat_interval");
                        sql += SetAttributeScript(jobName, "start_date");
                        sql += SetAttributeScript(jobName, "end_date");
                    }

                    sql += SetAttributeVarcharScript(jobName, "schedule_name", string.Format("{0}.{1}", QRY.ValidaVarchar(frm.OwnerWindow), QRY.ValidaVarchar(frm.Window)));

                    break;
                case "CALENDAR_SCHEDULE":

                    if (scheduleTypeOld == "CALENDAR_INLINE")
                    {
                        sql += SetAttributeScript(jobName, "repeat_interval");
                        sql += SetAttributeScript(jobName, "start_date");
                        sql += SetAttributeScript(jobName, "end_date");
                    }

                    sql += SetAttributeVarcharScript(jobName, "schedule_name", string.Format("{0}.{1}", QRY.ValidaVarchar(frm.OwnerSchedule), QRY.ValidaVarchar(frm.Schedule)));

                    break;
            }

           
            return sql;
        }



        /// <summary>
        /// Wrapper that sends every text value in GetSQLCreateJob and the GetSQL…Job methods
        /// through QRY.ValidaVarchar.
        /// </summary>
        private static string ValidaStringa(string comando)
        {
            return QRY.ValidaVarchar(comando);
        }

        /// <summary>
        /// Frame degli argomenti del job
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        internal static DataTable GetArgsJob(FrmEditJob frm, out string tipo)
        {
            DataTable tbArgs = null;
            string type = frm.Type;
            tipo = string.Empty;
            // An empty Type selects tbArgsNewProgram with tipo PROGRAM. STORED_PROCEDURE selects
            // tbArgsNewStored, with tipo set to the form's type text. Any other type returns null
            // with tipo empty, which GetArgsJobScript treats as having no arguments.
            if (type.Length == 0)
            {
                tbArgs = frm.tbArgsNewProgram;
                tipo = "PROGRAM";
            }
            else if (Parser.Uguale(type, "STORED_PROCEDURE"))
            {
                tbArgs = frm.tbArgsNewStored;
                tipo = type;
            }

            return tbArgs;
        }
    }
}
