namespace OracleProfiler
{
    partial class FrmJobManager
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
            this.mnMain = new System.Windows.Forms.MenuStrip();
            this.mnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnJob = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRun = new System.Windows.Forms.ToolStripMenuItem();
            this.mnStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDisable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDrop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.GridJob = new System.Windows.Forms.DataGridView();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridJob)).BeginInit();
            this.SuspendLayout();
            // 
            // mnMain
            // 
            this.mnMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnFile,
            this.mnJob,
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
            // mnJob
            // 
            this.mnJob.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNew,
            this.mnEdit,
            this.mnSep1,
            this.mnRun,
            this.mnStop,
            this.mnEnable,
            this.mnDisable,
            this.mnDrop,
            this.mnSep2,
            this.mnHistory,
            this.mnRefresh});
            this.mnJob.Name = "mnJob";
            this.mnJob.Size = new System.Drawing.Size(37, 20);
            this.mnJob.Text = "&Job";
            // 
            // mnNew
            // 
            this.mnNew.Name = "mnNew";
            this.mnNew.Size = new System.Drawing.Size(152, 22);
            this.mnNew.Text = "&New..";
            this.mnNew.Click += new System.EventHandler(this.mnNew_Click);
            // 
            // mnEdit
            // 
            this.mnEdit.Name = "mnEdit";
            this.mnEdit.Size = new System.Drawing.Size(152, 22);
            this.mnEdit.Text = "&Edit..";
            this.mnEdit.Click += new System.EventHandler(this.mnEdit_Click);
            // 
            // mnSep1
            // 
            this.mnSep1.Name = "mnSep1";
            this.mnSep1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnRun
            // 
            this.mnRun.Name = "mnRun";
            this.mnRun.Size = new System.Drawing.Size(152, 22);
            this.mnRun.Text = "&Run";
            this.mnRun.Click += new System.EventHandler(this.mnRun_Click);
            // 
            // mnStop
            // 
            this.mnStop.Name = "mnStop";
            this.mnStop.Size = new System.Drawing.Size(152, 22);
            this.mnStop.Text = "&Stop";
            this.mnStop.Click += new System.EventHandler(this.mnStop_Click);
            // 
            // mnEnable
            // 
            this.mnEnable.Name = "mnEnable";
            this.mnEnable.Size = new System.Drawing.Size(152, 22);
            this.mnEnable.Text = "En&able";
            this.mnEnable.Click += new System.EventHandler(this.mnEnable_Click);
            // 
            // mnDisable
            // 
            this.mnDisable.Name = "mnDisable";
            this.mnDisable.Size = new System.Drawing.Size(152, 22);
            this.mnDisable.Text = "&Disable";
            this.mnDisable.Click += new System.EventHandler(this.mnDisable_Click);
            // 
            // mnDrop
            // 
            this.mnDrop.Name = "mnDrop";
            this.mnDrop.Size = new System.Drawing.Size(152, 22);
            this.mnDrop.Text = "Dro&p";
            this.mnDrop.Click += new System.EventHandler(this.mnDrop_Click);
            // 
            // mnSep2
            // 
            this.mnSep2.Name = "mnSep2";
            this.mnSep2.Size = new System.Drawing.Size(149, 6);
            // 
            // mnHistory
            // 
            this.mnHistory.Name = "mnHistory";
            this.mnHistory.Size = new System.Drawing.Size(152, 22);
            this.mnHistory.Text = "&History..";
            this.mnHistory.Click += new System.EventHandler(this.mnHistory_Click);
            // 
            // mnRefresh
            // 
            this.mnRefresh.Name = "mnRefresh";
            this.mnRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnRefresh.Size = new System.Drawing.Size(152, 22);
            this.mnRefresh.Text = "Re&fresh";
            this.mnRefresh.Click += new System.EventHandler(this.mnRefresh_Click);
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
            this.lblDatabase});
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
            // GridJob
            // 
            this.GridJob.AllowUserToAddRows = false;
            this.GridJob.AllowUserToDeleteRows = false;
            this.GridJob.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridJob.Location = new System.Drawing.Point(0, 24);
            this.GridJob.MultiSelect = false;
            this.GridJob.Name = "GridJob";
            this.GridJob.ReadOnly = true;
            this.GridJob.RowHeadersVisible = false;
            this.GridJob.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridJob.Size = new System.Drawing.Size(800, 454);
            this.GridJob.TabIndex = 2;
            this.GridJob.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridJob_CellDoubleClick);
            // 
            // FrmJobManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.GridJob);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnMain);
            this.MainMenuStrip = this.mnMain;
            this.Name = "FrmJobManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JOB Manager";
            this.Load += new System.EventHandler(this.FrmJobManager_Load);
            this.mnMain.ResumeLayout(false);
            this.mnMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridJob)).EndInit();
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
        private System.Windows.Forms.ToolStripMenuItem mnJob;
        private System.Windows.Forms.ToolStripMenuItem mnNew;
        private System.Windows.Forms.ToolStripMenuItem mnEdit;
        private System.Windows.Forms.ToolStripSeparator mnSep1;
        private System.Windows.Forms.ToolStripMenuItem mnRun;
        private System.Windows.Forms.ToolStripMenuItem mnStop;
        private System.Windows.Forms.ToolStripMenuItem mnEnable;
        private System.Windows.Forms.ToolStripMenuItem mnDisable;
        private System.Windows.Forms.ToolStripMenuItem mnDrop;
        private System.Windows.Forms.ToolStripSeparator mnSep2;
        private System.Windows.Forms.ToolStripMenuItem mnHistory;
        private System.Windows.Forms.ToolStripMenuItem mnRefresh;
        internal System.Windows.Forms.DataGridView GridJob;
    }
}
