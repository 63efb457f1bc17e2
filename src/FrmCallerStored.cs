/*
 * A Windows Forms window that lets the user type an Oracle stored procedure name, load its
 * argument list into a parameter grid, run it and look at the results. GetParameter splits the
 * typed name, queries the argument metadata through DAL.Esegui, binds it to GridObj and records
 * the loaded name in GridObj.Tag. The execute handler reloads the arguments when Tag no longer
 * matches the text, builds OracleParameters from the grid and calls DAL.EseguiStored. It shows the
 * first result table in the lower pane and keeps the whole DataSet in dsExec, which the save and
 * print handlers read. Every database call takes its connection from the DataSource, Username and
 * Password properties.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace OracleProfiler
{
    /// <summary>
    /// Summary description for FrmCallerStored.
    /// </summary>
    internal class FrmCallerStored : System.Windows.Forms.Form
    {
        #region Costanti

        /// <summary>
        /// Window caption; the constructor uses it alone, and the Username setter combines it with
        /// the user name.
        /// </summary>
        private const string TITLE = "Stored Procedure Client";

        #endregion

        #region VariabiliGlobali

        /// <summary>
        /// Last result set accepted by DAL.Valid. It is cleared at the start of each execution, so
        /// a failed run leaves nothing to save or print.
        /// </summary>
        private System.Data.DataSet dsExec;

        #endregion

        #region Componenti

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer Contenitore;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripButton toolEsegui;
        private System.Windows.Forms.DataGridView GridDati;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button cmdGetParams;
        private System.Windows.Forms.TextBox txtStored;
        private System.Windows.Forms.Label lblStored;
        private System.Windows.Forms.ToolTip toolTipManager;
        private System.Windows.Forms.ContextMenuStrip mnGriglia;
        private System.Windows.Forms.ToolStripMenuItem mnSave;
        private System.Windows.Forms.SaveFileDialog DlgSalva;
        private System.Windows.Forms.PrintDialog SetPrintDialog;
        private System.Windows.Forms.PrintPreviewDialog PreviewDialog;
        private System.Windows.Forms.ToolStripMenuItem mnPrint;
        private System.Windows.Forms.ToolStripMenuItem mnPreview;
        private System.Windows.Forms.ToolStripMenuItem mnPrintToPrinter;
        private OracleProfiler.MyControl.GridParametri GridObj;

        #endregion

        /// <summary>
        /// Besides connecting, _Username is the default owner that GetParameter uses when the typed
        /// name has no qualification.
        /// </summary>
        private string _DataSource = string.Empty;
        private string _Username = string.Empty;
        private string _Password = string.Empty;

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

        public string Username
        {
            get
            {
                return this._Username;
            }
            set
            {
                this._Username = value;
                // The caption is rebuilt on every assignment; for example, Username "abc" gives
                // "Stored Procedure Client - [User: ABC] ".
                this.Text = string.Format("{1} - [User: {0}] ", this._Username.ToUpper(), FrmCallerStored.TITLE);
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

        #region CostruttoriDistruttori
        public FrmCallerStored()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.Text = FrmCallerStored.TITLE;
            // The results pane stays hidden until an execution returns data that DAL.Valid
            // accepts.
            this.Contenitore.Panel2Collapsed = true;
        }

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

        #endregion

        #region EventiDelForm
        private void cmdGetParams_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validation runs first, so an empty name shows a message without touching the
                // database.
                VerificaInputUtente();
                GetParameter();
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex);
            }
            finally
            {
                // GetParameter switches to the wait cursor and may throw, so the cursor is
                // restored here whatever happens.
                this.Cursor = Cursors.Default;
            }
        }

        private void toolEsegui_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // Commits a cell still being edited, so its typed value is included in the
                    // parameters; any error from the commit is ignored so the run can go on.
                    this.GridObj.EndEdit();
                }
                catch { }

                this.VerificaInputUtente();
                // Tag holds the trimmed name whose arguments are in the grid. If the text has
                // changed since (e.g. loaded "P.A", now "P.B") or nothing was loaded, the grid is
                // reloaded and any values typed into it are lost.
                if (this.GridObj.Tag == null || (string)this.GridObj.Tag != this.txtStored.Text.Trim())
                {
                    this.GetParameter();
                }

                // The array may be null, which the count line below turns into 0 and
                // ScriviValoriParametri skips.
                System.Data.OracleClient.OracleParameter[] LstParams = this.GridObj.GetSettaggioParametro();
                // Old results are cleared before the call, so an exception leaves neither the grid
                // nor dsExec showing the previous run.
                this.GridDati.DataSource = null;
                this.dsExec = null;
                this.txtOutput.Text = string.Empty;
                this.txtOutput.Text += string.Format("Parameters: {0}\r\n\r\n", (LstParams != null ? LstParams.Length : 0));
                // First pass (true) writes every parameter except pure Output ones, i.e. the
                // values sent.
                this.ScriviValoriParametri(this.txtOutput, LstParams, true);
                this.txtOutput.Text += string.Format("\r\nExecute Store Procedure: {0}\r\n\r\n", this.txtStored.Text.Trim());
                DataSet Dati = DAL.EseguiStored(this.DataSource, this.Username, this.Password, this.txtStored.Text.Trim(), LstParams);

                // Only the first table is shown and counted; any further tables stay only in
                // dsExec.
                if (DAL.Valid(Dati, true))
                {
                    if (this.Contenitore.Panel2Collapsed == true)
                    {
                        this.Contenitore.Panel2Collapsed = false;
                    }
                    this.GridDati.DataSource = Dati.Tables[0];
                    this.dsExec = Dati;
                    this.txtOutput.Text += string.Format("Total Records: {0}\r\n\r\n", Dati.Tables[0].Rows.Count);
                }
                // Second pass (false) writes every parameter except pure Input ones, so returned
                // values appear even when no result table was accepted.
                this.ScriviValoriParametri(this.txtOutput, LstParams, false);
            }
            catch (Exception ex)
            {
                this.VisualizzaErrore(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The same guard appears in all three menu handlers: a missing, table-less or
                // empty result is reported as an error instead of producing an empty document.
                if (this.dsExec == null || this.dsExec.Tables == null || this.dsExec.Tables.Count < 1 || this.dsExec.Tables[0].Rows.Count == 0)
                {
                    throw new ApplicationException("Nothing to print.");
                }

                DataTable Dati = this.dsExec.Tables[0];
                // One document is shared by both dialogs, so the printer chosen in the print
                // dialog is the one the preview uses.
                Code.PrinterHelper Pt = new OracleProfiler.Code.PrinterHelper(Dati);
                this.PreviewDialog.Document = Pt.Document;
                this.SetPrintDialog.Document = this.PreviewDialog.Document;
                // Only whole-document printing is offered.
                this.SetPrintDialog.AllowCurrentPage = false;
                this.SetPrintDialog.AllowPrintToFile = false;
                this.SetPrintDialog.AllowSelection = false;
                this.SetPrintDialog.AllowSomePages = false;

                if (this.SetPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    // Mono's print dialog leaves its own print controller on the document: the preview would print it instead of showing it
                    this.PreviewDialog.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
                    // The preview is shown only after the print dialog returns OK; cancelling it
                    // shows nothing.
                    this.PreviewDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset only on error, since the handler itself never changes it.
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore(ex);
            }
        }

        private void mnPrintToPrinter_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.dsExec == null || this.dsExec.Tables == null || this.dsExec.Tables.Count < 1 || this.dsExec.Tables[0].Rows.Count == 0)
                {
                    throw new ApplicationException("Nothing to print.");
                }

                DataTable Dati = this.dsExec.Tables[0];
                Code.PrinterHelper Pt = new OracleProfiler.Code.PrinterHelper(Dati);
                this.PreviewDialog.Document = Pt.Document;
                this.SetPrintDialog.Document = this.PreviewDialog.Document;
                this.SetPrintDialog.AllowCurrentPage = false;
                this.SetPrintDialog.AllowPrintToFile = false;
                this.SetPrintDialog.AllowSelection = false;
                this.SetPrintDialog.AllowSomePages = false;

                if (this.SetPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    // SetPrintDialog.Document is the same document given to the preview, printed
                    // directly with whatever controller the dialog left on it.
                    this.SetPrintDialog.Document.Print();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore(ex);
            }
        }

        private void mnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.dsExec == null || this.dsExec.Tables == null || this.dsExec.Tables.Count < 1 || this.dsExec.Tables[0].Rows.Count == 0)
                {
                    throw new ApplicationException("Nothing to save.");
                }

                // The success message is shown only when Export returns true; a false return shows
                // nothing.
                if (ExportManager.Export(this.dsExec.Tables[0]))
                {
                    System.Windows.Forms.MessageBox.Show("Export completes successfully.", "Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore(ex);
            }
        }
        #endregion

        #region MetodiPersonali

        /// <summary>
        /// Subscribing an empty handler stops DataGridView from showing its default error dialog
        /// for cells it cannot format or parse.
        /// </summary>
        private void GridDati_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Scrive a video i parametri di input o quelli di output della store procedure.
        /// </summary>
        private void ScriviValoriParametri(TextBox txt, System.Data.OracleClient.OracleParameter[] param, bool inparam)
        {
            // Filtering by direction: with inparam true only Output is skipped, and with inparam
            // false only Input is skipped. InputOutput and ReturnValue parameters are therefore
            // written in both passes.
            if (param != null && param.Length > 0)
            {
                foreach (System.Data.OracleClient.OracleParameter par in param)
                {
                    if (inparam == true || par.Direction != ParameterDirection.Input)
                    {
                        if (inparam == false || par.Direction != ParameterDirection.Output)
                        {
                            txt.Text += string.Format("Name: {0}, Direction:{3}, Type: {1}, Value: {2}\r\n", par.ParameterName, par.OracleType.ToString(), par.Value.ToString(), par.Direction.ToString());
                        }
                    }
                }
            }
        }

        private void VerificaInputUtente()
        {
            // A name made only of spaces counts as missing.
            string Stored = this.txtStored.Text.Trim();
            if (Stored.Length == 0)
            {
                throw new ApplicationException("Stored procedure missing.");
            }
        }

        /// <summary>
        /// Splits at the first dot, then once more. For example, "A.B.C" gives db "A", pack "B",
        /// proc "C"; "A.B" gives db "A", proc "B" and leaves pack unchanged; "C" sets only proc.
        /// With "A.B.C.D", proc becomes "C.D". Arguments not assigned keep the caller's values,
        /// which is how GetParameter's defaults survive.
        /// </summary>
        private static void EstraiNomeProc(string inp, ref string db, ref string pack, ref string proc)
        {
            int ndx;

            ndx = inp.IndexOf('.');
            if (ndx != -1)
            {	//Esiste una qualificazione
                //L'owner indicato è proprietario della procedura
                db = inp.Substring(0, ndx);
                proc = inp.Substring(ndx + 1);

                ndx = proc.IndexOf('.');
                if (ndx != -1)
                {	//Esiste anche il nome del package
                    pack = proc.Substring(0, ndx);
                    proc = proc.Substring(ndx + 1);
                }
            }
            else
            {	//Si presuppone sia semplicemente il nome della procedura
                proc = inp;
            }
        }

        private void VisualizzaErrore(Exception err)
        {
            System.Windows.Forms.MessageBox.Show(err.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>
        /// Ricava i parametri della stored procedure e li assegna alla griglia.
        /// </summary>
        private bool GetParameter()
        {
            string inp = this.txtStored.Text.Trim();
            // Default owner and package, kept when the name has no qualification.
            string db = this.Username;
            string proc = string.Empty;
            string pack = null;

            // Callers restore the cursor in their finally or catch blocks.
            this.Cursor = Cursors.WaitCursor;
            // The grid is emptied before the query, so a failed lookup leaves no stale arguments
            // shown.
            this.GridObj.DataSource = null;
            //Colloco un eventuale qualificazione nel parametro giusto..
            FrmCallerStored.EstraiNomeProc(inp, ref db, ref pack, ref proc);

            object LocalePack = null;
            // A missing package is bound as DBNull.Value, ADO.NET's database NULL, rather than as
            // a C# null.
            if (pack == null)
            {
                LocalePack = System.DBNull.Value;
            }
            else
            {
                LocalePack = pack;
            }

            // The three values are bound by name to the query text returned by
            // QRYExplorer.GetArgomentiProcedura.
            DataSet Dati = DAL.Esegui(this.DataSource, this.Username, this.Password, QRYExplorer.GetArgomentiProcedura(), new System.Data.OracleClient.OracleParameter("own", db), new System.Data.OracleClient.OracleParameter("proc", proc), new System.Data.OracleClient.OracleParameter("pack", LocalePack));
            if (DAL.Valid(Dati))
            {
                // Tag is recorded only when the lookup is accepted, so the execute handler keeps
                // reloading until one succeeds.
                this.GridObj.Tag = this.txtStored.Text.Trim();
                this.GridObj.DataSource = Dati.Tables[0];
            }

            // Either returns true or throws; the callers ignore the value.
            return true;
        }

        /// <summary>
        /// Configures the dialog for XML files and returns the chosen path, or an empty string if
        /// the user does not confirm.
        /// </summary>
        private string GetSaveFilename()
        {
            string FileSalva = string.Empty;

            DlgSalva.DefaultExt = "xml";
            DlgSalva.Filter = "File Xml|*.xml";
            DlgSalva.Title = "Save Xml...";
            DlgSalva.OverwritePrompt = true;
            System.Windows.Forms.DialogResult Ris = DlgSalva.ShowDialog();
            if (Ris == DialogResult.OK)
            {
                FileSalva = DlgSalva.FileName;
            }

            return FileSalva;
        }

        #endregion

        /// <summary>
        /// Builds the layout and wires the click handlers and the DataError handler. The txtStored
        /// tooltip shows the owner.package.procedure form that EstraiNomeProc parses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCallerStored));
            this.Contenitore = new System.Windows.Forms.SplitContainer();
            this.GridObj = new OracleProfiler.MyControl.GridParametri();
            this.cmdGetParams = new System.Windows.Forms.Button();
            this.txtStored = new System.Windows.Forms.TextBox();
            this.lblStored = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.toolEsegui = new System.Windows.Forms.ToolStripButton();
            this.GridDati = new System.Windows.Forms.DataGridView();
            this.mnGriglia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrintToPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipManager = new System.Windows.Forms.ToolTip(this.components);
            this.DlgSalva = new System.Windows.Forms.SaveFileDialog();
            this.SetPrintDialog = new System.Windows.Forms.PrintDialog();
            this.PreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.Contenitore)).BeginInit();
            this.Contenitore.Panel1.SuspendLayout();
            this.Contenitore.Panel2.SuspendLayout();
            this.Contenitore.SuspendLayout();
            this.toolMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDati)).BeginInit();
            this.mnGriglia.SuspendLayout();
            this.SuspendLayout();
            // 
            // Contenitore
            // 
            this.Contenitore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Contenitore.Location = new System.Drawing.Point(0, 0);
            this.Contenitore.Name = "Contenitore";
            this.Contenitore.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Contenitore.Panel1
            // 
            this.Contenitore.Panel1.Controls.Add(this.GridObj);
            this.Contenitore.Panel1.Controls.Add(this.cmdGetParams);
            this.Contenitore.Panel1.Controls.Add(this.txtStored);
            this.Contenitore.Panel1.Controls.Add(this.lblStored);
            this.Contenitore.Panel1.Controls.Add(this.txtOutput);
            this.Contenitore.Panel1.Controls.Add(this.toolMain);
            // 
            // Contenitore.Panel2
            // 
            this.Contenitore.Panel2.Controls.Add(this.GridDati);
            this.Contenitore.Size = new System.Drawing.Size(740, 297);
            this.Contenitore.SplitterDistance = 178;
            this.Contenitore.TabIndex = 0;
            // 
            // GridObj
            // 
            this.GridObj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.GridObj.DataSource = null;
            this.GridObj.Location = new System.Drawing.Point(4, 76);
            this.GridObj.Name = "GridObj";
            this.GridObj.Size = new System.Drawing.Size(495, 99);
            this.GridObj.TabIndex = 6;
            // 
            // cmdGetParams
            // 
            this.cmdGetParams.Location = new System.Drawing.Point(381, 35);
            this.cmdGetParams.Name = "cmdGetParams";
            this.cmdGetParams.Size = new System.Drawing.Size(75, 23);
            this.cmdGetParams.TabIndex = 1;
            this.cmdGetParams.Text = "Get Params";
            this.cmdGetParams.UseVisualStyleBackColor = true;
            this.cmdGetParams.Click += new System.EventHandler(this.cmdGetParams_Click);
            // 
            // txtStored
            // 
            this.txtStored.Location = new System.Drawing.Point(104, 36);
            this.txtStored.Name = "txtStored";
            this.txtStored.Size = new System.Drawing.Size(270, 20);
            this.txtStored.TabIndex = 0;
            this.toolTipManager.SetToolTip(this.txtStored, "<owner>.<package>.<stored procedure>");
            // 
            // lblStored
            // 
            this.lblStored.AutoSize = true;
            this.lblStored.Location = new System.Drawing.Point(5, 40);
            this.lblStored.Name = "lblStored";
            this.lblStored.Size = new System.Drawing.Size(93, 13);
            this.lblStored.TabIndex = 5;
            this.lblStored.Text = "Stored Procedure:";
            // 
            // txtOutput
            // 
            this.txtOutput.AcceptsReturn = true;
            this.txtOutput.AcceptsTab = true;
            this.txtOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutput.Location = new System.Drawing.Point(505, 76);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.Size = new System.Drawing.Size(232, 99);
            this.txtOutput.TabIndex = 4;
            // 
            // toolMain
            // 
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolEsegui});
            this.toolMain.Location = new System.Drawing.Point(0, 0);
            this.toolMain.Name = "toolMain";
            this.toolMain.Size = new System.Drawing.Size(740, 25);
            this.toolMain.TabIndex = 2;
            this.toolMain.Text = "toolStrip1";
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
            // GridDati
            // 
            this.GridDati.AllowDrop = true;
            this.GridDati.AllowUserToAddRows = false;
            this.GridDati.AllowUserToDeleteRows = false;
            this.GridDati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridDati.ContextMenuStrip = this.mnGriglia;
            this.GridDati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridDati.Location = new System.Drawing.Point(0, 0);
            this.GridDati.Name = "GridDati";
            this.GridDati.ReadOnly = true;
            this.GridDati.RowHeadersVisible = false;
            this.GridDati.Size = new System.Drawing.Size(740, 115);
            this.GridDati.TabIndex = 2;
            this.GridDati.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GridDati_DataError);
            // 
            // mnGriglia
            // 
            this.mnGriglia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSave,
            this.mnPrint});
            this.mnGriglia.Name = "mnGriglia";
            this.mnGriglia.Size = new System.Drawing.Size(148, 48);
            // 
            // mnSave
            // 
            this.mnSave.Image = global::OracleProfiler.Properties.Resources.Save;
            this.mnSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnSave.Name = "mnSave";
            this.mnSave.Size = new System.Drawing.Size(147, 22);
            this.mnSave.Text = "Esports as...";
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
            this.mnPrint.Size = new System.Drawing.Size(147, 22);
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
            // FrmCallerStored
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 297);
            this.Controls.Add(this.Contenitore);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCallerStored";
            this.Text = "FrmCallerStored";
            this.Contenitore.Panel1.ResumeLayout(false);
            this.Contenitore.Panel1.PerformLayout();
            this.Contenitore.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Contenitore)).EndInit();
            this.Contenitore.ResumeLayout(false);
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDati)).EndInit();
            this.mnGriglia.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
