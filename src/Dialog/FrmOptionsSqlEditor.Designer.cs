namespace OracleProfiler.Dialog
{
    partial class FrmOptionsSqlEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DlgFont = new System.Windows.Forms.FontDialog();
            this.lblFont = new System.Windows.Forms.Label();
            this.txtFont = new System.Windows.Forms.TextBox();
            this.cmdFont = new System.Windows.Forms.Button();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.DlgColor = new System.Windows.Forms.ColorDialog();
            this.lblBackcolor = new System.Windows.Forms.Label();
            this.picBackcolor = new System.Windows.Forms.PictureBox();
            this.cmdBackcolor = new System.Windows.Forms.Button();
            this.cmdForecolor = new System.Windows.Forms.Button();
            this.picForecolor = new System.Windows.Forms.PictureBox();
            this.lblForecolor = new System.Windows.Forms.Label();
            this.cmdComments = new System.Windows.Forms.Button();
            this.picComments = new System.Windows.Forms.PictureBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.cmdString = new System.Windows.Forms.Button();
            this.picString = new System.Windows.Forms.PictureBox();
            this.lblString = new System.Windows.Forms.Label();
            this.cmdKeys = new System.Windows.Forms.Button();
            this.picKeys = new System.Windows.Forms.PictureBox();
            this.lblKeys = new System.Windows.Forms.Label();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBackcolor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picForecolor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeys)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(13, 13);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(31, 13);
            this.lblFont.TabIndex = 0;
            this.lblFont.Text = "Font:";
            // 
            // txtFont
            // 
            this.txtFont.BackColor = System.Drawing.SystemColors.Window;
            this.txtFont.Enabled = false;
            this.txtFont.Location = new System.Drawing.Point(50, 9);
            this.txtFont.Name = "txtFont";
            this.txtFont.Size = new System.Drawing.Size(165, 20);
            this.txtFont.TabIndex = 1;
            // 
            // cmdFont
            // 
            this.cmdFont.Location = new System.Drawing.Point(218, 8);
            this.cmdFont.Name = "cmdFont";
            this.cmdFont.Size = new System.Drawing.Size(41, 23);
            this.cmdFont.TabIndex = 2;
            this.cmdFont.Text = "[..]";
            this.cmdFont.UseVisualStyleBackColor = true;
            this.cmdFont.Click += new System.EventHandler(this.cmdFont_Click);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(13, 41);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 13);
            this.lblSize.TabIndex = 3;
            this.lblSize.Text = "Size:";
            // 
            // txtSize
            // 
            this.txtSize.Enabled = false;
            this.txtSize.Location = new System.Drawing.Point(50, 37);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(63, 20);
            this.txtSize.TabIndex = 4;
            // 
            // lblBackcolor
            // 
            this.lblBackcolor.AutoSize = true;
            this.lblBackcolor.Location = new System.Drawing.Point(16, 86);
            this.lblBackcolor.Name = "lblBackcolor";
            this.lblBackcolor.Size = new System.Drawing.Size(58, 13);
            this.lblBackcolor.TabIndex = 5;
            this.lblBackcolor.Text = "Backcolor:";
            // 
            // picBackcolor
            // 
            this.picBackcolor.BackColor = System.Drawing.Color.Gray;
            this.picBackcolor.Location = new System.Drawing.Point(103, 81);
            this.picBackcolor.Name = "picBackcolor";
            this.picBackcolor.Size = new System.Drawing.Size(32, 22);
            this.picBackcolor.TabIndex = 6;
            this.picBackcolor.TabStop = false;
            // 
            // cmdBackcolor
            // 
            this.cmdBackcolor.Location = new System.Drawing.Point(141, 81);
            this.cmdBackcolor.Name = "cmdBackcolor";
            this.cmdBackcolor.Size = new System.Drawing.Size(41, 23);
            this.cmdBackcolor.TabIndex = 7;
            this.cmdBackcolor.Text = "[..]";
            this.cmdBackcolor.UseVisualStyleBackColor = true;
            this.cmdBackcolor.Click += new System.EventHandler(this.cmdBackcolor_Click);
            // 
            // cmdForecolor
            // 
            this.cmdForecolor.Location = new System.Drawing.Point(141, 110);
            this.cmdForecolor.Name = "cmdForecolor";
            this.cmdForecolor.Size = new System.Drawing.Size(41, 23);
            this.cmdForecolor.TabIndex = 10;
            this.cmdForecolor.Text = "[..]";
            this.cmdForecolor.UseVisualStyleBackColor = true;
            this.cmdForecolor.Click += new System.EventHandler(this.cmdForecolor_Click);
            // 
            // picForecolor
            // 
            this.picForecolor.BackColor = System.Drawing.Color.Gray;
            this.picForecolor.Location = new System.Drawing.Point(103, 110);
            this.picForecolor.Name = "picForecolor";
            this.picForecolor.Size = new System.Drawing.Size(32, 22);
            this.picForecolor.TabIndex = 9;
            this.picForecolor.TabStop = false;
            // 
            // lblForecolor
            // 
            this.lblForecolor.AutoSize = true;
            this.lblForecolor.Location = new System.Drawing.Point(16, 115);
            this.lblForecolor.Name = "lblForecolor";
            this.lblForecolor.Size = new System.Drawing.Size(54, 13);
            this.lblForecolor.TabIndex = 8;
            this.lblForecolor.Text = "Forecolor:";
            // 
            // cmdComments
            // 
            this.cmdComments.Location = new System.Drawing.Point(141, 139);
            this.cmdComments.Name = "cmdComments";
            this.cmdComments.Size = new System.Drawing.Size(41, 23);
            this.cmdComments.TabIndex = 13;
            this.cmdComments.Text = "[..]";
            this.cmdComments.UseVisualStyleBackColor = true;
            this.cmdComments.Click += new System.EventHandler(this.cmdComments_Click);
            // 
            // picComments
            // 
            this.picComments.BackColor = System.Drawing.Color.Gray;
            this.picComments.Location = new System.Drawing.Point(103, 139);
            this.picComments.Name = "picComments";
            this.picComments.Size = new System.Drawing.Size(32, 22);
            this.picComments.TabIndex = 12;
            this.picComments.TabStop = false;
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(16, 144);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(59, 13);
            this.lblComments.TabIndex = 11;
            this.lblComments.Text = "Comments:";
            // 
            // cmdString
            // 
            this.cmdString.Location = new System.Drawing.Point(141, 168);
            this.cmdString.Name = "cmdString";
            this.cmdString.Size = new System.Drawing.Size(41, 23);
            this.cmdString.TabIndex = 16;
            this.cmdString.Text = "[..]";
            this.cmdString.UseVisualStyleBackColor = true;
            this.cmdString.Click += new System.EventHandler(this.cmdString_Click);
            // 
            // picString
            // 
            this.picString.BackColor = System.Drawing.Color.Gray;
            this.picString.Location = new System.Drawing.Point(103, 168);
            this.picString.Name = "picString";
            this.picString.Size = new System.Drawing.Size(32, 22);
            this.picString.TabIndex = 15;
            this.picString.TabStop = false;
            // 
            // lblString
            // 
            this.lblString.AutoSize = true;
            this.lblString.Location = new System.Drawing.Point(16, 173);
            this.lblString.Name = "lblString";
            this.lblString.Size = new System.Drawing.Size(37, 13);
            this.lblString.TabIndex = 14;
            this.lblString.Text = "String:";
            // 
            // cmdKeys
            // 
            this.cmdKeys.Location = new System.Drawing.Point(141, 197);
            this.cmdKeys.Name = "cmdKeys";
            this.cmdKeys.Size = new System.Drawing.Size(41, 23);
            this.cmdKeys.TabIndex = 19;
            this.cmdKeys.Text = "[..]";
            this.cmdKeys.UseVisualStyleBackColor = true;
            this.cmdKeys.Click += new System.EventHandler(this.cmdKeys_Click);
            // 
            // picKeys
            // 
            this.picKeys.BackColor = System.Drawing.Color.Gray;
            this.picKeys.Location = new System.Drawing.Point(103, 197);
            this.picKeys.Name = "picKeys";
            this.picKeys.Size = new System.Drawing.Size(32, 22);
            this.picKeys.TabIndex = 18;
            this.picKeys.TabStop = false;
            // 
            // lblKeys
            // 
            this.lblKeys.AutoSize = true;
            this.lblKeys.Location = new System.Drawing.Point(16, 202);
            this.lblKeys.Name = "lblKeys";
            this.lblKeys.Size = new System.Drawing.Size(33, 13);
            this.lblKeys.TabIndex = 17;
            this.lblKeys.Text = "Keys:";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(206, 263);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(75, 23);
            this.cmdAnnulla.TabIndex = 21;
            this.cmdAnnulla.Text = "Cancel";
            this.cmdAnnulla.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(125, 263);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 20;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // FrmOptionsSqlEditor
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(292, 298);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdKeys);
            this.Controls.Add(this.picKeys);
            this.Controls.Add(this.lblKeys);
            this.Controls.Add(this.cmdString);
            this.Controls.Add(this.picString);
            this.Controls.Add(this.lblString);
            this.Controls.Add(this.cmdComments);
            this.Controls.Add(this.picComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.cmdForecolor);
            this.Controls.Add(this.picForecolor);
            this.Controls.Add(this.lblForecolor);
            this.Controls.Add(this.cmdBackcolor);
            this.Controls.Add(this.picBackcolor);
            this.Controls.Add(this.lblBackcolor);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.cmdFont);
            this.Controls.Add(this.txtFont);
            this.Controls.Add(this.lblFont);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmOptionsSqlEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.picBackcolor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picForecolor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKeys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FontDialog DlgFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.TextBox txtFont;
        private System.Windows.Forms.Button cmdFont;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.ColorDialog DlgColor;
        private System.Windows.Forms.Label lblBackcolor;
        private System.Windows.Forms.PictureBox picBackcolor;
        private System.Windows.Forms.Button cmdBackcolor;
        private System.Windows.Forms.Button cmdForecolor;
        private System.Windows.Forms.PictureBox picForecolor;
        private System.Windows.Forms.Label lblForecolor;
        private System.Windows.Forms.Button cmdComments;
        private System.Windows.Forms.PictureBox picComments;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.Button cmdString;
        private System.Windows.Forms.PictureBox picString;
        private System.Windows.Forms.Label lblString;
        private System.Windows.Forms.Button cmdKeys;
        private System.Windows.Forms.PictureBox picKeys;
        private System.Windows.Forms.Label lblKeys;
        private System.Windows.Forms.Button cmdAnnulla;
        private System.Windows.Forms.Button cmdOK;

    }
}
