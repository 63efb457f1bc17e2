/*
 * Dialog for picking a scheduler program, editing its arguments in a parameter grid and handing a
 * new argument table back to the caller. The constructor stores the connection data, lists
 * programs with one query and binds them to the combo, then may preselect a program. Each change
 * of program loads that program's arguments into the grid. If the program matches one of the two
 * owner strings passed in, the values from the matching job-argument table are first copied into
 * the loaded rows. On OK the grid rows are turned into a table with the schema of JobArgs, read
 * back with the selected name and owner through the public properties.
 */
namespace OracleProfiler.Dialog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Data.OracleClient;
    using OracleProfiler.Types;

    class FrmProgram : Form
    {
        /// <summary>
        /// Qualified program strings compared with the selected program in CaricaGridParametri; on
        /// a match, JobArgs or JobArgsNew supplies the starting values for the grid.
        /// </summary>
        private string OwnerJobArgs = string.Empty;
        private string OwnerJobArgsNew = string.Empty;
        /// <summary>
        /// Job-argument tables laid out by column index: 0 name, 1 position, 2 type, 3 value, 4 the
        /// "TRUE"/"FALSE" direction flag written by cmdOk_Click.
        /// </summary>
        private DataTable JobArgs = null;
        private DataTable JobArgsNew = null;
        private string _nameProgramSelected = string.Empty;
        private string _ownerProgramSelected = string.Empty;
        private string _DataSource = string.Empty;
        private string _Username = string.Empty;
        private string _Password = string.Empty;
        /// <summary>
        /// Stays null until OK is clicked with a program selected.
        /// </summary>
        private DataTable _newTableArgsSelected = null;        
        /// <summary>
        /// Program list from GetProgram, or null when the query result is not valid;
        /// CaricaGridParametri looks rows up by its PROGRAM column and reads the type and argument
        /// count from columns 1 and 2.
        /// </summary>
        private DataTable tbProgram = null;

        public DataTable NewTableArgsSelected
        {
            get { return _newTableArgsSelected; }
            private set { this._newTableArgsSelected = value; }
        }

        public string NameProgramSelected
        {
            get { return _nameProgramSelected; }
            private set { this._nameProgramSelected = value; }
        }

        public string OwnerProgramSelected
        {
            get { return _ownerProgramSelected; }
            private set { this._ownerProgramSelected = value; }
        }

        public string DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        public string Username
        {
            get { return _Username; }
            set
            {
                _Username = value;
                // The value must not be null, because ToUpper is called on it to build the window
                // title.
                this.Text = string.Format("Program - [{0}] ", _Username.ToUpper());
            }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public FrmProgram(string DataSource, string Username, string Password, string ownerProgram, string nameProgram, DataTable tbJobArgs, string ownTbJobArgs, DataTable tbJobArgsNew, string ownTbJobArgsNew)
        {
            InitializeComponent();
            this.DataSource = DataSource;
            this.Username = Username;
            this.Password = Password;
            // GetProgram connects with DataSource, Username and Password, so it has to run after
            // they are assigned.
            this.tbProgram = this.GetProgram();
            this.JobArgs = tbJobArgs;
            this.JobArgsNew = tbJobArgsNew;
            this.OwnerJobArgs = ownTbJobArgs;
            this.OwnerJobArgsNew = ownTbJobArgsNew;
            // Binding the combo can raise the selection handler, which reads the job-argument
            // fields, so they are assigned before this call.
            this.CaricaComboProgram();
            // ownerProgram must not be null; the preselected value is built as "owner.name" to
            // match the PROGRAM column.
            if (ownerProgram.Length > 0)
            {
                cboProgram.SelectedValue = string.Format("{0}.{1}", ownerProgram, nameProgram);
            }
        }

        #region metodi di get

        /// <summary>
        /// gestisce il cambio di selezione nella combo dei program
        /// </summary>
        private void cboProgram_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboProgram.SelectedIndex != -1)
                {
                    string program = cboProgram.SelectedValue.ToString();                    
                    // Tag keeps the last program loaded, so selecting the same program again does
                    // not reload the grid and edited values are kept.
                    if (GridObj.Tag == null || ((string)GridObj.Tag) != program)
                    {
                        this.CaricaGridParametri(program);
                        GridObj.Tag = program;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown through Log instead of escaping the event handler.
                Log.VisualizzaErrore("cboProgram_SelectedIndexChanged::", ex.Message);
            }
        }

        /// <summary>
        /// gestisce la scelta di proseguire 
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (cboProgram.SelectedIndex == -1)
            {
                // cmdOk has DialogResult OK, so resetting it to None keeps the dialog open when no
                // program is chosen.
                this.DialogResult = DialogResult.None;
                return;
            }
            string program = (string)cboProgram.SelectedValue;
            string nome = string.Empty;
            string owner = string.Empty;
            // EstraiOwnerName fills the name first and the owner second.
            DAL.EstraiOwnerName(program, out nome, out owner);
            this.NameProgramSelected = nome;
            this.OwnerProgramSelected = owner;            
            // Clone copies only the schema of JobArgs, so JobArgs must not be null here and the
            // result starts empty.
            this._newTableArgsSelected = JobArgs.Clone();
            List<DatiArgStored> li = this.GridObj.GetParametri();
            if (li.Count > 0)
            {
                for (int i = 0; i < li.Count; i++)
                {
                    DataRow row = _newTableArgsSelected.NewRow();
                    row[2] = li[i].Tipo;
                    row[0] = li[i].Nome;
                    // Only a direction equal to "IN" gives "FALSE"; any other direction, such as
                    // OUT, gives "TRUE".
                    row[4] = Parser.Uguale(li[i].Direz, "IN") ? "FALSE" : "TRUE";
                    row[1] = li[i].Posizione;
                    row[3] = li[i].Value;
                    this._newTableArgsSelected.Rows.Add(row);
                }
                // When the grid has no rows the table stays empty; otherwise AcceptChanges marks
                // the added rows as unchanged.
                this._newTableArgsSelected.AcceptChanges();
            }
        }

        /// <summary>
        /// esegue il caricamento nella grid dei parametri del programma
        /// </summary>
        private void CaricaGridParametri(string program)
        {
            string tipo = string.Empty;
            int nargs = 0;
            this.GetTipoProgram(program, out tipo, out nargs);
            // A grid is shown only for stored-procedure programs with at least one argument; any
            // other program, or one not found in tbProgram, clears it.
            if (Parser.Uguale(tipo, "STORED_PROCEDURE") && nargs > 0)
            {
                string nome = string.Empty;
                string owner = string.Empty;
                DAL.EstraiOwnerName(program, out nome, out owner);
                DataTable tb = this.GetProgramArgs(owner, nome);
                if (tb != null && tb.Rows.Count > 0)
                {                    
                    // JobArgsNew is tested first, so if both owner strings equal the program, its
                    // values win.
                    if (Parser.Uguale(program, this.OwnerJobArgsNew))
                    {
                        this.CopiaValori(tb, this.JobArgsNew);
                    }
                    else if (Parser.Uguale(program, this.OwnerJobArgs))
                    {
                        this.CopiaValori(tb, this.JobArgs);
                    }
                }
                // tb is null when the argument query fails, which leaves the grid empty.
                GridObj.DataSource = tb;
            }
            else
            {
                GridObj.DataSource = null;
            }
        }

        /// <summary>
        /// esegue la copia dei valori da un datatable all'altro sulla colonna Value
        /// </summary>
        private void CopiaValori(DataTable destination, DataTable source)
        {
            // For example, a loaded row with name P_DATE in column 2 and position "2" in column 0
            // takes column 3 of the source row named P_DATE. If no row has that name, it takes the
            // row at position "2". The value is written to column 4, and rows with no match keep
            // their value.
            if (source != null && source.Rows.Count > 0)
            {
                foreach (DataRow row in destination.Rows)
                {
                    string nome = DAL.GetString(row[2]);
                    string pos = DAL.GetString(row[0]);
                    object value = null;
                    if (this.GetValore(source, nome, pos, out value))
                    {
                        row[4] = value;
                    }
                }
            }
        }

        /// <summary>
        /// All rows are searched by name before any row is tried by position, so a name match wins
        /// even when it comes later. Within each pass the first match is taken. It returns false
        /// with v null when nothing matches.
        /// </summary>
        private bool GetValore(DataTable source, string nome, string pos, out object v)
        {
            bool res = false;
            v = null;
            string n = string.Empty;
            foreach (DataRow row in source.Rows)
            {
                n = DAL.GetString(row[0]);
                if (Parser.Uguale(n, nome))
                {
                    res = true;
                    v = row[3];
                    break;
                }
            }
            if (!res)
            {
                string ps = string.Empty;
                foreach (DataRow row in source.Rows)
                {
                    ps = DAL.GetString(row[1]);
                    if (Parser.Uguale(ps, pos))
                    {
                        res = true;
                        v = row[3];
                        break;
                    }
                }
            }
            return res;
        }

        private void GetTipoProgram(string program, out string tipo, out int nArgs)
        {
            tipo = string.Empty;
            nArgs = 0;
            DataView dv = new DataView(this.tbProgram);
            // Single quotes are doubled, so a name like O'X becomes O''X and stays one literal in
            // the RowFilter expression.
            dv.RowFilter = string.Format("PROGRAM='{0}'", (program ?? string.Empty).Replace("'", "''"));
            if (dv.Count > 0)
            {
                tipo = DAL.GetString(dv[0][1]);
                // A count that does not parse leaves nArgs at 0, which hides the grid.
                int.TryParse(DAL.GetString(dv[0][2]), out nArgs);
            }
        }

        private DataTable GetProgram()
        {
            DataTable tbProgram = null;
            string sql = SQLScheduler.GetListProgram();
            DataSet ds = DAL.Esegui(this.DataSource, this.Username, this.Password, sql);
            // Returns null when DAL.Valid rejects the result; the combo is then bound to null.
            if (DAL.Valid(ds))
            {
                tbProgram = ds.Tables[0];
            }
            return tbProgram;
        }

        private DataTable GetProgramArgs(string owner, string name)
        {
            DataTable tb = null;
            string sql = SQLScheduler.GetProgramArgs();
            // The SQL from SQLScheduler must use the bind names own and name.
            DataSet ds = DAL.Esegui(this.DataSource, this.Username, this.Password, sql,
                new OracleParameter("own", owner), new OracleParameter("name", name));
            if (DAL.Valid(ds))
            {
                tb = ds.Tables[0];
            }
            return tb;
        }

        private void CaricaComboProgram()
        {
            // Display and value both use the PROGRAM column, so SelectedValue is the qualified
            // program string; the members are set before DataSource, whose binding may raise the
            // selection handler.
            this.cboProgram.DisplayMember = "PROGRAM";
            this.cboProgram.ValueMember = "PROGRAM";
            this.cboProgram.DataSource = tbProgram;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProgram = new System.Windows.Forms.Label();
            this.cboProgram = new System.Windows.Forms.ComboBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.GridObj = new OracleProfiler.MyControl.GridParametri();
            this.SuspendLayout();
            // 
            // lblProgram
            // 
            this.lblProgram.AutoSize = true;
            this.lblProgram.Location = new System.Drawing.Point(13, 17);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(49, 13);
            this.lblProgram.TabIndex = 0;
            this.lblProgram.Text = "Program:";
            // 
            // cboProgram
            // 
            this.cboProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProgram.FormattingEnabled = true;
            this.cboProgram.Location = new System.Drawing.Point(69, 13);
            this.cboProgram.Name = "cboProgram";
            this.cboProgram.Size = new System.Drawing.Size(266, 21);
            this.cboProgram.TabIndex = 1;
            this.cboProgram.SelectedIndexChanged += new System.EventHandler(this.cboProgram_SelectedIndexChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(432, 208);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(351, 208);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // GridObj
            // 
            this.GridObj.DataSource = null;
            this.GridObj.Location = new System.Drawing.Point(12, 66);
            this.GridObj.Name = "GridObj";
            this.GridObj.Size = new System.Drawing.Size(495, 126);
            this.GridObj.TabIndex = 2;
            // 
            // FrmProgram
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(520, 243);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.GridObj);
            this.Controls.Add(this.cboProgram);
            this.Controls.Add(this.lblProgram);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmProgram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private System.Windows.Forms.Label lblProgram;
        private System.Windows.Forms.ComboBox cboProgram;
        /// <summary>
        /// Its Tag caches the program currently shown, as checked in
        /// cboProgram_SelectedIndexChanged.
        /// </summary>
        private OracleProfiler.MyControl.GridParametri GridObj;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;

        #endregion
    }
}
