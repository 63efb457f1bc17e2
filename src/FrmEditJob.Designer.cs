namespace OracleProfiler
{
	partial class FrmEditJob
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblOwner;
		private System.Windows.Forms.TextBox txtOwner;
		private System.Windows.Forms.Label lblJobName;
		private System.Windows.Forms.TextBox txtJobName;
		private System.Windows.Forms.Label lblJobClass;
		private System.Windows.Forms.ComboBox cboJobClass;
		private System.Windows.Forms.CheckBox chkAutoDrop;
		private System.Windows.Forms.CheckBox chkRestartable;
		private System.Windows.Forms.Label lblJobPriority;
		private System.Windows.Forms.NumericUpDown txtJobPriority;
		private System.Windows.Forms.Label lblLoggingLevel;
		private System.Windows.Forms.ComboBox cboLoggingLevel;
		private System.Windows.Forms.Label lblComments;
		private System.Windows.Forms.TextBox txtComments;
		private System.Windows.Forms.Label lblJobType;
		private System.Windows.Forms.Button cmdJobType;
		private System.Windows.Forms.ComboBox cboJobType;
		private System.Windows.Forms.ToolTip toolTipForm;
		private System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.Label lblViewAction;
		private System.Windows.Forms.ComboBox cboScheduleType;
		private System.Windows.Forms.Button cmdScheduleType;
		private System.Windows.Forms.Label lblScheduleType;
		private System.Windows.Forms.Label lblInfoSchedule;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdAnnulla;
		private System.Windows.Forms.CheckBox chkDisabled;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblOwner = new System.Windows.Forms.Label();
			this.txtOwner = new System.Windows.Forms.TextBox();
			this.lblJobName = new System.Windows.Forms.Label();
			this.txtJobName = new System.Windows.Forms.TextBox();
			this.lblJobClass = new System.Windows.Forms.Label();
			this.cboJobClass = new System.Windows.Forms.ComboBox();
			this.chkAutoDrop = new System.Windows.Forms.CheckBox();
			this.chkRestartable = new System.Windows.Forms.CheckBox();
			this.lblJobPriority = new System.Windows.Forms.Label();
			this.txtJobPriority = new System.Windows.Forms.NumericUpDown();
			this.lblLoggingLevel = new System.Windows.Forms.Label();
			this.cboLoggingLevel = new System.Windows.Forms.ComboBox();
			this.lblComments = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.lblJobType = new System.Windows.Forms.Label();
			this.cmdJobType = new System.Windows.Forms.Button();
			this.cboJobType = new System.Windows.Forms.ComboBox();
			this.toolTipForm = new System.Windows.Forms.ToolTip( this.components );
			this.cmdScheduleType = new System.Windows.Forms.Button();
			this.lblAction = new System.Windows.Forms.Label();
			this.lblViewAction = new System.Windows.Forms.Label();
			this.cboScheduleType = new System.Windows.Forms.ComboBox();
			this.lblScheduleType = new System.Windows.Forms.Label();
			this.lblInfoSchedule = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdAnnulla = new System.Windows.Forms.Button();
			this.chkDisabled = new System.Windows.Forms.CheckBox();
			( ( System.ComponentModel.ISupportInitialize )( this.txtJobPriority ) ).BeginInit();
			this.SuspendLayout();
			// 
			// lblOwner
			// 
			this.lblOwner.AutoSize = true;
			this.lblOwner.Location = new System.Drawing.Point( 5, 11 );
			this.lblOwner.Name = "lblOwner";
			this.lblOwner.Size = new System.Drawing.Size( 41, 13 );
			this.lblOwner.TabIndex = 0;
			this.lblOwner.Text = "Owner:";
			// 
			// txtOwner
			// 
			this.txtOwner.Location = new System.Drawing.Point( 71, 7 );
			this.txtOwner.Name = "txtOwner";
			this.txtOwner.Size = new System.Drawing.Size( 121, 20 );
			this.txtOwner.TabIndex = 1;
			// 
			// lblJobName
			// 
			this.lblJobName.AutoSize = true;
			this.lblJobName.Location = new System.Drawing.Point( 5, 38 );
			this.lblJobName.Name = "lblJobName";
			this.lblJobName.Size = new System.Drawing.Size( 58, 13 );
			this.lblJobName.TabIndex = 2;
			this.lblJobName.Text = "Job Name:";
			// 
			// txtJobName
			// 
			this.txtJobName.Location = new System.Drawing.Point( 71, 34 );
			this.txtJobName.Name = "txtJobName";
			this.txtJobName.Size = new System.Drawing.Size( 202, 20 );
			this.txtJobName.TabIndex = 3;
			// 
			// lblJobClass
			// 
			this.lblJobClass.AutoSize = true;
			this.lblJobClass.Location = new System.Drawing.Point( 5, 65 );
			this.lblJobClass.Name = "lblJobClass";
			this.lblJobClass.Size = new System.Drawing.Size( 55, 13 );
			this.lblJobClass.TabIndex = 4;
			this.lblJobClass.Text = "Job Class:";
			// 
			// cboJobClass
			// 
			this.cboJobClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboJobClass.FormattingEnabled = true;
			this.cboJobClass.Location = new System.Drawing.Point( 71, 61 );
			this.cboJobClass.Name = "cboJobClass";
			this.cboJobClass.Size = new System.Drawing.Size( 202, 21 );
			this.cboJobClass.TabIndex = 5;
			// 
			// chkAutoDrop
			// 
			this.chkAutoDrop.AutoSize = true;
			this.chkAutoDrop.Location = new System.Drawing.Point( 71, 88 );
			this.chkAutoDrop.Name = "chkAutoDrop";
			this.chkAutoDrop.Size = new System.Drawing.Size( 74, 17 );
			this.chkAutoDrop.TabIndex = 6;
			this.chkAutoDrop.Text = "Auto Drop";
			this.chkAutoDrop.UseVisualStyleBackColor = true;
			// 
			// chkRestartable
			// 
			this.chkRestartable.AutoSize = true;
			this.chkRestartable.Location = new System.Drawing.Point( 71, 112 );
			this.chkRestartable.Name = "chkRestartable";
			this.chkRestartable.Size = new System.Drawing.Size( 80, 17 );
			this.chkRestartable.TabIndex = 7;
			this.chkRestartable.Text = "Restartable";
			this.chkRestartable.UseVisualStyleBackColor = true;
			// 
			// lblJobPriority
			// 
			this.lblJobPriority.AutoSize = true;
			this.lblJobPriority.Location = new System.Drawing.Point( 5, 136 );
			this.lblJobPriority.Name = "lblJobPriority";
			this.lblJobPriority.Size = new System.Drawing.Size( 61, 13 );
			this.lblJobPriority.TabIndex = 8;
			this.lblJobPriority.Text = "Job Priority:";
			// 
			// txtJobPriority
			// 
			this.txtJobPriority.Location = new System.Drawing.Point( 71, 132 );
			this.txtJobPriority.Maximum = new decimal( new int[] {
            5,
            0,
            0,
            0} );
			this.txtJobPriority.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
			this.txtJobPriority.Name = "txtJobPriority";
			this.txtJobPriority.Size = new System.Drawing.Size( 59, 20 );
			this.txtJobPriority.TabIndex = 9;
			this.txtJobPriority.Value = new decimal( new int[] {
            3,
            0,
            0,
            0} );
			// 
			// lblLoggingLevel
			// 
			this.lblLoggingLevel.AutoSize = true;
			this.lblLoggingLevel.Location = new System.Drawing.Point( 5, 164 );
			this.lblLoggingLevel.Name = "lblLoggingLevel";
			this.lblLoggingLevel.Size = new System.Drawing.Size( 57, 13 );
			this.lblLoggingLevel.TabIndex = 10;
			this.lblLoggingLevel.Text = "Log Level:";
			// 
			// cboLoggingLevel
			// 
			this.cboLoggingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLoggingLevel.FormattingEnabled = true;
			this.cboLoggingLevel.Location = new System.Drawing.Point( 71, 160 );
			this.cboLoggingLevel.Name = "cboLoggingLevel";
			this.cboLoggingLevel.Size = new System.Drawing.Size( 121, 21 );
			this.cboLoggingLevel.TabIndex = 11;
			// 
			// lblComments
			// 
			this.lblComments.AutoSize = true;
			this.lblComments.Location = new System.Drawing.Point( 5, 194 );
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size( 59, 13 );
			this.lblComments.TabIndex = 12;
			this.lblComments.Text = "Comments:";
			// 
			// txtComments
			// 
			this.txtComments.Location = new System.Drawing.Point( 71, 190 );
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size( 322, 20 );
			this.txtComments.TabIndex = 13;
			// 
			// lblJobType
			// 
			this.lblJobType.AutoSize = true;
			this.lblJobType.Location = new System.Drawing.Point( 5, 222 );
			this.lblJobType.Name = "lblJobType";
			this.lblJobType.Size = new System.Drawing.Size( 54, 13 );
			this.lblJobType.TabIndex = 14;
			this.lblJobType.Text = "Job Type:";
			// 
			// cmdJobType
			// 
			this.cmdJobType.Location = new System.Drawing.Point( 237, 218 );
			this.cmdJobType.Name = "cmdJobType";
			this.cmdJobType.Size = new System.Drawing.Size( 36, 21 );
			this.cmdJobType.TabIndex = 17;
			this.cmdJobType.Text = "[..]";
			this.toolTipForm.SetToolTip( this.cmdJobType, "Action" );
			this.cmdJobType.UseVisualStyleBackColor = true;
			this.cmdJobType.Click += new System.EventHandler( this.cmdJobType_Click );
			// 
			// cboJobType
			// 
			this.cboJobType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboJobType.FormattingEnabled = true;
			this.cboJobType.Location = new System.Drawing.Point( 71, 218 );
			this.cboJobType.Name = "cboJobType";
			this.cboJobType.Size = new System.Drawing.Size( 160, 21 );
			this.cboJobType.TabIndex = 16;
			this.cboJobType.SelectedIndexChanged += new System.EventHandler( this.cboJobType_SelectedIndexChanged );
			// 
			// cmdScheduleType
			// 
			this.cmdScheduleType.Location = new System.Drawing.Point( 237, 269 );
			this.cmdScheduleType.Name = "cmdScheduleType";
			this.cmdScheduleType.Size = new System.Drawing.Size( 36, 21 );
			this.cmdScheduleType.TabIndex = 22;
			this.cmdScheduleType.Text = "[..]";
			this.toolTipForm.SetToolTip( this.cmdScheduleType, "Action" );
			this.cmdScheduleType.UseVisualStyleBackColor = true;
			this.cmdScheduleType.Click += new System.EventHandler( this.cmdScheduleType_Click );
			// 
			// lblAction
			// 
			this.lblAction.AutoSize = true;
			this.lblAction.Location = new System.Drawing.Point( 5, 249 );
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size( 40, 13 );
			this.lblAction.TabIndex = 18;
			this.lblAction.Text = "Action:";
			// 
			// lblViewAction
			// 
			this.lblViewAction.AutoSize = true;
			this.lblViewAction.Location = new System.Drawing.Point( 71, 249 );
			this.lblViewAction.Name = "lblViewAction";
			this.lblViewAction.Size = new System.Drawing.Size( 22, 13 );
			this.lblViewAction.TabIndex = 19;
			this.lblViewAction.Text = "xxx";
			// 
			// cboScheduleType
			// 
			this.cboScheduleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboScheduleType.FormattingEnabled = true;
			this.cboScheduleType.Location = new System.Drawing.Point( 71, 269 );
			this.cboScheduleType.Name = "cboScheduleType";
			this.cboScheduleType.Size = new System.Drawing.Size( 160, 21 );
			this.cboScheduleType.TabIndex = 21;
			this.cboScheduleType.SelectedIndexChanged += new System.EventHandler( this.cboScheduleType_SelectedIndexChanged );
			// 
			// lblScheduleType
			// 
			this.lblScheduleType.AutoSize = true;
			this.lblScheduleType.Location = new System.Drawing.Point( 5, 273 );
			this.lblScheduleType.Name = "lblScheduleType";
			this.lblScheduleType.Size = new System.Drawing.Size( 55, 13 );
			this.lblScheduleType.TabIndex = 20;
			this.lblScheduleType.Text = "Schedule:";
			// 
			// lblInfoSchedule
			// 
			this.lblInfoSchedule.AutoSize = true;
			this.lblInfoSchedule.Location = new System.Drawing.Point( 73, 296 );
			this.lblInfoSchedule.Name = "lblInfoSchedule";
			this.lblInfoSchedule.Size = new System.Drawing.Size( 22, 13 );
			this.lblInfoSchedule.TabIndex = 23;
			this.lblInfoSchedule.Text = "xxx";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point( 237, 342 );
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size( 75, 23 );
			this.cmdOK.TabIndex = 25;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler( this.cmdOK_Click );
			// 
			// cmdAnnulla
			// 
			this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdAnnulla.Location = new System.Drawing.Point( 318, 342 );
			this.cmdAnnulla.Name = "cmdAnnulla";
			this.cmdAnnulla.Size = new System.Drawing.Size( 75, 23 );
			this.cmdAnnulla.TabIndex = 24;
			this.cmdAnnulla.Text = "&Cancel";
			this.cmdAnnulla.UseVisualStyleBackColor = true;
			// 
			// chkDisabled
			// 
			this.chkDisabled.AutoSize = true;
			this.chkDisabled.Location = new System.Drawing.Point( 71, 346 );
			this.chkDisabled.Name = "chkDisabled";
			this.chkDisabled.Size = new System.Drawing.Size( 67, 17 );
			this.chkDisabled.TabIndex = 26;
			this.chkDisabled.Text = "Disabled";
			this.chkDisabled.UseVisualStyleBackColor = true;
			// 
			// FrmEditJob
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdAnnulla;
			this.ClientSize = new System.Drawing.Size( 407, 388 );
			this.Controls.Add( this.chkDisabled );
			this.Controls.Add( this.cmdOK );
			this.Controls.Add( this.cmdAnnulla );
			this.Controls.Add( this.lblInfoSchedule );
			this.Controls.Add( this.cboScheduleType );
			this.Controls.Add( this.cmdScheduleType );
			this.Controls.Add( this.lblScheduleType );
			this.Controls.Add( this.lblViewAction );
			this.Controls.Add( this.lblAction );
			this.Controls.Add( this.cboJobType );
			this.Controls.Add( this.cmdJobType );
			this.Controls.Add( this.lblJobType );
			this.Controls.Add( this.txtComments );
			this.Controls.Add( this.lblComments );
			this.Controls.Add( this.cboLoggingLevel );
			this.Controls.Add( this.lblLoggingLevel );
			this.Controls.Add( this.txtJobPriority );
			this.Controls.Add( this.lblJobPriority );
			this.Controls.Add( this.chkRestartable );
			this.Controls.Add( this.chkAutoDrop );
			this.Controls.Add( this.cboJobClass );
			this.Controls.Add( this.lblJobClass );
			this.Controls.Add( this.txtJobName );
			this.Controls.Add( this.lblJobName );
			this.Controls.Add( this.txtOwner );
			this.Controls.Add( this.lblOwner );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "FrmEditJob";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Job";
			( ( System.ComponentModel.ISupportInitialize )( this.txtJobPriority ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion
	}
}
