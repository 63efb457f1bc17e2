using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    partial class FrmSelItem : Form
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rilasciare le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstItems = new System.Windows.Forms.ListBox();
            this.mnListBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.mnListBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstItems
            // 
            this.lstItems.ContextMenuStrip = this.mnListBox;
            this.lstItems.FormattingEnabled = true;
            this.lstItems.Location = new System.Drawing.Point(5, 8);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(293, 173);
            this.lstItems.TabIndex = 0;
            this.lstItems.DoubleClick += new System.EventHandler(this.lstItems_DoubleClick);
            // 
            // mnListBox
            // 
            this.mnListBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnDelete});
            this.mnListBox.Name = "mnListBox";
            this.mnListBox.Size = new System.Drawing.Size(153, 48);
            // 
            // mnDelete
            // 
            this.mnDelete.Image = global::OracleProfiler.Properties.Resources.Delete;
            this.mnDelete.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mnDelete.Name = "mnDelete";
            this.mnDelete.Size = new System.Drawing.Size(152, 22);
            this.mnDelete.Text = "Delete";
            this.mnDelete.Click += new System.EventHandler(this.mnDelete_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(304, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(305, 38);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(75, 23);
            this.cmdAnnulla.TabIndex = 2;
            this.cmdAnnulla.Text = "Cancel";
            this.cmdAnnulla.UseVisualStyleBackColor = true;
            this.cmdAnnulla.Click += new System.EventHandler(this.cmdAnnulla_Click);
            // 
            // FrmSelItem
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(387, 188);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lstItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmSelItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select..";
            this.Load += new System.EventHandler(this.FrmSelItem_Load);
            this.mnListBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ListBox lstItems;
        private Button cmdOK;
        private Button cmdAnnulla;
        private ContextMenuStrip mnListBox;
        private ToolStripMenuItem mnDelete;
    }
}
