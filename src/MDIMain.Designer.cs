namespace OracleProfiler
{
    partial class MDIMain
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
            this.mnNewSQL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnStored = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnMain
            // 
            this.mnMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnFile,
            this.mnWindow,
            this.mnHelp});
            this.mnMain.Location = new System.Drawing.Point(0, 0);
            this.mnMain.MdiWindowListItem = this.mnWindow;
            this.mnMain.Name = "mnMain";
            this.mnMain.Size = new System.Drawing.Size(800, 24);
            this.mnMain.TabIndex = 0;
            // 
            // mnFile
            // 
            this.mnFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNewSQL,
            this.mnOpenFile,
            this.mnStored,
            this.mnSep1,
            this.mnExit});
            this.mnFile.Name = "mnFile";
            this.mnFile.Size = new System.Drawing.Size(37, 20);
            this.mnFile.Text = "&File";
            // 
            // mnNewSQL
            // 
            this.mnNewSQL.Image = global::OracleProfiler.Properties.Resources.NewDocument;
            this.mnNewSQL.Name = "mnNewSQL";
            this.mnNewSQL.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnNewSQL.Size = new System.Drawing.Size(210, 22);
            this.mnNewSQL.Text = "&New SQL Window";
            this.mnNewSQL.Click += new System.EventHandler(this.mnNewSQL_Click);
            // 
            // mnOpenFile
            // 
            this.mnOpenFile.Image = global::OracleProfiler.Properties.Resources.OpenFolder;
            this.mnOpenFile.Name = "mnOpenFile";
            this.mnOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnOpenFile.Size = new System.Drawing.Size(210, 22);
            this.mnOpenFile.Text = "&Open File..";
            this.mnOpenFile.Click += new System.EventHandler(this.mnOpenFile_Click);
            // 
            // mnStored
            // 
            this.mnStored.Image = global::OracleProfiler.Properties.Resources.FormRun;
            this.mnStored.Name = "mnStored";
            this.mnStored.Size = new System.Drawing.Size(210, 22);
            this.mnStored.Text = "&Stored Procedure Client";
            this.mnStored.Click += new System.EventHandler(this.mnStored_Click);
            // 
            // mnSep1
            // 
            this.mnSep1.Name = "mnSep1";
            this.mnSep1.Size = new System.Drawing.Size(207, 6);
            // 
            // mnExit
            // 
            this.mnExit.Name = "mnExit";
            this.mnExit.Size = new System.Drawing.Size(152, 22);
            this.mnExit.Text = "E&xit";
            this.mnExit.Click += new System.EventHandler(this.mnExit_Click);
            // 
            // mnWindow
            // 
            this.mnWindow.Name = "mnWindow";
            this.mnWindow.Size = new System.Drawing.Size(37, 20);
            this.mnWindow.Text = "&Window";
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
            this.stsMain.Location = new System.Drawing.Point(0, 578);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(800, 22);
            this.stsMain.TabIndex = 1;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(0, 17);
            // 
            // MDIMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.mnMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnMain;
            this.Name = "MDIMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Client";
            this.Load += new System.EventHandler(this.MDIMain_Load);
            this.mnMain.ResumeLayout(false);
            this.mnMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnMain;
        private System.Windows.Forms.ToolStripMenuItem mnFile;
        private System.Windows.Forms.ToolStripMenuItem mnNewSQL;
        private System.Windows.Forms.ToolStripMenuItem mnOpenFile;
        private System.Windows.Forms.ToolStripMenuItem mnStored;
        private System.Windows.Forms.ToolStripSeparator mnSep1;
        private System.Windows.Forms.ToolStripMenuItem mnExit;
        private System.Windows.Forms.ToolStripMenuItem mnWindow;
        private System.Windows.Forms.ToolStripMenuItem mnHelp;
        private System.Windows.Forms.ToolStripMenuItem mnAbout;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblDatabase;
    }
}
