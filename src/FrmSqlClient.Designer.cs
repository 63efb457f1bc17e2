using OracleProfiler.MyControl;
namespace OracleProfiler
{
    partial class FrmSqlClient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSqlClient));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolNew = new System.Windows.Forms.ToolStripButton();
            this.toolOpen = new System.Windows.Forms.ToolStripButton();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolEsegui = new System.Windows.Forms.ToolStripButton();
            this.toolFormatter = new System.Windows.Forms.ToolStripButton();
            this.toolRemCom = new System.Windows.Forms.ToolStripButton();
            this.toolGetBlock = new System.Windows.Forms.ToolStripButton();
            this.toolSaveBlock = new System.Windows.Forms.ToolStripButton();
            this.toolCreaJOB = new System.Windows.Forms.ToolStripButton();
            this.txtSQL = new OracleProfiler.MyControl.SQLEditor();
            this.grigliaDati = new System.Windows.Forms.DataGridView();
            this.mnGriglia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrintToPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.DlgSalva = new System.Windows.Forms.SaveFileDialog();
            this.SetPrintDialog = new System.Windows.Forms.PrintDialog();
            this.PreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.status = new System.Windows.Forms.StatusStrip();
            this.lblstatus = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grigliaDati)).BeginInit();
            this.mnGriglia.SuspendLayout();
            this.status.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.txtSQL);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grigliaDati);
            this.splitContainer1.Size = new System.Drawing.Size(596, 293);
            this.splitContainer1.SplitterDistance = 176;
            this.splitContainer1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNew,
            this.toolOpen,
            this.toolSave,
            this.toolEsegui,
            this.toolFormatter,
            this.toolRemCom,
            this.toolGetBlock,
            this.toolSaveBlock,
            this.toolCreaJOB});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(596, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolNew
            // 
            this.toolNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolNew.Image = global::OracleProfiler.Properties.Resources.NewDocument;
            this.toolNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNew.Name = "toolNew";
            this.toolNew.Size = new System.Drawing.Size(23, 22);
            this.toolNew.Text = "New";
            this.toolNew.Click += new System.EventHandler(this.toolNew_Click);
            // 
            // toolOpen
            // 
            this.toolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOpen.Image = global::OracleProfiler.Properties.Resources.OpenFolder;
            this.toolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOpen.Name = "toolOpen";
            this.toolOpen.Size = new System.Drawing.Size(23, 22);
            this.toolOpen.Text = "Open File..";
            this.toolOpen.Click += new System.EventHandler(this.toolOpen_Click);
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = global::OracleProfiler.Properties.Resources.Save;
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(23, 22);
            this.toolSave.Text = "Save";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolEsegui
            // 
            this.toolEsegui.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEsegui.Image = global::OracleProfiler.Properties.Resources.FormRun;
            this.toolEsegui.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEsegui.Name = "toolEsegui";
            this.toolEsegui.Size = new System.Drawing.Size(23, 22);
            this.toolEsegui.Text = "toolStripButton1";
            this.toolEsegui.ToolTipText = "Execute";
            this.toolEsegui.Click += new System.EventHandler(this.toolEsegui_Click);
            // 
            // toolFormatter
            // 
            this.toolFormatter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFormatter.Image = ((System.Drawing.Image)(resources.GetObject("toolFormatter.Image")));
            this.toolFormatter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFormatter.Name = "toolFormatter";
            this.toolFormatter.Size = new System.Drawing.Size(23, 22);
            this.toolFormatter.Text = "SQL Format";
            this.toolFormatter.Click += new System.EventHandler(this.toolFormatter_Click);
            // 
            // toolRemCom
            // 
            this.toolRemCom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRemCom.Image = global::OracleProfiler.Properties.Resources.comments;
            this.toolRemCom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRemCom.Name = "toolRemCom";
            this.toolRemCom.Size = new System.Drawing.Size(23, 22);
            this.toolRemCom.Text = "toolStripButton1";
            this.toolRemCom.ToolTipText = "Remove Comments";
            this.toolRemCom.Click += new System.EventHandler(this.toolRemCom_Click);
            // 
            // toolGetBlock
            // 
            this.toolGetBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolGetBlock.Image = global::OracleProfiler.Properties.Resources.save1;
            this.toolGetBlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGetBlock.Name = "toolGetBlock";
            this.toolGetBlock.Size = new System.Drawing.Size(23, 22);
            this.toolGetBlock.Text = "Get sql block";
            this.toolGetBlock.ToolTipText = "Get sql block";
            this.toolGetBlock.Click += new System.EventHandler(this.toolGetBlock_Click);
            // 
            // toolSaveBlock
            // 
            this.toolSaveBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSaveBlock.Image = global::OracleProfiler.Properties.Resources.leggi;
            this.toolSaveBlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSaveBlock.Name = "toolSaveBlock";
            this.toolSaveBlock.Size = new System.Drawing.Size(23, 22);
            this.toolSaveBlock.Text = "Save sql block";
            this.toolSaveBlock.Click += new System.EventHandler(this.toolSaveBlock_Click);
            // 
            // toolCreaJOB
            // 
            this.toolCreaJOB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolCreaJOB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCreaJOB.Name = "toolCreaJOB";
            this.toolCreaJOB.Size = new System.Drawing.Size(30, 22);
            this.toolCreaJOB.Text = "JOB";
            this.toolCreaJOB.ToolTipText = "Create JOB";
            this.toolCreaJOB.Click += new System.EventHandler(this.toolCreaJOB_Click);
            // 
            // txtSQL
            // 
            this.txtSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSQL.BackColor = System.Drawing.Color.White;
            this.txtSQL.CommentColor = System.Drawing.Color.Green;
            this.txtSQL.EnableLoad = true;
            this.txtSQL.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSQL.ForeColor = System.Drawing.Color.Black;
            this.txtSQL.KeyColor = System.Drawing.Color.Blue;
            this.txtSQL.Location = new System.Drawing.Point(0, 28);
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.ReadOnly = false;
            this.txtSQL.SelectedText = "";
            this.txtSQL.Size = new System.Drawing.Size(596, 148);
            this.txtSQL.StringaColor = System.Drawing.Color.Red;
            this.txtSQL.TabIndex = 0;
            // 
            // grigliaDati
            // 
            this.grigliaDati.AllowUserToAddRows = false;
            this.grigliaDati.AllowUserToDeleteRows = false;
            this.grigliaDati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grigliaDati.ContextMenuStrip = this.mnGriglia;
            this.grigliaDati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grigliaDati.Location = new System.Drawing.Point(0, 0);
            this.grigliaDati.Name = "grigliaDati";
            this.grigliaDati.RowHeadersVisible = false;
            this.grigliaDati.Size = new System.Drawing.Size(596, 113);
            this.grigliaDati.TabIndex = 0;
            this.grigliaDati.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grigliaDati_DataError);
            // 
            // mnGriglia
            // 
            this.mnGriglia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSave,
            this.mnPrint});
            this.mnGriglia.Name = "mnGriglia";
            this.mnGriglia.Size = new System.Drawing.Size(149, 48);
            // 
            // mnSave
            // 
            this.mnSave.Image = global::OracleProfiler.Properties.Resources.Save;
            this.mnSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnSave.Name = "mnSave";
            this.mnSave.Size = new System.Drawing.Size(148, 22);
            this.mnSave.Text = "Exports as...";
            this.mnSave.Click += new System.EventHandler(this.mnSave_Click);
            // 
            // mnPrint
            // 
            this.mnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnPreview,
            this.mnPrintToPrinter});
            this.mnPrint.Image = global::OracleProfiler.Properties.Resources.Print;
            this.mnPrint.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnPrint.Name = "mnPrint";
            this.mnPrint.Size = new System.Drawing.Size(148, 22);
            this.mnPrint.Text = "Print";
            // 
            // mnPreview
            // 
            this.mnPreview.Image = global::OracleProfiler.Properties.Resources.PrintPreview;
            this.mnPreview.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnPreview.Name = "mnPreview";
            this.mnPreview.Size = new System.Drawing.Size(123, 22);
            this.mnPreview.Text = "Preview";
            this.mnPreview.Click += new System.EventHandler(this.mnPreview_Click);
            // 
            // mnPrintToPrinter
            // 
            this.mnPrintToPrinter.Image = global::OracleProfiler.Properties.Resources.Print;
            this.mnPrintToPrinter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnPrintToPrinter.Name = "mnPrintToPrinter";
            this.mnPrintToPrinter.Size = new System.Drawing.Size(123, 22);
            this.mnPrintToPrinter.Text = "Print";
            this.mnPrintToPrinter.Click += new System.EventHandler(this.mnPrintToPrinter_Click);
            // 
            // SetPrintDialog
            // 
            this.SetPrintDialog.UseEXDialog = true;
            // 
            // PreviewDialog
            // 
            this.PreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.PreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.PreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.PreviewDialog.Enabled = true;
            this.PreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("PreviewDialog.Icon")));
            this.PreviewDialog.Name = "PreviewDialog";
            this.PreviewDialog.ShowIcon = false;
            this.PreviewDialog.UseAntiAlias = true;
            this.PreviewDialog.Visible = false;
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblstatus});
            this.status.Location = new System.Drawing.Point(0, 295);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(596, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // lblstatus
            // 
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(0, 17);
            // 
            // FrmSqlClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 317);
            this.Controls.Add(this.status);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSqlClient";
            this.Text = "SQL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSqlClient_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grigliaDati)).EndInit();
            this.mnGriglia.ResumeLayout(false);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private SQLEditor txtSQL;
        private System.Windows.Forms.DataGridView grigliaDati;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolEsegui;
        private System.Windows.Forms.ContextMenuStrip mnGriglia;
        private System.Windows.Forms.ToolStripMenuItem mnSave;
        private System.Windows.Forms.SaveFileDialog DlgSalva;
        private System.Windows.Forms.ToolStripButton toolFormatter;
        private System.Windows.Forms.ToolStripButton toolRemCom;
        private System.Windows.Forms.PrintDialog SetPrintDialog;
        private System.Windows.Forms.PrintPreviewDialog PreviewDialog;
        private System.Windows.Forms.ToolStripMenuItem mnPrint;
        private System.Windows.Forms.ToolStripMenuItem mnPreview;
        private System.Windows.Forms.ToolStripMenuItem mnPrintToPrinter;
        private System.Windows.Forms.ToolStripButton toolGetBlock;
        private System.Windows.Forms.ToolStripButton toolSaveBlock;
        private System.Windows.Forms.ToolStripButton toolOpen;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripButton toolNew;
        private System.Windows.Forms.ToolStripButton toolCreaJOB;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel lblstatus;
    }
}
