using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    partial class FrmPLSQL : Form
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
            this.txtBlock = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtBlock
            // 
            this.txtBlock.AcceptsReturn = true;
            this.txtBlock.AcceptsTab = true;
            this.txtBlock.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtBlock.Location = new System.Drawing.Point(5, 8);
            this.txtBlock.Multiline = true;
            this.txtBlock.Name = "txtBlock";
            this.txtBlock.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBlock.Size = new System.Drawing.Size(480, 240);
            this.txtBlock.TabIndex = 0;
            this.txtBlock.WordWrap = false;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(329, 256);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(410, 256);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(75, 23);
            this.cmdAnnulla.TabIndex = 2;
            this.cmdAnnulla.Text = "Cancel";
            this.cmdAnnulla.UseVisualStyleBackColor = true;
            // 
            // FrmPLSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(491, 287);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtBlock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmPLSQL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PL/SQL Block";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox txtBlock;
        private Button cmdOK;
        private Button cmdAnnulla;
    }
}
