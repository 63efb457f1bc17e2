namespace OracleProfiler.MyControl
{
    internal partial class GridParametri
    {
        /// <summary>
        /// Contenitore dei componenti
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rilascia le risorse utilizzate
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.GridParam = new System.Windows.Forms.DataGridView();
            this.ARGUMENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DATA_TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IN_OUT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VALUE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GridParam)).BeginInit();
            this.SuspendLayout();
            // 
            // GridParam
            // 
            this.GridParam.AllowUserToAddRows = false;
            this.GridParam.AllowUserToDeleteRows = false;
            this.GridParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ARGUMENT_NAME,
            this.DATA_TYPE,
            this.IN_OUT,
            this.VALUE});
            this.GridParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridParam.Location = new System.Drawing.Point(0, 0);
            this.GridParam.Name = "GridParam";
            this.GridParam.RowHeadersVisible = false;
            this.GridParam.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GridParam.Size = new System.Drawing.Size(495, 126);
            this.GridParam.TabIndex = 4;
            // 
            // ARGUMENT_NAME
            // 
            this.ARGUMENT_NAME.DataPropertyName = "ARGUMENT_NAME";
            this.ARGUMENT_NAME.HeaderText = "ARGUMENT NAME";
            this.ARGUMENT_NAME.Name = "ARGUMENT_NAME";
            this.ARGUMENT_NAME.ReadOnly = true;
            this.ARGUMENT_NAME.Width = 150;
            // 
            // DATA_TYPE
            // 
            this.DATA_TYPE.DataPropertyName = "DATA_TYPE";
            this.DATA_TYPE.HeaderText = "DATA TYPE";
            this.DATA_TYPE.Name = "DATA_TYPE";
            this.DATA_TYPE.ReadOnly = true;
            // 
            // IN_OUT
            // 
            this.IN_OUT.DataPropertyName = "IN_OUT";
            this.IN_OUT.HeaderText = "IN_OUT";
            this.IN_OUT.Name = "IN_OUT";
            this.IN_OUT.ReadOnly = true;
            this.IN_OUT.Width = 70;
            // 
            // VALUE
            // 
            this.VALUE.DataPropertyName = "VALUE";
            this.VALUE.HeaderText = "VALUE";
            this.VALUE.Name = "VALUE";
            this.VALUE.Width = 170;
            // 
            // GridParametri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridParam);
            this.Name = "GridParametri";
            this.Size = new System.Drawing.Size(495, 126);
            ((System.ComponentModel.ISupportInitialize)(this.GridParam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView GridParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn ARGUMENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DATA_TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn IN_OUT;
        private System.Windows.Forms.DataGridViewTextBoxColumn VALUE;
    }
}
