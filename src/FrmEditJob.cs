/*
 * Edit dialog for a database scheduler job. It collects the owner, name, class, flags, priority,
 * log level and comments, plus an action (PL/SQL block, stored procedure or program) and a
 * schedule (inline calendar, named schedule or window). Most editable values keep an "Old"
 * baseline, captured when the caller first supplies them, and a paired *Changed property compares
 * it with the current value through Parser.Uguale. The constructor fills the combos, querying job
 * classes through DAL with the given credentials. The caller then sets the properties, tbArgs,
 * SetAction and SetCalendar. The [..] buttons open sub-dialogs that update the action and schedule
 * fields, and VisualizzaAction/VisualizzaSchedule refresh the summary labels that OK validates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using OracleProfiler.Dialog;

namespace OracleProfiler
{
	partial class FrmEditJob : Form
	{
		/// <summary>
		/// Items of cboJobType; the combo strings are matched against these in switches and
		/// Parser.Uguale calls, so they decide which sub-dialog opens and which action field is
		/// stored.
		/// </summary>
		public const string TYPE_JOB_PROGRAM = "PROGRAM";
		public const string TYPE_JOB_PL_SQL = "PLSQL_BLOCK";
		public const string TYPE_JOB_STORED = "STORED_PROCEDURE";
		
		/// <summary>
		/// Items of cboScheduleType. In SetCalendar only CALENDAR_WINDOW is matched against the
		/// caller's value; the other two kinds are inferred from whether a schedule name is
		/// present.
		/// </summary>
		public const string CALENDAR_INLINE = "CALENDAR_INLINE"; 
		public const string CALENDAR_SCHEDULE = "CALENDAR_SCHEDULE";
		public const string CALENDAR_WINDOW = "WINDOW";

		#region COSTANTI
		/// <summary>
		/// Preselected in the class combo. The assignment is wrapped in try/catch, so a failure
		/// there leaves whatever selection data binding produced.
		/// </summary>
		private const string DEFAULT_CLASS = "DEFAULT_JOB_CLASS";
		/// <summary>
		/// Filled with the upper-cased label text, e.g. "OWNER: required field.".
		/// </summary>
		private const string MSG_CAMPO_OBBLIGATORIO = "{0} required field.";
		#endregion

		#region VARIABILI

		/// <summary>
		/// Baselines captured by the public setters below and compared against the current control
		/// values by the matching *Changed properties.
		/// </summary>
		private string _DbOwnerOld = string.Empty;
		private string _JobNameOld = string.Empty;
		private string _JobClassOld = string.Empty;
		private string _AutoDropOld = string.Empty;
		private string _RestartableOld = string.Empty;
		private string _JobPriorityOld = string.Empty;
		private string _JobLogLevelOld = string.Empty;
		private string _JobCommentsOld = string.Empty;

		/// <summary>
		/// Action baselines (the *Old fields) are written only by SetAction. The current values are
		/// written by ModifyAction and by the program/stored-procedure/PL/SQL sub-dialogs.
		/// </summary>
		private string _ownPrgOld = string.Empty;
		private string _ownPrg = string.Empty;
		private string _prgOld = string.Empty;
		private string _prg = string.Empty;
		private string _typeOld = string.Empty;
		private string _type = string.Empty;
		private string _argsOld = string.Empty;
		private string _args = string.Empty;
		
		private string _jobActionPLOld = string.Empty;
		private string _jobActionPL = string.Empty;
		private string _jobActionStoredOld = string.Empty;
		private string _jobActionStored = string.Empty;

		/// <summary>
		/// Argument table supplied by the caller; it is handed unchanged to FrmStored and
		/// FrmProgram.
		/// </summary>
		private DataTable _tbArgs;

		private string ownerArgs = string.Empty;
		public DataTable tbArgsNewProgram;
		private string ownerArgsNewProgram = string.Empty;
		public DataTable tbArgsNewStored;

		private string _intervalOld = string.Empty;
		private string _interval = string.Empty;
		private string _ownerScheduleOld = string.Empty;
		private string _ownerSchedule = string.Empty;
		private string _scheduleOld = string.Empty;
		private string _schedule = string.Empty;
		private string _ownerWindowOld = string.Empty;
		private string _ownerWindow = string.Empty;
		private string _windowOld = string.Empty;
		private string _window = string.Empty;
		private string _scheduleTypeOld = string.Empty;
		private string _scheduleType = string.Empty;
		/// <summary>
		/// The Init flags make only the first assignment of each date the baseline; later
		/// assignments change only the current value.
		/// </summary>
		private DateTime? _startDateTimeOld = null;
		private DateTime? _startDateTime = null;
		private DateTime? _endDateTimeOld = null;
		private DateTime? _endDateTime = null;
		private bool _startDateTimeOldInit = false;
		private bool _endDateTimeOldInit = false;

		/// <summary>
		/// Connection details passed to every DAL.Esegui call and to the FrmStored/FrmProgram
		/// dialogs.
		/// </summary>
		private string _DataSource = string.Empty;
		private string _Username = string.Empty;
		private string _Password = string.Empty;

		#endregion
		
		#region PROPERTIES

		/// <summary>
		/// The setter calls Clone on the value, which copies the schema without rows into both
		/// scratch tables, so value must not be null. Setting it again discards any argument tables
		/// already chosen in the sub-dialogs.
		/// </summary>
		public DataTable tbArgs
		{
			get
			{
				return this._tbArgs;
			}
			set
			{
				this._tbArgs = value;
				this.tbArgsNewProgram = this._tbArgs.Clone();
				this.tbArgsNewStored = this._tbArgs.Clone();
			}
		}

		/// <summary>
		/// The getter trims and upper-cases, while the baseline holds the text as given.
		/// _DbOwnerOld is also the default owner prefix used by GetOwnerArgs, so it must be set
		/// before SetAction.
		/// </summary>
		public string DbOwner
		{
			get
			{
				return this.txtOwner.Text.Trim().ToUpper();
			}
			set
			{
				this.txtOwner.Text = value;
				this._DbOwnerOld = this.txtOwner.Text;
			}
		}

		public bool DbOwnerChanged
		{
			get
			{
				return !Parser.Uguale( this._DbOwnerOld, this.DbOwner );
			}
		}

		/// <summary>
		/// Trimmed but not upper-cased, unlike DbOwner.
		/// </summary>
		public string JobName
		{
			get
			{
				return this.txtJobName.Text.Trim();
			}
			set
			{
				this.txtJobName.Text = value;
				this._JobNameOld = this.txtJobName.Text;
			}
		}

		public bool JobNameChanged
		{
			get
			{
				return !Parser.Uguale( this._JobNameOld, this.JobName );
			}
		}

		/// <summary>
		/// Returns empty when the combo has no items (GetClasses returned null) or nothing is
		/// selected. The setter records the baseline even when the combo is empty or the selection
		/// attempt throws.
		/// </summary>
		public string JobClass
		{
			get
			{
				string retVal = string.Empty;
				if( this.cboJobClass.Items.Count > 0 && this.cboJobClass.SelectedIndex != -1 )
				{
					retVal = this.cboJobClass.SelectedValue.ToString();
				}
				return retVal;
			}
			set
			{
				if( this.cboJobClass.Items.Count > 0 )
				{
					try{ this.cboJobClass.SelectedValue = value; }
					catch {} 
				}
				this._JobClassOld = value;
			}
		}

		public bool JobClassChanged
		{
			get
			{
				return !Parser.Uguale( this._JobClassOld, this.JobClass );
			}
		}

		/// <summary>
		/// Exposed as "TRUE"/"FALSE". The setter checks the box only for a value equal to "TRUE"
		/// and keeps the raw string as baseline.
		/// </summary>
		public string AutoDrop
		{
			get
			{
				return this.TranslateBoolean( this.chkAutoDrop.Checked );
			}
			set
			{
				this.chkAutoDrop.Checked = this.TranslateBoolean( value );
				this._AutoDropOld = value;
			}
		}

		public bool AutoDropChanged
		{
			get
			{
				return !Parser.Uguale( this._AutoDropOld, this.AutoDrop );
			}
		}

		public string Restartable
		{
			get
			{
				return this.TranslateBoolean( this.chkRestartable.Checked );
			}
			set
			{
				this.chkRestartable.Checked = this.TranslateBoolean( value );
				this._RestartableOld = value;
			}
		}

		public bool RestartableChanged
		{
			get
			{
				return !Parser.Uguale( this._RestartableOld, this.Restartable );
			}
		}

		/// <summary>
		/// The setter clamps through GetValidValue but stores the raw string as baseline. For
		/// example, "9" shows 5, and JobPriorityChanged then compares "9" with "5".
		/// </summary>
		public string JobPriority
		{
			get
			{
				return this.txtJobPriority.Value.ToString();
			}
			set
			{
				decimal prior = this.GetValidValue( value, this.txtJobPriority );
				this.txtJobPriority.Value = prior;
				this._JobPriorityOld = value;
			}
		}

		public bool JobPriorityChanged
		{
			get
			{
				return !Parser.Uguale( this._JobPriorityOld, this.JobPriority );
			}
		}

		/// <summary>
		/// Empty when nothing is selected. Otherwise one of FULL/RUNS/NONE, with RUNS chosen by
		/// CaricaComboLogLevel until the caller sets a value.
		/// </summary>
		public string JobLogLevel
		{
			get
			{
				string retVal = string.Empty;
				if( this.cboLoggingLevel.SelectedIndex != -1 )
				{
					retVal = this.cboLoggingLevel.SelectedItem.ToString();
				}
				return retVal;
			}
			set
			{
				try{ this.cboLoggingLevel.SelectedItem = value; }
				catch {} 
				this._JobLogLevelOld = value;
			}
		}

		public bool JobLogLevelChanged
		{
			get
			{
				return !Parser.Uguale( this._JobLogLevelOld, this.JobLogLevel );
			}
		}

		/// <summary>
		/// The getter trims, while the baseline is the value exactly as set.
		/// </summary>
		public string JobComments
		{
			get
			{
				return this.txtComments.Text.Trim();
			}
			set
			{
				this.txtComments.Text = value;
				this._JobCommentsOld = value;
			}
		}

		public bool JobCommentsChanged
		{
			get
			{
				return !Parser.Uguale( this._JobCommentsOld, this.JobComments );
			}
		}

		/// <summary>
		/// The action members below have private setters for OwnPrg, Prg, Type and Args. They
		/// change only through ModifyAction, the combo handler and the sub-dialogs.
		/// </summary>
		public string OwnPrg
		{
			get
			{
				return this._ownPrg;
			}
			private set
			{
				this._ownPrg = value;
			}
		}

		public bool OwnPrgChanged
		{
			get
			{
				return !Parser.Uguale( this.OwnPrg, this._ownPrgOld );
			}
		}

		public string Prg
		{
			get
			{
				return this._prg;
			}
			private set
			{
				this._prg = value;
			}
		}

		public bool PrgChanged
		{
			get
			{
				return !Parser.Uguale( this.Prg, this._prgOld );
			}
		}

		/// <summary>
		/// Empty when PROGRAM is selected in cboJobType; otherwise the selected type string (see
		/// cboJobType_SelectedIndexChanged).
		/// </summary>
		public string Type
		{
			get
			{
				return this._type;
			}
			private set
			{
				this._type = value;
			}
		}

		public bool TypeChanged
		{
			get
			{
				return !Parser.Uguale( this.Type, this._typeOld );
			}
		}

		public string Args
		{
			get
			{
				return this._args;
			}
			private set
			{
				this._args = value;
			}
		}

		public bool ArgsChanged
		{
			get
			{
				return !Parser.Uguale( this.Args, this._argsOld );
			}
		}

		public string JobActionPL
		{
			get
			{
				return this._jobActionPL;
			}
			set
			{
				this._jobActionPL = value;
			}
		}

		public bool JobActionPLChanged
		{
			get
			{
				return !Parser.Uguale( this.JobActionPL, this._jobActionPLOld );
			}
		}

		public string JobActionStored
		{
			get
			{
				return this._jobActionStored;
			}
			set
			{
				this._jobActionStored = value;
			}
		}

		public bool JobActionStoredChanged
		{
			get
			{
				return !Parser.Uguale( this.JobActionStored, this._jobActionStoredOld );
			}
		}

		/// <summary>
		/// Passed to FrmStored/FrmProgram as the owner of the original arguments, but only when the
		/// original type matches that dialog.
		/// </summary>
		public string OwnerArgs
		{
			get
			{
				return this.ownerArgs;
			}
			private set
			{
				this.ownerArgs = value;
			}
		}

		public string OwnerArgsNewProgram
		{
			get
			{
				return this.ownerArgsNewProgram;
			}
			private set
			{
				this.ownerArgsNewProgram = value;
			}
		}

		/// <summary>
		/// An auto-property, so it stays null until a stored procedure is picked, unlike its
		/// string-backed siblings, which start empty. It is passed to FrmStored before that
		/// happens.
		/// </summary>
		public string OwnerArgsNewStored
		{
			get;
			private set;
		}

		public string Interval
		{
			get
			{
				return this._interval;
			}
			private set
			{
				this._interval = value;
			}
		}

		public bool IntervalChanged
		{
			get
			{
				return !Parser.Uguale( this.Interval, this._intervalOld );
			}
		}

		public string OwnerSchedule
		{
			get
			{
				return this._ownerSchedule;
			}
			private set
			{
				this._ownerSchedule = value;
			}
		}

		public bool OwnerScheduleChanged
		{
			get
			{
				return !Parser.Uguale( this.OwnerSchedule, this._ownerScheduleOld );
			}
		}

		public string Schedule
		{
			get
			{
				return this._schedule;
			}
			private set
			{
				this._schedule = value;
			}
		}

		public bool ScheduleChanged
		{
			get
			{
				return !Parser.Uguale( this.Schedule, this._scheduleOld );
			}
		}

		public string OwnerWindow
		{
			get
			{
				return this._ownerWindow;
			}
			private set
			{
				this._ownerWindow = value;
			}
		}

		public bool OwnerWindowChanged
		{
			get
			{
				return !Parser.Uguale( this.OwnerWindow, this._ownerWindowOld );
			}
		}

		public string Window
		{
			get
			{
				return this._window;
			}
			private set
			{
				this._window = value;
			}
		}

		public bool WindowChanged
		{
			get
			{
				return !Parser.Uguale( this.Window, this._windowOld );
			}
		}

		public string ScheduleType
		{
			get
			{
				return this._scheduleType;
			}
			private set
			{
				this._scheduleType = value;
			}
		}

		public bool ScheduleTypeChanged
		{
			get
			{
				return !Parser.Uguale( this.ScheduleType, this._scheduleTypeOld );
			}
		}

		/// <summary>
		/// The first assignment, even null, becomes the baseline. If the caller sets nothing before
		/// the calendar dialog, the dialog's result becomes the baseline and StartDateTimeChanged
		/// reports false.
		/// </summary>
		public DateTime? StartDateTime
		{
			get
			{
				return this._startDateTime;
			}
			set
			{
				this._startDateTime = value;
				if( !_startDateTimeOldInit )
				{
					_startDateTimeOld = value;
					_startDateTimeOldInit = true;
				}
			}
		}

		/// <summary>
		/// Lifted nullable comparison: null vs null is unchanged, null vs a date is changed.
		/// </summary>
		public bool StartDateTimeChanged
		{
			get
			{
				return this._startDateTime != this._startDateTimeOld;
			}
		}

		public DateTime? EndDateTime
		{
			get
			{
				return this._endDateTime;
			}
			set
			{
				this._endDateTime = value;
				if( !_endDateTimeOldInit )
				{
					_endDateTimeOld = value;
					_endDateTimeOldInit = true;
				}
			}
		}

		public bool EndDateTimeChanged
		{
			get
			{
				return this._endDateTime != this._endDateTimeOld;
			}
		}

		/// <summary>
		/// No baseline is kept, so there is no JobDisabledChanged.
		/// </summary>
		public bool JobDisabled
		{
			get
			{
				return this.chkDisabled.Checked;
			}
			set
			{
				this.chkDisabled.Checked = value;
			}
		}

		public string DataSource
		{
			get
			{
				return this._DataSource;
			}
			set
			{
				this._DataSource = value;
			}
		}

		/// <summary>
		/// Also sets the window title, e.g. "Edit JOB - [SCOTT] ".
		/// </summary>
		public string Username
		{
			get
			{
				return this._Username;
			}
			set
			{
				this._Username = value;
				this.Text = string.Format( "Edit JOB - [{0}] ", this._Username.ToUpper() );
			}
		}

		public string Password
		{
			get
			{
				return this._Password; 
			}
			set
			{
				this._Password = value;
			}
		} 

		#endregion
		
		#region CTOR

		/// <summary>
		/// Credentials are assigned before CaricaCombo because loading the class combo queries the
		/// database. In edit mode the owner and name boxes are disabled. The summary labels are
		/// cleared last, replacing the designer's "xxx" placeholder and any text written while the
		/// combos were filled.
		/// </summary>
		public FrmEditJob( bool edit, string DataSource, string Username, string Password )
		{
			InitializeComponent();

			this.DataSource = DataSource;
			this.Username = Username;
			this.Password = Password;

			this.CaricaCombo();

			this.txtOwner.Enabled = !edit;
			this.txtJobName.Enabled = !edit;

			this.lblInfoSchedule.Text = string.Empty;
			this.lblViewAction.Text = string.Empty;
		}

		#endregion

		#region EVENTI

		/// <summary>
		/// Keeps Type in step with the combo, using empty for PROGRAM. It also fires when
		/// ModifyAction or CaricaComboJobType change the selection, so it can overwrite the type
		/// those callers stored.
		/// </summary>
		private void cboJobType_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( (string)this.cboJobType.SelectedItem == TYPE_JOB_PROGRAM )
			{
				this.Type = string.Empty;
			}
			else
			{
				this.Type = (string)this.cboJobType.SelectedItem;
			}	
			this.VisualizzaAction();
		}

		/// <summary>
		/// Opens the sub-dialog for the selected kind and refreshes the summary only on OK. Any
		/// exception is reported through Log.VisualizzaErrore instead of propagating.
		/// </summary>
		private void cmdJobType_Click( object sender, EventArgs e )
		{
			DialogResult diagRes = DialogResult.None;

			try
			{
				if( this.cboJobType.SelectedIndex != -1 )
				{
					switch( (string)cboJobType.SelectedItem )
					{
						case TYPE_JOB_PROGRAM:
							diagRes = this.ShowDialogProgram();
							break;
						case TYPE_JOB_PL_SQL:
							diagRes = this.ShowDialogPLSQL();
							break;
						case TYPE_JOB_STORED:
							diagRes = this.ShowDialogProcedure();
							break;
					}
					if( diagRes == DialogResult.OK )
					{
						this.VisualizzaAction();
					}
				}
			}
			catch( Exception err )
			{
				Log.VisualizzaErrore( "cmdJobType_Click::", err.Message );
			}
		}

		/// <summary>
		/// ScheduleType copies the combo string as is, including for CALENDAR_INLINE.
		/// </summary>
		private void cboScheduleType_SelectedIndexChanged( object sender, EventArgs e )
		{
			this.ScheduleType = (string)cboScheduleType.SelectedItem;
			this.VisualizzaSchedule();
		}

		private void cmdScheduleType_Click( object sender, EventArgs e )
		{
			DialogResult diagRes = DialogResult.None;

			try
			{
				if( this.cboScheduleType.SelectedIndex != -1 )
				{
					switch( (string)cboScheduleType.SelectedItem )
					{
						case CALENDAR_INLINE:
							diagRes = this.ShowDialogScheduleCalendar();
							break;
						case CALENDAR_SCHEDULE:
							diagRes = this.ShowDialogSchedule();
							break;
						case CALENDAR_WINDOW:
							diagRes = this.ShowDialogWindow();
							break;
					}
					if( diagRes == DialogResult.OK )
					{
						this.VisualizzaSchedule();
					}
				}
			}
			catch( Exception err )
			{
				Log.VisualizzaErrore( "cmdScheduleType_Click::", err.Message );
			}
		}

		/// <summary>
		/// cmdOK carries DialogResult.OK, so the form would close. Resetting DialogResult to None
		/// keeps it open when validation fails. The beep is best-effort.
		/// </summary>
		private void cmdOK_Click( object sender, EventArgs e )
		{
			if( !this.VerificaInputUtente() )
			{
				try
				{
					System.Media.SystemSounds.Beep.Play();
				}
				catch{}
				this.DialogResult = DialogResult.None;
			}
		}

		#endregion
		
		#region METODI 
		
		/// <summary>
		/// Records the baselines, then sets the same values as current through ModifyAction.
		/// jobAction goes to the PL/SQL or stored slot by type and to neither for a program.
		/// Example for OwnerArgs: prg empty, stored baseline "MYPROC;", owner SCOTT gives
		/// "SCOTT.MYPROC". prg must not be null.
		/// </summary>
		public void SetAction( string type, string args, string ownPrg, string prg, string jobAction )
		{
			this._typeOld = type;
			this._argsOld = args;
			this._ownPrgOld = ownPrg;
			this._prgOld = prg;
			if( Parser.Uguale( type, TYPE_JOB_PL_SQL ) )
			{
				this._jobActionPLOld = jobAction;
			}
			else if( Parser.Uguale( type, TYPE_JOB_STORED ) )
			{
				this._jobActionStoredOld = jobAction;
			}
			this.OwnerArgs = prg.Length > 0 
				? string.Format( "{0}.{1}", ownPrg, prg )
				: this.GetOwnerArgs( this._jobActionStoredOld );
			
			this.ModifyAction( type, args, ownPrg, prg, jobAction );
			this.VisualizzaAction();
		}

		/// <summary>
		/// Clears all schedule and window owners and names, then fills only the branch chosen:
		/// window by type, named schedule when schedule is non-empty, otherwise inline. Setting
		/// SelectedItem raises the change event only if the index moves, so ScheduleType and the
		/// summary are also set explicitly at the end. schedule must not be null.
		/// </summary>
		public void SetCalendar( string scheduleType, string interval, string ownSchedule ,string schedule )
		{
			this._intervalOld = interval;
			this._ownerScheduleOld = string.Empty;
			this._scheduleOld = string.Empty;
			this._ownerWindowOld = string.Empty;
			this._windowOld = string.Empty;

			this.Interval = interval;
			this.OwnerSchedule = string.Empty;
			this.Schedule = string.Empty;
			this.OwnerWindow = string.Empty;
			this.Window = string.Empty;

			if( Parser.Uguale( scheduleType, CALENDAR_WINDOW ) )
			{
				this.cboScheduleType.SelectedItem = scheduleType;
				this._ownerWindowOld = ownSchedule;
				this._windowOld = schedule;
				this.OwnerWindow = ownSchedule;
				this.Window = schedule;
			}
			else if( schedule.Length > 0 )
			{
				this.cboScheduleType.SelectedItem = CALENDAR_SCHEDULE;
				this._ownerScheduleOld = ownSchedule;
				this._scheduleOld = schedule;
				this.OwnerSchedule = ownSchedule;
				this.Schedule = schedule;
			}
			else
			{
				this.cboScheduleType.SelectedItem = CALENDAR_INLINE;
			}
			this._scheduleTypeOld = (string)this.cboScheduleType.SelectedItem;
			this.ScheduleType = (string)this.cboScheduleType.SelectedItem;
			this.VisualizzaSchedule();
		}

		/// <summary>
		/// Trims, removes semicolons and prefixes the baseline owner when there is no dot. For
		/// example, "MYPROC;" with owner SCOTT gives "SCOTT.MYPROC"; "HR.P" is unchanged; with no
		/// owner the result is "MYPROC"; "" with owner SCOTT gives "SCOTT.".
		/// </summary>
		private string GetOwnerArgs( string act )
		{
			string ownerArgs = act.Trim().Replace( ";", "" );
			int pos = ownerArgs.IndexOf( '.' );
			if( pos == -1 )
			{
				ownerArgs = string.Format( "{0}{1}{2}", this._DbOwnerOld, this._DbOwnerOld.Length > 0 ? "." : "", ownerArgs );
			}
			return ownerArgs;
		}

		/// <summary>
		/// Builds the action summary from the current values. An empty label is what
		/// VerificaInputUtente reports as a missing action.
		/// </summary>
		private void VisualizzaAction()
		{
			string jobType = (string)this.cboJobType.SelectedItem;
			if( Parser.Uguale( jobType, TYPE_JOB_PROGRAM ) )
			{
				this.lblViewAction.Text = this.GetViewInfo( string.Format( "{0}{1}{2}", this.OwnPrg, this.OwnPrg.Length > 0 ? "." : string.Empty, this.Prg ) );
			}
			else if( Parser.Uguale( jobType, TYPE_JOB_PL_SQL ) )
			{
				this.lblViewAction.Text = this.GetViewInfo( this.JobActionPL );
			}
			else if( Parser.Uguale( jobType, TYPE_JOB_STORED ) )
			{
				this.lblViewAction.Text = this.GetViewInfo( this.JobActionStored );
			}
			else
				this.lblViewAction.Text = string.Empty;
		}

		/// <summary>
		/// Inline calendars show only Interval. Named schedules and windows show "OWNER.NAME", or
		/// just the name when the owner is empty.
		/// </summary>
		private void VisualizzaSchedule()
		{
			string scheduleType = (string)this.cboScheduleType.SelectedItem;
			if( Parser.Uguale( scheduleType, CALENDAR_INLINE ) )
			{
				this.lblInfoSchedule.Text = this.GetViewInfo( this.Interval );
			}
			else if( Parser.Uguale( scheduleType, CALENDAR_SCHEDULE ) )
			{
				this.lblInfoSchedule.Text = this.GetViewInfo( string.Format( "{0}{1}{2}", this.OwnerSchedule, this.OwnerSchedule.Length > 0 ? "." : string.Empty, this.Schedule ) );
			}
			else if( Parser.Uguale( scheduleType, CALENDAR_WINDOW ) )
			{
				this.lblInfoSchedule.Text = this.GetViewInfo( string.Format( "{0}{1}{2}", this.OwnerWindow, this.OwnerWindow.Length > 0 ? "." : string.Empty, this.Window ) );
			}
			else
				this.lblInfoSchedule.Text = string.Empty;
		}

		/// <summary>
		/// Turns line breaks into spaces, trims leading blanks and cuts to 40 characters plus "..".
		/// For example, a 55-character block becomes 42 characters. info must not be null.
		/// </summary>
		private string GetViewInfo( string info )
		{
			info = info.Replace( "\n", " " );
			info = info.Replace( "\r", " " );
			info = info.TrimStart();
			if( info.Length > 40 )
				return  info.Substring( 0, 40 )+ "..";
			return info;
		}

		/// <summary>
		/// Classes load first; it is the only combo filled from the database.
		/// </summary>
		private void CaricaCombo()
		{
			this.CaricaComboClasses();
			this.CaricaComboLogLevel();
			this.CaricaComboJobType();
			this.CaricaComboScheduleType();
		}

		/// <summary>
		/// Index 1 makes RUNS the default log level.
		/// </summary>
		private void CaricaComboLogLevel()
		{
			if( this.cboLoggingLevel.Items.Count > 0 )
			{
				this.cboLoggingLevel.Items.Clear();
			}
			this.cboLoggingLevel.Items.Add( "FULL" );
			this.cboLoggingLevel.Items.Add( "RUNS" );
			this.cboLoggingLevel.Items.Add( "NONE" );
			this.cboLoggingLevel.SelectedIndex = 1;
		}

		/// <summary>
		/// PL/SQL comes first, so selecting index 0 makes it the default and fires the handler that
		/// sets Type.
		/// </summary>
		private void CaricaComboJobType()
		{
			if( this.cboJobType.Items.Count > 0 )
			{
				this.cboJobType.Items.Clear();
			}
			this.cboJobType.Items.Add( TYPE_JOB_PL_SQL );
			this.cboJobType.Items.Add( TYPE_JOB_STORED );
			this.cboJobType.Items.Add( TYPE_JOB_PROGRAM );
			this.cboJobType.SelectedIndex = 0;
			this.VisualizzaAction();
		}

		/// <summary>
		/// Selecting index 0 fires cboScheduleType_SelectedIndexChanged, so ScheduleType starts as
		/// CALENDAR_INLINE.
		/// </summary>
		private void CaricaComboScheduleType()
		{
			if( this.cboScheduleType.Items.Count > 0 )
			{
				this.cboScheduleType.Items.Clear();
			}
			this.cboScheduleType.Items.Add( CALENDAR_INLINE );
			this.cboScheduleType.Items.Add( CALENDAR_SCHEDULE );
			this.cboScheduleType.Items.Add( CALENDAR_WINDOW );
			this.cboScheduleType.SelectedIndex = 0;
		}

		/// <summary>
		/// Display and value both use JOB_CLASS_NAME, so JobClass returns the class name. A null
		/// table binds no items, which the JobClass accessors check for.
		/// </summary>
		private void CaricaComboClasses()
		{
			DataTable tbClass = this.GetClasses();
			this.cboJobClass.DataSource = tbClass;
			this.cboJobClass.DisplayMember = "JOB_CLASS_NAME";
			this.cboJobClass.ValueMember = "JOB_CLASS_NAME";
			try
			{ 
				this.cboJobClass.SelectedValue = DEFAULT_CLASS; 
			}
			catch {} 
		}

		/// <summary>
		/// Returns null when DAL.Valid rejects the result set; otherwise the first table.
		/// </summary>
		private DataTable GetClasses()
		{
			DataTable retVal = null;
			string sql = SQLScheduler.GetListClasses();
			DataSet ds = DAL.Esegui( this.DataSource, this.Username, this.Password, sql );
			if( DAL.Valid( ds ) )
			{
				retVal = ds.Tables[0];
			}
			return retVal;
		}

		private List<string> GetSchedules()
		{
			string sql = SQLScheduler.GetListSchedules();
			return this.GetItems( sql );
		}

		private List<string> GetWindows()
		{
			string sql = SQLScheduler.GetListWindows();
			return this.GetItems( sql );
		}

		/// <summary>
		/// Reads the first column of each row, drops empty values and sorts with the default string
		/// comparer. Returns an empty list when the query is invalid or has no rows.
		/// </summary>
		private List<string> GetItems( string sql )
		{
			string item;
			List<string> retVal = new List<string>();
			DataSet ds = DAL.Esegui( this.DataSource, this.Username, this.Password, sql );
			if( DAL.Valid( ds ) && ds.Tables[0].Rows.Count > 0 )
			{
				foreach( DataRow row in ds.Tables[0].Rows )
				{
					item = DAL.GetString( row[0] );
					if( item.Length > 0 )
					{
						retVal.Add( item );
					}
				}
				retVal.Sort();
			}
			return retVal;
		}

		private string TranslateBoolean( bool stato )
		{
			if( stato == false )
			{
				return "FALSE";
			}
			return "TRUE";
		}

		/// <summary>
		/// Anything not equal to "TRUE" under Parser.Uguale maps to false.
		/// </summary>
		private bool TranslateBoolean( string stato )
		{
			if( !Parser.Uguale( stato, "TRUE" ) )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clamps to the control's range and falls back to Maximum when parsing fails. With 1..5,
		/// "0" gives 1, "7" gives 5, "abc" gives 5.
		/// </summary>
		private decimal GetValidValue( string value, NumericUpDown txt )
		{
			decimal retVal = txt.Maximum;
			if( decimal.TryParse( value, out retVal ) )
			{
				if( retVal > txt.Maximum )
				{
					retVal = txt.Maximum;
				}
				else if( retVal < txt.Minimum )
				{
					retVal = txt.Minimum;
				}
			}
			else
			{
				retVal = txt.Maximum;
			}
			return retVal;
		}

		/// <summary>
		/// Sets the current action fields, then moves the type combo: PROGRAM whenever prg is
		/// non-empty, otherwise the given type. The combo's change handler may then rewrite Type.
		/// </summary>
		private void ModifyAction( string type, string args, string ownPrg, string prg, string jobAction ) 
		{
			this._type = type;
			this._args = args;
			this._ownPrg = ownPrg;
			this._prg = prg;
			if( Parser.Uguale( type, TYPE_JOB_PL_SQL ) )
			{
				this._jobActionPL = jobAction;
			}
			else if( Parser.Uguale( type, TYPE_JOB_STORED ) )
			{
				this._jobActionStored = jobAction;
			}
			if( prg.Length > 0 )
			{
				this.cboJobType.SelectedItem = TYPE_JOB_PROGRAM;
			}
			else
			{
				try{ this.cboJobType.SelectedItem = type; } 
				catch {}
			}
		}

		/// <summary>
		/// Passes the current procedure as "OWNER.NAME" and the original arguments, with their
		/// owner only if the original type was a stored procedure. It also passes the previously
		/// chosen scratch arguments. On OK the action becomes "OWNER.NAME" without a semicolon, and
		/// that string also tags the new argument table.
		/// </summary>
		private DialogResult ShowDialogProcedure()
		{
			DialogResult diagRes;
			FrmStored frm = new FrmStored( this.DataSource, this.Username, this.Password, this.GetOwnerArgs( this.JobActionStored ), this.tbArgs, Parser.Uguale( this._typeOld, TYPE_JOB_STORED ) ? this.GetOwnerArgs( this.OwnerArgs ) : string.Empty, this.tbArgsNewStored, this.OwnerArgsNewStored );
			diagRes = frm.ShowDialog();
			if( diagRes == DialogResult.OK )
			{
				this.JobActionStored = string.Format( "{0}.{1}", frm.OwnerStoredSelected, frm.NameStoredSelected );
				this.tbArgsNewStored = frm.NewTableArgsSelected;
				this.OwnerArgsNewStored = this.JobActionStored;
			}
			frm.Dispose();
			return diagRes;
		}

		/// <summary>
		/// The PL/SQL text is replaced only on OK.
		/// </summary>
		private DialogResult ShowDialogPLSQL()
		{
			DialogResult diagRes;
			FrmPLSQL frm = new FrmPLSQL( this.JobActionPL );
			diagRes = frm.ShowDialog();
			if( diagRes == DialogResult.OK )
			{
				this.JobActionPL = frm.PLSQLBlock;
			}
			frm.Dispose();
			return diagRes;
		}

		/// <summary>
		/// The original argument owner is passed only when the baseline type is empty, the value
		/// this form uses for the program kind. On OK, owner and name replace the current program,
		/// and "OWNER.NAME" tags the new argument table.
		/// </summary>
		private DialogResult ShowDialogProgram()
		{
			DialogResult diagRes;
			FrmProgram frm = new FrmProgram( this.DataSource, this.Username, this.Password, this.OwnPrg, this.Prg, this.tbArgs, this._typeOld.Length == 0 ? this.GetOwnerArgs( this.OwnerArgs ) : string.Empty, this.tbArgsNewProgram, this.OwnerArgsNewProgram );
			diagRes = frm.ShowDialog();
			if( diagRes == DialogResult.OK )
			{
				this.OwnPrg = frm.OwnerProgramSelected;
				this.Prg = frm.NameProgramSelected;
				this.tbArgsNewProgram = frm.NewTableArgsSelected;
				this.OwnerArgsNewProgram = string.Format( "{0}.{1}", this.OwnPrg, this.Prg );
			}
			frm.Dispose();
			return diagRes;
		}

		/// <summary>
		/// Interval is passed only when non-empty, the start falls back to now and the end is
		/// passed as is. On OK the results go through the date setters, which may set the baselines
		/// if none existed.
		/// </summary>
		private DialogResult ShowDialogScheduleCalendar()
		{
			DialogResult diagRes;
			FrmSchedules frm = new FrmSchedules();
			if( Interval.Length > 0 )
			{
				frm.RepeatInterval = this.Interval;
			}
			if( this.StartDateTime != null ) 
			{
				frm.StartDateTime = this.StartDateTime.Value;
			}
			else
			{
				frm.StartDateTime = System.DateTime.Now;
			}
			frm.EndDateTime = this.EndDateTime;
			diagRes = frm.ShowDialog();
			if( diagRes == DialogResult.OK )
			{
				this.Interval = frm.RepeatInterval;
				this.StartDateTime = frm.StartDateTime;
				this.EndDateTime = frm.EndDateTime;
			}
			frm.Dispose();
			return diagRes;
		}

		/// <summary>
		/// Preselects the current "OWNER.NAME" in upper case. On OK DAL.EstraiOwnerName splits the
		/// choice; its out parameters are name first, then owner.
		/// </summary>
		private DialogResult ShowDialogSchedule()
		{
			DialogResult diagRes;
			List<string> listSchedules = this.GetSchedules();
			FrmSetItemCombo frm = new FrmSetItemCombo();
			frm.AddList( listSchedules );
			frm.SelectedValue = string.Format( "{0}{1}{2}", this.OwnerSchedule, this.OwnerSchedule.Length > 0 ? "." : string.Empty, this.Schedule ).ToUpper();
			diagRes = frm.ShowDialog();
			if( diagRes == DialogResult.OK )
			{
				string owner;
				string name;
				DAL.EstraiOwnerName( frm.SelectedValue, out name, out owner );
				this.OwnerSchedule = owner;
				this.Schedule = name;
			}
			frm.Dispose();
			return diagRes;
		}

		/// <summary>
		/// Only the window name is preselected and returned. An owner already set is kept;
		/// otherwise it becomes "SYS".
		/// </summary>
		private DialogResult ShowDialogWindow()
		{
			DialogResult diagRes;
			List<string> listWindows = this.GetWindows();
			FrmSetItemCombo frm = new FrmSetItemCombo();
			frm.AddList( listWindows );
			frm.SelectedValue = this.Window.ToUpper();
			diagRes = frm.ShowDialog();
			if( diagRes == DialogResult.OK )
			{
				this.Window = frm.SelectedValue;
				if( this.OwnerWindow.Length == 0 ) 
				{
					this.OwnerWindow = "SYS";
				}
			}
			frm.Dispose();
			return diagRes;
		}

		/// <summary>
		/// Stops at the first failure, so only one message is shown. Action and schedule are
		/// checked through their summary labels, so they count as set when that text is non-blank.
		/// </summary>
		private bool VerificaInputUtente()
		{
			bool esito = true;
			if( esito && this.InvalidText( this.txtOwner.Text ) )
			{
				this.VisualizzaInfo( string.Format( FrmEditJob.MSG_CAMPO_OBBLIGATORIO, lblOwner.Text.ToUpper() ) );
				esito = false;
			}
			if( esito && this.InvalidText( this.txtJobName.Text ) )
			{
				this.VisualizzaInfo( string.Format( FrmEditJob.MSG_CAMPO_OBBLIGATORIO, lblJobName.Text.ToUpper() ) );
				esito = false;
			}
			if( esito && this.InvalidText( this.lblViewAction.Text ) )
			{
				this.VisualizzaInfo( string.Format( FrmEditJob.MSG_CAMPO_OBBLIGATORIO, lblAction.Text.ToUpper() ) );
				esito = false;
			}
			if( esito && this.InvalidText( this.lblInfoSchedule.Text ) )
			{
				this.VisualizzaInfo( string.Format( FrmEditJob.MSG_CAMPO_OBBLIGATORIO, lblScheduleType.Text.ToUpper() ) );
				esito = false;
			}
			return esito;
		}

		private void VisualizzaInfo( string msg )
		{
			MessageBox.Show( msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information );
		}

		#endregion
		/// <summary>
		/// testo must not be null. Whitespace-only text counts as empty.
		/// </summary>
		private bool InvalidText( string testo )
		{
			return ( testo.Trim().Length == 0 );
		}

	}
}
