/*
 * Implements a SQL text editor control: a RichTextBox filling a UserControl, with a context menu
 * for clipboard, undo and redo, files, zoom and printing, and colouring of keywords, comments and
 * quoted strings. Most edit paths (typing, paste, drop, the Text and SelectedText setters, load)
 * first take an undo snapshot through AggiungiHistory and then call ElaboraInputUtente.
 * ElaboraInputUtente recolours the whole text by moving the selection, then restores the caret and
 * scroll position. buffer_txt holds the text last coloured, so a caller that needs unchanged text
 * recoloured must clear it first. NomeFileLoad and bodyFileLoad hold the file and the text last
 * loaded or saved. VerificaChange compares the current text against them and lets the host decide
 * what to do through onConfirmSaveChanges.
 */
namespace OracleProfiler.MyControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using OracleProfiler.Code;
    using OracleProfiler.Properties;

    /// <summary>
    /// Host code should set BackColor, ForeColor, Font and Enabled on this control rather than on
    /// the inner editor: the changed handlers hooked in InitializeComponent copy each new value to
    /// the editor.
    /// </summary>
    internal class SQLEditor : UserControl
    {
        /// <summary>
        /// Designer container that owns the context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The RichTextBox that holds the text. Its ShortcutsEnabled is off, so Ctrl key
        /// combinations are answered by the ShortcutKeys of the context menu items instead of by
        /// the box itself.
        /// </summary>
        private RichTextBox editor;
        private ContextMenuStrip mnControl;
        private ToolStripMenuItem mnCopy;
        private ToolStripMenuItem mnCopySelected;
        private ToolStripMenuItem mnPaste;
        private ToolStripMenuItem mnCopyRTF;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnExport;
        /// <summary>
        /// Shared by both save paths. GetSaveFilenameRTF and GetSaveFilenameSQL set its extension,
        /// filter, title and file name again on every use.
        /// </summary>
        private SaveFileDialog DlgSalva;
        private ToolStripMenuItem mnSaveSQL;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnLoad;
        private OpenFileDialog DlgOpen;
        private ToolStripMenuItem mnZoom;
        private ToolStripMenuItem mnZoom100;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnZoomIn;
        private ToolStripMenuItem mnZoomOut;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnOptions;
        private ToolStripMenuItem mnCut;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem mnClear;
        private ToolStripMenuItem mnUndo;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem mnRedo;
        private ToolStripMenuItem mnSelectAll;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem mnPrint;
        private ToolStripMenuItem mnPreview;
        private ToolStripMenuItem mnPrintToPrinter;
        /// <summary>
        /// PreviewDialog shows the PrinterHelper document once SetPrintDialog has been confirmed;
        /// SetPrintDialog is also used alone for direct printing.
        /// </summary>
        private PrintPreviewDialog PreviewDialog;
        private PrintDialog SetPrintDialog;
        private ToolStripMenuItem mnSave;

        /// <summary>
        /// Disposes the designer container, and with it the context menu, before the base control
        /// disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the context menu items here is the order the user sees.
        /// The Zoom and Print items only open submenus and have no click handler of their own. Cut,
        /// Copy, Paste, Select All, Undo, Redo and Save carry the Ctrl shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLEditor));
            this.editor = new System.Windows.Forms.RichTextBox();
            this.mnControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCopyRTF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCopySelected = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSaveSQL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrintToPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.DlgSalva = new System.Windows.Forms.SaveFileDialog();
            this.DlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.PreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.SetPrintDialog = new System.Windows.Forms.PrintDialog();
            this.mnControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // editor
            // 
            this.editor.AcceptsTab = true;
            this.editor.ContextMenuStrip = this.mnControl;
            this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.editor.Location = new System.Drawing.Point(0, 0);
            this.editor.Name = "editor";
            this.editor.ShortcutsEnabled = false;
            this.editor.Size = new System.Drawing.Size(200, 185);
            this.editor.TabIndex = 0;
            this.editor.Text = "";
            this.editor.VScroll += new System.EventHandler(this.editor_VScroll);
            this.editor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editor_KeyDown);
            this.editor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editor_KeyPress);
            this.editor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editor_KeyUp);
            // 
            // mnControl
            // 
            this.mnControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnCopy,
            this.mnCopyRTF,
            this.mnCut,
            this.mnCopySelected,
            this.mnPaste,
            this.toolStripMenuItem5,
            this.mnSelectAll,
            this.toolStripMenuItem7,
            this.mnClear,
            this.toolStripMenuItem1,
            this.mnUndo,
            this.mnRedo,
            this.toolStripMenuItem6,
            this.mnSave,
            this.mnSaveSQL,
            this.mnExport,
            this.toolStripMenuItem2,
            this.mnLoad,
            this.toolStripMenuItem3,
            this.mnZoom,
            this.mnPrint,
            this.toolStripMenuItem4,
            this.mnOptions});
            this.mnControl.Name = "mnControl";
            this.mnControl.Size = new System.Drawing.Size(168, 420);
            this.mnControl.Tag = "mControl";
            this.mnControl.Text = "mControl";
            this.mnControl.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.mnControl_Closed);
            this.mnControl.Opening += new System.ComponentModel.CancelEventHandler(this.mnControl_Opening);
            // 
            // mnCopy
            // 
            this.mnCopy.Image = global::OracleProfiler.Properties.Resources.Copy;
            this.mnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnCopy.Name = "mnCopy";
            this.mnCopy.Size = new System.Drawing.Size(167, 22);
            this.mnCopy.Text = "Copy All Text";
            this.mnCopy.Click += new System.EventHandler(this.mnCopy_Click);
            // 
            // mnCopyRTF
            // 
            this.mnCopyRTF.Name = "mnCopyRTF";
            this.mnCopyRTF.Size = new System.Drawing.Size(167, 22);
            this.mnCopyRTF.Text = "Copy as RTF";
            this.mnCopyRTF.Click += new System.EventHandler(this.mnCopyRTF_Click);
            // 
            // mnCut
            // 
            this.mnCut.Image = global::OracleProfiler.Properties.Resources.Cut;
            this.mnCut.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnCut.Name = "mnCut";
            this.mnCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnCut.Size = new System.Drawing.Size(167, 22);
            this.mnCut.Text = "Cut";
            this.mnCut.Click += new System.EventHandler(this.mnCut_Click);
            // 
            // mnCopySelected
            // 
            this.mnCopySelected.Name = "mnCopySelected";
            this.mnCopySelected.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnCopySelected.Size = new System.Drawing.Size(167, 22);
            this.mnCopySelected.Text = "Copy";
            this.mnCopySelected.Click += new System.EventHandler(this.mnCopySelected_Click);
            // 
            // mnPaste
            // 
            this.mnPaste.Image = global::OracleProfiler.Properties.Resources.Paste;
            this.mnPaste.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnPaste.Name = "mnPaste";
            this.mnPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnPaste.Size = new System.Drawing.Size(167, 22);
            this.mnPaste.Text = "Paste";
            this.mnPaste.Click += new System.EventHandler(this.mnPaste_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(164, 6);
            // 
            // mnSelectAll
            // 
            this.mnSelectAll.Name = "mnSelectAll";
            this.mnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnSelectAll.Size = new System.Drawing.Size(167, 22);
            this.mnSelectAll.Text = "Select All";
            this.mnSelectAll.Click += new System.EventHandler(this.mnSelectAll_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(164, 6);
            // 
            // mnClear
            // 
            this.mnClear.Name = "mnClear";
            this.mnClear.Size = new System.Drawing.Size(167, 22);
            this.mnClear.Text = "Clear";
            this.mnClear.Click += new System.EventHandler(this.mnClear_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(164, 6);
            // 
            // mnUndo
            // 
            this.mnUndo.Image = global::OracleProfiler.Properties.Resources.Edit_Undo;
            this.mnUndo.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnUndo.Name = "mnUndo";
            this.mnUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnUndo.Size = new System.Drawing.Size(167, 22);
            this.mnUndo.Text = "Undo";
            this.mnUndo.Click += new System.EventHandler(this.mnUndo_Click);
            // 
            // mnRedo
            // 
            this.mnRedo.Image = global::OracleProfiler.Properties.Resources.Edit_Redo;
            this.mnRedo.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnRedo.Name = "mnRedo";
            this.mnRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnRedo.Size = new System.Drawing.Size(167, 22);
            this.mnRedo.Text = "Redo";
            this.mnRedo.Click += new System.EventHandler(this.mnRedo_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(164, 6);
            // 
            // mnSave
            // 
            this.mnSave.Image = global::OracleProfiler.Properties.Resources.Save;
            this.mnSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnSave.Name = "mnSave";
            this.mnSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnSave.Size = new System.Drawing.Size(167, 22);
            this.mnSave.Text = "Save";
            this.mnSave.Click += new System.EventHandler(this.mnSave_Click);
            // 
            // mnSaveSQL
            // 
            this.mnSaveSQL.Name = "mnSaveSQL";
            this.mnSaveSQL.Size = new System.Drawing.Size(167, 22);
            this.mnSaveSQL.Text = "Save as...";
            this.mnSaveSQL.Click += new System.EventHandler(this.mnSaveSQL_Click);
            // 
            // mnExport
            // 
            this.mnExport.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnExport.Name = "mnExport";
            this.mnExport.Size = new System.Drawing.Size(167, 22);
            this.mnExport.Text = "Export as RTF";
            this.mnExport.Click += new System.EventHandler(this.mnExport_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(164, 6);
            // 
            // mnLoad
            // 
            this.mnLoad.Image = global::OracleProfiler.Properties.Resources.Open;
            this.mnLoad.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnLoad.Name = "mnLoad";
            this.mnLoad.Size = new System.Drawing.Size(167, 22);
            this.mnLoad.Text = "Load";
            this.mnLoad.Click += new System.EventHandler(this.mnLoad_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(164, 6);
            // 
            // mnZoom
            // 
            this.mnZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZoomIn,
            this.mnZoomOut,
            this.mnZoom100});
            this.mnZoom.Image = global::OracleProfiler.Properties.Resources.Zoom;
            this.mnZoom.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnZoom.Name = "mnZoom";
            this.mnZoom.Size = new System.Drawing.Size(167, 22);
            this.mnZoom.Text = "Zoom";
            // 
            // mnZoomIn
            // 
            this.mnZoomIn.Name = "mnZoomIn";
            this.mnZoomIn.Size = new System.Drawing.Size(132, 22);
            this.mnZoomIn.Text = "Zoom In";
            this.mnZoomIn.Click += new System.EventHandler(this.mnZoomIn_Click);
            // 
            // mnZoomOut
            // 
            this.mnZoomOut.Name = "mnZoomOut";
            this.mnZoomOut.Size = new System.Drawing.Size(132, 22);
            this.mnZoomOut.Text = "Zoom Out";
            this.mnZoomOut.Click += new System.EventHandler(this.mnZoomOut_Click);
            // 
            // mnZoom100
            // 
            this.mnZoom100.Name = "mnZoom100";
            this.mnZoom100.Size = new System.Drawing.Size(132, 22);
            this.mnZoom100.Text = "100%";
            this.mnZoom100.Click += new System.EventHandler(this.mnZoom100_Click);
            // 
            // mnPrint
            // 
            this.mnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnPreview,
            this.mnPrintToPrinter});
            this.mnPrint.Image = global::OracleProfiler.Properties.Resources.Print;
            this.mnPrint.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnPrint.Name = "mnPrint";
            this.mnPrint.Size = new System.Drawing.Size(167, 22);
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
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(164, 6);
            // 
            // mnOptions
            // 
            this.mnOptions.Image = global::OracleProfiler.Properties.Resources.Options;
            this.mnOptions.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnOptions.Name = "mnOptions";
            this.mnOptions.Size = new System.Drawing.Size(167, 22);
            this.mnOptions.Text = "Options";
            this.mnOptions.Click += new System.EventHandler(this.mnOptions_Click);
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
            // SetPrintDialog
            // 
            this.SetPrintDialog.UseEXDialog = true;
            // 
            // SQLEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.editor);
            this.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "SQLEditor";
            this.Size = new System.Drawing.Size(200, 185);
            this.BackColorChanged += new System.EventHandler(this.SQLEditor_BackColorChanged);
            this.EnabledChanged += new System.EventHandler(this.SQLEditor_EnabledChanged);
            this.FontChanged += new System.EventHandler(this.SQLEditor_FontChanged);
            this.ForeColorChanged += new System.EventHandler(this.SQLEditor_ForeColorChanged);
            this.mnControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Proprietà

        /// <summary>
        /// Return Fileanme Loaded
        /// </summary>
        public string NomeFileLoad { get; private set; }

        /// <summary>
        /// Return Text Loaded
        /// </summary>
        public string bodyFileLoad { get; private set; }

        /// <summary>
        /// Return or Set the text on the editor
        /// </summary>
        public new string Text
        {
            get
            {
                // Reads straight from the editor, so the result has no colour information.
                return editor.Text;
            }
            set
            {
                // Assigning the same text does nothing, so no undo snapshot and no recolour
                // happen.
                if (editor.Text != value)
                {
                    // The snapshot is taken before the change, so Undo restores the previous text
                    // and caret.
                    AggiungiHistory();
                    ResetColore();
                    editor.Text = value;
                    // Clearing buffer_txt forces ElaboraInputUtente to recolour, even if this text
                    // is the last one it coloured.
                    buffer_txt = string.Empty;
                    ElaboraInputUtente();
                }
            }
        }

        /// <summary>
        /// Return or Set the selected text on the editor
        /// </summary>
        public string SelectedText
        {
            get
            {
                return editor.SelectedText;
            }
            set
            {
                // Replaces only the selection. ResetColore is not called here because
                // ElaboraInputUtente resets the colour of the whole text before it colours again.
                if (editor.SelectedText != value)
                {
                    AggiungiHistory();
                    editor.SelectedText = value;
                    buffer_txt = string.Empty;
                    ElaboraInputUtente();
                }
            }
        }

        /// <summary>
        /// Only mnControl_Opening reads this value: false disables the Load menu item.
        /// </summary>
        [Browsable(true), Category("Behavior")]
        public bool EnableLoad
        {
            get
            {
                return _EnableLoad;
            }
            set
            {
                _EnableLoad = value;
            }
        }

        /// <summary>
        /// Passed straight to the editor. mnControl_Opening and mnControl_Closed read it to turn
        /// off paste, cut, undo, redo and, on opening, clear.
        /// </summary>
        [Browsable(true), Category("Behavior")]
        public bool ReadOnly 
        {
            get
            {
                return editor.ReadOnly;
            }
            set
            {
                editor.ReadOnly = value;
            }
        }

        /// <summary>
        /// The three colour setters only store the value. Text already on screen keeps its colours
        /// until the next recolour, for example after Refresh.
        /// </summary>
        [Browsable(true), Category("Appearance")]
        public Color CommentColor
        {
            get
            {
                return _CommentColor;
            }
            set
            {
                _CommentColor = value;
            }
        }

        /// <summary>
        /// ElaboraParola uses this colour for each word inside single quotes; the quotes themselves
        /// are not coloured.
        /// </summary>
        [Browsable(true), Category("Appearance")]
        public Color StringaColor
        {
            get
            {
                return _StringaColor;
            }
            set
            {
                _StringaColor = value;
            }
        }

        /// <summary>
        /// ElaboraParola uses this colour for words found in LISTA_KEY after upper-casing.
        /// </summary>
        [Browsable(true), Category("Appearance")]
        public Color KeyColor
        {
            get
            {
                return _keyColor;
            }
            set
            {
                _keyColor = value;
            }
        }
        #endregion

        #region Eventi
        /// <summary>
        /// Evento chiamato alla selezione del menu Options
        /// La gestione delle opzioni ricade sull'utilizzatore
        /// </summary>
        public event EventHandler ChangeOptions;

        /// <summary>
        /// Evento chiamato dopo aver caricato il file di testo
        /// E' stato gestistio per il mio Search&Replace
        /// </summary>
        public event EventHandler onFileLoad;

        /// <summary>
        /// Evento chiamato per ogni cambiamento di focus
        /// se c'è stato cambiamento di testo
        /// per chiedere conferma di salvataggio
        /// </summary>
        public event ConfirmSaveChanges onConfirmSaveChanges;
        #endregion

        #region Variabili privata
        /// <summary>
        /// Words are matched after ToUpper, so entries must be upper case. ';', ',' and '.' do not
        /// end a word in ElaboraInputUtente, so a keyword followed by ';' counts as a different
        /// word; that is why entries such as "END;" and "COMMIT;" are listed. A repeated entry
        /// changes nothing.
        /// </summary>
        private string[] KEYS = {
                                        "BEGIN", "END;", "DECLARE", "SELECT", "UPDATE", "DELETE", "FROM", "WHERE", "ORDER"
                                        , "UNION", "MINUS", "INTERSECT", "HAVING", "BY", "JOIN", "INSERT", "LEFT", "RIGHT", "OUTER"
                                        , "NATURAL", "USING", "INNER", "NOT", "AND", "OR", "BETWEEN", "NULL", "VALUES", "IN", "IS"
                                        , "AS", "INTO", "IF", "THEN", "ELSE", "GROUP", "CASE", "MAX", "MIN", "WHEN", "OVER", "PARTITION"
                                        , "DECODE", "NVL", "SUM", "ON", "RANK", "WITH", "LIKE", "ANY", "ASC", "DESC", "AVG", "START", "CREATE", "REPLACE"
                                        , "OUT", "END", "IF;", "COMMIT;", "OPEN", "DESC", "ASC", "DESC;", "ASC;", "GRANT", "TO", "FOR", "ALTER", "TABLE"
                                        , "DROP", "CONSTRAINTS", "CONSTRAINTS;", "PROCEDURE", "FUNCTION", "INDEX", "ADD", "FOREIGN", "REFERENCES", "KEY"
                                        , "PRIMARY", "CONSTRAINT", "CASCADE;", "CASCADE", "ROLLBACK;", "PACKAGE", "BODY", "RETURN", "VIEW"
                                    };

        /// <summary>
        /// The text as of the last full recolour. ElaboraInputUtente returns at once while the
        /// editor text still equals it.
        /// </summary>
        private string buffer_txt = string.Empty;  // txt da interpretare
        /// <summary>
        /// Undo snapshots, oldest first. AggiungiHistory caps the list at ten entries, and Undo
        /// restores the last entry first.
        /// </summary>
        private List<InfoHistory> history = new List<InfoHistory>();  // Salvlva la storia delle modifiche
        /// <summary>
        /// Redo snapshots pushed by Undo. They are cleared whenever AggiungiHistory adds a snapshot
        /// with AnnullaRedo true.
        /// </summary>
        private List<InfoHistory> ActionRedo = new List<InfoHistory>();  // Salvlva le modifiche da undo/redo

        private bool _EnableLoad = true;
        private Color _CommentColor = Color.Green;
        private Color _StringaColor = Color.Red;
        private Color _keyColor = Color.Blue;
        #endregion

        #region Classi private
        /// <summary>
        /// One undo or redo step: the whole text plus the caret position to restore with it.
        /// </summary>
        private class InfoHistory
        {
            public string testo = string.Empty;   // Testo del documento fino a quel momento
            public int posCar;   // Posizione del cursore sul documento
        }
        #endregion

        /// <summary>
        /// Host callback that receives the current file name, which is empty for a document never
        /// saved. VerificaChange saves on Yes, and its callers stop on Cancel.
        /// </summary>
        public delegate DialogResult ConfirmSaveChanges(string file);
        /// <summary>
        /// The character from the last KeyPress; '\0' means no character is waiting for KeyUp to
        /// recolour.
        /// </summary>
        private char carattere;
        /// <summary>
        /// Lookup copy of KEYS, built and sorted in the constructor.
        /// </summary>
        private List<string> LISTA_KEY;

        public SQLEditor()
        {
            this.InitializeComponent();
            this.NomeFileLoad = string.Empty;
            this.bodyFileLoad = string.Empty;
            // The editor copies the control's colours, font and Enabled state once here; later
            // changes arrive through the changed handlers.
            this.editor.BackColor = this.BackColor;
            this.editor.ForeColor = this.ForeColor;
            this.editor.Font = this.Font;
            this.editor.Enabled = this.Enabled;
            // Dropped text is inserted at the caret by editor_DragDrop.
            this.editor.AllowDrop = true;
            this.editor.DragDrop += this.editor_DragDrop;
            
            // Built after InitializeComponent. ElaboraParola needs this list from the first
            // recolour onward.
            LISTA_KEY = new List<string>(KEYS);

            LISTA_KEY.Sort();
        }

        #region setProprietà

        protected override void InitLayout()
        {
            base.InitLayout();
        }

        #endregion

        #region Eventi
        private void SQLEditor_BackColorChanged(object sender, EventArgs e)
        {
            // These four handlers are raised by this control itself, so sender is this control and
            // its value is copied to the inner editor.
            this.editor.BackColor = ((UserControl)sender).BackColor;
        }
        
        private void SQLEditor_ForeColorChanged(object sender, EventArgs e)
        {
            this.editor.ForeColor = ((UserControl)sender).ForeColor;
        }

        private void SQLEditor_FontChanged(object sender, EventArgs e)
        {
            this.editor.Font = ((UserControl)sender).Font;
        }

        private void SQLEditor_EnabledChanged(object sender, EventArgs e)
        {
            this.editor.Enabled = ((UserControl)sender).Enabled;
        }

        /// <summary>
        /// Evento a cui si arriva quando si droppa un testo dentro l'editor
        /// Viene inserito nella posizione corrente
        /// </summary>
        /// <param name="sender">oggetto che chiama</param>
        /// <param name="e">DragEventArgs parameters</param>
        private void editor_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // GetData returns null when the dropped data is not a string, and then nothing
                // changes.
                var text = (string)e.Data.GetData(typeof(string));

                if (text == null)
                    return;

                // The snapshot is taken before insertion, so one Undo removes the whole drop.
                AggiungiHistory();
                this.editor.SelectedText = text;
                ElaboraInputUtente();
            }
            catch
            {
                // Non da evitare
            }
        }

        #region Key Event
        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the character is inserted, so the snapshot holds the text as
            // it was. Typing "ab" into an empty editor saves "" and then "a": one snapshot per
            // key, so only the last ten keystrokes can be undone.
            AggiungiHistory();
            carattere = e.KeyChar;
        }

        private void editor_KeyUp(object sender, KeyEventArgs e)
        {
            // Only keys that produced a character trigger a recolour. Arrow keys or Shift alone
            // leave carattere at '\0'.
            if (carattere > 0)
            {
                if (!e.Control)
                    // Per evitare scroll-sfarfallamento schermo
                    ElaboraInputUtente();

                // Cleared so that a later release of a key that types nothing does not recolour
                // again.
                carattere = '\0';
            }
        }
        #endregion

        #region MnControl
        /// <summary>
        /// Evento di apertura del menu
        /// </summary>
        private void mnControl_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items are enabled only where they can act: copy and cut need a selection, paste
            // needs Unicode text on the clipboard, and every editing item is off in read-only
            // mode.
            this.mnCopySelected.Enabled = this.editor.SelectedText.Length > 0;
            this.mnPaste.Enabled = !this.editor.ReadOnly && Clipboard.ContainsText(TextDataFormat.UnicodeText);

            this.mnCut.Enabled = !this.editor.ReadOnly && this.mnCopySelected.Enabled;
            this.mnClear.Enabled = !this.editor.ReadOnly && this.editor.Text.Length > 0;
            this.mnUndo.Enabled = !editor.ReadOnly && this.history.Count > 0;
            this.mnRedo.Enabled = !editor.ReadOnly && ActionRedo.Count > 0;
            this.mnPrint.Enabled = this.editor.Text.Length > 0;
            this.mnPrintToPrinter.Enabled = mnPrint.Enabled;
            this.mnPreview.Enabled = mnPrint.Enabled;
            this.mnCopyRTF.Enabled = this.editor.TextLength > 0;
            this.mnCopy.Enabled = mnCopyRTF.Enabled;
            this.mnExport.Enabled = mnCopyRTF.Enabled;
            this.mnSaveSQL.Enabled = mnCopyRTF.Enabled;
            this.mnSelectAll.Enabled = mnCopyRTF.Enabled;

            this.mnLoad.Enabled = this.EnableLoad;

            // Zoom 100% is enabled only when the zoom factor differs from 1.
            this.mnZoom100.Enabled = editor.ZoomFactor != 1f;
            this.mnZoomIn.Enabled = editor.ZoomFactor > 0.5;
            this.mnZoomOut.Enabled = editor.ZoomFactor < 1.5;
            // Options is enabled only while a host has subscribed to ChangeOptions.
            this.mnOptions.Enabled = this.ChangeOptions != null;
        }

        /// <summary>
        /// Evento di chiusura del menu
        /// </summary>
        private void mnControl_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The items that carry shortcut keys are enabled again when the menu closes. The
            // editor's own shortcuts are off and a disabled item does not answer its Ctrl key, so
            // keeping the state set in Opening would, for example, block Ctrl+C whenever nothing
            // was selected when the menu last opened.
            this.mnCopySelected.Enabled = true;
            this.mnPaste.Enabled = !this.editor.ReadOnly;

            // mnCopySelected is true again at this point, so Cut depends on ReadOnly alone.
            this.mnCut.Enabled = !this.editor.ReadOnly && this.mnCopySelected.Enabled;
            this.mnUndo.Enabled = !this.editor.ReadOnly;
            this.mnRedo.Enabled = !this.editor.ReadOnly;
            this.mnSelectAll.Enabled = true;
        }

        /// <summary>
        /// Evento menu Copy come Text
        /// </summary>
        private void mnCopySelected_Click(object sender, EventArgs e)
        {
            InClipboard(this.editor.SelectedText);
        }

        /// <summary>
        /// Evento menu Copy All Text
        /// </summary>
        private void mnCopy_Click(object sender, EventArgs e)
        {
            InClipboard(this.editor.Text);
        }

        /// <summary>
        /// Evento menu Cut
        /// </summary>
        private void mnCut_Click(object sender, EventArgs e)
        {
            InClipboard(this.editor.SelectedText);
            // The snapshot comes after copying and before deleting, so Undo brings back the cut
            // text.
            AggiungiHistory();
            this.editor.SelectedText = string.Empty;
        }

        /// <summary>
        /// Evento menu Paste
        /// </summary>
        private void mnPaste_Click(object sender, EventArgs e)
        {
            // Reads only Unicode text. If the clipboard holds no text, GetText returns an empty
            // string and nothing happens.
            var clip = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (clip.Length > 0)
            {
                AggiungiHistory();
                // Example: in "abcdef" with "cd" selected (start 2, length 2), dopo is 6 - 2 - 2 =
                // 2. Pasting "XYZ" gives "abXYZef", length 7, so the caret goes to 7 - 2 = 5, just
                // after "XYZ".
                var dopo = this.editor.TextLength - this.editor.SelectionStart - this.editor.SelectionLength;
                this.editor.SelectedText = clip;
                // The caret goes just after the pasted text, with as many characters after it as
                // there were after the selection: the editor may keep a CR LF as one character.
                this.editor.SelectionStart = this.editor.TextLength - dopo;
                this.editor.SelectionLength = 0;
                // The recolour has to happen here, because editor_KeyUp skips recolouring while
                // Ctrl is held.
                ElaboraInputUtente();
            }
        }

        /// <summary>
        /// Evento menu Copy come RTF
        /// </summary>
        private void mnCopyRTF_Click(object sender, EventArgs e)
        {
            // Puts the editor's RTF markup, syntax colours included, on the clipboard in RTF
            // format.
            var text = this.editor.Rtf;
            if (text.Length > 0)
            {
                Clipboard.SetText(text, TextDataFormat.Rtf);
            }
        }

        /// <summary>
        /// Evento menu Save RTF
        /// </summary>
        private void mnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty name means the dialog was cancelled.
                var FileNameSalva = GetSaveFilenameRTF();
                if (FileNameSalva.Length > 0)
                {
                    // RichText keeps the colours in the saved file. NomeFileLoad is left
                    // unchanged, so Save keeps writing to the SQL file.
                    editor.SaveFile(FileNameSalva, RichTextBoxStreamType.RichText);
                }
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex.Message);
            }
        }

        /// <summary>
        /// Evento menu Save as...
        /// </summary>
        private void mnSaveSQL_Click(object sender, EventArgs e)
        {
            try
            {
                var FileNameSalva = GetSaveFilenameSQL();
                if (FileNameSalva.Length > 0)
                {
                    editor.SaveFile(FileNameSalva, RichTextBoxStreamType.PlainText);
                    // Plain text drops the colours. The new name and body become the baseline that
                    // VerificaChange compares against, so the text now counts as unchanged.
                    NomeFileLoad = FileNameSalva;
                    bodyFileLoad = editor.Text;
                }
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex.Message);
            }
        }

        /// <summary>
        /// Evento menu Save
        /// </summary>
        private void mnSave_Click(object sender, EventArgs e)
        {
            // Errors from SaveFile, such as an unwritable path, end in the catch and are shown by
            // VisualizzaErrore instead of reaching the caller.
            try
            {
                if (NomeFileLoad.Length == 0)
                {
                    // Se non c'è nessuna perevia iformazioen del docment viene visaulizzata una finestra 
                    // per ricavare le informazioni
                    mnSaveSQL_Click(this, new EventArgs());
                }
                else
                {
                    // Se c'è già un caricamento salva direttamente
                    editor.SaveFile(NomeFileLoad, RichTextBoxStreamType.PlainText);
                    // The baseline moves to the current text only after a successful write.
                    bodyFileLoad = editor.Text;
                }
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex.Message);
            }

        }

        /// <summary>
        /// Evento menu Load
        /// </summary>
        private void mnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // The file is chosen first, so cancelling the open dialog leaves the current text
                // untouched and skips the save question.
                var FileName = GetOpenFilename();
                if (FileName.Length > 0)
                {
                    // Verifico se il testo attulale dev'essere salvato
                    var Ret = VerificaChange();
                    if (Ret == DialogResult.Cancel)
                        // Annullato
                        return;

                    AggiungiHistory();
                    editor.LoadFile(FileName, RichTextBoxStreamType.PlainText);
                    // Clearing buffer_txt makes the loaded text get coloured even when it equals
                    // the last coloured text.
                    buffer_txt = string.Empty;
                    ElaboraInputUtente();
                    NomeFileLoad = FileName;
                    bodyFileLoad = editor.Text;
                    // Undo and redo start empty for the loaded file, so they cannot reach the
                    // previous document.
                    ResetHistory();

                    // Raised after the names are set, so the handler sees the new NomeFileLoad and
                    // bodyFileLoad.
                    if (onFileLoad != null)
                        // Chiamo il gestore
                        onFileLoad(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex.Message);
            }
        }

        /// <summary>
        /// Evento menu Zoom 100%
        /// </summary>
        private void mnZoom100_Click(object sender, EventArgs e)
        {
            this.editor.ZoomFactor = 1;
        }

        /// <summary>
        /// Evento menu Zoom In
        /// </summary>
        private void mnZoomIn_Click(object sender, EventArgs e)
        {
            // Steps up by 0.05 while the factor is below 1.5. From 1.0, ten clicks reach about
            // 1.5, and clicks after that do nothing.
            if (this.editor.ZoomFactor < 1.5)
                this.editor.ZoomFactor += 0.05F;
        }

        /// <summary>
        /// Evento menu ZoomOut
        /// </summary>
        private void mnZoomOut_Click(object sender, EventArgs e)
        {
            // Steps down by 0.05 while the factor is above 0.5, so the factor stays in about the
            // 0.5 to 1.5 range.
            if (this.editor.ZoomFactor > 0.5)
                this.editor.ZoomFactor -= 0.05F;
        }

        /// <summary>
        /// Evento menu Options
        /// La gestione è lasciata all'utilizzatore
        /// </summary>
        private void mnOptions_Click(object sender, EventArgs e)
        {
            // The sender passed on to the host is the menu item, not this control.
            if (this.ChangeOptions != null)
                ChangeOptions(sender, e);
        }
        #endregion



        #endregion

        #region Eventi controllo
        private void editor_VScroll(object sender, EventArgs e)
        {
        }

        private void mnClear_Click(object sender, EventArgs e)
        {
            // The snapshot comes first so Clear can be undone. editor.Text is set directly and
            // bypasses the Text setter.
            AggiungiHistory();
            editor.Text = string.Empty;
        }

        private void mnUndo_Click(object sender, EventArgs e)
        {
            // Example: history holds "" and "a" and the text is "ab". Undo pushes "ab" to
            // ActionRedo and restores "a" with its caret, leaving only "" in history.
            if (history.Count > 0)
            {
                ActionRedo.Add(new InfoHistory()
                {
                    testo = editor.Text
                    ,
                    posCar = editor.SelectionStart
                });
                var txt = history[history.Count - 1].testo;
                // SetText changes the text without taking a snapshot, so undoing does not grow
                // history.
                SetText(txt);
                // The caret is set after SetText, because SetText's recolour ends by putting back
                // the caret it found.
                editor.SelectionStart = history[history.Count - 1].posCar;
                history.RemoveAt(history.Count - 1);
            }
        }

        private void mnRedo_Click(object sender, EventArgs e)
        {
            if (ActionRedo.Count > 0)
            {
                // Snapshots the current text without clearing ActionRedo, so further Redo steps
                // stay available and Undo can return here.
                AggiungiHistory(false);
                var txt = ActionRedo[ActionRedo.Count - 1].testo;
                SetText(txt);
                editor.SelectionStart = ActionRedo[ActionRedo.Count - 1].posCar;
                ActionRedo.RemoveAt(ActionRedo.Count - 1);
            }
        }

        private void mnSelectAll_Click(object sender, EventArgs e)
        {
            this.editor.SelectAll();
        }

        /// <summary>
        /// Evento menu Preview
        /// </summary>
        private void mnPreview_Click(object sender, EventArgs e)
        {

            try
            {
                var text = this.editor.Text;
                // The PrinterHelper takes the plain text, without colours; its Document is what
                // the dialogs show and print.
                PrinterHelper ph = new PrinterHelper(text);

                // A failure to set the page title is ignored, and printing goes on without a
                // title.
                try
                {
                    ph.TitlePagina = this.NomeFileLoad;
                }
                catch
                {
                    // Nulla, non blocco nulla
                }
                // Both dialogs use the same document, so settings chosen in the print dialog, such
                // as the printer, also apply to the preview.
                PreviewDialog.Document = ph.Document;
                this.SetPrintDialog.Document = PreviewDialog.Document;
                // Page ranges, selection, current page and print to file are not offered, so the
                // whole text is printed.
                this.SetPrintDialog.AllowCurrentPage = false;
                this.SetPrintDialog.AllowPrintToFile = false;
                this.SetPrintDialog.AllowSelection = false;
                this.SetPrintDialog.AllowSomePages = false;

                // The preview opens only if the print dialog is confirmed.
                if (this.SetPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    // Mono's print dialog leaves its own print controller on the document: the preview would print it instead of showing it
                    PreviewDialog.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
                    PreviewDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex.Message);
            }

        }

        /// <summary>
        /// Evento menu Print to Printer
        /// </summary>
        private void mnPrintToPrinter_Click(object sender, EventArgs e)
        {
            try
            {
                var text = this.editor.Text;
                PrinterHelper ph = new PrinterHelper(text);

                try
                {
                    ph.TitlePagina = NomeFileLoad;
                }
                catch
                {
                    // Nulla, non blocco nulla
                }

                // There is no preview on this path: confirming the dialog prints straight to the
                // chosen printer.
                this.SetPrintDialog.Document = ph.Document;
                this.SetPrintDialog.AllowCurrentPage = false;
                this.SetPrintDialog.AllowPrintToFile = false;
                this.SetPrintDialog.AllowSelection = false;
                this.SetPrintDialog.AllowSomePages = false;

                if (this.SetPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    this.SetPrintDialog.Document.Print();
                }
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex.Message);
            }
        }
        #endregion

        #region Eventi Form
        /// <summary>
        /// Verifica se ci sono state delle modifiche e chiede se salvarli
        /// </summary>
        /// <returns>DialogResult.Cancel se annulla altrimenti DialogResult.None</returns>
        public DialogResult VerificaChange()
        {
            // The text counts as changed when it differs from bodyFileLoad, or when there is text
            // but no file name. None is returned when nothing changed or no host handles
            // onConfirmSaveChanges; otherwise the host's answer is returned. NewDocument and
            // mnLoad_Click stop only on Cancel, so No discards the text.
            var Ret = DialogResult.None;

            // Nuovo documento ?
            if (this.editor.Text.Length > 0 && NomeFileLoad.Length == 0 || NomeFileLoad.Length >= 0 && this.editor.Text != bodyFileLoad)
            {
                // E' stato modificato
                // Chiedo cosa fare:offfre l'utilizzatore la possibilità di gestire questa operazione
                // passando l'evento ricevuto nel costruttore
                if (onConfirmSaveChanges != null)
                {
                    // The host decides what to do: on Yes the text is saved below, and any other
                    // answer is only passed back.
                    Ret = onConfirmSaveChanges(NomeFileLoad);
                    if (Ret == DialogResult.Yes)
                    {
                        // Nuovo documento ?
                        if (NomeFileLoad.Length == 0)
                        {
                            // Se non c'è nessuna perevia iformazioen del docment viene visaulizzata una finestra 
                            // per ricavare le informazioni
                            this.mnSaveSQL_Click(this, new EventArgs());
                        }
                        else
                        {
                            // Salvo direttametne
                            this.editor.SaveFile(NomeFileLoad, RichTextBoxStreamType.PlainText);
                        }
                    }
                }
            }
            return Ret;
        }
        #endregion

        #region Public

        /// <summary>
        /// Evento richiamato da menu esterno : Open
        /// </summary>
        public void ExecLoadFile()
        {
            // Lets a host menu run the same load path as the context menu, including the save
            // question and onFileLoad.
            this.mnLoad_Click(this, new EventArgs());
        }

        /// <summary>
        /// Evento richiamato da menu esterno : Save
        /// </summary>
        public void ExecSaveFile()
        {
            // Same path as Ctrl+S, including Save as when no file name is set yet.
            this.mnSave_Click(this, new EventArgs());
        }

        /// <summary>
        /// Evento richiamato da menu esterno : New
        /// </summary>
        public void ExecNew()
        {
            // NewDocument asks about unsaved changes before it clears anything.
            this.NewDocument();
        }

        /// <summary>
        /// Aggiorna la visualizzazione determinando la parole chiavi da colorare
        /// </summary>
        public new void Refresh()
        {
            // Clearing buffer_txt makes the recolour run on unchanged text; this is how new
            // CommentColor, StringaColor or KeyColor values get applied.
            buffer_txt = string.Empty;
            ElaboraInputUtente();
            base.Refresh();
        }

        /// <summary>
        /// Setta la posizione del cursore
        /// </summary>
        public void SetPosCar(int pos)
        {
            // SelectionLength is zeroed after the move, so no text stays selected.
            editor.SelectionStart = pos;
            editor.SelectionLength = 0;
        }
        #endregion

        #region Personalizzati
        /// <summary>
        /// Crea un nuovo documento
        /// </summary>
        private void NewDocument()
        {
            try
            {
                // Verifico se il testo attulale dev'essere salvato
                var Ret = VerificaChange();
                if (Ret == DialogResult.Cancel)
                    // Annullato
                    return;

                // The text is set directly on the editor, so no snapshot is taken, and
                // ResetHistory then empties undo and redo.
                this.editor.Text = string.Empty;
                this.ResetHistory();
                buffer_txt = string.Empty;
                // Empty names mark the document as never saved, so the next Save asks for a file.
                this.NomeFileLoad = string.Empty;
                this.bodyFileLoad = string.Empty;
            }
            catch (Exception ex)
            {
                VisualizzaErrore(ex.Message);
            }
        }

        /// <summary>
        /// Annulla i dati di Undo/Redo
        /// </summary>
        private void ResetHistory()
        {
            history.Clear();
            ActionRedo.Clear();
        }

        /// <summary>
        /// Setta il testo e visualizza le parole chiavi
        /// </summary>
        private void SetText(string value)
        {
            // Used by Undo and Redo: unlike the Text property, it changes the text and recolours
            // without adding to history.
            this.ResetColore();
            this.editor.Text = value;
            this.buffer_txt = string.Empty;
            this.ElaboraInputUtente();
        }

        /// <summary>
        /// Mestodo di comparazioen tra due stringhe
        /// </summary>
        /// <param name="a">stringa A</param>
        /// <param name="b">stringa B</param>
        private bool Uguale(string a, string b)
        {
            // Case-insensitive comparison under the current culture; string.Compare returns 0 for
            // equal strings.
            return string.Compare(a, b, true) == 0;
        }

        /// <summary>
        /// Visualizza le parole determinate dalle sintassi in _keys e le costanti
        /// </summary>
        private void ElaboraInputUtente()
        {
            try
            {
                string text_completo = editor.Text;

                // Early exit when this text was already coloured, for example after a key release
                // that did not change the text.
                if (buffer_txt == text_completo)
                {
                    return;
                }

                var LenTxt = text_completo.Length;
                // Colouring works by moving the selection, so the caret and scroll position are
                // saved here and restored at the end.
                var PosSelezione = editor.SelectionStart;
                var PosScroll = NativeClass.GetPosScroll(editor);
                var stringPart = false;
                string ParolaCorrente = string.Empty;

                // Layout is suspended, locked through NativeClass, and the editor is hidden while
                // the selection moves, so the colouring steps are not drawn one by one.
                editor.SuspendLayout();
                NativeClass.LockLayout(editor);
                editor.Visible = false;
                
                // resetto il coloro dell'intero testo
                ResetColore();

                // Single pass over the text: ParolaCorrente gathers the current word, and
                // stringPart tells whether i is inside single quotes.
                int i = 0;
                while (i < LenTxt)
                {
                    try
                    {
                        var c = text_completo[i];

                        // A line comment starts at "--" outside a string. The i < LenTxt - 1 test
                        // keeps text_completo[i + 1] in range.
                        if (!stringPart && c == '-' && i < LenTxt - 1 && text_completo[i + 1] == '-')
                        {
                            // A word ending right before the comment, as in "FROM--x", is coloured
                            // first.
                            if (ParolaCorrente.Length > 0)
                            {
                                ElaboraParola(ParolaCorrente, i - ParolaCorrente.Length, i, stringPart);
                            }

                            ParolaCorrente = string.Empty;
                            editor.SelectionStart = i;

                            // Cerco il fine linea
                            while (c != '\n' && ++i < LenTxt)
                            {
                                // The scan stops on the '\n' or at the end of the text, so the
                                // newline is left out of the comment. The i++ at the end of the
                                // loop then steps over it.
                                c = text_completo[i];
                            }

                            // Tutto il testo compreso in questo range fa parte del commento
                            editor.SelectionLength = i - editor.SelectionStart;
                            // Example: in "a -- x\nFROM" the comment covers 2 up to 6, "-- x", and
                            // scanning resumes at 'F', index 7.
                            editor.SelectionColor = CommentColor;
                        }
                        else if (!stringPart && c == '/' && i < LenTxt - 1 && text_completo[i + 1] == '*')
                        {
                            if (ParolaCorrente.Length > 0)
                            {
                                ElaboraParola(ParolaCorrente, i - ParolaCorrente.Length, i, stringPart);
                            }

                            ParolaCorrente = string.Empty;
                            var haFineCommento = false;
                            editor.SelectionStart = i;
                            // Cerco il fine commento
                            while (!haFineCommento && ++i < LenTxt)
                            {
                                c = text_completo[i];
                                // Trovato fine commento
                                if (c == '*' && i < LenTxt - 1 && text_completo[i + 1] == '/')
                                {
                                    // Salto e esco
                                    i += 2;
                                    haFineCommento = true;
                                }
                            }

                            // Tutto il testo compreso in questo range fa parte del commento
                            editor.SelectionLength = i - editor.SelectionStart;
                            editor.SelectionColor = CommentColor;
                            // i is already past the "*/": the i++ below would skip the next
                            // character.
                            continue;
                        }
                        else if ((c <= ' ' || c == '(' || c == ')' || c == '\'')
                            && !stringPart || c == '\'' && stringPart == true)
                        {
                            // Eseguo keyword
                            if (ParolaCorrente.Length > 0)
                            {
                                // Outside a string, a word ends at whitespace or any control
                                // character (c <= ' '), a parenthesis or a quote. Inside a string
                                // only the closing quote ends it, so everything between the quotes
                                // is one word, which ElaboraParola colours as a string.
                                ElaboraParola(ParolaCorrente, i - ParolaCorrente.Length, i, stringPart);
                            }
                            ParolaCorrente = string.Empty;

                            if (c == '\'')
                            {
                                // The quote itself never joins a word, so quotes keep the default
                                // colour. Example: in "'ab c'" the quote at 0 opens the string,
                                // "ab c" is gathered across the space, and the quote at 5 colours
                                // 1 up to 5 and closes the string.
                                stringPart = !stringPart;
                            }
                        }
                        else
                        {
                            // Accodo
                            ParolaCorrente += c;
                        }
                        // Characters that do not end a word, such as ',', ';' and '.', were added
                        // to the word above. So "FROM," is a single word and is not a keyword.
                        i++;
                    }
                    catch
                    {
                        throw;
                    }
                }

                // Elaboro l'ultima Word
                if (ParolaCorrente.Length > 0)
                {
                    // A word still open at the end of the text is coloured too. If a quote was
                    // never closed, stringPart is still true and that tail is coloured as a
                    // string.
                    ElaboraParola(ParolaCorrente, i - ParolaCorrente.Length, i, stringPart);
                }

                ParolaCorrente = string.Empty;
                // The caret goes back where it was, with no selection left over from the
                // colouring.
                editor.SelectionStart = PosSelezione;
                editor.SelectionLength = 0;
                NativeClass.SetPosScroll(editor, PosScroll);
                editor.Visible = true;
                NativeClass.UnlockLayout(editor);
                editor.ResumeLayout();
                // Records the coloured text so that a later call with the same text returns early.
                buffer_txt = editor.Text;
            }
            catch
            {
                // On an error the editor is made visible and unlocked again before the exception
                // goes on; otherwise it would stay hidden.
                editor.Visible = true;
                NativeClass.UnlockLayout(editor);
                editor.ResumeLayout();
                throw;
            }
        }

        /// <summary>
        /// Aggiunge la pausa nella storia
        /// </summary>
        /// 
        private void AggiungiHistory()
        {
            // Default form: any snapshot actually added also discards the redo steps.
            AggiungiHistory(true);
        }

        /// <summary>
        /// A snapshot is added only when the text differs from the last one, so repeated calls with
        /// no edit in between add nothing. The list keeps the newest ten and drops the oldest. Redo
        /// is cleared only when a snapshot is actually added, and only if AnnullaRedo is true.
        /// </summary>
        private void AggiungiHistory(bool AnnullaRedo)
        {
            // Viene bufferizzato gli ultimi dieci 
            // Il bufferine serve per undo
            if (history.Count == 0 || history[history.Count - 1].testo != this.editor.Text)
            {
                history.Add(new InfoHistory()
                {
                    testo = this.editor.Text
                    ,
                    posCar = this.editor.SelectionStart
                });
                if (history.Count > 10)
                {
                    history.RemoveAt(0);
                }

                if (AnnullaRedo)
                {
                    ActionRedo.Clear();
                }
            }
        }

        /// <summary>
        /// Resetta il colore del testo
        /// </summary>
        private void ResetColore()
        {
            // Gives the whole text the foreground colour by selecting all of it. The selection is
            // left covering everything until the caller moves it.
            this.editor.SelectionStart = 0;
            this.editor.SelectionLength = this.editor.TextLength;
            this.editor.SelectionColor = this.editor.ForeColor;
        }

        /// <summary>
        /// Elaborazione della parola corrente
        /// </summary>
        private void ElaboraParola(string word, int inizio, int fine, bool contenutoStringa)
        {
            // Essendo un contenuto di tipo stringa non confronto le parole chiavi
            if (contenutoStringa)
            {
                // E' testo
                this.editor.SelectionStart = inizio;
                // The range from inizio to fine excludes fine. Inside a string there is no keyword
                // check, so a quoted SELECT stays string-coloured.
                this.editor.SelectionLength = fine - inizio;
                this.editor.SelectionColor = this.StringaColor;
                return;
            }

            // ToUpper makes the match case-insensitive, so "select" and "Select" both match
            // "SELECT". Words not found keep the foreground colour set by ResetColore.
            if (LISTA_KEY.Contains(word.ToUpper()))
            {
                this.editor.SelectionStart = inizio;
                this.editor.SelectionLength = fine - inizio;
                this.editor.SelectionColor = this.KeyColor;
            }
        }

        /// <summary>
        /// Copia il testo in Clipboard
        /// </summary>
        private static void InClipboard(string contenuto)
        {
            // Empty content is skipped, since Clipboard.SetText rejects an empty string.
            if (contenuto.Length > 0)
            {
                var eseguiReplace = false;
                // Only the first '\n' decides: if no '\r' comes right before it, every '\n' in the
                // text becomes "\r\n". For example, "a\nb" becomes "a\r\nb", and text with no '\n'
                // is copied unchanged.
                var posLF = contenuto.IndexOf('\n');
                if (posLF > 0)
                {
                    if (contenuto[posLF - 1] != '\r')
                    {
                        // Certifico che i fineriga siano corretti (\r \n)
                        eseguiReplace = true;
                    }
                }
                else if (posLF == 0)
                {
                    // Primo carattere è \n
                    eseguiReplace = true;
                }

                if (eseguiReplace)
                    contenuto = contenuto.Replace("\n", "\r\n");

                Clipboard.SetText(contenuto, TextDataFormat.UnicodeText);
            }
        }

        /// <summary>
        /// Restituisce il nome del file dove salvare il testo nel formato RTF
        /// </summary>
        private string GetSaveFilenameRTF()
        {
            // Returns the chosen path, or an empty string when the dialog is not confirmed;
            // callers test Length.
            var FileName = string.Empty;
            this.DlgSalva.DefaultExt = "rtf";
            this.DlgSalva.Filter = "File RTF|*.rtf";
            this.DlgSalva.Title = "Save Rtf...";
            // FileName is cleared so the last name used is not offered again, and OverwritePrompt
            // asks before an existing file is replaced.
            this.DlgSalva.FileName = string.Empty;
            this.DlgSalva.OverwritePrompt = true;
            DialogResult DlgRes = this.DlgSalva.ShowDialog();

            if (DlgRes == DialogResult.OK)
            {
                FileName = DlgSalva.FileName;
            }
            return FileName;
        }

        /// <summary>
        /// Restituisce il nome del file dove salvare il testo nel formato SQL
        /// </summary>
        private string GetSaveFilenameSQL()
        {
            var FileName = string.Empty;
            // Set up again on each call because this method and GetSaveFilenameRTF share DlgSalva.
            this.DlgSalva.DefaultExt = "sql";
            this.DlgSalva.Filter = "File SQL|*.sql";
            this.DlgSalva.Title = "Save SQL...";
            this.DlgSalva.FileName = string.Empty;
            this.DlgSalva.OverwritePrompt = true;
            DialogResult DlgRes = this.DlgSalva.ShowDialog();

            if (DlgRes == DialogResult.OK)
            {
                FileName = DlgSalva.FileName;
            }
            return FileName;
        }

        /// <summary>
        /// Restituisce il nome del file dove caricare il testo
        /// </summary>
        private string GetOpenFilename()
        {
            var FileName = string.Empty;
            this.DlgOpen.DefaultExt = "sql";
            this.DlgOpen.Filter = "File SQL|*.sql";
            this.DlgOpen.Title = "Open File...";
            // DlgOpen.FileName is not cleared here, so the dialog starts from the last file
            // chosen.
            DialogResult DlgRes = this.DlgOpen.ShowDialog();

            if (DlgRes == DialogResult.OK)
            {
                FileName = DlgOpen.FileName;
            }
            return FileName;
        }

        /// <summary>
        /// Visualizza un messagio di Errore
        /// </summary>
        private void VisualizzaErrore(string msg)
        {
            // Shown modally from the catch blocks of the file and print actions, so those failures
            // reach the user instead of the host.
            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
