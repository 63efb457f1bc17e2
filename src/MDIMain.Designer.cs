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
            this.components = new System.ComponentModel.Container();
            this.treeExplorer = new System.Windows.Forms.TreeView();
            this.mnuExplorer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnScript = new System.Windows.Forms.ToolStripMenuItem();
            this.mnInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewTable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewProcedure = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewFunction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewPackage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewSequence = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewSynonym = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewDBLink = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewPrimaryKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewUniqueIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNewForeignKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCompile = new System.Windows.Forms.ToolStripMenuItem();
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
            this.mnuExplorer.SuspendLayout();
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
            // treeExplorer
            // 
            this.treeExplorer.ContextMenuStrip = this.mnuExplorer;
            this.treeExplorer.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeExplorer.HideSelection = false;
            this.treeExplorer.Location = new System.Drawing.Point(0, 24);
            this.treeExplorer.Name = "treeExplorer";
            this.treeExplorer.Size = new System.Drawing.Size(220, 554);
            this.treeExplorer.TabIndex = 2;
            this.treeExplorer.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeExplorer_BeforeExpand);
            this.treeExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeExplorer_MouseDown);
            // 
            // mnuExplorer
            // 
            this.mnuExplorer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnScript,
            this.mnInfo,
            this.mnNew,
            this.mnCompile});
            this.mnuExplorer.Name = "mnuExplorer";
            this.mnuExplorer.Size = new System.Drawing.Size(200, 92);
            this.mnuExplorer.Opening += new System.ComponentModel.CancelEventHandler(this.mnuExplorer_Opening);
            // 
            // mnScript
            // 
            this.mnScript.Name = "mnScript";
            this.mnScript.Size = new System.Drawing.Size(199, 22);
            this.mnScript.Text = "&Script";
            this.mnScript.Click += new System.EventHandler(this.mnScript_Click);
            // 
            // mnInfo
            // 
            this.mnInfo.Name = "mnInfo";
            this.mnInfo.Size = new System.Drawing.Size(199, 22);
            this.mnInfo.Text = "&Info";
            this.mnInfo.Click += new System.EventHandler(this.mnInfo_Click);
            // 
            // mnNew
            // 
            this.mnNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNewTable,
            this.mnNewView,
            this.mnNewProcedure,
            this.mnNewFunction,
            this.mnNewPackage,
            this.mnNewSequence,
            this.mnNewTrigger,
            this.mnNewSynonym,
            this.mnNewDBLink,
            this.mnNewPrimaryKey,
            this.mnNewUniqueIndex,
            this.mnNewIndex,
            this.mnNewForeignKey});
            this.mnNew.Name = "mnNew";
            this.mnNew.Size = new System.Drawing.Size(199, 22);
            this.mnNew.Text = "&New";
            // 
            // mnNewTable
            // 
            this.mnNewTable.Name = "mnNewTable";
            this.mnNewTable.Size = new System.Drawing.Size(150, 22);
            this.mnNewTable.Tag = "TABLE";
            this.mnNewTable.Text = "Table";
            this.mnNewTable.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewView
            // 
            this.mnNewView.Name = "mnNewView";
            this.mnNewView.Size = new System.Drawing.Size(150, 22);
            this.mnNewView.Tag = "VIEW";
            this.mnNewView.Text = "View";
            this.mnNewView.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewProcedure
            // 
            this.mnNewProcedure.Name = "mnNewProcedure";
            this.mnNewProcedure.Size = new System.Drawing.Size(150, 22);
            this.mnNewProcedure.Tag = "PROCEDURE";
            this.mnNewProcedure.Text = "Procedure";
            this.mnNewProcedure.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewFunction
            // 
            this.mnNewFunction.Name = "mnNewFunction";
            this.mnNewFunction.Size = new System.Drawing.Size(150, 22);
            this.mnNewFunction.Tag = "FUNCTION";
            this.mnNewFunction.Text = "Function";
            this.mnNewFunction.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewPackage
            // 
            this.mnNewPackage.Name = "mnNewPackage";
            this.mnNewPackage.Size = new System.Drawing.Size(150, 22);
            this.mnNewPackage.Tag = "PACKAGE";
            this.mnNewPackage.Text = "Package";
            this.mnNewPackage.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewSequence
            // 
            this.mnNewSequence.Name = "mnNewSequence";
            this.mnNewSequence.Size = new System.Drawing.Size(150, 22);
            this.mnNewSequence.Tag = "SEQUENCE";
            this.mnNewSequence.Text = "Sequence";
            this.mnNewSequence.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewTrigger
            // 
            this.mnNewTrigger.Name = "mnNewTrigger";
            this.mnNewTrigger.Size = new System.Drawing.Size(150, 22);
            this.mnNewTrigger.Tag = "TRIGGER";
            this.mnNewTrigger.Text = "Trigger";
            this.mnNewTrigger.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewSynonym
            // 
            this.mnNewSynonym.Name = "mnNewSynonym";
            this.mnNewSynonym.Size = new System.Drawing.Size(150, 22);
            this.mnNewSynonym.Tag = "SYNONYM";
            this.mnNewSynonym.Text = "Synonym";
            this.mnNewSynonym.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewDBLink
            // 
            this.mnNewDBLink.Name = "mnNewDBLink";
            this.mnNewDBLink.Size = new System.Drawing.Size(150, 22);
            this.mnNewDBLink.Tag = "DATABASE LINK";
            this.mnNewDBLink.Text = "Database Link";
            this.mnNewDBLink.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewPrimaryKey
            // 
            this.mnNewPrimaryKey.Name = "mnNewPrimaryKey";
            this.mnNewPrimaryKey.Size = new System.Drawing.Size(150, 22);
            this.mnNewPrimaryKey.Tag = "PRIMARY KEY";
            this.mnNewPrimaryKey.Text = "Primary Key";
            this.mnNewPrimaryKey.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewUniqueIndex
            // 
            this.mnNewUniqueIndex.Name = "mnNewUniqueIndex";
            this.mnNewUniqueIndex.Size = new System.Drawing.Size(150, 22);
            this.mnNewUniqueIndex.Tag = "UNIQUE INDEX";
            this.mnNewUniqueIndex.Text = "Unique Index";
            this.mnNewUniqueIndex.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewIndex
            // 
            this.mnNewIndex.Name = "mnNewIndex";
            this.mnNewIndex.Size = new System.Drawing.Size(150, 22);
            this.mnNewIndex.Tag = "INDEX";
            this.mnNewIndex.Text = "Index";
            this.mnNewIndex.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnNewForeignKey
            // 
            this.mnNewForeignKey.Name = "mnNewForeignKey";
            this.mnNewForeignKey.Size = new System.Drawing.Size(150, 22);
            this.mnNewForeignKey.Tag = "FOREIGN KEY";
            this.mnNewForeignKey.Text = "Foreign Key";
            this.mnNewForeignKey.Click += new System.EventHandler(this.mnNewItem_Click);
            // 
            // mnCompile
            // 
            this.mnCompile.Name = "mnCompile";
            this.mnCompile.Size = new System.Drawing.Size(199, 22);
            this.mnCompile.Text = "&Compile invalid objects";
            this.mnCompile.Click += new System.EventHandler(this.mnCompile_Click);
            // 
            // MDIMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.treeExplorer);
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
            this.mnuExplorer.ResumeLayout(false);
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
        private System.Windows.Forms.TreeView treeExplorer;
        private System.Windows.Forms.ContextMenuStrip mnuExplorer;
        private System.Windows.Forms.ToolStripMenuItem mnScript;
        private System.Windows.Forms.ToolStripMenuItem mnInfo;
        private System.Windows.Forms.ToolStripMenuItem mnNew;
        private System.Windows.Forms.ToolStripMenuItem mnNewTable;
        private System.Windows.Forms.ToolStripMenuItem mnNewView;
        private System.Windows.Forms.ToolStripMenuItem mnNewProcedure;
        private System.Windows.Forms.ToolStripMenuItem mnNewFunction;
        private System.Windows.Forms.ToolStripMenuItem mnNewPackage;
        private System.Windows.Forms.ToolStripMenuItem mnNewSequence;
        private System.Windows.Forms.ToolStripMenuItem mnNewTrigger;
        private System.Windows.Forms.ToolStripMenuItem mnNewSynonym;
        private System.Windows.Forms.ToolStripMenuItem mnNewDBLink;
        private System.Windows.Forms.ToolStripMenuItem mnNewPrimaryKey;
        private System.Windows.Forms.ToolStripMenuItem mnNewUniqueIndex;
        private System.Windows.Forms.ToolStripMenuItem mnNewIndex;
        private System.Windows.Forms.ToolStripMenuItem mnNewForeignKey;
        private System.Windows.Forms.ToolStripMenuItem mnCompile;
    }
}
