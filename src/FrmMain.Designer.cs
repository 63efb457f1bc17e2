namespace OracleProfiler
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsStart = new System.Windows.Forms.ToolStripButton();
            this.tsStop = new System.Windows.Forms.ToolStripButton();
            this.tsClear = new System.Windows.Forms.ToolStripButton();
            this.tsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsScomponi = new System.Windows.Forms.ToolStripButton();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.grdFiltri = new System.Windows.Forms.DataGridView();
            this.colCampo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colConfronto = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colWhere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSchemi = new System.Windows.Forms.Label();
            this.txtSchemi = new System.Windows.Forms.TextBox();
            this.splitTrace = new System.Windows.Forms.SplitContainer();
            this.grdTrace = new System.Windows.Forms.DataGridView();
            this.splitDettaglio = new System.Windows.Forms.SplitContainer();
            this.lvEventi = new System.Windows.Forms.ListView();
            this.colOra = new System.Windows.Forms.ColumnHeader();
            this.colTipo = new System.Windows.Forms.ColumnHeader();
            this.colValore = new System.Windows.Forms.ColumnHeader();
            this.colHash = new System.Windows.Forms.ColumnHeader();
            this.colProgram = new System.Windows.Forms.ColumnHeader();
            this.colSql = new System.Windows.Forms.ColumnHeader();
            this.txtSql = new System.Windows.Forms.TextBox();
            this.lblTempi = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblErrore = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrTrace = new System.Windows.Forms.Timer(this.components);
            this.mnMain = new System.Windows.Forms.MenuStrip();
            this.mnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFiltri)).BeginInit();
            this.splitTrace.Panel1.SuspendLayout();
            this.splitTrace.Panel2.SuspendLayout();
            this.splitTrace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTrace)).BeginInit();
            this.splitDettaglio.Panel1.SuspendLayout();
            this.splitDettaglio.Panel2.SuspendLayout();
            this.splitDettaglio.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnMain
            // 
            this.mnMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnFile,
            this.mnHelp});
            this.mnMain.Location = new System.Drawing.Point(0, 0);
            this.mnMain.Name = "mnMain";
            this.mnMain.Size = new System.Drawing.Size(800, 24);
            this.mnMain.TabIndex = 0;
            // 
            // mnFile
            // 
            this.mnFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnExit});
            this.mnFile.Name = "mnFile";
            this.mnFile.Size = new System.Drawing.Size(37, 20);
            this.mnFile.Text = "&File";
            // 
            // mnExit
            // 
            this.mnExit.Name = "mnExit";
            this.mnExit.Size = new System.Drawing.Size(152, 22);
            this.mnExit.Text = "E&xit";
            this.mnExit.Click += new System.EventHandler(this.mnExit_Click);
            // 
            // mnHelp
            // 
            this.mnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAbout});
            this.mnHelp.Name = "mnHelp";
            this.mnHelp.Size = new System.Drawing.Size(37, 20);
            this.mnHelp.Text = "&Help";
            // 
            // mnAbout
            // 
            this.mnAbout.Name = "mnAbout";
            this.mnAbout.Size = new System.Drawing.Size(152, 22);
            this.mnAbout.Text = "&About..";
            this.mnAbout.Click += new System.EventHandler(this.mnAbout_Click);
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDatabase,
            this.lblTempi,
            this.lblErrore});
            this.stsMain.Location = new System.Drawing.Point(0, 478);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(800, 22);
            this.stsMain.TabIndex = 1;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(0, 17);
            // 
            // lblTempi
            // 
            this.lblTempi.Name = "lblTempi";
            this.lblTempi.Size = new System.Drawing.Size(0, 17);
            // 
            // lblErrore
            // 
            this.lblErrore.ForeColor = System.Drawing.Color.Red;
            this.lblErrore.Name = "lblErrore";
            this.lblErrore.Size = new System.Drawing.Size(0, 17);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStart,
            this.tsStop,
            this.tsClear,
            this.tsSep1,
            this.tsScomponi});
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(800, 25);
            this.tsMain.TabIndex = 2;
            // 
            // tsStart
            // 
            this.tsStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsStart.Name = "tsStart";
            this.tsStart.Size = new System.Drawing.Size(35, 22);
            this.tsStart.Text = "Start";
            this.tsStart.Click += new System.EventHandler(this.tsStart_Click);
            // 
            // tsStop
            // 
            this.tsStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsStop.Enabled = false;
            this.tsStop.Name = "tsStop";
            this.tsStop.Size = new System.Drawing.Size(35, 22);
            this.tsStop.Text = "Stop";
            this.tsStop.Click += new System.EventHandler(this.tsStop_Click);
            // 
            // tsClear
            // 
            this.tsClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsClear.Name = "tsClear";
            this.tsClear.Size = new System.Drawing.Size(38, 22);
            this.tsClear.Text = "Clear";
            this.tsClear.Click += new System.EventHandler(this.tsClear_Click);
            // 
            // tsSep1
            // 
            this.tsSep1.Name = "tsSep1";
            this.tsSep1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsScomponi
            // 
            this.tsScomponi.CheckOnClick = true;
            this.tsScomponi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsScomponi.Name = "tsScomponi";
            this.tsScomponi.Size = new System.Drawing.Size(70, 22);
            this.tsScomponi.Text = "Subqueries";
            this.tsScomponi.CheckedChanged += new System.EventHandler(this.tsScomponi_CheckedChanged);
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 49);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.grdFiltri);
            this.splitMain.Panel1.Controls.Add(this.lblSchemi);
            this.splitMain.Panel1.Controls.Add(this.txtSchemi);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.splitTrace);
            this.splitMain.Size = new System.Drawing.Size(800, 429);
            this.splitMain.SplitterDistance = 260;
            this.splitMain.TabIndex = 3;
            // 
            // grdFiltri
            // 
            this.grdFiltri.AllowUserToAddRows = false;
            this.grdFiltri.AllowUserToDeleteRows = false;
            this.grdFiltri.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCampo,
            this.colSelect,
            this.colConfronto,
            this.colWhere});
            this.grdFiltri.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFiltri.Location = new System.Drawing.Point(0, 0);
            this.grdFiltri.Name = "grdFiltri";
            this.grdFiltri.RowHeadersVisible = false;
            this.grdFiltri.Size = new System.Drawing.Size(260, 376);
            this.grdFiltri.TabIndex = 0;
            this.grdFiltri.CurrentCellDirtyStateChanged += new System.EventHandler(this.grdFiltri_CurrentCellDirtyStateChanged);
            // 
            // colCampo
            // 
            this.colCampo.HeaderText = "Column";
            this.colCampo.Name = "colCampo";
            this.colCampo.ReadOnly = true;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "Show";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 40;
            // 
            // colConfronto
            // 
            this.colConfronto.HeaderText = "Compare";
            this.colConfronto.Name = "colConfronto";
            this.colConfronto.Width = 50;
            // 
            // colWhere
            // 
            this.colWhere.HeaderText = "Where";
            this.colWhere.Name = "colWhere";
            // 
            // lblSchemi
            // 
            this.lblSchemi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSchemi.Location = new System.Drawing.Point(0, 358);
            this.lblSchemi.Name = "lblSchemi";
            this.lblSchemi.Size = new System.Drawing.Size(260, 18);
            this.lblSchemi.TabIndex = 2;
            this.lblSchemi.Text = "Excluded schemas (comma separated):";
            // 
            // txtSchemi
            // 
            this.txtSchemi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSchemi.Location = new System.Drawing.Point(0, 376);
            this.txtSchemi.Name = "txtSchemi";
            this.txtSchemi.Size = new System.Drawing.Size(260, 20);
            this.txtSchemi.TabIndex = 1;
            // 
            // splitTrace
            // 
            this.splitTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTrace.Location = new System.Drawing.Point(0, 0);
            this.splitTrace.Name = "splitTrace";
            this.splitTrace.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitTrace.Panel1
            // 
            this.splitTrace.Panel1.Controls.Add(this.grdTrace);
            // 
            // splitTrace.Panel2
            // 
            this.splitTrace.Panel2.Controls.Add(this.splitDettaglio);
            this.splitTrace.Size = new System.Drawing.Size(536, 429);
            this.splitTrace.SplitterDistance = 220;
            this.splitTrace.TabIndex = 0;
            // 
            // grdTrace
            // 
            this.grdTrace.AllowUserToAddRows = false;
            this.grdTrace.AllowUserToDeleteRows = false;
            this.grdTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTrace.Location = new System.Drawing.Point(0, 0);
            this.grdTrace.MultiSelect = false;
            this.grdTrace.Name = "grdTrace";
            this.grdTrace.ReadOnly = true;
            this.grdTrace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdTrace.Size = new System.Drawing.Size(536, 220);
            this.grdTrace.TabIndex = 0;
            this.grdTrace.SelectionChanged += new System.EventHandler(this.grdTrace_SelectionChanged);
            // 
            // splitDettaglio
            // 
            this.splitDettaglio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDettaglio.Location = new System.Drawing.Point(0, 0);
            this.splitDettaglio.Name = "splitDettaglio";
            // 
            // splitDettaglio.Panel1
            // 
            this.splitDettaglio.Panel1.Controls.Add(this.lvEventi);
            // 
            // splitDettaglio.Panel2
            // 
            this.splitDettaglio.Panel2.Controls.Add(this.txtSql);
            this.splitDettaglio.Size = new System.Drawing.Size(536, 205);
            this.splitDettaglio.SplitterDistance = 268;
            this.splitDettaglio.TabIndex = 0;
            // 
            // lvEventi
            // 
            this.lvEventi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOra,
            this.colTipo,
            this.colValore,
            this.colHash,
            this.colProgram,
            this.colSql});
            this.lvEventi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEventi.FullRowSelect = true;
            this.lvEventi.Location = new System.Drawing.Point(0, 0);
            this.lvEventi.Name = "lvEventi";
            this.lvEventi.Size = new System.Drawing.Size(268, 205);
            this.lvEventi.TabIndex = 0;
            this.lvEventi.UseCompatibleStateImageBehavior = false;
            this.lvEventi.View = System.Windows.Forms.View.Details;
            // 
            // colOra
            // 
            this.colOra.Text = "Active";
            this.colOra.Width = 120;
            // 
            // colTipo
            // 
            this.colTipo.Text = "Event";
            this.colTipo.Width = 70;
            // 
            // colValore
            // 
            this.colValore.Text = "Exec/Sec";
            // 
            // colHash
            // 
            this.colHash.Text = "Hash";
            this.colHash.Width = 80;
            // 
            // colProgram
            // 
            this.colProgram.Text = "Program";
            this.colProgram.Width = 80;
            // 
            // colSql
            // 
            this.colSql.Text = "SQL";
            this.colSql.Width = 300;
            // 
            // txtSql
            // 
            this.txtSql.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSql.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtSql.Location = new System.Drawing.Point(0, 0);
            this.txtSql.Multiline = true;
            this.txtSql.Name = "txtSql";
            this.txtSql.ReadOnly = true;
            this.txtSql.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSql.Size = new System.Drawing.Size(264, 205);
            this.txtSql.TabIndex = 0;
            this.txtSql.WordWrap = false;
            // 
            // tmrTrace
            // 
            this.tmrTrace.Interval = 1000;
            this.tmrTrace.Tick += new System.EventHandler(this.tmrTrace_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnMain);
            this.MainMenuStrip = this.mnMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profiler";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.mnMain.ResumeLayout(false);
            this.mnMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel1.PerformLayout();
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFiltri)).EndInit();
            this.splitTrace.Panel1.ResumeLayout(false);
            this.splitTrace.Panel2.ResumeLayout(false);
            this.splitTrace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTrace)).EndInit();
            this.splitDettaglio.Panel1.ResumeLayout(false);
            this.splitDettaglio.Panel2.ResumeLayout(false);
            this.splitDettaglio.Panel2.PerformLayout();
            this.splitDettaglio.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnMain;
        private System.Windows.Forms.ToolStripMenuItem mnFile;
        private System.Windows.Forms.ToolStripMenuItem mnExit;
        private System.Windows.Forms.ToolStripMenuItem mnHelp;
        private System.Windows.Forms.ToolStripMenuItem mnAbout;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblDatabase;
        internal System.Windows.Forms.ToolStripStatusLabel lblTempi;
        internal System.Windows.Forms.ToolStripStatusLabel lblErrore;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsStart;
        private System.Windows.Forms.ToolStripButton tsStop;
        private System.Windows.Forms.ToolStripButton tsClear;
        private System.Windows.Forms.ToolStripSeparator tsSep1;
        internal System.Windows.Forms.ToolStripButton tsScomponi;
        private System.Windows.Forms.SplitContainer splitMain;
        internal System.Windows.Forms.DataGridView grdFiltri;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCampo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colConfronto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWhere;
        private System.Windows.Forms.Label lblSchemi;
        internal System.Windows.Forms.TextBox txtSchemi;
        private System.Windows.Forms.SplitContainer splitTrace;
        internal System.Windows.Forms.DataGridView grdTrace;
        private System.Windows.Forms.SplitContainer splitDettaglio;
        internal System.Windows.Forms.ListView lvEventi;
        private System.Windows.Forms.ColumnHeader colOra;
        private System.Windows.Forms.ColumnHeader colTipo;
        private System.Windows.Forms.ColumnHeader colValore;
        private System.Windows.Forms.ColumnHeader colHash;
        private System.Windows.Forms.ColumnHeader colProgram;
        private System.Windows.Forms.ColumnHeader colSql;
        internal System.Windows.Forms.TextBox txtSql;
        private System.Windows.Forms.Timer tmrTrace;
    }
}
