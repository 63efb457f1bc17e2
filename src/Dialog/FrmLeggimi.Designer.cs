using System.Windows.Forms;

namespace OracleProfiler.Dialog
{
    partial class FrmLeggimi : Form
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
            this.txtContenuto = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtContenuto
            // 
            this.txtContenuto.BackColor = System.Drawing.SystemColors.Window;
            this.txtContenuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContenuto.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtContenuto.Location = new System.Drawing.Point(0, 0);
            this.txtContenuto.Multiline = true;
            this.txtContenuto.Name = "txtContenuto";
            this.txtContenuto.ReadOnly = true;
            this.txtContenuto.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContenuto.Size = new System.Drawing.Size(520, 320);
            this.txtContenuto.TabIndex = 0;
            this.txtContenuto.WordWrap = false;
            // 
            // FrmLeggimi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 320);
            this.Controls.Add(this.txtContenuto);
            this.MinimizeBox = false;
            this.Name = "FrmLeggimi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leggimi";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox txtContenuto;
    }
}
