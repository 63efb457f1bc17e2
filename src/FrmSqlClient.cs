/*
 * Runs SQL typed in the editor against Oracle and shows the outcome in a grid that stays collapsed
 * until a result arrives. Every database call passes DataSource, Username and Password as they
 * stand, so these must be set before a toolbar action is used. Execution stores its result set in
 * dsExec, which the export, preview and print menus then read. The formatter and comment-removal
 * buttons rewrite either the selection or the whole text and also reset dsExec. Job creation
 * chains a name prompt, an existence check, a schedule dialog, an optional drop, a create with
 * retry, and a final query for the next run date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OracleProfiler.Code;
using OracleProfiler.Dialog;
using System.Data.OracleClient;
using OracleProfiler;
using OracleProfiler.MyControl;
namespace OracleProfiler
{
    internal partial class FrmSqlClient : Form
    {
        #region FIELD


        /// <summary>
        /// Result of the last run from toolEsegui_Click, reset to null at the start of each run, so
        /// DML runs and failed runs leave it null; the export and print menus refuse to act unless
        /// its first table has at least one row.
        /// </summary>
        private DataSet dsExec = null;
        /// <summary>
        /// Connection values handed unchanged to every DAL call; all three start empty.
        /// </summary>
        private string _DataSource = string.Empty;
        private string _Username = string.Empty;
        private string _Password = string.Empty;

        #endregion


        #region PROPERTIES

        public string DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        /// <summary>
        /// Setting the name also rewrites the window title with the name upper-cased, and
        /// txtSQL_onFileLoad later rebuilds the same title with the loaded file name appended.
        /// </summary>
        public string Username
        {
            get { return _Username; }
            set
            {
                _Username = value;
                this.Text = String.Format("SQL Client - [User: {0}] ", _Username.ToUpper());
            }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }





        #endregion

        #region CONSTRUCTOR

        public FrmSqlClient()
        {
            InitializeComponent();

            // The grid only displays results; it never writes them back.
            grigliaDati.ReadOnly = true;



            // The editor raises these events and the form answers them: the save prompt returns
            // the user's choice, a file load updates the title, and an options request opens the
            // options dialog.
            txtSQL.onConfirmSaveChanges += new OracleProfiler.MyControl.SQLEditor.ConfirmSaveChanges(txtSQL_onConfirmSaveChanges);
            txtSQL.onFileLoad += new EventHandler(txtSQL_onFileLoad);
            txtSQL.ChangeOptions += new EventHandler(txtSQL_ChangeOptions);


            // Saved editor options are looked up under the form's Name, which the designer sets to
            // "FrmSqlClient"; txtSQL_ChangeOptions uses the same key.
            OptionsSQLClient.LoadOptions(this.Name, txtSQL);
            // The result panel stays hidden until a query first returns a valid result set.
            splitContainer1.Panel2Collapsed = true;

        }



        #endregion

        #region TOOLBAR

        /// <summary>
        /// Takes the selection, or the whole text if nothing is selected, classifies it with
        /// Parser, and sends it either to a plain execution whose first table is bound to the grid
        /// or to a transactional execution that asks the user to commit.
        /// </summary>
        private void toolEsegui_Click(object sender, EventArgs e)
        {

            try
            {
                // Clearing and repainting the status strip before the half-second pause makes the
                // previous message disappear before the new run, whose call blocks the UI thread,
                // begins.
                lblstatus.Text = "";
                status.Refresh();
                System.Threading.Thread.Sleep(500);
                dsExec = null;
                string bloccoCmd = this.GetBloccoSQL();

                // Blank or whitespace-only input does nothing and leaves the status empty.
                if (bloccoCmd.Trim().Length > 0)
                {
                    grigliaDati.DataSource = null;
                    Parser.TipoQuery tq = Parser.GetTipoQuery(bloccoCmd);

                    switch (tq)
                    {
                        case Parser.TipoQuery.Select:
                        case Parser.TipoQuery.DDL:
                        case Parser.TipoQuery.Script:
                        case Parser.TipoQuery.Sconosciuta:
                            dsExec = DAL.Esegui(this.DataSource, this.Username, this.Password, bloccoCmd);
                            // Only a result that DAL.Valid accepts is bound; the panel is expanded
                            // once and then stays expanded for later runs.
                            if (DAL.Valid(dsExec, true))
                            {
                                if (splitContainer1.Panel2Collapsed)
                                {
                                    splitContainer1.Panel2Collapsed = false;
                                }
                                grigliaDati.DataSource = dsExec.Tables[0];
                                // Because the grid does not allow adding rows, it has no new-row
                                // placeholder, so Rows.Count equals the number of data rows
                                // returned.
                                lblstatus.Text = String.Format("Records: {0}", grigliaDati.Rows.Count);
                            }
                            else
                            {
                                lblstatus.Text = "Execute command completed.";
                            }
                            break;
                        case Parser.TipoQuery.Insert:
                        case Parser.TipoQuery.Update:
                        case Parser.TipoQuery.Delete:
                            // The confirm method is passed as a callback, so the user decides
                            // between commit and rollback after seeing the affected-row count; a
                            // return of -1 is reported as a rollback.
                            int nrec = DAL.EseguiTransaction(this.DataSource, this.Username, this.Password, bloccoCmd, null, this.confirm);
                            if (nrec != -1)
                            {
                                // The plural is added only above one: 1 gives "1 record.", 3 gives
                                // "3 records.", and 0 gives "0 record.".
                                lblstatus.Text = String.Format("Command affects {0} record{1}.", nrec, (nrec > 1 ? "s" : string.Empty));
                            }
                            else
                            {
                                lblstatus.Text = "Rollback.";
                            }
                            break;
                        default:
                            // Any other query type reaches the catch below and is shown as a
                            // message box.
                            throw new ApplicationException("Not supported.");
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }





        /// <summary>
        /// Exports the first table of the last result; the success message appears only when
        /// ExportManager.Export returns true.
        /// </summary>
        private void mnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dsExec == null || dsExec.Tables == null || dsExec.Tables.Count < 1 || dsExec.Tables[0].Rows.Count == 0)
                {
                    throw new ApplicationException("Nothing to save.");
                }
                DataTable dt = dsExec.Tables[0];


                if (ExportManager.Export(dt))
                {
                    MessageBox.Show("Export completes successfully.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the error is handed to Log.VisualizzaErrore with a
                // module prefix.
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore("ExportManager::", ex.Message);
            }

        }



        /// <summary>
        /// Builds one print document from the last result and shares it between the printer dialog
        /// and the preview, with page ranges, selection and print-to-file turned off; the preview
        /// opens only if the printer dialog returns OK.
        /// </summary>
        private void mnPreview_Click(object sender, EventArgs e)
        {

            try
            {
                if (dsExec == null || dsExec.Tables == null || dsExec.Tables.Count < 1 || dsExec.Tables[0].Rows.Count == 0)
                {
                    throw new ApplicationException("Nothing to print.");
                }
                DataTable dt = dsExec.Tables[0];
                PrinterHelper ph = new PrinterHelper(dt);

                this.PreviewDialog.Document = ph.Document;
                this.SetPrintDialog.Document = this.PreviewDialog.Document;
                this.SetPrintDialog.AllowCurrentPage = false;
                this.SetPrintDialog.AllowPrintToFile = false;
                this.SetPrintDialog.AllowSelection = false;
                this.SetPrintDialog.AllowSomePages = false;
                DialogResult r = this.SetPrintDialog.ShowDialog();

                if (r == DialogResult.OK)
                {
                    // Mono's print dialog leaves its own print controller on the document: the preview would print it instead of showing it
                    this.PreviewDialog.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
                    this.PreviewDialog.ShowDialog();
                }




            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore("mnPreview_Click::", ex.Message);
            }
        }

        /// <summary>
        /// Same setup as mnPreview_Click, but after the printer dialog returns OK the document goes
        /// straight to the printer.
        /// </summary>
        private void mnPrintToPrinter_Click(object sender, EventArgs e)
        {
            try
            {
                if (dsExec == null || dsExec.Tables == null || dsExec.Tables.Count < 1 || dsExec.Tables[0].Rows.Count == 0)
                {
                    throw new ApplicationException("Nothing to print.");
                }
                DataTable dt = dsExec.Tables[0];
                PrinterHelper ph = new PrinterHelper(dt);

                this.PreviewDialog.Document = ph.Document;
                this.SetPrintDialog.Document = this.PreviewDialog.Document;
                this.SetPrintDialog.AllowCurrentPage = false;
                this.SetPrintDialog.AllowPrintToFile = false;
                this.SetPrintDialog.AllowSelection = false;
                this.SetPrintDialog.AllowSomePages = false;
                DialogResult r = this.SetPrintDialog.ShowDialog();

                if (r == DialogResult.OK)
                {
                    this.SetPrintDialog.Document.Print();
                }




            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore("mnPrintToPrinter_Click::", ex.Message);
            }

        }

        /// <summary>
        /// Formats the selection if there is one, otherwise the whole text, and writes the result
        /// back to the same place; with nothing selected, the entire editor content is replaced.
        /// </summary>
        private void toolFormatter_Click(object sender, EventArgs e)
        {
            try
            {

                this.dsExec = null;
                string Block = this.txtSQL.SelectedText;
                if (Block.Length == 0)
                {
                    Block = this.txtSQL.Text;
                }
                if (Block.Trim().Length > 0)
                {
                    string testo = Parser.FormattaSql(Block);
                    // The selection is read again here; since nothing has changed it yet, it still
                    // decides whether only the selection or the whole text is replaced.
                    if (this.txtSQL.SelectedText.Length > 0)
                    {
                        this.txtSQL.SelectedText = testo;
                    }
                    else
                    {
                        this.txtSQL.Text = testo;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same selection-or-whole-text pattern as the formatter, but the text goes through
        /// Parser.RimuoveCommenti.
        /// </summary>
        private void toolRemCom_Click(object sender, EventArgs e)
        {
            dsExec = null;
            string Block = this.txtSQL.SelectedText;
            if (Block.Length == 0)
            {
                Block = this.txtSQL.Text;
            }
            if (Block.Trim().Length > 0)
            {
                Parser p = new Parser();
                string testo = p.RimuoveCommenti(Block);
                if (this.txtSQL.SelectedText.Length > 0)
                {
                    this.txtSQL.SelectedText = testo;
                }
                else
                {
                    this.txtSQL.Text = testo;
                }
            }

        }

        #endregion


        #region EVENT

        /// <summary>
        /// Messaggio di conferma se file è stato cambiato.
        /// </summary>
        /// <param name="file">Nome file.</param>
        /// <returns>Risposta.</returns>
        private DialogResult txtSQL_onConfirmSaveChanges(string file)
        {
            // Returns the user's Yes, No or Cancel to the editor; an empty file name means the
            // text has never been saved, so a generic prompt is used.
            DialogResult ret = DialogResult.None;
            string strMessage = string.Empty;
            if (file.Length > 0)
            {
                strMessage = String.Format("{0} has changed, do you want to save it?", file);
            }
            else
            {
                strMessage = "Document not saved, do you want to save it?";

            }
            ret = MessageBox.Show(strMessage, "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return ret;
        }

        /// <summary>
        /// Evento su cambio di file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSQL_onFileLoad(object sender, EventArgs e)
        {
            // Only the file name part of the loaded path is shown in the title.
            string file = Path.GetFileName(txtSQL.NomeFileLoad);
            this.Text = String.Format("SQL Client - [User: {0}] - {1} ", _Username.ToUpper(), file);
        }


        /// <summary>
        /// Abilita evento di confimare prima di uscire dal form se il file è stato cambiato.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmSqlClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel from the editor's check keeps the form open; Yes and No let the close
            // go on.
            DialogResult r = txtSQL.VerificaChange();
            if (r == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region PRIVATE

        /// <summary>
        /// Chiede il nome del file xml da salvare.
        /// </summary>
        /// <returns>Nome file.</returns>
        private string GetSaveFilename()
        {

            // Returns the chosen path, or an empty string if the dialog is not confirmed.
            string filename = string.Empty;
            DlgSalva.DefaultExt = "xml";
            DlgSalva.Filter = "File Xml|*.xml";
            DlgSalva.Title = "Save Xml...";
            DlgSalva.OverwritePrompt = true;
            DialogResult res = DlgSalva.ShowDialog();
            if (res == DialogResult.OK)
            {
                filename = this.DlgSalva.FileName;

            }
            return filename;
        }


        /// <summary>
        /// Conferma se una transazione
        /// </summary>
        /// <param name="nrec">Nro record coinvolti.</param>
        /// <returns>True = commit.</returns>
        private bool confirm(int nrec)
        {
            // With 5 rows the prompt reads "Command affects 5 records."; Yes commits, and any
            // other answer makes the method return false.
            DialogResult res = MessageBox.Show(String.Format("Command affects {0} record{1}.\nPress YES to COMMIT or press NO to ROLLBACK.", nrec, (nrec > 1 ? "s" : string.Empty)), "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return res == DialogResult.Yes;
        }

        /// <summary>
        /// Recupera un blocco di testo inserito.
        /// </summary>
        /// <returns>Testo.</returns>
        private string GetBloccoSQL()
        {
            // A whitespace-only selection counts as none and falls back to the whole text; the
            // returned text is always trimmed.
            string bloccoCmd = this.txtSQL.SelectedText.Trim();
            if (bloccoCmd.Length == 0)
            {
                bloccoCmd = this.txtSQL.Text;
            }
            return bloccoCmd.Trim();
        }
        #endregion


        #region TOOL

        /// <summary>
        /// Inserts text picked from the SQL archive at the caret, replacing any selection; a blank
        /// result inserts nothing.
        /// </summary>
        private void toolGetBlock_Click(object sender, EventArgs e)
        {
            try
            {
                ArchivioSQLManager dlg = new ArchivioSQLManager();
                string txt = dlg.ShowDialog();
                if (txt.Trim().Length > 0)
                {
                    this.txtSQL.SelectedText = txt;
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore("toolGetBlock_Click::", ex.Message);
            }

        }

        private void toolSaveBlock_Click(object sender, EventArgs e)
        {
            try
            {
                ArchivioSQLManager dlg = new ArchivioSQLManager();
                // Stores the current selection in the archive as it is, even when it is empty.
                dlg.Add(this.txtSQL.SelectedText);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.VisualizzaErrore("toolSaveBlock_Click::", ex.Message);
            }
        }

        /// <summary>
        /// Crea un job.
        /// </summary>
        /// <param name="nome">nome del job.</param>
        /// <param name="bloccoCmd">Definizione del job.</param>
        /// <param name="frm">Informazioni sulla esecuzione del job.</param>
        /// <returns>True = ok.</returns>
        private bool CreaJob(string nome, string bloccoCmd, FrmSchedules frm)
        {
            // completed starts true, so the first pass skips the schedule dialog that the caller
            // has already shown; after a failure, answering Yes reopens the same dialog instance
            // and retries, while answering No or cancelling the dialog returns false.
            bool completed = true;
            bool recall = false;
            do
            {

                recall = false;
                DialogResult r ;
                if (!completed)
                {
                    r = frm.ShowDialog();
                    if (r != DialogResult.OK)
                    {
                        return false;
                    }

                }
                try
                {
                    //Crea job
                    string cmd = SQLScheduler.GetSQLCreateJob(Username, nome, frm.StartDateTime, frm.EndDateTime, "PLSQL_BLOCK",
                                  bloccoCmd, frm.RepeatInterval, string.Format("Created by {0}", Application.ProductName));
                    // Any error while building or running the create command falls into the catch
                    // below and starts the retry prompt.
                    DAL.Esegui(this.DataSource, this.Username, this.Password, cmd);
                    completed = true;

                }
                catch (Exception ex)
                {
                    VisualizzaErrore(ex.Message);
                    completed = false;
                    r = MessageBox.Show("You want to review the schedule?", "Create JOB", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    recall = ((r == DialogResult.Yes));

                }
            }
            while (recall);
            return completed;
        }


        /// <summary>
        /// Recupera lo stato di un job.
        /// </summary>
        /// <param name="nome">Nome del job.</param>
        /// <param name="exist">True = esiste.</param>
        /// <returns>Data della prossima esecuzione.</returns>
        private DateTime? GetInfoJob(string nome, ref bool exist)
        {
            // Expects one row whose first column is a count and whose second is the next run date,
            // and looks the job up by owner and name through bind parameters. A count of 0 gives
            // exist false and null; a count of 1 with a DBNull date gives exist true and null.
            DateTime? ret = null;
            exist = false;
            string cmd = SQLScheduler.GetInfoJob();
            DataSet ds = DAL.Esegui(this.DataSource, this.Username, this.Password, cmd,
                       new OracleParameter[] { new OracleParameter("own", Username), new OracleParameter("name", nome) });
            if (DAL.Valid(ds))
            {
                DataRow row = ds.Tables[0].Rows[0];
                long nriga = DAL.GetLong(row[0]);
                if (nriga > 0)
                {
                    exist = true;
                    if (!Convert.IsDBNull(row[1]))
                    {
                        ret = (DateTime)row[1];
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Cancella un job se esiste.
        /// </summary>
        /// <param name="nome">Nome job.</param>
        private void CancellaJob(string nome)
        {
            // Drops the job named for the current user; toolCreaJOB_Click calls it only after the
            // job is found and the overwrite is confirmed.
            string cmd = SQLScheduler.GetSQLDeleteJob(Username, nome);
            DAL.Esegui(this.DataSource, this.Username, this.Password, cmd);
        }

        #endregion

        private void toolOpen_Click(object sender, EventArgs e)
        {
            LoadFile();
        }

        /// <summary>
        /// Returns true when the editor holds a non-empty loaded file name after the load call.
        /// </summary>
        public bool LoadFile()
        {
            this.txtSQL.ExecLoadFile();
            return (txtSQL.NomeFileLoad != null && txtSQL.NomeFileLoad.Length > 0);
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            this.txtSQL.ExecSaveFile();
        }

        private void toolNew_Click(object sender, EventArgs e)
        {
            this.txtSQL.ExecNew();
        }

        /// <summary>
        /// Inserts the text in place of the current selection, then moves the caret to position 0.
        /// </summary>
        public void SetSQL(string sql)
        {
            this.txtSQL.SelectedText = sql;
            this.txtSQL.SetPosCar(0);
        }

        /// <summary>
        /// Turns the current block into a scheduled job. A cancelled or empty name ends the action
        /// silently, and declining the overwrite stops it before the schedule dialog opens.
        /// </summary>
        private void toolCreaJOB_Click(object sender, EventArgs e)
        {
            try
            {
                string nomejob = string.Empty;
                DateTime? d;
                bool exist = false;
                string Block = this.GetBloccoSQL();
                if (Block.Length == 0)
                {
                    throw new ApplicationException("You must enter the block pl-sql inside the editor.");
                }
                DialogResult ret = InputBox.ShowDialog("Create JOB", "name of the job:", ref nomejob);
                if (ret == DialogResult.OK && nomejob.Length > 0)
                {
                    //Controllo esistenza job
                    d = GetInfoJob(nomejob, ref exist);

                    if (exist)
                    {
                        ret = MessageBox.Show("The Job already exists. Do you want to overwrite it?", "Create JOB", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (ret != DialogResult.Yes)
                        {
                            return;
                        }
                    }



                    FrmSchedules frm = new OracleProfiler.Dialog.FrmSchedules();
                    ret = frm.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        // The existing job is dropped only once the new schedule is confirmed, so
                        // cancelling the schedule dialog leaves it as it was.
                        if (exist)
                        {
                            CancellaJob(nomejob);
                        }
                        if (!CreaJob(nomejob, Block, frm))
                        {
                            return;
                        }

                        //Recupera info sul job.
                        d = GetInfoJob(nomejob, ref exist);

                        // If the job's next run date is null, Nullable's ToString gives an empty
                        // string, so the message shows nothing after the colon.
                        MessageBox.Show(String.Format("Job creation completed successfully (Next Run Date: {0})", d.ToString()),
                                                      "Create JOB", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                }
            }
            catch (Exception ex)
            {

                this.Cursor = Cursors.Default;
                VisualizzaErrore(ex.Message);

            }
        }


        /// <summary>
        /// Opens the options dialog under the same key that the constructor used to load the
        /// options.
        /// </summary>
        private void txtSQL_ChangeOptions(object sender, EventArgs e)
        {
            OptionsSQLClient.DialogChangeOptions(this.Name,  txtSQL);
        }

        /// <summary>
        /// Attaching any handler to DataError stops DataGridView from showing its default error
        /// dialog, so cells that fail to format are left without a popup.
        /// </summary>
        private void grigliaDati_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #region " ERRORI "
        /// <summary>
        /// Visualizza un messaggio di errore.
        /// </summary>
        /// <param name="msg">messaggio.</param>
        public static void VisualizzaErrore(string msg)
        {
            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Forwards the module prefix and the message to Log.VisualizzaErrore, which the menu and
        /// archive handlers use.
        /// </summary>
        private void VisualizzaErrore(string modulo, string msg)
        {
            Log.VisualizzaErrore(modulo, msg);
        }
        #endregion

    }
}
