namespace OracleProfiler.Dialog
{
    partial class FrmSchedules
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblFreq = new System.Windows.Forms.Label();
            this.cboFreq = new System.Windows.Forms.ComboBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.tabOpzioni = new System.Windows.Forms.TabControl();
            this.tabMINUTELY = new System.Windows.Forms.TabPage();
            this.groupBoxMINUTELY = new System.Windows.Forms.GroupBox();
            this.txtMINUTELYdayMonth = new System.Windows.Forms.TextBox();
            this.optMINUTELYdayMonth = new System.Windows.Forms.RadioButton();
            this.optMINUTELYdayMonthFrom = new System.Windows.Forms.RadioButton();
            this.lblMINUTELYdayMonthTo = new System.Windows.Forms.Label();
            this.txtMINUTELYdayMonthTo = new System.Windows.Forms.NumericUpDown();
            this.txtMINUTELYdayMonthFrom = new System.Windows.Forms.NumericUpDown();
            this.chkMINUTELYdayMonth = new System.Windows.Forms.CheckBox();
            this.lstMINUTELYDaySet = new System.Windows.Forms.CheckedListBox();
            this.chkMINUTELYdaySet = new System.Windows.Forms.CheckBox();
            this.lblMINUTELYto = new System.Windows.Forms.Label();
            this.chkMINUTELYfromHour = new System.Windows.Forms.CheckBox();
            this.txtMINUTELYtoH = new System.Windows.Forms.NumericUpDown();
            this.txtMINUTELYfromH = new System.Windows.Forms.NumericUpDown();
            this.txtMINUTELYinterval = new System.Windows.Forms.NumericUpDown();
            this.lblInterMinutely = new System.Windows.Forms.Label();
            this.tabHOURLY = new System.Windows.Forms.TabPage();
            this.groupBoxHOURLY = new System.Windows.Forms.GroupBox();
            this.txtHOURLYdayMonth = new System.Windows.Forms.TextBox();
            this.optHOURLYdayMonth = new System.Windows.Forms.RadioButton();
            this.optHOURLYdayMonthFrom = new System.Windows.Forms.RadioButton();
            this.chkHOURLYfromMin = new System.Windows.Forms.CheckBox();
            this.txtHOURLYfromMin = new System.Windows.Forms.NumericUpDown();
            this.lblHOURLYdayMonthTo = new System.Windows.Forms.Label();
            this.txtHOURLYdayMonthTo = new System.Windows.Forms.NumericUpDown();
            this.txtHOURLYdayMonthFrom = new System.Windows.Forms.NumericUpDown();
            this.chkHOURLYdayMonth = new System.Windows.Forms.CheckBox();
            this.lstHOURLYDaySet = new System.Windows.Forms.CheckedListBox();
            this.chkHOURLYdaySet = new System.Windows.Forms.CheckBox();
            this.txtHOURLYinterval = new System.Windows.Forms.NumericUpDown();
            this.lblHOURLYinterval = new System.Windows.Forms.Label();
            this.tabDAILY = new System.Windows.Forms.TabPage();
            this.groupBoxGiorni = new System.Windows.Forms.GroupBox();
            this.chkDAILYfromMin = new System.Windows.Forms.CheckBox();
            this.txtDAILYfromMin = new System.Windows.Forms.NumericUpDown();
            this.chkDAILYfromHour = new System.Windows.Forms.CheckBox();
            this.txtDAILYfromH = new System.Windows.Forms.NumericUpDown();
            this.txtDAILYInterval = new System.Windows.Forms.NumericUpDown();
            this.optDAILYinterval = new System.Windows.Forms.RadioButton();
            this.lstDAILYDaySet = new System.Windows.Forms.CheckedListBox();
            this.optDAILYdaySet = new System.Windows.Forms.RadioButton();
            this.optDAILYferiale = new System.Windows.Forms.RadioButton();
            this.optDAILYall = new System.Windows.Forms.RadioButton();
            this.tabWEEKLY = new System.Windows.Forms.TabPage();
            this.groupBoxWEEKLY = new System.Windows.Forms.GroupBox();
            this.chkWEEKLYDaySet = new System.Windows.Forms.CheckBox();
            this.cboWEEKLYDaySet = new System.Windows.Forms.ComboBox();
            this.chkWEEKLYfromMin = new System.Windows.Forms.CheckBox();
            this.txtWEEKLYfromMin = new System.Windows.Forms.NumericUpDown();
            this.chkWEEKLYfromHour = new System.Windows.Forms.CheckBox();
            this.txtWEEKLYfromH = new System.Windows.Forms.NumericUpDown();
            this.txtWEEKLYinterval = new System.Windows.Forms.NumericUpDown();
            this.lblWEEKLYinterval = new System.Windows.Forms.Label();
            this.tabMONTHLY = new System.Windows.Forms.TabPage();
            this.groupBoxMONTHLY = new System.Windows.Forms.GroupBox();
            this.optMONTHLYnoDay = new System.Windows.Forms.RadioButton();
            this.chkMONTHLYfromMin = new System.Windows.Forms.CheckBox();
            this.txtMONTHLYfromMin = new System.Windows.Forms.NumericUpDown();
            this.chkMONTHLYfromHour = new System.Windows.Forms.CheckBox();
            this.txtMONTHLYfromHour = new System.Windows.Forms.NumericUpDown();
            this.txtMONTHLYday = new System.Windows.Forms.NumericUpDown();
            this.optMONTHLYday = new System.Windows.Forms.RadioButton();
            this.optMONTHLYlastDay = new System.Windows.Forms.RadioButton();
            this.optMONTHLYfirstDay = new System.Windows.Forms.RadioButton();
            this.txtMONTHLYinterval = new System.Windows.Forms.NumericUpDown();
            this.lblMONTHLYinterval = new System.Windows.Forms.Label();
            this.tabYEARLY = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkYEARLYfromMonth = new System.Windows.Forms.CheckBox();
            this.txtYEARLYfromMonth = new System.Windows.Forms.NumericUpDown();
            this.optYEARLYnoDay = new System.Windows.Forms.RadioButton();
            this.chkYEARLYfromMin = new System.Windows.Forms.CheckBox();
            this.txtYEARLYfromMin = new System.Windows.Forms.NumericUpDown();
            this.chkYEARLYfromHour = new System.Windows.Forms.CheckBox();
            this.txtYEARLYfromHour = new System.Windows.Forms.NumericUpDown();
            this.txtYEARLYday = new System.Windows.Forms.NumericUpDown();
            this.optYEARLYday = new System.Windows.Forms.RadioButton();
            this.optYEARLYlastDay = new System.Windows.Forms.RadioButton();
            this.optYEARLYfirstDay = new System.Windows.Forms.RadioButton();
            this.txtYEARLYinterval = new System.Windows.Forms.NumericUpDown();
            this.lblYEARLYinterval = new System.Windows.Forms.Label();
            this.tabCUSTOM = new System.Windows.Forms.TabPage();
            this.txtRepeat = new System.Windows.Forms.TextBox();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.tabOpzioni.SuspendLayout();
            this.tabMINUTELY.SuspendLayout();
            this.groupBoxMINUTELY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYdayMonthTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYdayMonthFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYtoH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYfromH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYinterval)).BeginInit();
            this.tabHOURLY.SuspendLayout();
            this.groupBoxHOURLY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYfromMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYdayMonthTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYdayMonthFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYinterval)).BeginInit();
            this.tabDAILY.SuspendLayout();
            this.groupBoxGiorni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDAILYfromMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDAILYfromH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDAILYInterval)).BeginInit();
            this.tabWEEKLY.SuspendLayout();
            this.groupBoxWEEKLY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWEEKLYfromMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWEEKLYfromH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWEEKLYinterval)).BeginInit();
            this.tabMONTHLY.SuspendLayout();
            this.groupBoxMONTHLY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYfromMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYfromHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYinterval)).BeginInit();
            this.tabYEARLY.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYfromMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYfromMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYfromHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYinterval)).BeginInit();
            this.tabCUSTOM.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFreq
            // 
            this.lblFreq.AutoSize = true;
            this.lblFreq.Location = new System.Drawing.Point(13, 69);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(60, 13);
            this.lblFreq.TabIndex = 0;
            this.lblFreq.Text = "Frequency:";
            // 
            // cboFreq
            // 
            this.cboFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFreq.FormattingEnabled = true;
            this.cboFreq.Location = new System.Drawing.Point(86, 66);
            this.cboFreq.Name = "cboFreq";
            this.cboFreq.Size = new System.Drawing.Size(119, 21);
            this.cboFreq.TabIndex = 2;
            this.cboFreq.SelectedIndexChanged += new System.EventHandler(this.cboFreq_SelectedIndexChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartDate.Location = new System.Drawing.Point(13, 17);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(67, 13);
            this.lblStartDate.TabIndex = 2;
            this.lblStartDate.Text = "Start date:";
            // 
            // dtStartDate
            // 
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(86, 13);
            this.dtStartDate.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtStartDate.MinDate = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(119, 20);
            this.dtStartDate.TabIndex = 0;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(13, 44);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(54, 13);
            this.lblStartTime.TabIndex = 3;
            this.lblStartTime.Text = "Start time:";
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "HH:mm";
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new System.Drawing.Point(86, 40);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(78, 20);
            this.dtStartTime.TabIndex = 1;
            // 
            // tabOpzioni
            // 
            this.tabOpzioni.Controls.Add(this.tabMINUTELY);
            this.tabOpzioni.Controls.Add(this.tabHOURLY);
            this.tabOpzioni.Controls.Add(this.tabDAILY);
            this.tabOpzioni.Controls.Add(this.tabWEEKLY);
            this.tabOpzioni.Controls.Add(this.tabMONTHLY);
            this.tabOpzioni.Controls.Add(this.tabYEARLY);
            this.tabOpzioni.Controls.Add(this.tabCUSTOM);
            this.tabOpzioni.Location = new System.Drawing.Point(16, 95);
            this.tabOpzioni.Name = "tabOpzioni";
            this.tabOpzioni.SelectedIndex = 0;
            this.tabOpzioni.Size = new System.Drawing.Size(425, 221);
            this.tabOpzioni.TabIndex = 5;
            this.tabOpzioni.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabOpzioni_Selecting);
            // 
            // tabMINUTELY
            // 
            this.tabMINUTELY.Controls.Add(this.groupBoxMINUTELY);
            this.tabMINUTELY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabMINUTELY.Location = new System.Drawing.Point(4, 22);
            this.tabMINUTELY.Name = "tabMINUTELY";
            this.tabMINUTELY.Size = new System.Drawing.Size(417, 195);
            this.tabMINUTELY.TabIndex = 1;
            this.tabMINUTELY.Text = "MINUTELY";
            this.tabMINUTELY.UseVisualStyleBackColor = true;
            // 
            // groupBoxMINUTELY
            // 
            this.groupBoxMINUTELY.Controls.Add(this.txtMINUTELYdayMonth);
            this.groupBoxMINUTELY.Controls.Add(this.optMINUTELYdayMonth);
            this.groupBoxMINUTELY.Controls.Add(this.optMINUTELYdayMonthFrom);
            this.groupBoxMINUTELY.Controls.Add(this.lblMINUTELYdayMonthTo);
            this.groupBoxMINUTELY.Controls.Add(this.txtMINUTELYdayMonthTo);
            this.groupBoxMINUTELY.Controls.Add(this.txtMINUTELYdayMonthFrom);
            this.groupBoxMINUTELY.Controls.Add(this.chkMINUTELYdayMonth);
            this.groupBoxMINUTELY.Controls.Add(this.lstMINUTELYDaySet);
            this.groupBoxMINUTELY.Controls.Add(this.chkMINUTELYdaySet);
            this.groupBoxMINUTELY.Controls.Add(this.lblMINUTELYto);
            this.groupBoxMINUTELY.Controls.Add(this.chkMINUTELYfromHour);
            this.groupBoxMINUTELY.Controls.Add(this.txtMINUTELYtoH);
            this.groupBoxMINUTELY.Controls.Add(this.txtMINUTELYfromH);
            this.groupBoxMINUTELY.Controls.Add(this.txtMINUTELYinterval);
            this.groupBoxMINUTELY.Controls.Add(this.lblInterMinutely);
            this.groupBoxMINUTELY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMINUTELY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMINUTELY.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMINUTELY.Name = "groupBoxMINUTELY";
            this.groupBoxMINUTELY.Size = new System.Drawing.Size(417, 195);
            this.groupBoxMINUTELY.TabIndex = 0;
            this.groupBoxMINUTELY.TabStop = false;
            // 
            // txtMINUTELYdayMonth
            // 
            this.txtMINUTELYdayMonth.Enabled = false;
            this.txtMINUTELYdayMonth.Location = new System.Drawing.Point(181, 122);
            this.txtMINUTELYdayMonth.Name = "txtMINUTELYdayMonth";
            this.txtMINUTELYdayMonth.Size = new System.Drawing.Size(60, 20);
            this.txtMINUTELYdayMonth.TabIndex = 11;
            this.txtMINUTELYdayMonth.Visible = false;
            // 
            // optMINUTELYdayMonth
            // 
            this.optMINUTELYdayMonth.AutoSize = true;
            this.optMINUTELYdayMonth.Location = new System.Drawing.Point(26, 124);
            this.optMINUTELYdayMonth.Name = "optMINUTELYdayMonth";
            this.optMINUTELYdayMonth.Size = new System.Drawing.Size(148, 17);
            this.optMINUTELYdayMonth.TabIndex = 10;
            this.optMINUTELYdayMonth.Text = "days separated by comma";
            this.optMINUTELYdayMonth.UseVisualStyleBackColor = true;
            this.optMINUTELYdayMonth.Visible = false;
            this.optMINUTELYdayMonth.CheckedChanged += new System.EventHandler(this.optMINUTELYdayMonth_CheckedChanged);
            // 
            // optMINUTELYdayMonthFrom
            // 
            this.optMINUTELYdayMonthFrom.AutoSize = true;
            this.optMINUTELYdayMonthFrom.Checked = true;
            this.optMINUTELYdayMonthFrom.Location = new System.Drawing.Point(26, 96);
            this.optMINUTELYdayMonthFrom.Name = "optMINUTELYdayMonthFrom";
            this.optMINUTELYdayMonthFrom.Size = new System.Drawing.Size(45, 17);
            this.optMINUTELYdayMonthFrom.TabIndex = 7;
            this.optMINUTELYdayMonthFrom.TabStop = true;
            this.optMINUTELYdayMonthFrom.Text = "from";
            this.optMINUTELYdayMonthFrom.UseVisualStyleBackColor = true;
            this.optMINUTELYdayMonthFrom.Visible = false;
            this.optMINUTELYdayMonthFrom.CheckedChanged += new System.EventHandler(this.optMINUTELYdayMonthFrom_CheckedChanged);
            // 
            // lblMINUTELYdayMonthTo
            // 
            this.lblMINUTELYdayMonthTo.AutoSize = true;
            this.lblMINUTELYdayMonthTo.Location = new System.Drawing.Point(156, 98);
            this.lblMINUTELYdayMonthTo.Name = "lblMINUTELYdayMonthTo";
            this.lblMINUTELYdayMonthTo.Size = new System.Drawing.Size(19, 13);
            this.lblMINUTELYdayMonthTo.TabIndex = 17;
            this.lblMINUTELYdayMonthTo.Text = "to:";
            this.lblMINUTELYdayMonthTo.Visible = false;
            // 
            // txtMINUTELYdayMonthTo
            // 
            this.txtMINUTELYdayMonthTo.Location = new System.Drawing.Point(181, 96);
            this.txtMINUTELYdayMonthTo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.txtMINUTELYdayMonthTo.Minimum = new decimal(new int[] { 31, 0, 0, -2147483648 });
            this.txtMINUTELYdayMonthTo.Name = "txtMINUTELYdayMonthTo";
            this.txtMINUTELYdayMonthTo.Size = new System.Drawing.Size(57, 20);
            this.txtMINUTELYdayMonthTo.TabIndex = 9;
            this.txtMINUTELYdayMonthTo.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.txtMINUTELYdayMonthTo.Visible = false;
            // 
            // txtMINUTELYdayMonthFrom
            // 
            this.txtMINUTELYdayMonthFrom.Location = new System.Drawing.Point(93, 96);
            this.txtMINUTELYdayMonthFrom.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.txtMINUTELYdayMonthFrom.Minimum = new decimal(new int[] { 31, 0, 0, -2147483648 });
            this.txtMINUTELYdayMonthFrom.Name = "txtMINUTELYdayMonthFrom";
            this.txtMINUTELYdayMonthFrom.Size = new System.Drawing.Size(57, 20);
            this.txtMINUTELYdayMonthFrom.TabIndex = 8;
            this.txtMINUTELYdayMonthFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtMINUTELYdayMonthFrom.Visible = false;
            // 
            // chkMINUTELYdayMonth
            // 
            this.chkMINUTELYdayMonth.AutoSize = true;
            this.chkMINUTELYdayMonth.Location = new System.Drawing.Point(10, 73);
            this.chkMINUTELYdayMonth.Name = "chkMINUTELYdayMonth";
            this.chkMINUTELYdayMonth.Size = new System.Drawing.Size(144, 17);
            this.chkMINUTELYdayMonth.TabIndex = 6;
            this.chkMINUTELYdayMonth.Text = "specific day of the month";
            this.chkMINUTELYdayMonth.UseVisualStyleBackColor = true;
            this.chkMINUTELYdayMonth.CheckedChanged += new System.EventHandler(this.chkMINUTELYdayMonth_CheckedChanged);
            // 
            // lstMINUTELYDaySet
            // 
            this.lstMINUTELYDaySet.FormattingEnabled = true;
            this.lstMINUTELYDaySet.Location = new System.Drawing.Point(264, 40);
            this.lstMINUTELYDaySet.Name = "lstMINUTELYDaySet";
            this.lstMINUTELYDaySet.Size = new System.Drawing.Size(104, 139);
            this.lstMINUTELYDaySet.TabIndex = 2;
            this.lstMINUTELYDaySet.Visible = false;
            // 
            // chkMINUTELYdaySet
            // 
            this.chkMINUTELYdaySet.AutoSize = true;
            this.chkMINUTELYdaySet.Location = new System.Drawing.Point(264, 17);
            this.chkMINUTELYdaySet.Name = "chkMINUTELYdaySet";
            this.chkMINUTELYdaySet.Size = new System.Drawing.Size(141, 17);
            this.chkMINUTELYdaySet.TabIndex = 1;
            this.chkMINUTELYdaySet.Text = "specific day of the week";
            this.chkMINUTELYdaySet.UseVisualStyleBackColor = true;
            this.chkMINUTELYdaySet.CheckedChanged += new System.EventHandler(this.chkMINUTELYdaySet_CheckedChanged);
            // 
            // lblMINUTELYto
            // 
            this.lblMINUTELYto.AutoSize = true;
            this.lblMINUTELYto.Location = new System.Drawing.Point(156, 51);
            this.lblMINUTELYto.Name = "lblMINUTELYto";
            this.lblMINUTELYto.Size = new System.Drawing.Size(19, 13);
            this.lblMINUTELYto.TabIndex = 11;
            this.lblMINUTELYto.Text = "to:";
            // 
            // chkMINUTELYfromHour
            // 
            this.chkMINUTELYfromHour.AutoSize = true;
            this.chkMINUTELYfromHour.Location = new System.Drawing.Point(10, 49);
            this.chkMINUTELYfromHour.Name = "chkMINUTELYfromHour";
            this.chkMINUTELYfromHour.Size = new System.Drawing.Size(78, 17);
            this.chkMINUTELYfromHour.TabIndex = 3;
            this.chkMINUTELYfromHour.Text = "from hours:";
            this.chkMINUTELYfromHour.UseVisualStyleBackColor = true;
            this.chkMINUTELYfromHour.CheckedChanged += new System.EventHandler(this.chkMINUTELYfromHour_CheckedChanged);
            // 
            // txtMINUTELYtoH
            // 
            this.txtMINUTELYtoH.Enabled = false;
            this.txtMINUTELYtoH.Location = new System.Drawing.Point(181, 47);
            this.txtMINUTELYtoH.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.txtMINUTELYtoH.Name = "txtMINUTELYtoH";
            this.txtMINUTELYtoH.Size = new System.Drawing.Size(57, 20);
            this.txtMINUTELYtoH.TabIndex = 5;
            this.txtMINUTELYtoH.Value = new decimal(new int[] { 14, 0, 0, 0 });
            // 
            // txtMINUTELYfromH
            // 
            this.txtMINUTELYfromH.Enabled = false;
            this.txtMINUTELYfromH.Location = new System.Drawing.Point(93, 47);
            this.txtMINUTELYfromH.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.txtMINUTELYfromH.Name = "txtMINUTELYfromH";
            this.txtMINUTELYfromH.Size = new System.Drawing.Size(57, 20);
            this.txtMINUTELYfromH.TabIndex = 4;
            this.txtMINUTELYfromH.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // txtMINUTELYinterval
            // 
            this.txtMINUTELYinterval.Location = new System.Drawing.Point(76, 16);
            this.txtMINUTELYinterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtMINUTELYinterval.Name = "txtMINUTELYinterval";
            this.txtMINUTELYinterval.Size = new System.Drawing.Size(57, 20);
            this.txtMINUTELYinterval.TabIndex = 0;
            this.txtMINUTELYinterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblInterMinutely
            // 
            this.lblInterMinutely.AutoSize = true;
            this.lblInterMinutely.Location = new System.Drawing.Point(7, 20);
            this.lblInterMinutely.Name = "lblInterMinutely";
            this.lblInterMinutely.Size = new System.Drawing.Size(45, 13);
            this.lblInterMinutely.TabIndex = 0;
            this.lblInterMinutely.Text = "Interval:";
            // 
            // tabHOURLY
            // 
            this.tabHOURLY.Controls.Add(this.groupBoxHOURLY);
            this.tabHOURLY.Location = new System.Drawing.Point(4, 22);
            this.tabHOURLY.Name = "tabHOURLY";
            this.tabHOURLY.Size = new System.Drawing.Size(417, 195);
            this.tabHOURLY.TabIndex = 2;
            this.tabHOURLY.Text = "HOURLY";
            this.tabHOURLY.UseVisualStyleBackColor = true;
            // 
            // groupBoxHOURLY
            // 
            this.groupBoxHOURLY.Controls.Add(this.txtHOURLYdayMonth);
            this.groupBoxHOURLY.Controls.Add(this.optHOURLYdayMonth);
            this.groupBoxHOURLY.Controls.Add(this.optHOURLYdayMonthFrom);
            this.groupBoxHOURLY.Controls.Add(this.chkHOURLYfromMin);
            this.groupBoxHOURLY.Controls.Add(this.txtHOURLYfromMin);
            this.groupBoxHOURLY.Controls.Add(this.lblHOURLYdayMonthTo);
            this.groupBoxHOURLY.Controls.Add(this.txtHOURLYdayMonthTo);
            this.groupBoxHOURLY.Controls.Add(this.txtHOURLYdayMonthFrom);
            this.groupBoxHOURLY.Controls.Add(this.chkHOURLYdayMonth);
            this.groupBoxHOURLY.Controls.Add(this.lstHOURLYDaySet);
            this.groupBoxHOURLY.Controls.Add(this.chkHOURLYdaySet);
            this.groupBoxHOURLY.Controls.Add(this.txtHOURLYinterval);
            this.groupBoxHOURLY.Controls.Add(this.lblHOURLYinterval);
            this.groupBoxHOURLY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxHOURLY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxHOURLY.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHOURLY.Name = "groupBoxHOURLY";
            this.groupBoxHOURLY.Size = new System.Drawing.Size(417, 195);
            this.groupBoxHOURLY.TabIndex = 1;
            this.groupBoxHOURLY.TabStop = false;
            // 
            // txtHOURLYdayMonth
            // 
            this.txtHOURLYdayMonth.Enabled = false;
            this.txtHOURLYdayMonth.Location = new System.Drawing.Point(195, 123);
            this.txtHOURLYdayMonth.Name = "txtHOURLYdayMonth";
            this.txtHOURLYdayMonth.Size = new System.Drawing.Size(60, 20);
            this.txtHOURLYdayMonth.TabIndex = 10;
            this.txtHOURLYdayMonth.Visible = false;
            // 
            // optHOURLYdayMonth
            // 
            this.optHOURLYdayMonth.AutoSize = true;
            this.optHOURLYdayMonth.Location = new System.Drawing.Point(37, 125);
            this.optHOURLYdayMonth.Name = "optHOURLYdayMonth";
            this.optHOURLYdayMonth.Size = new System.Drawing.Size(148, 17);
            this.optHOURLYdayMonth.TabIndex = 9;
            this.optHOURLYdayMonth.Text = "days separated by comma";
            this.optHOURLYdayMonth.UseVisualStyleBackColor = true;
            this.optHOURLYdayMonth.Visible = false;
            this.optHOURLYdayMonth.CheckedChanged += new System.EventHandler(this.optHOURLYdayMonth_CheckedChanged);
            // 
            // optHOURLYdayMonthFrom
            // 
            this.optHOURLYdayMonthFrom.AutoSize = true;
            this.optHOURLYdayMonthFrom.Checked = true;
            this.optHOURLYdayMonthFrom.Location = new System.Drawing.Point(37, 101);
            this.optHOURLYdayMonthFrom.Name = "optHOURLYdayMonthFrom";
            this.optHOURLYdayMonthFrom.Size = new System.Drawing.Size(45, 17);
            this.optHOURLYdayMonthFrom.TabIndex = 6;
            this.optHOURLYdayMonthFrom.TabStop = true;
            this.optHOURLYdayMonthFrom.Text = "from";
            this.optHOURLYdayMonthFrom.UseVisualStyleBackColor = true;
            this.optHOURLYdayMonthFrom.Visible = false;
            this.optHOURLYdayMonthFrom.CheckedChanged += new System.EventHandler(this.optHOURLYdayMonthFrom_CheckedChanged);
            // 
            // chkHOURLYfromMin
            // 
            this.chkHOURLYfromMin.AutoSize = true;
            this.chkHOURLYfromMin.Location = new System.Drawing.Point(10, 50);
            this.chkHOURLYfromMin.Name = "chkHOURLYfromMin";
            this.chkHOURLYfromMin.Size = new System.Drawing.Size(60, 17);
            this.chkHOURLYfromMin.TabIndex = 3;
            this.chkHOURLYfromMin.Text = "minute:";
            this.chkHOURLYfromMin.UseVisualStyleBackColor = true;
            this.chkHOURLYfromMin.CheckedChanged += new System.EventHandler(this.chkHOURLYfromMin_CheckedChanged);
            // 
            // txtHOURLYfromMin
            // 
            this.txtHOURLYfromMin.Enabled = false;
            this.txtHOURLYfromMin.Location = new System.Drawing.Point(76, 48);
            this.txtHOURLYfromMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.txtHOURLYfromMin.Name = "txtHOURLYfromMin";
            this.txtHOURLYfromMin.Size = new System.Drawing.Size(57, 20);
            this.txtHOURLYfromMin.TabIndex = 4;
            this.txtHOURLYfromMin.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblHOURLYdayMonthTo
            // 
            this.lblHOURLYdayMonthTo.AutoSize = true;
            this.lblHOURLYdayMonthTo.Location = new System.Drawing.Point(170, 103);
            this.lblHOURLYdayMonthTo.Name = "lblHOURLYdayMonthTo";
            this.lblHOURLYdayMonthTo.Size = new System.Drawing.Size(19, 13);
            this.lblHOURLYdayMonthTo.TabIndex = 17;
            this.lblHOURLYdayMonthTo.Text = "to:";
            this.lblHOURLYdayMonthTo.Visible = false;
            // 
            // txtHOURLYdayMonthTo
            // 
            this.txtHOURLYdayMonthTo.Location = new System.Drawing.Point(195, 99);
            this.txtHOURLYdayMonthTo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.txtHOURLYdayMonthTo.Minimum = new decimal(new int[] { 31, 0, 0, -2147483648 });
            this.txtHOURLYdayMonthTo.Name = "txtHOURLYdayMonthTo";
            this.txtHOURLYdayMonthTo.Size = new System.Drawing.Size(57, 20);
            this.txtHOURLYdayMonthTo.TabIndex = 8;
            this.txtHOURLYdayMonthTo.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.txtHOURLYdayMonthTo.Visible = false;
            // 
            // txtHOURLYdayMonthFrom
            // 
            this.txtHOURLYdayMonthFrom.Location = new System.Drawing.Point(107, 99);
            this.txtHOURLYdayMonthFrom.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.txtHOURLYdayMonthFrom.Minimum = new decimal(new int[] { 31, 0, 0, -2147483648 });
            this.txtHOURLYdayMonthFrom.Name = "txtHOURLYdayMonthFrom";
            this.txtHOURLYdayMonthFrom.Size = new System.Drawing.Size(57, 20);
            this.txtHOURLYdayMonthFrom.TabIndex = 7;
            this.txtHOURLYdayMonthFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtHOURLYdayMonthFrom.Visible = false;
            // 
            // chkHOURLYdayMonth
            // 
            this.chkHOURLYdayMonth.AutoSize = true;
            this.chkHOURLYdayMonth.Location = new System.Drawing.Point(10, 74);
            this.chkHOURLYdayMonth.Name = "chkHOURLYdayMonth";
            this.chkHOURLYdayMonth.Size = new System.Drawing.Size(144, 17);
            this.chkHOURLYdayMonth.TabIndex = 5;
            this.chkHOURLYdayMonth.Text = "specific day of the month";
            this.chkHOURLYdayMonth.UseVisualStyleBackColor = true;
            this.chkHOURLYdayMonth.CheckedChanged += new System.EventHandler(this.chkHOURLYdayMonth_CheckedChanged);
            // 
            // lstHOURLYDaySet
            // 
            this.lstHOURLYDaySet.FormattingEnabled = true;
            this.lstHOURLYDaySet.Location = new System.Drawing.Point(270, 39);
            this.lstHOURLYDaySet.Name = "lstHOURLYDaySet";
            this.lstHOURLYDaySet.Size = new System.Drawing.Size(104, 139);
            this.lstHOURLYDaySet.TabIndex = 2;
            this.lstHOURLYDaySet.Visible = false;
            // 
            // chkHOURLYdaySet
            // 
            this.chkHOURLYdaySet.AutoSize = true;
            this.chkHOURLYdaySet.Location = new System.Drawing.Point(270, 16);
            this.chkHOURLYdaySet.Name = "chkHOURLYdaySet";
            this.chkHOURLYdaySet.Size = new System.Drawing.Size(141, 17);
            this.chkHOURLYdaySet.TabIndex = 1;
            this.chkHOURLYdaySet.Text = "specific day of the week";
            this.chkHOURLYdaySet.UseVisualStyleBackColor = true;
            this.chkHOURLYdaySet.CheckedChanged += new System.EventHandler(this.chkHOURLYdaySet_CheckedChanged);
            // 
            // txtHOURLYinterval
            // 
            this.txtHOURLYinterval.Location = new System.Drawing.Point(76, 16);
            this.txtHOURLYinterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtHOURLYinterval.Name = "txtHOURLYinterval";
            this.txtHOURLYinterval.Size = new System.Drawing.Size(57, 20);
            this.txtHOURLYinterval.TabIndex = 0;
            this.txtHOURLYinterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblHOURLYinterval
            // 
            this.lblHOURLYinterval.AutoSize = true;
            this.lblHOURLYinterval.Location = new System.Drawing.Point(7, 20);
            this.lblHOURLYinterval.Name = "lblHOURLYinterval";
            this.lblHOURLYinterval.Size = new System.Drawing.Size(45, 13);
            this.lblHOURLYinterval.TabIndex = 0;
            this.lblHOURLYinterval.Text = "Interval:";
            // 
            // tabDAILY
            // 
            this.tabDAILY.Controls.Add(this.groupBoxGiorni);
            this.tabDAILY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDAILY.Location = new System.Drawing.Point(4, 22);
            this.tabDAILY.Name = "tabDAILY";
            this.tabDAILY.Size = new System.Drawing.Size(417, 195);
            this.tabDAILY.TabIndex = 0;
            this.tabDAILY.Text = "DAILY";
            this.tabDAILY.UseVisualStyleBackColor = true;
            // 
            // groupBoxGiorni
            // 
            this.groupBoxGiorni.Controls.Add(this.chkDAILYfromMin);
            this.groupBoxGiorni.Controls.Add(this.txtDAILYfromMin);
            this.groupBoxGiorni.Controls.Add(this.chkDAILYfromHour);
            this.groupBoxGiorni.Controls.Add(this.txtDAILYfromH);
            this.groupBoxGiorni.Controls.Add(this.txtDAILYInterval);
            this.groupBoxGiorni.Controls.Add(this.optDAILYinterval);
            this.groupBoxGiorni.Controls.Add(this.lstDAILYDaySet);
            this.groupBoxGiorni.Controls.Add(this.optDAILYdaySet);
            this.groupBoxGiorni.Controls.Add(this.optDAILYferiale);
            this.groupBoxGiorni.Controls.Add(this.optDAILYall);
            this.groupBoxGiorni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxGiorni.Location = new System.Drawing.Point(0, 0);
            this.groupBoxGiorni.Name = "groupBoxGiorni";
            this.groupBoxGiorni.Size = new System.Drawing.Size(417, 195);
            this.groupBoxGiorni.TabIndex = 1;
            this.groupBoxGiorni.TabStop = false;
            // 
            // chkDAILYfromMin
            // 
            this.chkDAILYfromMin.AutoSize = true;
            this.chkDAILYfromMin.Location = new System.Drawing.Point(7, 133);
            this.chkDAILYfromMin.Name = "chkDAILYfromMin";
            this.chkDAILYfromMin.Size = new System.Drawing.Size(60, 17);
            this.chkDAILYfromMin.TabIndex = 8;
            this.chkDAILYfromMin.Text = "minute:";
            this.chkDAILYfromMin.UseVisualStyleBackColor = true;
            this.chkDAILYfromMin.CheckedChanged += new System.EventHandler(this.chkDAILYfromMin_CheckedChanged);
            // 
            // txtDAILYfromMin
            // 
            this.txtDAILYfromMin.Enabled = false;
            this.txtDAILYfromMin.Location = new System.Drawing.Point(70, 131);
            this.txtDAILYfromMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.txtDAILYfromMin.Name = "txtDAILYfromMin";
            this.txtDAILYfromMin.Size = new System.Drawing.Size(57, 20);
            this.txtDAILYfromMin.TabIndex = 9;
            this.txtDAILYfromMin.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // chkDAILYfromHour
            // 
            this.chkDAILYfromHour.AutoSize = true;
            this.chkDAILYfromHour.Location = new System.Drawing.Point(7, 103);
            this.chkDAILYfromHour.Name = "chkDAILYfromHour";
            this.chkDAILYfromHour.Size = new System.Drawing.Size(50, 17);
            this.chkDAILYfromHour.TabIndex = 6;
            this.chkDAILYfromHour.Text = "hour:";
            this.chkDAILYfromHour.UseVisualStyleBackColor = true;
            this.chkDAILYfromHour.CheckedChanged += new System.EventHandler(this.chkDAILYfromHour_CheckedChanged);
            // 
            // txtDAILYfromH
            // 
            this.txtDAILYfromH.Enabled = false;
            this.txtDAILYfromH.Location = new System.Drawing.Point(70, 101);
            this.txtDAILYfromH.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.txtDAILYfromH.Name = "txtDAILYfromH";
            this.txtDAILYfromH.Size = new System.Drawing.Size(57, 20);
            this.txtDAILYfromH.TabIndex = 7;
            this.txtDAILYfromH.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // txtDAILYInterval
            // 
            this.txtDAILYInterval.Enabled = false;
            this.txtDAILYInterval.Location = new System.Drawing.Point(70, 65);
            this.txtDAILYInterval.Maximum = new decimal(new int[] { 366, 0, 0, 0 });
            this.txtDAILYInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtDAILYInterval.Name = "txtDAILYInterval";
            this.txtDAILYInterval.Size = new System.Drawing.Size(57, 20);
            this.txtDAILYInterval.TabIndex = 5;
            this.txtDAILYInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // optDAILYinterval
            // 
            this.optDAILYinterval.AutoSize = true;
            this.optDAILYinterval.Location = new System.Drawing.Point(7, 67);
            this.optDAILYinterval.Name = "optDAILYinterval";
            this.optDAILYinterval.Size = new System.Drawing.Size(59, 17);
            this.optDAILYinterval.TabIndex = 4;
            this.optDAILYinterval.TabStop = true;
            this.optDAILYinterval.Text = "interval";
            this.optDAILYinterval.UseVisualStyleBackColor = true;
            this.optDAILYinterval.CheckedChanged += new System.EventHandler(this.optDAILYinterval_CheckedChanged);
            // 
            // lstDAILYDaySet
            // 
            this.lstDAILYDaySet.FormattingEnabled = true;
            this.lstDAILYDaySet.Location = new System.Drawing.Point(209, 44);
            this.lstDAILYDaySet.Name = "lstDAILYDaySet";
            this.lstDAILYDaySet.Size = new System.Drawing.Size(104, 139);
            this.lstDAILYDaySet.TabIndex = 2;
            this.lstDAILYDaySet.Visible = false;
            // 
            // optDAILYdaySet
            // 
            this.optDAILYdaySet.AutoSize = true;
            this.optDAILYdaySet.Location = new System.Drawing.Point(209, 19);
            this.optDAILYdaySet.Name = "optDAILYdaySet";
            this.optDAILYdaySet.Size = new System.Drawing.Size(140, 17);
            this.optDAILYdaySet.TabIndex = 1;
            this.optDAILYdaySet.TabStop = true;
            this.optDAILYdaySet.Text = "specific day of the week";
            this.optDAILYdaySet.UseVisualStyleBackColor = true;
            this.optDAILYdaySet.CheckedChanged += new System.EventHandler(this.optDAILYdaySet_CheckedChanged);
            // 
            // optDAILYferiale
            // 
            this.optDAILYferiale.AutoSize = true;
            this.optDAILYferiale.Location = new System.Drawing.Point(7, 44);
            this.optDAILYferiale.Name = "optDAILYferiale";
            this.optDAILYferiale.Size = new System.Drawing.Size(111, 17);
            this.optDAILYferiale.TabIndex = 3;
            this.optDAILYferiale.TabStop = true;
            this.optDAILYferiale.Text = "every working day";
            this.optDAILYferiale.UseVisualStyleBackColor = true;
            // 
            // optDAILYall
            // 
            this.optDAILYall.AutoSize = true;
            this.optDAILYall.Checked = true;
            this.optDAILYall.Location = new System.Drawing.Point(7, 20);
            this.optDAILYall.Name = "optDAILYall";
            this.optDAILYall.Size = new System.Drawing.Size(71, 17);
            this.optDAILYall.TabIndex = 0;
            this.optDAILYall.TabStop = true;
            this.optDAILYall.Text = "every day";
            this.optDAILYall.UseVisualStyleBackColor = true;
            // 
            // tabWEEKLY
            // 
            this.tabWEEKLY.Controls.Add(this.groupBoxWEEKLY);
            this.tabWEEKLY.Location = new System.Drawing.Point(4, 22);
            this.tabWEEKLY.Name = "tabWEEKLY";
            this.tabWEEKLY.Size = new System.Drawing.Size(417, 195);
            this.tabWEEKLY.TabIndex = 3;
            this.tabWEEKLY.Text = "WEEKLY";
            this.tabWEEKLY.UseVisualStyleBackColor = true;
            // 
            // groupBoxWEEKLY
            // 
            this.groupBoxWEEKLY.Controls.Add(this.chkWEEKLYDaySet);
            this.groupBoxWEEKLY.Controls.Add(this.cboWEEKLYDaySet);
            this.groupBoxWEEKLY.Controls.Add(this.chkWEEKLYfromMin);
            this.groupBoxWEEKLY.Controls.Add(this.txtWEEKLYfromMin);
            this.groupBoxWEEKLY.Controls.Add(this.chkWEEKLYfromHour);
            this.groupBoxWEEKLY.Controls.Add(this.txtWEEKLYfromH);
            this.groupBoxWEEKLY.Controls.Add(this.txtWEEKLYinterval);
            this.groupBoxWEEKLY.Controls.Add(this.lblWEEKLYinterval);
            this.groupBoxWEEKLY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWEEKLY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxWEEKLY.Location = new System.Drawing.Point(0, 0);
            this.groupBoxWEEKLY.Name = "groupBoxWEEKLY";
            this.groupBoxWEEKLY.Size = new System.Drawing.Size(417, 195);
            this.groupBoxWEEKLY.TabIndex = 1;
            this.groupBoxWEEKLY.TabStop = false;
            // 
            // chkWEEKLYDaySet
            // 
            this.chkWEEKLYDaySet.AutoSize = true;
            this.chkWEEKLYDaySet.Location = new System.Drawing.Point(10, 54);
            this.chkWEEKLYDaySet.Name = "chkWEEKLYDaySet";
            this.chkWEEKLYDaySet.Size = new System.Drawing.Size(141, 17);
            this.chkWEEKLYDaySet.TabIndex = 1;
            this.chkWEEKLYDaySet.Text = "specific day of the week";
            this.chkWEEKLYDaySet.UseVisualStyleBackColor = true;
            this.chkWEEKLYDaySet.CheckedChanged += new System.EventHandler(this.chkWEEKLYDaySet_CheckedChanged);
            // 
            // cboWEEKLYDaySet
            // 
            this.cboWEEKLYDaySet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWEEKLYDaySet.Enabled = false;
            this.cboWEEKLYDaySet.FormattingEnabled = true;
            this.cboWEEKLYDaySet.Location = new System.Drawing.Point(166, 52);
            this.cboWEEKLYDaySet.Name = "cboWEEKLYDaySet";
            this.cboWEEKLYDaySet.Size = new System.Drawing.Size(121, 21);
            this.cboWEEKLYDaySet.TabIndex = 1;
            // 
            // chkWEEKLYfromMin
            // 
            this.chkWEEKLYfromMin.AutoSize = true;
            this.chkWEEKLYfromMin.Location = new System.Drawing.Point(10, 119);
            this.chkWEEKLYfromMin.Name = "chkWEEKLYfromMin";
            this.chkWEEKLYfromMin.Size = new System.Drawing.Size(60, 17);
            this.chkWEEKLYfromMin.TabIndex = 4;
            this.chkWEEKLYfromMin.Text = "minute:";
            this.chkWEEKLYfromMin.UseVisualStyleBackColor = true;
            this.chkWEEKLYfromMin.CheckedChanged += new System.EventHandler(this.chkWEEKLYfromMin_CheckedChanged);
            // 
            // txtWEEKLYfromMin
            // 
            this.txtWEEKLYfromMin.Enabled = false;
            this.txtWEEKLYfromMin.Location = new System.Drawing.Point(76, 117);
            this.txtWEEKLYfromMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.txtWEEKLYfromMin.Name = "txtWEEKLYfromMin";
            this.txtWEEKLYfromMin.Size = new System.Drawing.Size(57, 20);
            this.txtWEEKLYfromMin.TabIndex = 5;
            this.txtWEEKLYfromMin.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // chkWEEKLYfromHour
            // 
            this.chkWEEKLYfromHour.AutoSize = true;
            this.chkWEEKLYfromHour.Location = new System.Drawing.Point(10, 87);
            this.chkWEEKLYfromHour.Name = "chkWEEKLYfromHour";
            this.chkWEEKLYfromHour.Size = new System.Drawing.Size(50, 17);
            this.chkWEEKLYfromHour.TabIndex = 2;
            this.chkWEEKLYfromHour.Text = "hour:";
            this.chkWEEKLYfromHour.UseVisualStyleBackColor = true;
            this.chkWEEKLYfromHour.CheckedChanged += new System.EventHandler(this.chkWEEKLYfromHour_CheckedChanged);
            // 
            // txtWEEKLYfromH
            // 
            this.txtWEEKLYfromH.Enabled = false;
            this.txtWEEKLYfromH.Location = new System.Drawing.Point(76, 85);
            this.txtWEEKLYfromH.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.txtWEEKLYfromH.Name = "txtWEEKLYfromH";
            this.txtWEEKLYfromH.Size = new System.Drawing.Size(57, 20);
            this.txtWEEKLYfromH.TabIndex = 3;
            this.txtWEEKLYfromH.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // txtWEEKLYinterval
            // 
            this.txtWEEKLYinterval.Location = new System.Drawing.Point(76, 16);
            this.txtWEEKLYinterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtWEEKLYinterval.Name = "txtWEEKLYinterval";
            this.txtWEEKLYinterval.Size = new System.Drawing.Size(57, 20);
            this.txtWEEKLYinterval.TabIndex = 0;
            this.txtWEEKLYinterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblWEEKLYinterval
            // 
            this.lblWEEKLYinterval.AutoSize = true;
            this.lblWEEKLYinterval.Location = new System.Drawing.Point(7, 20);
            this.lblWEEKLYinterval.Name = "lblWEEKLYinterval";
            this.lblWEEKLYinterval.Size = new System.Drawing.Size(45, 13);
            this.lblWEEKLYinterval.TabIndex = 0;
            this.lblWEEKLYinterval.Text = "Interval:";
            // 
            // tabMONTHLY
            // 
            this.tabMONTHLY.Controls.Add(this.groupBoxMONTHLY);
            this.tabMONTHLY.Location = new System.Drawing.Point(4, 22);
            this.tabMONTHLY.Name = "tabMONTHLY";
            this.tabMONTHLY.Size = new System.Drawing.Size(417, 195);
            this.tabMONTHLY.TabIndex = 4;
            this.tabMONTHLY.Text = "MONTHLY";
            this.tabMONTHLY.UseVisualStyleBackColor = true;
            // 
            // groupBoxMONTHLY
            // 
            this.groupBoxMONTHLY.Controls.Add(this.optMONTHLYnoDay);
            this.groupBoxMONTHLY.Controls.Add(this.chkMONTHLYfromMin);
            this.groupBoxMONTHLY.Controls.Add(this.txtMONTHLYfromMin);
            this.groupBoxMONTHLY.Controls.Add(this.chkMONTHLYfromHour);
            this.groupBoxMONTHLY.Controls.Add(this.txtMONTHLYfromHour);
            this.groupBoxMONTHLY.Controls.Add(this.txtMONTHLYday);
            this.groupBoxMONTHLY.Controls.Add(this.optMONTHLYday);
            this.groupBoxMONTHLY.Controls.Add(this.optMONTHLYlastDay);
            this.groupBoxMONTHLY.Controls.Add(this.optMONTHLYfirstDay);
            this.groupBoxMONTHLY.Controls.Add(this.txtMONTHLYinterval);
            this.groupBoxMONTHLY.Controls.Add(this.lblMONTHLYinterval);
            this.groupBoxMONTHLY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMONTHLY.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMONTHLY.Name = "groupBoxMONTHLY";
            this.groupBoxMONTHLY.Size = new System.Drawing.Size(417, 195);
            this.groupBoxMONTHLY.TabIndex = 0;
            this.groupBoxMONTHLY.TabStop = false;
            // 
            // optMONTHLYnoDay
            // 
            this.optMONTHLYnoDay.AutoSize = true;
            this.optMONTHLYnoDay.Location = new System.Drawing.Point(10, 122);
            this.optMONTHLYnoDay.Name = "optMONTHLYnoDay";
            this.optMONTHLYnoDay.Size = new System.Drawing.Size(85, 17);
            this.optMONTHLYnoDay.TabIndex = 5;
            this.optMONTHLYnoDay.Text = "not specified";
            this.optMONTHLYnoDay.UseVisualStyleBackColor = true;
            // 
            // chkMONTHLYfromMin
            // 
            this.chkMONTHLYfromMin.AutoSize = true;
            this.chkMONTHLYfromMin.Location = new System.Drawing.Point(182, 86);
            this.chkMONTHLYfromMin.Name = "chkMONTHLYfromMin";
            this.chkMONTHLYfromMin.Size = new System.Drawing.Size(60, 17);
            this.chkMONTHLYfromMin.TabIndex = 8;
            this.chkMONTHLYfromMin.Text = "minute:";
            this.chkMONTHLYfromMin.UseVisualStyleBackColor = true;
            this.chkMONTHLYfromMin.CheckedChanged += new System.EventHandler(this.chkMONTHLYfromMin_CheckedChanged);
            // 
            // txtMONTHLYfromMin
            // 
            this.txtMONTHLYfromMin.Enabled = false;
            this.txtMONTHLYfromMin.Location = new System.Drawing.Point(248, 84);
            this.txtMONTHLYfromMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.txtMONTHLYfromMin.Name = "txtMONTHLYfromMin";
            this.txtMONTHLYfromMin.Size = new System.Drawing.Size(57, 20);
            this.txtMONTHLYfromMin.TabIndex = 9;
            this.txtMONTHLYfromMin.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // chkMONTHLYfromHour
            // 
            this.chkMONTHLYfromHour.AutoSize = true;
            this.chkMONTHLYfromHour.Location = new System.Drawing.Point(182, 54);
            this.chkMONTHLYfromHour.Name = "chkMONTHLYfromHour";
            this.chkMONTHLYfromHour.Size = new System.Drawing.Size(50, 17);
            this.chkMONTHLYfromHour.TabIndex = 6;
            this.chkMONTHLYfromHour.Text = "hour:";
            this.chkMONTHLYfromHour.UseVisualStyleBackColor = true;
            this.chkMONTHLYfromHour.CheckedChanged += new System.EventHandler(this.chkMONTHLYfromHour_CheckedChanged);
            // 
            // txtMONTHLYfromHour
            // 
            this.txtMONTHLYfromHour.Enabled = false;
            this.txtMONTHLYfromHour.Location = new System.Drawing.Point(248, 52);
            this.txtMONTHLYfromHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.txtMONTHLYfromHour.Name = "txtMONTHLYfromHour";
            this.txtMONTHLYfromHour.Size = new System.Drawing.Size(57, 20);
            this.txtMONTHLYfromHour.TabIndex = 7;
            this.txtMONTHLYfromHour.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // txtMONTHLYday
            // 
            this.txtMONTHLYday.Enabled = false;
            this.txtMONTHLYday.Location = new System.Drawing.Point(76, 99);
            this.txtMONTHLYday.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.txtMONTHLYday.Minimum = new decimal(new int[] { 31, 0, 0, -2147483648 });
            this.txtMONTHLYday.Name = "txtMONTHLYday";
            this.txtMONTHLYday.Size = new System.Drawing.Size(57, 20);
            this.txtMONTHLYday.TabIndex = 4;
            this.txtMONTHLYday.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // optMONTHLYday
            // 
            this.optMONTHLYday.AutoSize = true;
            this.optMONTHLYday.Location = new System.Drawing.Point(10, 99);
            this.optMONTHLYday.Name = "optMONTHLYday";
            this.optMONTHLYday.Size = new System.Drawing.Size(45, 17);
            this.optMONTHLYday.TabIndex = 3;
            this.optMONTHLYday.Text = "day:";
            this.optMONTHLYday.UseVisualStyleBackColor = true;
            this.optMONTHLYday.CheckedChanged += new System.EventHandler(this.optMONTHLYday_CheckedChanged);
            // 
            // optMONTHLYlastDay
            // 
            this.optMONTHLYlastDay.AutoSize = true;
            this.optMONTHLYlastDay.Location = new System.Drawing.Point(10, 76);
            this.optMONTHLYlastDay.Name = "optMONTHLYlastDay";
            this.optMONTHLYlastDay.Size = new System.Drawing.Size(61, 17);
            this.optMONTHLYlastDay.TabIndex = 2;
            this.optMONTHLYlastDay.Text = "last day";
            this.optMONTHLYlastDay.UseVisualStyleBackColor = true;
            // 
            // optMONTHLYfirstDay
            // 
            this.optMONTHLYfirstDay.AutoSize = true;
            this.optMONTHLYfirstDay.Checked = true;
            this.optMONTHLYfirstDay.Location = new System.Drawing.Point(10, 53);
            this.optMONTHLYfirstDay.Name = "optMONTHLYfirstDay";
            this.optMONTHLYfirstDay.Size = new System.Drawing.Size(61, 17);
            this.optMONTHLYfirstDay.TabIndex = 1;
            this.optMONTHLYfirstDay.TabStop = true;
            this.optMONTHLYfirstDay.Text = "first day";
            this.optMONTHLYfirstDay.UseVisualStyleBackColor = true;
            // 
            // txtMONTHLYinterval
            // 
            this.txtMONTHLYinterval.Location = new System.Drawing.Point(76, 16);
            this.txtMONTHLYinterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtMONTHLYinterval.Name = "txtMONTHLYinterval";
            this.txtMONTHLYinterval.Size = new System.Drawing.Size(57, 20);
            this.txtMONTHLYinterval.TabIndex = 0;
            this.txtMONTHLYinterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblMONTHLYinterval
            // 
            this.lblMONTHLYinterval.AutoSize = true;
            this.lblMONTHLYinterval.Location = new System.Drawing.Point(7, 20);
            this.lblMONTHLYinterval.Name = "lblMONTHLYinterval";
            this.lblMONTHLYinterval.Size = new System.Drawing.Size(45, 13);
            this.lblMONTHLYinterval.TabIndex = 1;
            this.lblMONTHLYinterval.Text = "Interval:";
            // 
            // tabYEARLY
            // 
            this.tabYEARLY.Controls.Add(this.groupBox1);
            this.tabYEARLY.Location = new System.Drawing.Point(4, 22);
            this.tabYEARLY.Name = "tabYEARLY";
            this.tabYEARLY.Size = new System.Drawing.Size(417, 195);
            this.tabYEARLY.TabIndex = 5;
            this.tabYEARLY.Text = "YEARLY";
            this.tabYEARLY.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkYEARLYfromMonth);
            this.groupBox1.Controls.Add(this.txtYEARLYfromMonth);
            this.groupBox1.Controls.Add(this.optYEARLYnoDay);
            this.groupBox1.Controls.Add(this.chkYEARLYfromMin);
            this.groupBox1.Controls.Add(this.txtYEARLYfromMin);
            this.groupBox1.Controls.Add(this.chkYEARLYfromHour);
            this.groupBox1.Controls.Add(this.txtYEARLYfromHour);
            this.groupBox1.Controls.Add(this.txtYEARLYday);
            this.groupBox1.Controls.Add(this.optYEARLYday);
            this.groupBox1.Controls.Add(this.optYEARLYlastDay);
            this.groupBox1.Controls.Add(this.optYEARLYfirstDay);
            this.groupBox1.Controls.Add(this.txtYEARLYinterval);
            this.groupBox1.Controls.Add(this.lblYEARLYinterval);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(417, 195);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // chkYEARLYfromMonth
            // 
            this.chkYEARLYfromMonth.AutoSize = true;
            this.chkYEARLYfromMonth.Location = new System.Drawing.Point(182, 54);
            this.chkYEARLYfromMonth.Name = "chkYEARLYfromMonth";
            this.chkYEARLYfromMonth.Size = new System.Drawing.Size(58, 17);
            this.chkYEARLYfromMonth.TabIndex = 10;
            this.chkYEARLYfromMonth.Text = "month:";
            this.chkYEARLYfromMonth.UseVisualStyleBackColor = true;
            this.chkYEARLYfromMonth.CheckedChanged += new System.EventHandler(this.chkYEARLYfromMonth_CheckedChanged);
            // 
            // txtYEARLYfromMonth
            // 
            this.txtYEARLYfromMonth.Enabled = false;
            this.txtYEARLYfromMonth.Location = new System.Drawing.Point(248, 52);
            this.txtYEARLYfromMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.txtYEARLYfromMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtYEARLYfromMonth.Name = "txtYEARLYfromMonth";
            this.txtYEARLYfromMonth.Size = new System.Drawing.Size(57, 20);
            this.txtYEARLYfromMonth.TabIndex = 11;
            this.txtYEARLYfromMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // optYEARLYnoDay
            // 
            this.optYEARLYnoDay.AutoSize = true;
            this.optYEARLYnoDay.Location = new System.Drawing.Point(10, 122);
            this.optYEARLYnoDay.Name = "optYEARLYnoDay";
            this.optYEARLYnoDay.Size = new System.Drawing.Size(85, 17);
            this.optYEARLYnoDay.TabIndex = 5;
            this.optYEARLYnoDay.Text = "not specified";
            this.optYEARLYnoDay.UseVisualStyleBackColor = true;
            // 
            // chkYEARLYfromMin
            // 
            this.chkYEARLYfromMin.AutoSize = true;
            this.chkYEARLYfromMin.Location = new System.Drawing.Point(182, 119);
            this.chkYEARLYfromMin.Name = "chkYEARLYfromMin";
            this.chkYEARLYfromMin.Size = new System.Drawing.Size(60, 17);
            this.chkYEARLYfromMin.TabIndex = 8;
            this.chkYEARLYfromMin.Text = "minute:";
            this.chkYEARLYfromMin.UseVisualStyleBackColor = true;
            this.chkYEARLYfromMin.CheckedChanged += new System.EventHandler(this.chkYEARLYfromMin_CheckedChanged);
            // 
            // txtYEARLYfromMin
            // 
            this.txtYEARLYfromMin.Enabled = false;
            this.txtYEARLYfromMin.Location = new System.Drawing.Point(248, 117);
            this.txtYEARLYfromMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.txtYEARLYfromMin.Name = "txtYEARLYfromMin";
            this.txtYEARLYfromMin.Size = new System.Drawing.Size(57, 20);
            this.txtYEARLYfromMin.TabIndex = 9;
            this.txtYEARLYfromMin.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // chkYEARLYfromHour
            // 
            this.chkYEARLYfromHour.AutoSize = true;
            this.chkYEARLYfromHour.Location = new System.Drawing.Point(182, 86);
            this.chkYEARLYfromHour.Name = "chkYEARLYfromHour";
            this.chkYEARLYfromHour.Size = new System.Drawing.Size(50, 17);
            this.chkYEARLYfromHour.TabIndex = 6;
            this.chkYEARLYfromHour.Text = "hour:";
            this.chkYEARLYfromHour.UseVisualStyleBackColor = true;
            this.chkYEARLYfromHour.CheckedChanged += new System.EventHandler(this.chkYEARLYfromHour_CheckedChanged);
            // 
            // txtYEARLYfromHour
            // 
            this.txtYEARLYfromHour.Enabled = false;
            this.txtYEARLYfromHour.Location = new System.Drawing.Point(248, 84);
            this.txtYEARLYfromHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.txtYEARLYfromHour.Name = "txtYEARLYfromHour";
            this.txtYEARLYfromHour.Size = new System.Drawing.Size(57, 20);
            this.txtYEARLYfromHour.TabIndex = 7;
            this.txtYEARLYfromHour.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // txtYEARLYday
            // 
            this.txtYEARLYday.Enabled = false;
            this.txtYEARLYday.Location = new System.Drawing.Point(76, 99);
            this.txtYEARLYday.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.txtYEARLYday.Minimum = new decimal(new int[] { 31, 0, 0, -2147483648 });
            this.txtYEARLYday.Name = "txtYEARLYday";
            this.txtYEARLYday.Size = new System.Drawing.Size(57, 20);
            this.txtYEARLYday.TabIndex = 4;
            this.txtYEARLYday.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // optYEARLYday
            // 
            this.optYEARLYday.AutoSize = true;
            this.optYEARLYday.Location = new System.Drawing.Point(10, 99);
            this.optYEARLYday.Name = "optYEARLYday";
            this.optYEARLYday.Size = new System.Drawing.Size(45, 17);
            this.optYEARLYday.TabIndex = 3;
            this.optYEARLYday.Text = "day:";
            this.optYEARLYday.UseVisualStyleBackColor = true;
            this.optYEARLYday.CheckedChanged += new System.EventHandler(this.optYEARLYday_CheckedChanged);
            // 
            // optYEARLYlastDay
            // 
            this.optYEARLYlastDay.AutoSize = true;
            this.optYEARLYlastDay.Location = new System.Drawing.Point(10, 76);
            this.optYEARLYlastDay.Name = "optYEARLYlastDay";
            this.optYEARLYlastDay.Size = new System.Drawing.Size(61, 17);
            this.optYEARLYlastDay.TabIndex = 2;
            this.optYEARLYlastDay.Text = "last day";
            this.optYEARLYlastDay.UseVisualStyleBackColor = true;
            // 
            // optYEARLYfirstDay
            // 
            this.optYEARLYfirstDay.AutoSize = true;
            this.optYEARLYfirstDay.Checked = true;
            this.optYEARLYfirstDay.Location = new System.Drawing.Point(10, 53);
            this.optYEARLYfirstDay.Name = "optYEARLYfirstDay";
            this.optYEARLYfirstDay.Size = new System.Drawing.Size(61, 17);
            this.optYEARLYfirstDay.TabIndex = 1;
            this.optYEARLYfirstDay.TabStop = true;
            this.optYEARLYfirstDay.Text = "first day";
            this.optYEARLYfirstDay.UseVisualStyleBackColor = true;
            // 
            // txtYEARLYinterval
            // 
            this.txtYEARLYinterval.Location = new System.Drawing.Point(76, 16);
            this.txtYEARLYinterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtYEARLYinterval.Name = "txtYEARLYinterval";
            this.txtYEARLYinterval.Size = new System.Drawing.Size(57, 20);
            this.txtYEARLYinterval.TabIndex = 0;
            this.txtYEARLYinterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblYEARLYinterval
            // 
            this.lblYEARLYinterval.AutoSize = true;
            this.lblYEARLYinterval.Location = new System.Drawing.Point(7, 20);
            this.lblYEARLYinterval.Name = "lblYEARLYinterval";
            this.lblYEARLYinterval.Size = new System.Drawing.Size(45, 13);
            this.lblYEARLYinterval.TabIndex = 1;
            this.lblYEARLYinterval.Text = "Interval:";
            // 
            // tabCUSTOM
            // 
            this.tabCUSTOM.Controls.Add(this.txtRepeat);
            this.tabCUSTOM.Location = new System.Drawing.Point(4, 22);
            this.tabCUSTOM.Name = "tabCUSTOM";
            this.tabCUSTOM.Size = new System.Drawing.Size(417, 195);
            this.tabCUSTOM.TabIndex = 6;
            this.tabCUSTOM.Text = "CUSTOM";
            this.tabCUSTOM.UseVisualStyleBackColor = true;
            // 
            // txtRepeat
            // 
            this.txtRepeat.AcceptsReturn = true;
            this.txtRepeat.AcceptsTab = true;
            this.txtRepeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRepeat.Location = new System.Drawing.Point(0, 0);
            this.txtRepeat.Multiline = true;
            this.txtRepeat.Name = "txtRepeat";
            this.txtRepeat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRepeat.Size = new System.Drawing.Size(417, 195);
            this.txtRepeat.TabIndex = 0;
            // 
            // dtEndDate
            // 
            this.dtEndDate.Checked = false;
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(318, 13);
            this.dtEndDate.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtEndDate.MinDate = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.ShowCheckBox = true;
            this.dtEndDate.Size = new System.Drawing.Size(119, 20);
            this.dtEndDate.TabIndex = 3;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndDate.Location = new System.Drawing.Point(245, 17);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(62, 13);
            this.lblEndDate.TabIndex = 7;
            this.lblEndDate.Text = "End date:";
            // 
            // dtEndTime
            // 
            this.dtEndTime.Checked = false;
            this.dtEndTime.CustomFormat = "HH:mm";
            this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new System.Drawing.Point(318, 44);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowCheckBox = true;
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new System.Drawing.Size(78, 20);
            this.dtEndTime.TabIndex = 4;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(245, 48);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(51, 13);
            this.lblEndTime.TabIndex = 9;
            this.lblEndTime.Text = "End time:";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(362, 322);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(75, 23);
            this.cmdAnnulla.TabIndex = 10;
            this.cmdAnnulla.Text = "&Cancel";
            this.cmdAnnulla.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(281, 322);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 11;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // FrmSchedules
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(456, 366);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.dtEndTime);
            this.Controls.Add(this.lblEndTime);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dtEndDate);
            this.Controls.Add(this.tabOpzioni);
            this.Controls.Add(this.dtStartTime);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.cboFreq);
            this.Controls.Add(this.lblFreq);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmSchedules";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schedules";
            this.Load += new System.EventHandler(this.FrmSchedules_Load);
            this.tabOpzioni.ResumeLayout(false);
            this.tabMINUTELY.ResumeLayout(false);
            this.groupBoxMINUTELY.ResumeLayout(false);
            this.groupBoxMINUTELY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYdayMonthTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYdayMonthFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYtoH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYfromH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMINUTELYinterval)).EndInit();
            this.tabHOURLY.ResumeLayout(false);
            this.groupBoxHOURLY.ResumeLayout(false);
            this.groupBoxHOURLY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYfromMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYdayMonthTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYdayMonthFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHOURLYinterval)).EndInit();
            this.tabDAILY.ResumeLayout(false);
            this.groupBoxGiorni.ResumeLayout(false);
            this.groupBoxGiorni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDAILYfromMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDAILYfromH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDAILYInterval)).EndInit();
            this.tabWEEKLY.ResumeLayout(false);
            this.groupBoxWEEKLY.ResumeLayout(false);
            this.groupBoxWEEKLY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWEEKLYfromMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWEEKLYfromH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWEEKLYinterval)).EndInit();
            this.tabMONTHLY.ResumeLayout(false);
            this.groupBoxMONTHLY.ResumeLayout(false);
            this.groupBoxMONTHLY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYfromMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYfromHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMONTHLYinterval)).EndInit();
            this.tabYEARLY.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYfromMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYfromMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYfromHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYEARLYinterval)).EndInit();
            this.tabCUSTOM.ResumeLayout(false);
            this.tabCUSTOM.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFreq;
        private System.Windows.Forms.ComboBox cboFreq;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.TabControl tabOpzioni;
        private System.Windows.Forms.TabPage tabDAILY;
        private System.Windows.Forms.GroupBox groupBoxGiorni;
        private System.Windows.Forms.NumericUpDown txtDAILYInterval;
        private System.Windows.Forms.RadioButton optDAILYinterval;
        private System.Windows.Forms.CheckedListBox lstDAILYDaySet;
        private System.Windows.Forms.RadioButton optDAILYdaySet;
        private System.Windows.Forms.RadioButton optDAILYferiale;
        private System.Windows.Forms.RadioButton optDAILYall;
        private System.Windows.Forms.TabPage tabMINUTELY;
        private System.Windows.Forms.TabPage tabHOURLY;
        private System.Windows.Forms.GroupBox groupBoxMINUTELY;
        private System.Windows.Forms.Label lblInterMinutely;
        private System.Windows.Forms.NumericUpDown txtMINUTELYinterval;
        private System.Windows.Forms.NumericUpDown txtMINUTELYfromH;
        private System.Windows.Forms.NumericUpDown txtMINUTELYtoH;
        private System.Windows.Forms.Label lblMINUTELYto;
        private System.Windows.Forms.CheckBox chkMINUTELYfromHour;
        private System.Windows.Forms.CheckedListBox lstMINUTELYDaySet;
        private System.Windows.Forms.CheckBox chkMINUTELYdaySet;
        private System.Windows.Forms.CheckBox chkMINUTELYdayMonth;
        private System.Windows.Forms.Label lblMINUTELYdayMonthTo;
        private System.Windows.Forms.NumericUpDown txtMINUTELYdayMonthTo;
        private System.Windows.Forms.NumericUpDown txtMINUTELYdayMonthFrom;
        private System.Windows.Forms.GroupBox groupBoxHOURLY;
        private System.Windows.Forms.Label lblHOURLYdayMonthTo;
        private System.Windows.Forms.NumericUpDown txtHOURLYdayMonthTo;
        private System.Windows.Forms.NumericUpDown txtHOURLYdayMonthFrom;
        private System.Windows.Forms.CheckBox chkHOURLYdayMonth;
        private System.Windows.Forms.CheckedListBox lstHOURLYDaySet;
        private System.Windows.Forms.CheckBox chkHOURLYdaySet;
        private System.Windows.Forms.NumericUpDown txtHOURLYinterval;
        private System.Windows.Forms.Label lblHOURLYinterval;
        private System.Windows.Forms.TabPage tabWEEKLY;
        private System.Windows.Forms.CheckBox chkHOURLYfromMin;
        private System.Windows.Forms.NumericUpDown txtHOURLYfromMin;
        private System.Windows.Forms.CheckBox chkDAILYfromHour;
        private System.Windows.Forms.NumericUpDown txtDAILYfromH;
        private System.Windows.Forms.GroupBox groupBoxWEEKLY;
        private System.Windows.Forms.ComboBox cboWEEKLYDaySet;
        private System.Windows.Forms.CheckBox chkWEEKLYfromMin;
        private System.Windows.Forms.NumericUpDown txtWEEKLYfromMin;
        private System.Windows.Forms.CheckBox chkWEEKLYfromHour;
        private System.Windows.Forms.NumericUpDown txtWEEKLYfromH;
        private System.Windows.Forms.NumericUpDown txtWEEKLYinterval;
        private System.Windows.Forms.Label lblWEEKLYinterval;
        private System.Windows.Forms.TabPage tabMONTHLY;
        private System.Windows.Forms.TabPage tabYEARLY;
        private System.Windows.Forms.RadioButton optMINUTELYdayMonthFrom;
        private System.Windows.Forms.RadioButton optMINUTELYdayMonth;
        private System.Windows.Forms.TextBox txtMINUTELYdayMonth;
        private System.Windows.Forms.RadioButton optHOURLYdayMonthFrom;
        private System.Windows.Forms.TextBox txtHOURLYdayMonth;
        private System.Windows.Forms.RadioButton optHOURLYdayMonth;
        private System.Windows.Forms.GroupBox groupBoxMONTHLY;
        private System.Windows.Forms.NumericUpDown txtMONTHLYinterval;
        private System.Windows.Forms.Label lblMONTHLYinterval;
        private System.Windows.Forms.CheckBox chkDAILYfromMin;
        private System.Windows.Forms.NumericUpDown txtDAILYfromMin;
        private System.Windows.Forms.RadioButton optMONTHLYday;
        private System.Windows.Forms.RadioButton optMONTHLYlastDay;
        private System.Windows.Forms.RadioButton optMONTHLYfirstDay;
        private System.Windows.Forms.NumericUpDown txtMONTHLYday;
        private System.Windows.Forms.CheckBox chkMONTHLYfromMin;
        private System.Windows.Forms.NumericUpDown txtMONTHLYfromMin;
        private System.Windows.Forms.CheckBox chkMONTHLYfromHour;
        private System.Windows.Forms.NumericUpDown txtMONTHLYfromHour;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dtEndTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Button cmdAnnulla;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.CheckBox chkWEEKLYDaySet;
        private System.Windows.Forms.RadioButton optMONTHLYnoDay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optYEARLYnoDay;
        private System.Windows.Forms.CheckBox chkYEARLYfromMin;
        private System.Windows.Forms.NumericUpDown txtYEARLYfromMin;
        private System.Windows.Forms.CheckBox chkYEARLYfromHour;
        private System.Windows.Forms.NumericUpDown txtYEARLYfromHour;
        private System.Windows.Forms.NumericUpDown txtYEARLYday;
        private System.Windows.Forms.RadioButton optYEARLYday;
        private System.Windows.Forms.RadioButton optYEARLYlastDay;
        private System.Windows.Forms.RadioButton optYEARLYfirstDay;
        private System.Windows.Forms.NumericUpDown txtYEARLYinterval;
        private System.Windows.Forms.Label lblYEARLYinterval;
        private System.Windows.Forms.CheckBox chkYEARLYfromMonth;
        private System.Windows.Forms.NumericUpDown txtYEARLYfromMonth;
        private System.Windows.Forms.TabPage tabCUSTOM;
        private System.Windows.Forms.TextBox txtRepeat;
    }
}
