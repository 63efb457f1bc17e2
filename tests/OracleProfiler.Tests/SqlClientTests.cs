/*
 * Exercises the SQL client: query windows under MDIMain, DML confirmed through a callback,
 * formatting and comment removal, script saving, export to file and clipboard, the archive of SQL
 * blocks, saved editor options, job creation, stored procedure calls and printing. The tests reach
 * private handlers and fields by reflection, through Clicca and Campo with the TUTTI flags, and
 * invoke handlers the way the UI would. Crea gives each test its own database, with a PROVA table
 * of three rows. The static constructor points the configuration folder inside StandIn.Cartella
 * before any test in the class runs.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OracleProfiler.Code;
using OracleProfiler.Dialog;
using OracleProfiler.MyControl;
using Xunit;

namespace OracleProfiler.Tests
{
    /// <summary>
    /// SQL Client (MDIMain): SQL windows, results, files, export, archive, options, stored procedures.
    /// </summary>
    public class SqlClientTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test of this class. The environment
        /// variable holds for the whole process.
        /// </summary>
        static SqlClientTests()
        {
            // le opzioni dell'editor vanno nella cartella dei test, non in quella dell'utente
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(StandIn.Cartella, "config"));
        }

        /// <summary>
        /// Covers public and non-public, instance and static members, so private handlers and
        /// fields are found by name.
        /// </summary>
        private const BindingFlags TUTTI = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        [Fact]
        public void QueryMostraRigheEConteggio()
        {
            FrmSqlClient frm = Apri(Crea("SQLQUERY"));
            Editor(frm).Text = "select * from PROVA order by ID";
            Clicca(frm, "toolEsegui_Click");
            // PROVA holds three rows from Crea, and the status label reports the same count.
            Assert.Equal(3, Campo<DataGridView>(frm, "grigliaDati").Rows.Count);
            Assert.Equal("Records: 3", Campo<ToolStripStatusLabel>(frm, "lblstatus").Text);
            // CreaSqlClient opens the window as an MDI child of the MDIMain that Apri made.
            Assert.Contains(frm, frm.MdiParent.MdiChildren);
        }

        [Fact]
        public void ValidToglieIByteAncheDallaPrimaColonna()
        {
            DataSet ds = new DataSet();
            DataTable tb = ds.Tables.Add();
            tb.Columns.Add("B", typeof(byte[]));
            tb.Columns.Add("N");
            tb.Rows.Add(new byte[] { 1 }, "x");
            // Valid with true replaces a byte[] value with DBNull, and the first column is no
            // exception, while the text column stays as it was.
            Assert.True(DAL.Valid(ds, true));
            Assert.Equal(DBNull.Value, tb.Rows[0][0]);
            Assert.Equal("x", tb.Rows[0][1]);
        }

        [Fact]
        public void InsertEUpdateChiedonoCommitORollback()
        {
            string db = Crea("SQLDML");
            Assert.Equal(Parser.TipoQuery.Insert, Parser.GetTipoQuery("insert into PROVA values (4, 'quattro')"));
            Assert.Equal(Parser.TipoQuery.Update, Parser.GetTipoQuery("update PROVA set NOME = 'x' where ID <= 2"));
            // la risposta del confirm e' quello che la tabella poi contiene
            foreach (bool commit in new[] { false, true })
            {
                // The callback receives the number of affected records and returns whether to
                // commit. The result is 1 for the committed insert and -1 for the rolled-back one.
                int n = DAL.EseguiTransaction(db, "scott", "tiger", "insert into PROVA values (4, 'quattro')", null, nrec => commit);
                Assert.Equal(commit ? 1 : -1, n);
                // Rollback comes first, so the count stays at 3, then the commit brings it to 4.
                // Swapping the loop order would break these absolute counts.
                Assert.Equal(commit ? 4L : 3L, StandIn.Leggi(db, "select count(*) from PROVA").Rows[0][0]);
            }
            int visti = 0;
            DAL.EseguiTransaction(db, "scott", "tiger", "update PROVA set NOME = 'x' where ID <= 2", null, nrec => { visti = nrec; return true; });
            // ID <= 2 matches two of the three rows, and that count is what the callback receives.
            Assert.Equal(2, visti);
        }

        [Fact]
        public void FormattaERimuoviCommentiCambianoIlTesto()
        {
            FrmSqlClient frm = Apri(Crea("SQLFORMAT"));
            // The SQL holds both a line comment and a block comment, to check that each kind is
            // removed.
            string sql = "select ID,NOME from PROVA where ID=1 -- commento\n/* blocco */ order by ID";
            Editor(frm).Text = sql;
            Clicca(frm, "toolRemCom_Click");
            Assert.DoesNotContain("commento", Editor(frm).Text);
            Assert.DoesNotContain("blocco", Editor(frm).Text);
            string senza = Editor(frm).Text;
            Clicca(frm, "toolFormatter_Click");
            // The formatter applies Parser.FormattaSql to the current text, and this input is not
            // already in that form.
            Assert.Equal(Parser.FormattaSql(senza), Editor(frm).Text);
            Assert.NotEqual(senza, Editor(frm).Text);
        }

        [Fact]
        public void ScriptSalvatoTornaUgualeEIlCambioChiedeDiSalvare()
        {
            string file = Path.Combine(StandIn.Cartella, "script.sql");
            string sql = "select *\nfrom PROVA\n-- fine";
            SQLEditor ed = new SQLEditor();
            string chiesto = null;
            ed.onConfirmSaveChanges += f => { chiesto = f; return DialogResult.No; };
            ed.Text = sql;
            typeof(SQLEditor).GetProperty("NomeFileLoad").SetValue(ed, file);
            ed.ExecSaveFile();
            // Replacing CRLF with LF makes the comparison independent of the line ending the file
            // was written with.
            Assert.Equal(sql, File.ReadAllText(file).Replace("\r\n", "\n"));
            // Right after saving, the text matches the file: VerificaChange returns None and never
            // calls the handler.
            Assert.Equal(DialogResult.None, ed.VerificaChange());
            Assert.Null(chiesto);
            ed.Text = sql + " ";
            // One added space counts as a change. The handler gets the file name, and its answer
            // is what VerificaChange returns.
            Assert.Equal(DialogResult.No, ed.VerificaChange());
            Assert.Equal(file, chiesto);
        }

        [Fact]
        public void RisultatiEsportatiNeiFormatiENegliAppunti()
        {
            string db = Crea("SQLEXPORT");
            // char(10) puts a line feed inside row 4's value, to test quoting of multi-line
            // fields.
            StandIn.Esegui(db, "insert into PROVA values (4, 'a' || char(10) || 'b')");
            FrmSqlClient frm = Apri(db);
            Editor(frm).Text = "select ID, NOME from PROVA order by ID";
            Clicca(frm, "toolEsegui_Click");
            DataTable tb = Campo<DataSet>(frm, "dsExec").Tables[0];
            // Fields are separated by semicolons and rows end with CRLF. A value containing a
            // semicolon, a quote or a newline is quoted, with inner quotes doubled: tre;"3"
            // becomes "tre;""3""".
            string csv = "ID;NOME\r\n1;uno\r\n2;due\r\n3;\"tre;\"\"3\"\"\"\r\n4;\"a\nb\"\r\n";
            // UTF-16, which a reader tells by its byte-order mark
            Assert.Equal(csv, File.ReadAllText(Esporta(tb, "CSV", "r.csv")));
            // TXT separates fields with tabs and writes values as they are, with no quoting.
            Assert.Equal("ID\tNOME\r\n1\tuno\r\n2\tdue\r\n3\ttre;\"3\"\r\n4\ta\nb\r\n", File.ReadAllText(Esporta(tb, "TXT", "r.txt")));
            string htm = File.ReadAllText(Esporta(tb, "HTM", "r.htm"));
            Assert.Contains("<th align=\"left\" bgcolor=\"silver\">\r\nNOME</th>", htm);
            // HTML output writes the header cells on a silver background and encodes quotes as
            // &quot;.
            Assert.Contains("<td align=\"left\">\r\ntre;&quot;3&quot;</td>", htm);
            DataSet letto = new DataSet();
            letto.ReadXml(Esporta(tb, "XML", "r.xml"));
            // The XML reads back through DataSet.ReadXml. Rows[1] is ID 2, since the query orders
            // by ID.
            Assert.Equal("due", letto.Tables[0].Rows[1]["NOME"]);
            // A null file name gives an empty Filename, and the CSV then goes to the clipboard.
            Esporta(tb, "CSV", null);
            Assert.Equal(csv, Clipboard.GetText());
            // With no table, Export must still return true and the clipboard must still hold the
            // same CSV.
            Esporta(null, "CSV", null);
            Assert.Equal(csv, Clipboard.GetText());
        }

        [Fact]
        public void BloccoArchiviatoTornaECancellatoSparisce()
        {
            FrmSqlClient frm = Apri(Crea("SQLARCH"));
            // TickCount makes the text unique to this run, so it cannot match a block archived by
            // an earlier run.
            string blocco = "select NOME from PROVA where ID = " + Environment.TickCount;
            Editor(frm).Text = blocco;
            // The block is saved after all the editor text is selected.
            Clicca(Editor(frm), "mnSelectAll_Click");
            Clicca(frm, "toolSaveBlock_Click");

            // come l'utente nella finestra di scelta: seleziona il blocco e preme OK, poi lo cancella
            FrmSelItem dlg = new ArchivioSQLManager().CaricaDialog();
            // Show makes the dialog's controls visible, which Button.PerformClick requires before
            // it raises Click.
            dlg.Show();
            ListBox lst = (ListBox)dlg.Controls["lstItems"];
            // Selecting the last item assumes the block just saved is at the end of the list.
            lst.SelectedIndex = lst.Items.Count - 1;
            ((Button)dlg.Controls["cmdOK"]).PerformClick();
            Assert.Equal(blocco, ArchivioSQLManager.GetBloccoScelto(dlg));

            dlg = new ArchivioSQLManager().CaricaDialog();
            dlg.Show();
            lst = (ListBox)dlg.Controls["lstItems"];
            lst.SelectedIndex = lst.Items.Count - 1;
            lst.ContextMenuStrip.Items["mnDelete"].PerformClick();
            dlg.Close();
            // Archived blocks are read back through RegistryHelper under "archivio", so after the
            // delete the text must be gone from there.
            Assert.DoesNotContain(blocco, RegistryHelper.GetValues("archivio").Values);
        }

        [Fact]
        public void OpzioniEditorRestanoDopoIlRiavvio()
        {
            FrmOptionsSqlEditor opz = new FrmOptionsSqlEditor();
            // The font family is taken from a new FrmSqlClient, so the family saved is one the
            // form already uses.
            opz.FontFamilySel = new FrmSqlClient().Font.FontFamily.Name;
            opz.FontSizeSel = "14";
            opz.KeysColorSel = OptionsSQLClient.GetNameColor(Color.DarkViolet);
            opz.BackColorSel = OptionsSQLClient.GetNameColor(Color.LightYellow);
            // Options are saved under the form's name. The FrmSqlClient built below must load them
            // when it is created.
            OptionsSQLClient.SaveOptions("FrmSqlClient", opz);

            SQLEditor ed = Editor(new FrmSqlClient());
            Assert.Equal(14F, ed.Font.SizeInPoints);
            // Colors are compared through ToArgb, because Color equality also compares names, and
            // a color read back from its stored value could differ from a named color.
            Assert.Equal(Color.DarkViolet.ToArgb(), ed.KeyColor.ToArgb());
            Assert.Equal(Color.LightYellow.ToArgb(), ed.BackColor.ToArgb());
        }

        [Fact]
        public void CreaJobMandaUnBloccoConNomeIntervalloEDate()
        {
            string db = Crea("SQLJOB");
            FrmSqlClient frm = Apri(db);
            FrmSchedules sched = new FrmSchedules();
            sched.RepeatInterval = "FREQ=DAILY;INTERVAL=2";
            sched.StartDateTime = new DateTime(2030, 1, 2, 14, 30, 0);
            sched.EndDateTime = new DateTime(2030, 12, 31, 23, 0, 0);
            object[] arg = { "MIOJOB", false };
            // GetInfoJob returns null for a job that does not exist, and its second parameter is
            // written back into arg as false.
            Assert.Null(frm.GetType().GetMethod("GetInfoJob", TUTTI).Invoke(frm, arg));
            Assert.False((bool)arg[1]);
            Assert.True((bool)frm.GetType().GetMethod("CreaJob", TUTTI).Invoke(frm, new object[] { "MIOJOB", "begin update PROVA set NOME = 'x'; end;", sched }));

            // STANDIN_BLOCKS keeps the text of each block sent to the database, and exactly one is
            // expected.
            DataTable blocchi = StandIn.Leggi(db, "select TESTO from STANDIN_BLOCKS");
            Assert.Equal(1, blocchi.Rows.Count);
            string testo = blocchi.Rows[0][0].ToString();
            Assert.Contains("DBMS_SCHEDULER.CREATE_JOB", testo);
            // The job name is prefixed with the connection's user as given, "scott".
            Assert.Contains("job_name             => 'scott.MIOJOB'", testo);
            Assert.Contains("repeat_interval      => 'FREQ=DAILY;INTERVAL=2'", testo);
            // Dates are written day-month-year: 2 January 2030 at 14:30 becomes '02-01-2030
            // 14:30:00'.
            Assert.Contains("'02-01-2030 14:30:00'", testo);
            Assert.Contains("'31-12-2030 23:00:00'", testo);
            // The action text sits inside a quoted literal, so each of its single quotes is
            // doubled.
            Assert.Contains("update PROVA set NOME = ''x''", testo);
        }

        [Fact]
        public void StoredParametriEChiamataConOut()
        {
            string db = Crea("SQLSTORED");
            // CALCOLA is defined as a SELECT using :P_ID, with P_ID as its IN argument and
            // P_DOPPIO as its OUT argument.
            StandIn.Esegui(db, "insert into STANDIN_PROCEDURES values ('SCOTT', null, 'CALCOLA', 'select ID, NOME, :P_ID * 2 as P_DOPPIO from PROVA where ID >= :P_ID order by ID');" +
                "insert into ALL_ARGUMENTS (OWNER, OBJECT_NAME, ARGUMENT_NAME, POSITION, DATA_TYPE, IN_OUT) values " +
                "('SCOTT', 'CALCOLA', 'P_ID', 1, 'NUMBER', 'IN'), ('SCOTT', 'CALCOLA', 'P_DOPPIO', 2, 'NUMBER', 'OUT')");
            MDIMain mdi = new MDIMain();
            mdi.Connetti(db, "scott", "tiger");
            Clicca(mdi, "mnStored_Click");
            FrmCallerStored frm = (FrmCallerStored)mdi.MdiChildren[0];

            // The name is typed in lower case while the rows are stored as CALCOLA, and the two
            // parameters must still be found.
            Campo<TextBox>(frm, "txtStored").Text = "calcola";
            Clicca(frm, "cmdGetParams_Click");
            DataGridView par = Campo<DataGridView>(Campo<GridParametri>(frm, "GridObj"), "GridParam");
            Assert.Equal(2, par.Rows.Count);
            Assert.Equal("P_ID", par.Rows[0].Cells["ARGUMENT_NAME"].Value);
            par.Rows[0].Cells["VALUE"].Value = "2";
            Clicca(frm, "toolEsegui_Click");
            // With P_ID = 2, the rows with ID >= 2 are 2 and 3, and P_DOPPIO is 2 * 2 = 4.
            Assert.Equal(2, Campo<DataGridView>(frm, "GridDati").Rows.Count);
            string output = Campo<TextBox>(frm, "txtOutput").Text;
            Assert.Contains("Total Records: 2", output);
            Assert.Contains("Name: P_DOPPIO, Direction:Output, Type: Number, Value: 4", output);
        }

        [Fact]
        public void StoredSenzaNomeDiceCheManca()
        {
            FrmCallerStored frm = new FrmCallerStored();
            Campo<TextBox>(frm, "txtStored").Text = "  ";
            // Clicca calls VerificaInputUtente through reflection, so its exception arrives
            // wrapped in TargetInvocationException.
            Exception ex = Assert.Throws<TargetInvocationException>(() => Clicca(frm, "VerificaInputUtente")).InnerException;
            Assert.Equal("Stored procedure missing.", ex.Message);
        }

        [Fact]
        public void StampaEAnteprimaDeiRisultatiConOgniRigaDentroIMargini()
        {
            string db = Crea("SQLSTAMPA");
            // The recursive query adds IDs 4 to 100, 97 rows named riga4 to riga100, and the query
            // below selects exactly those.
            StandIn.Esegui(db, "with recursive N(I) as (select 4 union all select I + 1 from N where I < 100) insert into PROVA select I, 'riga' || I from N");
            FrmSqlClient frm = Apri(db);
            Editor(frm).Text = "select ID, NOME from PROVA where ID > 3 order by ID";
            Clicca(frm, "toolEsegui_Click");
            // come mnPrintToPrinter_Click quando il dialogo di stampa torna OK sulla stampante PDF di CUPS
            PrinterHelper ph = new PrinterHelper(Campo<DataSet>(frm, "dsExec").Tables[0]);
            string cartella = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(cartella);
            // The PDF files already in the folder are listed first, so only a file this print adds
            // is read.
            string[] prima = Directory.GetFiles(cartella, "*.pdf");
            ph.Document.PrinterSettings.PrinterName = "PDF";
            ph.Document.Print();

            // ogni riga una volta, in ordine, dentro margini di un pollice (72 punti)
            string testo = null;
            // Up to 60 tries, half a second apart, about 30 seconds. Comando returns null while
            // pdftotext fails on a PDF still being written, so the loop keeps waiting.
            for (int i = 0; i < 60 && testo == null; i++)
            {
                System.Threading.Thread.Sleep(500);
                foreach (string pdf in Directory.GetFiles(cartella, "*.pdf"))
                    if (Array.IndexOf(prima, pdf) < 0)
                        testo = Comando("pdftotext", "-bbox \"" + pdf + "\" -");
            }
            Assert.NotNull(testo);
            // pdftotext -bbox writes each word with its box in points, and the groups capture
            // xMin, yMin, xMax, yMax and the number after "riga".
            MatchCollection parole = Regex.Matches(testo, "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\" xMax=\"([0-9.]+)\" yMax=\"([0-9.]+)\">riga([0-9]+)<");
            Assert.Equal(97, parole.Count);
            for (int i = 0; i < parole.Count; i++)
            {
                Assert.Equal(i + 4, int.Parse(parole[i].Groups[5].Value));
                Assert.True(double.Parse(parole[i].Groups[1].Value, CultureInfo.InvariantCulture) >= 72);
                Assert.True(double.Parse(parole[i].Groups[2].Value, CultureInfo.InvariantCulture) >= 72);
                // 595 by 842 points is an A4 page. Every box must keep 72 points from each edge.
                Assert.True(double.Parse(parole[i].Groups[3].Value, CultureInfo.InvariantCulture) <= 595 - 72);
                Assert.True(double.Parse(parole[i].Groups[4].Value, CultureInfo.InvariantCulture) <= 842 - 72);
            }

            // l'anteprima disegna in centesimi di pollice: la prima pagina piena fino al margine in basso
            PreviewPrintController anteprima = new PreviewPrintController();
            // PreviewPrintController renders each page as an image instead of sending it to the
            // printer.
            ph.Document.PrintController = anteprima;
            ph.Document.Print();
            Bitmap pagina = (Bitmap)anteprima.GetPreviewPageInfo()[0].Image;
            PageSettings impostazioni = ph.Document.DefaultPageSettings;
            // For example, a paper height of 1169 and a bottom margin of 100 give 1069, and the
            // lowest inked row must then lie between 1029 and 1069.
            int margine = impostazioni.PaperSize.Height - impostazioni.Margins.Bottom;
            int fondo = pagina.Height - 1;
            // Scans upward from the bottom row until a row contains a dark pixel.
            while (fondo > 0 && !Inchiostro(pagina, fondo))
                fondo--;
            Assert.InRange(fondo, margine - 40, margine);
        }

        #region supporto
        private static string Crea(string nome)
        {
            string db = StandIn.Crea(nome);
            // Row 3 holds a semicolon and double quotes, which the export test relies on for
            // quoting.
            StandIn.Esegui(db, "create table PROVA (ID INTEGER, NOME TEXT); insert into PROVA values (1, 'uno'), (2, 'due'), (3, 'tre;\"3\"')");
            return db;
        }

        /// <summary>
        /// Una nuova finestra SQL del SQL Client connesso a db
        /// </summary>
        private static FrmSqlClient Apri(string db)
        {
            MDIMain mdi = new MDIMain();
            mdi.Connetti(db, "scott", "tiger");
            FrmSqlClient frm = mdi.CreaSqlClient();
            frm.Show();
            return frm;
        }

        private static string Esporta(DataTable tb, string formato, string file)
        {
            FrmEsportaOption f = new FrmEsportaOption();
            f.FormatoSelezionato = formato;
            f.Filename = file == null ? string.Empty : Path.Combine(StandIn.Cartella, file);
            // The form is filled as if the user had chosen a format and name and pressed OK.
            f.DialogResult = DialogResult.OK;
            Assert.True(ExportManager.Export(tb, f));
            // The name is returned so callers can read the file back. It is empty when the output
            // went to the clipboard.
            return f.Filename;
        }

        private static SQLEditor Editor(FrmSqlClient frm)
        {
            return Campo<SQLEditor>(frm, "txtSQL");
        }

        private static T Campo<T>(object o, string nome)
        {
            // GetField returns null for an unknown name, and the call then fails with
            // NullReferenceException.
            return (T)o.GetType().GetField(nome, TUTTI).GetValue(o);
        }

        private static bool Inchiostro(Bitmap pagina, int y)
        {
            for (int x = 0; x < pagina.Width; x++)
                if (pagina.GetPixel(x, y).GetBrightness() < 0.5F)
                    return true;
            return false;
        }

        /// <summary>
        /// L'uscita del programma, null se non riesce (un PDF non ancora scritto)
        /// </summary>
        private static string Comando(string programma, string argomenti)
        {
            ProcessStartInfo info = new ProcessStartInfo(programma, argomenti) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // The output is read to the end before WaitForExit, so a full output pipe cannot
                // leave the child process blocked.
                string uscita = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // A non-zero exit code gives null, which the caller treats as "not ready yet".
                return p.ExitCode == 0 ? uscita : null;
            }
        }

        private static void Clicca(object o, string metodo)
        {
            MethodInfo m = o.GetType().GetMethod(metodo, TUTTI);
            // Event handlers get the object itself as sender and EventArgs.Empty. A method with no
            // parameters is invoked with none.
            m.Invoke(o, m.GetParameters().Length == 0 ? null : new object[] { o, EventArgs.Empty });
        }
        #endregion
    }
}
