using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OracleClient;

namespace OracleProfiler.Dialog {
  /// <summary>
  /// Read-only grid of a job's runs; the button column opens the full additional info in a separate
  /// window.
  /// </summary>
  internal class FrmHistoryJob : Form {
	
	#region Codice generato da Progettazione Win Form
    
	/// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent() {
		this.GridDati = new System.Windows.Forms.DataGridView();
		this.req_start_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.actual_start_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.run_duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.additional_info = new System.Windows.Forms.DataGridViewButtonColumn();
		((System.ComponentModel.ISupportInitialize)(this.GridDati)).BeginInit();
		this.SuspendLayout();
		// 
		// GridDati
		// 
		this.GridDati.AllowUserToAddRows = false;
		this.GridDati.AllowUserToDeleteRows = false;
		this.GridDati.AllowUserToResizeColumns = false;
		this.GridDati.AllowUserToResizeRows = false;
		this.GridDati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.GridDati.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.req_start_date,
            this.actual_start_date,
            this.run_duration,
            this.status,
            this.additional_info});
		this.GridDati.Dock = System.Windows.Forms.DockStyle.Fill;
		this.GridDati.Location = new System.Drawing.Point(0, 0);
		this.GridDati.Name = "GridDati";
		this.GridDati.ReadOnly = true;
		this.GridDati.RowHeadersVisible = false;
		this.GridDati.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.GridDati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.GridDati.Size = new System.Drawing.Size(504, 266);
		this.GridDati.TabIndex = 2;
		this.GridDati.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridDati_CellClick);
		// 
		// req_start_date
		// 
		this.req_start_date.DataPropertyName = "req_start_date";
		this.req_start_date.HeaderText = "Req start date";
		this.req_start_date.Name = "req_start_date";
		this.req_start_date.ReadOnly = true;
		// 
		// actual_start_date
		// 
		this.actual_start_date.DataPropertyName = "actual_start_date";
		this.actual_start_date.HeaderText = "Actual start date";
		this.actual_start_date.Name = "actual_start_date";
		this.actual_start_date.ReadOnly = true;
		// 
		// run_duration
		// 
		this.run_duration.DataPropertyName = "run_duration";
		this.run_duration.HeaderText = "Run duration";
		this.run_duration.Name = "run_duration";
		this.run_duration.ReadOnly = true;
		// 
		// status
		// 
		this.status.DataPropertyName = "status";
		this.status.HeaderText = "Status";
		this.status.Name = "status";
		this.status.ReadOnly = true;
		// 
		// additional_info
		// 
		this.additional_info.HeaderText = "Additional info";
		this.additional_info.Name = "additional_info";
		this.additional_info.ReadOnly = true;
		this.additional_info.Text = "[...]";
		this.additional_info.UseColumnTextForButtonValue = true;
		// 
		// FrmHistoryJob
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(504, 266);
		this.Controls.Add(this.GridDati);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.MinimizeBox = false;
		this.Name = "FrmHistoryJob";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "History of Job";
		this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmHistoryJob_KeyPress);
		((System.ComponentModel.ISupportInitialize)(this.GridDati)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
	
	private DataTable tbBuffer;
	private int _PosizioneAddInfoColumn = -1;
	
	public FrmHistoryJob(DataTable dati) {
		InitializeComponent();
		tbBuffer = dati;
		// The text columns bind by DataPropertyName; the button column has none and always shows
		// "[...]".
		GridDati.DataSource = tbBuffer;
	}
	
	public int PosizioneAddInfoColumn { get {
		if (_PosizioneAddInfoColumn == -1) {
			_PosizioneAddInfoColumn = GetPosizioneAddInfoColumn();
		}
		return _PosizioneAddInfoColumn;
	} }
	
	private void GridDati_CellClick(object sender, DataGridViewCellEventArgs e) {
		try {
			int posColAddInfo = PosizioneAddInfoColumn;
			DataGridView senderGrid = (DataGridView)sender;
			// RowIndex -1 is the header row, which has no data behind it.
			if (e.RowIndex >= 0 && e.ColumnIndex == posColAddInfo) {
				// The table must have a field named like the column; otherwise the exception is
				// logged below.
				string AdditionalInfo = ((DataRowView)senderGrid.CurrentRow.DataBoundItem).Row[additional_info.Name].ToString();
				AdditionalInfo = AdditionalInfo.Replace("\r", "");
				// Makes every line break CRLF for the multiline text box: "a\nb" and "a\r\nb" both
				// become "a\r\nb".
				AdditionalInfo = AdditionalInfo.Replace("\n", "\r\n");
				FrmLeggimi Leggimi = new FrmLeggimi();
				Leggimi.Contenuto = AdditionalInfo;
				Leggimi.Text = additional_info.HeaderText;
				Leggimi.ShowDialog();
				// A form shown with ShowDialog is not disposed when it closes.
				Leggimi.Dispose();
			}
		} catch (Exception ex) {
			Log.VisualizzaErrore("GridDati_CellClick::", ex.Message);
		}
	}

	private void FrmHistoryJob_KeyPress(object sender, KeyPressEventArgs e) {
		// KeyPreview, set in the designer, lets the form see ESC even while the grid has focus.
		if (e.KeyChar == (char)27) { // se premuto ESC chiude le dialog
			Close();
		}
	}
	
	private int GetPosizioneAddInfoColumn() {
		int ret = -1;
		// With no break, the last match wins; -1 if the column is not in the grid.
		for (int i=0; i<GridDati.Columns.Count; i++) {
			if (GridDati.Columns[i].Equals(additional_info)) {
				ret = i;
			}
		}
		return(ret);
	}
	
    private System.Windows.Forms.DataGridView GridDati;
    private System.Windows.Forms.DataGridViewTextBoxColumn req_start_date;
    private System.Windows.Forms.DataGridViewTextBoxColumn actual_start_date;
    private System.Windows.Forms.DataGridViewTextBoxColumn run_duration;
    private System.Windows.Forms.DataGridViewTextBoxColumn status;
    private System.Windows.Forms.DataGridViewButtonColumn additional_info;
    private System.ComponentModel.IContainer components;
  }
}
