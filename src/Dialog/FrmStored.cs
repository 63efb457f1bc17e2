/*
 * Dialog for choosing a stored procedure by owner and name and editing its arguments before
 * returning them to the caller. The owner combo is filled by one query. A change of owner
 * requeries that owner's procedures and rebinds the procedure combo, and a change of procedure
 * loads its arguments into the parameter grid. The constructor splits the job action into name and
 * owner and preselects both, so these chained handlers load the grid. Values from the matching
 * job-argument table are copied into the loaded arguments. On OK the grid becomes a new table with
 * the schema of JobArgs, read back with the chosen owner and name.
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

    class FrmStored : Form
    {
        /// <summary>
        /// Qualified "owner.name" strings compared in CaricaGridParametri to decide which
        /// job-argument table seeds the grid.
        /// </summary>
        private string OwnerJobArgs = string.Empty;
        private string OwnerJobArgsNew = string.Empty;
        /// <summary>
        /// Same column layout as the table built in cmdOk_Click: 0 name, 1 position, 2 type, 3
        /// value, 4 direction flag.
        /// </summary>
        private DataTable JobArgs = null;
        private DataTable JobArgsNew = null;
        private string _DataSource = string.Empty;          
        private string _Username = string.Empty;
        private string _Password = string.Empty;
        /// <summary>
        /// Null until OK is clicked with both an owner and a procedure selected.
        /// </summary>
        private DataTable _newTableArgsSelected = null;

        public DataTable NewTableArgsSelected
        {
            get { return _newTableArgsSelected; }
            private set { this._newTableArgsSelected = value; }
        }
        
        /// <summary>
        /// Null until a successful OK, like OwnerStoredSelected.
        /// </summary>
        public string NameStoredSelected { get; private set; }
        
        public string OwnerStoredSelected { get; private set; }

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
                // Username must not be null, since ToUpper is called on it for the title.
                this.Text = string.Format("Stored Procedure - [{0}] ", _Username.ToUpper());
            }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        /// <summary>
        /// costruttore - imposta i dati di connessione e gli argomenti del job
        /// </summary>
        public FrmStored(string DataSource, string Username, string Password, string jobAction, 
            DataTable tbJobArgs, string ownTbJobArgs, DataTable tbJobArgsNew, string ownTbJobArgsNew)
        {
            string owner = string.Empty;
            string nome = string.Empty;
            // EstraiOwnerName fills the name first and the owner second; an empty part skips its
            // preselection below.
            DAL.EstraiOwnerName(jobAction, out nome, out owner);
            InitializeComponent();
            this.DataSource = DataSource;
            this.Username = Username;
            this.Password = Password;
            this.JobArgs = tbJobArgs;
            this.JobArgsNew = tbJobArgsNew;
            this.OwnerJobArgs = ownTbJobArgs;
            this.OwnerJobArgsNew = ownTbJobArgsNew;
            // Binding the owner combo can raise the owner handler and, through it, the procedure
            // handler, which reads the job-argument fields, so they are assigned first.
            this.CaricaCombo();
            if (owner.Length > 0)
            {
                // The owner is selected before the name, because its handler rebinds cboStored to
                // that owner's procedures. Trimming and uppercasing make the value comparable with
                // the listed values.
                cboOwner.SelectedValue = owner.Trim().ToUpper();
            }
            // If no owner was given, the name is looked up among the procedures of whichever owner
            // is already selected.
            if (nome.Length > 0)
            {
                cboStored.SelectedValue = nome.Trim().ToUpper();
            }
        }

        /// <summary>
        /// gestisce il cambio di selezione nella combo degli owner
        /// </summary>
        private void cboOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboOwner.SelectedIndex != -1)
                {
                    string owner = cboOwner.SelectedValue.ToString();
                    // The owner is uppercased before being bound to the procedure query.
                    DataTable tb = this.GetProcedures(owner.ToUpper());
                    // Another owner's procedure of the same name has other parameters: the grid
                    // is reloaded for it.
                    GridObj.Tag = null;
                    // The members are set before DataSource, because binding may select the first
                    // procedure and load its grid at once.
                    this.cboStored.DisplayMember = "object_name";
                    this.cboStored.ValueMember = "object_name";
                    this.cboStored.DataSource = tb;
                }
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("cboOwner_SelectedIndexChanged::", ex.Message);
            }
        }

        /// <summary>
        /// gestisce il cambio di selezione nella combo delle store
        /// </summary>
        private void cboStored_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both combos must have a selection, because the argument query needs the owner as
                // well as the name.
                if (cboStored.SelectedIndex != -1 && cboOwner.SelectedIndex != -1)
                {
                    string owner = cboOwner.SelectedValue.ToString();
                    string nome = cboStored.SelectedValue.ToString();
                    // Tag holds the last procedure name loaded. Reloading is skipped when the same
                    // name of the same owner is selected again, so values edited in the grid are
                    // kept.
                    if (GridObj.Tag == null || ((string)GridObj.Tag) != nome)
                    {
                        this.CaricaGridParametri(owner, nome);
                        GridObj.Tag = nome;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.VisualizzaErrore("cboStored_SelectedIndexChanged::", ex.Message);
            }
        }

        /// <summary>
        /// gestisce la scelta di proseguire 
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (cboStored.SelectedIndex == -1 || cboOwner.SelectedIndex == -1)
            {
                // cmdOk carries DialogResult OK, so setting None keeps the dialog open until both
                // combos have a value.
                this.DialogResult = DialogResult.None;
                return;
            }
            this.NameStoredSelected = (string)cboStored.SelectedValue;
            this.OwnerStoredSelected = (string)cboOwner.SelectedValue;
            // Clone copies only the schema, so JobArgs must not be null; rows come only from the
            // grid.
            _newTableArgsSelected = JobArgs.Clone();
            List<DatiArgStored> li = this.GridObj.GetParametri();
            if (li.Count > 0)
            {
                for (int i = 0; i < li.Count; i++)
                {
                    DataRow row = _newTableArgsSelected.NewRow();
                    row[2] = li[i].Tipo;
                    row[0] = li[i].Nome;
                    // A direction of "IN" is stored as "FALSE" and every other direction as
                    // "TRUE".
                    row[4] = Parser.Uguale(li[i].Direz, "IN") ? "FALSE" : "TRUE";
                    row[1] = li[i].Posizione;
                    row[3] = li[i].Value;
                    this._newTableArgsSelected.Rows.Add(row);
                }
                // With an empty grid the result is an empty table with the JobArgs schema.
                this._newTableArgsSelected.AcceptChanges();
            }
        }

        /// <summary>
        /// esegue il caricamento nella grid dei parametri della stored
        /// </summary>
        private void CaricaGridParametri(string owner, string nome)
        {
            DataTable tb = this.GetProcedureArgs(owner, nome);
            if (tb != null && tb.Rows.Count > 0)
            {
                // For example, owner SCOTT and procedure P_LOAD give "SCOTT.P_LOAD". JobArgsNew is
                // checked before JobArgs, so it wins when both strings match.
                string complete = string.Format("{0}.{1}", owner, nome);
                if (Parser.Uguale(complete, this.OwnerJobArgsNew))
                {
                    this.CopiaValori(tb, this.JobArgsNew);
                }
                else if (Parser.Uguale(complete, this.OwnerJobArgs))
                {
                    this.CopiaValori(tb, this.JobArgs);
                }
            }
            // A failed query leaves tb null and clears the grid.
            GridObj.DataSource = tb;
        }

        /// <summary>
        /// esegue la copia dei valori da un datatable all'altro sulla colonna Value
        /// </summary>
        private void CopiaValori(DataTable destination, DataTable source)
        {
            if (source != null && source.Rows.Count > 0)
            {
                // For each loaded row, the name in column 2 and the position in column 0 are
                // looked up in the source. A match writes the source value into column 4, and
                // unmatched rows keep their value.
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
        /// A name match anywhere in the source is preferred to a position match, and the first row
        /// found in each pass is used. It returns false with v null when neither the name nor the
        /// position matches.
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

        #region metodi di get

        /// <summary>
        /// caricamendo dati
        /// </summary>
        private DataTable GetDatabases()
        {
            DataTable tb = null;
            string sql = QRYExplorer.GetDatabasesUpper();
            DataSet ds = DAL.Esegui(this.DataSource, this.Username, this.Password, sql);
            // Returns null when DAL.Valid rejects the result, leaving the owner combo unbound.
            if (DAL.Valid(ds))
            {
                tb = ds.Tables[0];
            }
            return tb;
        }

        private DataTable GetProcedures(string owner)
        {
            DataTable tb = null;
            string sql = QRYExplorer.GetProcedure();
            // The query text from QRYExplorer must use the bind name own.
            DataSet ds = DAL.Esegui(this.DataSource, this.Username, this.Password, sql,
                new OracleParameter("own", owner));
            if (DAL.Valid(ds))
            {
                tb = ds.Tables[0];
            }
            return tb;
        }

        private DataTable GetProcedureArgs(string owner, string name)
        {
            DataTable tb = null;
            string sql = SQLScheduler.GetArgomentiProcedura();
            // pack is bound to DBNull.Value, so the query receives a null package name together
            // with the owner and procedure.
            DataSet ds = DAL.Esegui(this.DataSource, this.Username, this.Password, sql,
                new OracleParameter("own", owner), new OracleParameter("proc", name), new OracleParameter("pack", DBNull.Value));
            if (DAL.Valid(ds))
            {
                tb = ds.Tables[0];
            }
            return tb;
        }

        private void CaricaCombo()
        {
            DataTable tb = this.GetDatabases();
            // The username column is both shown and returned as SelectedValue, and the owner
            // handler passes it on to GetProcedures.
            this.cboOwner.DisplayMember = "username";
            this.cboOwner.ValueMember = "username";
            this.cboOwner.DataSource = tb;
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
            this.lblOwner = new System.Windows.Forms.Label();
            this.cboOwner = new System.Windows.Forms.ComboBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.GridObj = new OracleProfiler.MyControl.GridParametri();
            this.cboStored = new System.Windows.Forms.ComboBox();
            this.lblStored = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblOwner
            // 
            this.lblOwner.AutoSize = true;
            this.lblOwner.Location = new System.Drawing.Point(13, 17);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(41, 13);
            this.lblOwner.TabIndex = 0;
            this.lblOwner.Text = "Owner:";
            // 
            // cboOwner
            // 
            this.cboOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOwner.FormattingEnabled = true;
            this.cboOwner.Location = new System.Drawing.Point(78, 13);
            this.cboOwner.Name = "cboOwner";
            this.cboOwner.Size = new System.Drawing.Size(181, 21);
            this.cboOwner.TabIndex = 1;
            this.cboOwner.SelectedIndexChanged += new System.EventHandler(this.cboOwner_SelectedIndexChanged);
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(351, 236);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 9;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(432, 236);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // GridObj
            // 
            this.GridObj.DataSource = null;
            this.GridObj.Location = new System.Drawing.Point(12, 94);
            this.GridObj.Name = "GridObj";
            this.GridObj.Size = new System.Drawing.Size(495, 126);
            this.GridObj.TabIndex = 7;
            // 
            // cboStored
            // 
            this.cboStored.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStored.FormattingEnabled = true;
            this.cboStored.Location = new System.Drawing.Point(78, 41);
            this.cboStored.Name = "cboStored";
            this.cboStored.Size = new System.Drawing.Size(266, 21);
            this.cboStored.TabIndex = 6;
            this.cboStored.SelectedIndexChanged += new System.EventHandler(this.cboStored_SelectedIndexChanged);
            // 
            // lblStored
            // 
            this.lblStored.AutoSize = true;
            this.lblStored.Location = new System.Drawing.Point(13, 45);
            this.lblStored.Name = "lblStored";
            this.lblStored.Size = new System.Drawing.Size(59, 13);
            this.lblStored.TabIndex = 5;
            this.lblStored.Text = "Procedure:";
            // 
            // FrmStored
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(518, 269);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.GridObj);
            this.Controls.Add(this.cboStored);
            this.Controls.Add(this.lblStored);
            this.Controls.Add(this.cboOwner);
            this.Controls.Add(this.lblOwner);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmStored";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stored Procedure";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.ComboBox cboOwner;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        /// <summary>
        /// Its Tag holds the procedure name last loaded, as read in cboStored_SelectedIndexChanged
        /// and cleared on an owner change.
        /// </summary>
        private OracleProfiler.MyControl.GridParametri GridObj;
        private System.Windows.Forms.ComboBox cboStored;
        private System.Windows.Forms.Label lblStored;
        #endregion
    }
}
