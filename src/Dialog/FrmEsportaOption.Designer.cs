using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    partial class FrmEsportaOption : Form
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rilasciare le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.lblFormato = new System.Windows.Forms.Label();
            this.cmbFormato = new System.Windows.Forms.ComboBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.cmdSfoglia = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.DlgSalva = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lblFormato
            // 
            this.lblFormato.AutoSize = true;
            this.lblFormato.Location = new System.Drawing.Point(8, 12);
            this.lblFormato.Name = "lblFormato";
            this.lblFormato.Size = new System.Drawing.Size(42, 13);
            this.lblFormato.TabIndex = 0;
            this.lblFormato.Text = "Format:";
            // 
            // cmbFormato
            // 
            this.cmbFormato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormato.FormattingEnabled = true;
            this.cmbFormato.Location = new System.Drawing.Point(60, 8);
            this.cmbFormato.Name = "cmbFormato";
            this.cmbFormato.Size = new System.Drawing.Size(238, 21);
            this.cmbFormato.TabIndex = 1;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(8, 42);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(26, 13);
            this.lblFile.TabIndex = 2;
            this.lblFile.Text = "File:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(60, 38);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(208, 20);
            this.txtFile.TabIndex = 3;
            // 
            // cmdSfoglia
            // 
            this.cmdSfoglia.Location = new System.Drawing.Point(272, 37);
            this.cmdSfoglia.Name = "cmdSfoglia";
            this.cmdSfoglia.Size = new System.Drawing.Size(26, 22);
            this.cmdSfoglia.TabIndex = 4;
            this.cmdSfoglia.Text = "...";
            this.cmdSfoglia.UseVisualStyleBackColor = true;
            this.cmdSfoglia.Click += new System.EventHandler(this.cmdSfoglia_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(304, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(304, 38);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(75, 23);
            this.cmdAnnulla.TabIndex = 6;
            this.cmdAnnulla.Text = "Cancel";
            this.cmdAnnulla.UseVisualStyleBackColor = true;
            // 
            // FrmEsportaOption
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(387, 90);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdSfoglia);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.cmbFormato);
            this.Controls.Add(this.lblFormato);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmEsportaOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export (no file: to the clipboard)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblFormato;
        private ComboBox cmbFormato;
        private Label lblFile;
        private TextBox txtFile;
        private Button cmdSfoglia;
        private Button cmdOK;
        private Button cmdAnnulla;
        private SaveFileDialog DlgSalva;
    }
}
