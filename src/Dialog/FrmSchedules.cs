/*
 * Edits a recurrence rule of the form "FREQ = DAILY; INTERVAL = 1; BYHOUR = 12" through a dialog
 * with one tab of options per frequency, plus start and end date-times. Setting RepeatInterval
 * parses the text into a key/value dictionary, and each per-frequency Set* helper moves the keys
 * it can apply into controls and removes them; if FREQ is missing or any key is left over, the raw
 * text goes to the CUSTOM tab instead. On OK, GetRepeatInterval rebuilds the text from the same
 * controls in the same order through the Add* helpers. The three property fields are updated only
 * there, so callers read them after the dialog closes with OK. Picking a frequency removes every
 * tab page and re-adds just the matching one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace OracleProfiler.Dialog
{
    internal partial class FrmSchedules : Form
    {

        /// <summary>
        /// Keys and frequency names used both to build the rule text and to parse it back; a parsed
        /// key is matched against these after GetCoppia has upper-cased it.
        /// </summary>
        private const string KEY_FREQ = "FREQ";
        private const string KEY_MINUTELY = "MINUTELY";
        private const string KEY_HOURLY = "HOURLY";
        private const string KEY_DAILY = "DAILY";
        private const string KEY_WEEKLY = "WEEKLY";
        private const string KEY_MONTHLY = "MONTHLY";
        private const string KEY_YEARLY = "YEARLY";
        private const string KEY_CUSTOM = "CUSTOM";
        private const string KEY_INTERVAL = "INTERVAL";
        private const string KEY_BYMINUTE = "BYMINUTE";
        private const string KEY_BYHOUR = "BYHOUR";
        private const string KEY_BYDAY = "BYDAY";
        private const string KEY_BYMONTH = "BYMONTH";
        private const string KEY_BYMONTHDAY = "BYMONTHDAY";
        /// <summary>
        /// Only consulted by ZeroNonValido, which drops a zero value for this key or for
        /// BYMONTHDAY.
        /// </summary>
        private const string KEY_BYSETPOS = "BYSETPOS";

        #region ERR
        /// <summary>
        /// Thrown by GetRepeatInterval when the CUSTOM text is empty; cmdOK_Click shows it to the
        /// user.
        /// </summary>
        private const string ERR_INVALID_REPEAT = "Invalid Repeat Interval.";
        #endregion

        /// <summary>
        /// The array order sets the combo indices, and index 2 is DAILY, which CaricaControlli
        /// selects at start-up. Each name must also be a case in InserisciTabFreq,
        /// GetRepeatInterval and SetRepeatInterval.
        /// </summary>
        private string[] Freq = { KEY_MINUTELY, KEY_HOURLY, KEY_DAILY, KEY_WEEKLY, KEY_MONTHLY, KEY_YEARLY, KEY_CUSTOM };
        /// <summary>
        /// Every day-of-week control is loaded from this list. CheckedItems come back in list
        /// order, so a generated BYDAY value always runs from Monday to Sunday, whatever order the
        /// boxes were ticked in.
        /// </summary>
        private string[] Giorni = new string[] { "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };
        /// <summary>
        /// The properties return these three fields. The dialog writes them only in cmdOK_Click, so
        /// before OK they hold whatever the caller last set.
        /// </summary>
        private string _repeatInterval = String.Empty;
        private DateTime _startDateTime;
        private DateTime? _endDateTime;

        

        #region prop

        public string RepeatInterval
        {
            get
            {
                return _repeatInterval;
            }
            set
            {
                _repeatInterval = value;
                // Parsing fills the tab controls at once, so set this after construction and
                // before showing the dialog. Text that does not map fully to the controls ends up
                // verbatim on the CUSTOM tab.
                ImpostaRepeatInterval(_repeatInterval);
            }
        }

        public DateTime StartDateTime
        {
            get
            {
                return _startDateTime;
            }
            set
            {
                _startDateTime = value;
                // Both pickers get the same value: the date picker shows the date part and the
                // time picker the HH:mm part. The date picker's MinDate..MaxDate is 1980 to 2100,
                // and DateTimePicker throws ArgumentOutOfRangeException for a value outside its
                // range.
                dtStartDate.Value = _startDateTime;
                dtStartTime.Value = _startDateTime;
            }
        }

        public DateTime? EndDateTime
        {
            get
            {
                return _endDateTime;
            }
            set
            {
                _endDateTime = value;
                // The pickers' check boxes mirror HasValue. A null value leaves both unchecked,
                // and cmdOK_Click then reads back null. The picker values themselves change only
                // when there is a value.
                dtEndDate.Checked = _endDateTime.HasValue;
                dtEndTime.Checked = _endDateTime.HasValue;
                if (_endDateTime.HasValue)
                {
                    dtEndDate.Value = _endDateTime.Value;
                    dtEndTime.Value = _endDateTime.Value;
                }

            }
        }

        #endregion

        #region form

        public FrmSchedules()
        {
            // The controls must exist before CaricaControlli fills them, and the property setters
            // rely on both steps having run.
            InitializeComponent();
            CaricaControlli();
        }

        private void FrmSchedules_Load(object sender, EventArgs e)
        {

        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Seconds are dropped: GetDateTime takes the date from the first picker and only
                // the hour and minute from the second.
                _startDateTime = GetDateTime(dtStartDate.Value, dtStartTime.Value);
                // An unchecked end time contributes the hour and minute of DateTime.MinValue, so a
                // checked end date with an unchecked time gives midnight of that date.
                _endDateTime = dtEndDate.Checked ? GetDateTime(dtEndDate.Value, dtEndTime.Checked ? dtEndTime.Value : DateTime.MinValue) : (DateTime?)null;
                // This runs last, so an ArgumentException from the CUSTOM or day-list checks
                // leaves the two dates updated but the old rule text in place.
                _repeatInterval = GetRepeatInterval();
            }
            catch (Exception ex)
            {
                // The OK button's DialogResult is OK, which would close the modal form. Resetting
                // it to None keeps the dialog open so the user can correct the input after reading
                // the message.
                DialogResult = DialogResult.None;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion

        #region Frequency

        private void cboFreq_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Text is the selected Freq name. Removing every page and adding one keeps exactly one
            // option tab visible. The removed TabPage objects stay alive in their fields, so they
            // can be added again later.
            string freq = cboFreq.Text;
            RimuoveTabs();
            InserisciTabFreq(freq);
        }


        #endregion;

        private void tabOpzioni_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }

        private void chkMINUTELYfromHour_CheckedChanged(object sender, EventArgs e)
        {
            // Both hour inputs are enabled together because they are edited as a pair.
            // AddCoppiaValori reads them only while this box is checked.
            txtMINUTELYfromH.Enabled = ItemAbilitato(sender);
            txtMINUTELYtoH.Enabled = ItemAbilitato(sender);
        }

        private void chkMINUTELYdaySet_CheckedChanged(object sender, EventArgs e)
        {
            // Day-of-week lists are hidden, not disabled, until their toggle is on. Ticked items
            // are kept while the list is hidden, but they are used only when the toggle is
            // checked.
            lstMINUTELYDaySet.Visible = ItemAbilitato(sender);
        }

        private void chkMINUTELYdayMonth_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the whole day-of-month block: the from/to pair, the comma list, and
            // their two radio buttons.
            bool stato = ItemAbilitato(sender);
            optMINUTELYdayMonthFrom.Visible = stato;
            lblMINUTELYdayMonthTo.Visible = stato;
            txtMINUTELYdayMonthFrom.Visible = stato;
            txtMINUTELYdayMonthTo.Visible = stato;
            optMINUTELYdayMonth.Visible = stato;
            txtMINUTELYdayMonth.Visible = stato;
        }

        private void optMINUTELYdayMonthFrom_CheckedChanged(object sender, EventArgs e)
        {
            // These two radio buttons are the only ones in their group box, so checking one
            // unchecks the other. These handlers switch which day-of-month input is editable.
            txtMINUTELYdayMonthFrom.Enabled = ItemAbilitato(sender);
            txtMINUTELYdayMonthTo.Enabled = ItemAbilitato(sender);
        }

        private void optMINUTELYdayMonth_CheckedChanged(object sender, EventArgs e)
        {
            txtMINUTELYdayMonth.Enabled = ItemAbilitato(sender);
        }

        private void optDAILYdaySet_CheckedChanged(object sender, EventArgs e)
        {
            // optDAILYdaySet shares a group box with the other three DAILY radio buttons, so the
            // list disappears as soon as any other DAILY choice is picked.
            lstDAILYDaySet.Visible = ItemAbilitato(sender);
        }

        private void chkHOURLYdaySet_CheckedChanged(object sender, EventArgs e)
        {
            lstHOURLYDaySet.Visible = ItemAbilitato(sender);
        }

        private void chkHOURLYdayMonth_CheckedChanged(object sender, EventArgs e)
        {
            bool stato = ItemAbilitato(sender);
            optHOURLYdayMonthFrom.Visible = stato;
            lblHOURLYdayMonthTo.Visible = stato;
            txtHOURLYdayMonthFrom.Visible = stato;
            txtHOURLYdayMonthTo.Visible = stato;
            optHOURLYdayMonth.Visible = stato;
            txtHOURLYdayMonth.Visible = stato;
        }

        /// <summary>
        /// Each remaining handler enables one input while its check box or radio button is on.
        /// GetRepeatInterval reads the toggle itself, not the input's Enabled state.
        /// </summary>
        private void chkHOURLYfromMin_CheckedChanged(object sender, EventArgs e)
        {
            txtHOURLYfromMin.Enabled = ItemAbilitato(sender);
        }

        private void chkDAILYfromHour_CheckedChanged(object sender, EventArgs e)
        {
            txtDAILYfromH.Enabled = ItemAbilitato(sender);
        }

        private void chkWEEKLYfromHour_CheckedChanged(object sender, EventArgs e)
        {
            txtWEEKLYfromH.Enabled = ItemAbilitato(sender);
        }

        private void chkWEEKLYfromMin_CheckedChanged(object sender, EventArgs e)
        {
            txtWEEKLYfromMin.Enabled = ItemAbilitato(sender);
        }

        private void optHOURLYdayMonthFrom_CheckedChanged(object sender, EventArgs e)
        {
            txtHOURLYdayMonthFrom.Enabled = ItemAbilitato(sender);
            txtHOURLYdayMonthTo.Enabled = ItemAbilitato(sender);
        }

        private void optHOURLYdayMonth_CheckedChanged(object sender, EventArgs e)
        {
            txtHOURLYdayMonth.Enabled = ItemAbilitato(sender);
        }

        private void optDAILYinterval_CheckedChanged(object sender, EventArgs e)
        {
            txtDAILYInterval.Enabled = ItemAbilitato(sender);
        }

        private void chkDAILYfromMin_CheckedChanged(object sender, EventArgs e)
        {
            txtDAILYfromMin.Enabled = ItemAbilitato(sender);
        }

        private void optMONTHLYday_CheckedChanged(object sender, EventArgs e)
        {
            // optMONTHLYday is one of four radio buttons. txtMONTHLYday ranges from -31 to 31;
            // negative values are written out as they stand, and 0 is dropped by AddElement.
            txtMONTHLYday.Enabled = ItemAbilitato(sender);
        }

        private void chkMONTHLYfromHour_CheckedChanged(object sender, EventArgs e)
        {
            txtMONTHLYfromHour.Enabled = ItemAbilitato(sender);
        }

        private void chkMONTHLYfromMin_CheckedChanged(object sender, EventArgs e)
        {
            txtMONTHLYfromMin.Enabled = ItemAbilitato(sender);
        }

        private void chkWEEKLYDaySet_CheckedChanged(object sender, EventArgs e)
        {
            cboWEEKLYDaySet.Enabled = ItemAbilitato(sender);
        }

        private void optYEARLYday_CheckedChanged(object sender, EventArgs e)
        {
            txtYEARLYday.Enabled = ItemAbilitato(sender);
        }

        private void chkYEARLYfromMonth_CheckedChanged(object sender, EventArgs e)
        {
            // A month number from 1 to 12 becomes BYMONTH in the YEARLY rule.
            txtYEARLYfromMonth.Enabled = ItemAbilitato(sender);
        }

        private void chkYEARLYfromHour_CheckedChanged(object sender, EventArgs e)
        {
            txtYEARLYfromHour.Enabled = ItemAbilitato(sender);
        }

        private void chkYEARLYfromMin_CheckedChanged(object sender, EventArgs e)
        {
            txtYEARLYfromMin.Enabled = ItemAbilitato(sender);
        }
        #region common functions


        #region carica
        private void CaricaControlli()
        {
            // Items are added before the SelectedIndex change at the end. That change raises
            // SelectedIndexChanged and leaves only the DAILY tab in tabOpzioni.
            cboFreq.Items.AddRange(Freq);
            dtStartDate.Value = DateTime.Today;
            dtStartTime.Value = DateTime.Now;
            lstDAILYDaySet.Items.Clear();
            lstDAILYDaySet.Items.AddRange(Giorni);
            lstMINUTELYDaySet.Items.Clear();
            lstMINUTELYDaySet.Items.AddRange(Giorni);
            lstHOURLYDaySet.Items.Clear();
            lstHOURLYDaySet.Items.AddRange(Giorni);
            // WEEKLY uses a single-choice combo, so its rule can name just one day; index 0
            // preselects MON.
            cboWEEKLYDaySet.Items.AddRange(Giorni);
            cboWEEKLYDaySet.SelectedIndex = 0;
            cboFreq.SelectedIndex = 2;
        }



        #endregion

        #region tabs
        private void RimuoveTabs()
        {
            // Removing index 0 until the collection is empty drops every page, including the one
            // currently selected.
            while (tabOpzioni.TabPages.Count > 0)
            {
                tabOpzioni.TabPages.RemoveAt(0);
            }
        }

        #endregion

        #region sender manage

        /// <summary>
        /// Returns Checked for a CheckBox or RadioButton and false for any other object, so any
        /// other control type silently counts as off.
        /// </summary>
        private bool ItemAbilitato(object sender)
        {
            bool stato = false;
            if (sender is CheckBox)
            {
                stato = ((CheckBox)(sender)).Checked;
            }
            else if (sender is RadioButton)
            {
                stato = ((RadioButton)(sender)).Checked;
            }
            return stato;
        }

        /// <summary>
        /// Counterpart of ItemAbilitato: writes Checked on a CheckBox or RadioButton and ignores
        /// anything else. Setting Checked raises CheckedChanged, so the handlers above update the
        /// linked inputs, and checking a radio button unchecks its siblings.
        /// </summary>
        private void SetItemAbilitato(object sender, bool stato)
        {
            if (sender is CheckBox)
            {
                ((CheckBox)(sender)).Checked = stato;
            }
            else if (sender is RadioButton)
            {
                ((RadioButton)(sender)).Checked = stato;
            }

        }

        #endregion

        #region generazione repeat

        private void InserisciTabFreq(string freq)
        {
            // Text that matches no case adds no page, which leaves the tab control empty.
            switch (freq)
            {
                case KEY_MINUTELY:
                    tabOpzioni.TabPages.Add(tabMINUTELY);
                    break;
                case KEY_HOURLY:
                    tabOpzioni.TabPages.Add(tabHOURLY);
                    break;
                case KEY_DAILY:
                    tabOpzioni.TabPages.Add(tabDAILY);
                    break;
                case KEY_WEEKLY:
                    tabOpzioni.TabPages.Add(tabWEEKLY);
                    break;
                case KEY_MONTHLY:
                    tabOpzioni.TabPages.Add(tabMONTHLY);
                    break;
                case KEY_YEARLY:
                    tabOpzioni.TabPages.Add(tabYEARLY);
                    break;
                case KEY_CUSTOM:
                    tabOpzioni.TabPages.Add(tabCUSTOM);
                    break;


            }
        }

        private string GetRepeatInterval()
        {
            string freq = cboFreq.Text;
            // Placeholder {1} is the key and {0} the frequency, so the text starts as "FREQ =
            // DAILY". AddElement appends every later element after "; ".
            string repeatInterval = String.Format("{1} = {0}", freq, KEY_FREQ);
            switch (freq)
            {
                case KEY_MINUTELY:
                    {
                        // MINUTELY example: interval 5 and hours 12 to 14 checked, with both day
                        // options off, give "FREQ = MINUTELY; INTERVAL = 5; BYHOUR = 12,13,14".
                        repeatInterval = AddInterval(repeatInterval, txtMINUTELYinterval.Value);
                        repeatInterval = AddCoppiaValori(repeatInterval, chkMINUTELYfromHour, txtMINUTELYfromH, txtMINUTELYtoH, KEY_BYHOUR);
                        // Adds a day-of-month range or list. AssertDay can throw here for a bad
                        // list, and cmdOK_Click reports the error.
                        repeatInterval = AddIntervalDays(repeatInterval, chkMINUTELYdayMonth, KEY_BYMONTHDAY, optMINUTELYdayMonthFrom, optMINUTELYdayMonth, txtMINUTELYdayMonthFrom, txtMINUTELYdayMonthTo, txtMINUTELYdayMonth);
                        repeatInterval = AddGiorniSettimana(repeatInterval, KEY_BYDAY, chkMINUTELYdaySet, lstMINUTELYDaySet);

                    }
                    break;
                case KEY_HOURLY:
                    {
                        repeatInterval = AddInterval(repeatInterval, txtHOURLYinterval.Value);
                        repeatInterval = AddSingleValore(repeatInterval, chkHOURLYfromMin, txtHOURLYfromMin, KEY_BYMINUTE);
                        repeatInterval = AddIntervalDays(repeatInterval, chkHOURLYdayMonth, KEY_BYMONTHDAY, optHOURLYdayMonthFrom, optHOURLYdayMonth, txtHOURLYdayMonthFrom, txtHOURLYdayMonthTo, txtHOURLYdayMonth);
                        repeatInterval = AddGiorniSettimana(repeatInterval, KEY_BYDAY, chkHOURLYdaySet, lstHOURLYDaySet);
                    }
                    break;
                case KEY_DAILY:
                    {
                        // The four DAILY radio buttons are exclusive, so exactly one branch runs.
                        // The final else covers optDAILYdaySet and adds nothing if no day is
                        // ticked.
                        if (ItemAbilitato(optDAILYall))
                        {
                            repeatInterval = AddInterval(repeatInterval, 1);

                        }
                        else if (ItemAbilitato(optDAILYinterval))
                        {
                            repeatInterval = AddInterval(repeatInterval, txtDAILYInterval.Value);
                        }
                        else if (ItemAbilitato(optDAILYferiale))
                        {
                            // Working days are written as a literal BYDAY list with no INTERVAL
                            // element. SetRepeatInterval recognises the same string to restore
                            // this option.
                            repeatInterval = AddElement(repeatInterval, KEY_BYDAY, "MON,TUE,WED,THU,FRI");
                        }
                        else
                        {
                            repeatInterval = AddGiorniSettimana(repeatInterval, KEY_BYDAY, optDAILYdaySet, lstDAILYDaySet);
                        }
                        repeatInterval = AddSingleValore(repeatInterval, chkDAILYfromHour, txtDAILYfromH, KEY_BYHOUR);
                        repeatInterval = AddSingleValore(repeatInterval, chkDAILYfromMin, txtDAILYfromMin, KEY_BYMINUTE);

                    }
                    break;
                case KEY_WEEKLY:
                    {
                        repeatInterval = AddInterval(repeatInterval, txtWEEKLYinterval.Value);
                        // With SelectedIndex -1 there is no selected item, so the day is added
                        // only when one is chosen.
                        if (ItemAbilitato(chkWEEKLYDaySet) && cboWEEKLYDaySet.SelectedIndex != -1)
                        {
                            repeatInterval = AddElement(repeatInterval, KEY_BYDAY, (String)cboWEEKLYDaySet.SelectedItem);
                        }
                        repeatInterval = AddSingleValore(repeatInterval, chkWEEKLYfromHour, txtWEEKLYfromH, KEY_BYHOUR);
                        repeatInterval = AddSingleValore(repeatInterval, chkWEEKLYfromMin, txtWEEKLYfromMin, KEY_BYMINUTE);
                    }
                    break;
                case KEY_MONTHLY:
                    {
                        repeatInterval = AddInterval(repeatInterval, txtMONTHLYinterval.Value);
                        // First day and last day map to BYMONTHDAY 1 and -1, and SetRepeatInterval
                        // maps those two values back to these options. optMONTHLYnoDay matches no
                        // branch and adds no day.
                        if (ItemAbilitato(optMONTHLYfirstDay))
                        {
                            repeatInterval = AddElement(repeatInterval, KEY_BYMONTHDAY, "1");
                        }
                        else
                        {
                            if (ItemAbilitato(optMONTHLYlastDay))
                            {
                                repeatInterval = AddElement(repeatInterval, KEY_BYMONTHDAY, "-1");
                            }
                            else if (ItemAbilitato(optMONTHLYday))
                            {
                                // Passing the radio button as the toggle makes AddSingleValore add
                                // the value. A day of 0 is dropped by AddElement, leaving no
                                // BYMONTHDAY.
                                repeatInterval = AddSingleValore(repeatInterval, optMONTHLYday, txtMONTHLYday, KEY_BYMONTHDAY);
                            }

                        }
                        repeatInterval = AddSingleValore(repeatInterval, chkMONTHLYfromHour, txtMONTHLYfromHour, KEY_BYHOUR);
                        repeatInterval = AddSingleValore(repeatInterval, chkMONTHLYfromMin, txtMONTHLYfromMin, KEY_BYMINUTE);

                    }
                    break;
                case KEY_YEARLY:
                    {
                        // Repeats the MONTHLY day logic and then adds an optional BYMONTH.
                        repeatInterval = AddInterval(repeatInterval, txtYEARLYinterval.Value);
                        if (ItemAbilitato(optYEARLYfirstDay))
                        {
                            repeatInterval = AddElement(repeatInterval, KEY_BYMONTHDAY, "1");
                        }
                        else
                        {
                            if (ItemAbilitato(optYEARLYlastDay))
                            {
                                repeatInterval = AddElement(repeatInterval, KEY_BYMONTHDAY, "-1");
                            }
                            else if (ItemAbilitato(optYEARLYday))
                            {
                                repeatInterval = AddSingleValore(repeatInterval, optYEARLYday, txtYEARLYday, KEY_BYMONTHDAY);
                            }

                        }

                        repeatInterval = AddSingleValore(repeatInterval, chkYEARLYfromMonth, txtYEARLYfromMonth, KEY_BYMONTH);
                        repeatInterval = AddSingleValore(repeatInterval, chkYEARLYfromHour, txtYEARLYfromHour, KEY_BYHOUR);
                        repeatInterval = AddSingleValore(repeatInterval, chkYEARLYfromMin, txtYEARLYfromMin, KEY_BYMINUTE);
                    }
                    break;
                case KEY_CUSTOM:
                    {
                        // The custom text is taken as typed, only trimmed; its keys and format are
                        // not checked.
                        repeatInterval = txtRepeat.Text.Trim();
                        if (repeatInterval.Length == 0)
                        {
                            // cmdOK_Click catches this, shows the message and keeps the dialog
                            // open.
                            throw new ArgumentException(ERR_INVALID_REPEAT);
                        }
                    }
                    break;
            }
            return repeatInterval;
        }

        private DateTime GetDateTime(DateTime date, DateTime time)
        {
            // Seconds and milliseconds are set to zero, so two times within the same minute give
            // equal results.
            return new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);
        }

        #region addElement

        /// <summary>
        /// Adds "key = value" only while the toggle is on. The number is formatted by
        /// decimal.ToString, so negative values keep their sign.
        /// </summary>
        private string AddSingleValore(string ret, object objSto, NumericUpDown objVa, string key)
        {
            if (ItemAbilitato(objSto))
            {
                ret = AddElement(ret, key, objVa.Value.ToString());

            }
            return ret;
        }

        private string AddGiorniSettimana(string ret, string key, object objStato, CheckedListBox lbox)
        {
            // Needs both the toggle on and at least one ticked item; otherwise ret comes back
            // unchanged. Example: MON and FRI ticked give "BYDAY = MON,FRI".
            if (ItemAbilitato(objStato) && lbox.CheckedItems.Count > 0)
            {
                String strWeek = String.Empty;
                foreach (string week in lbox.CheckedItems)
                {
                    if (strWeek.Length > 0)
                    {
                        strWeek += ",";
                    }
                    strWeek += week;
                }
                ret = AddElement(ret, key, strWeek);
            }
            return ret;
        }

        private string AddIntervalDays(string ret, CheckBox parent, string key, RadioButton opz1, RadioButton opz2,
           NumericUpDown objIni, NumericUpDown objFin, TextBox txtDay)
        {
            // The range branch contributes only when opz1 is checked, and the list branch only
            // when opz2 is. The two share one group box, so at most one of them applies.
            if (parent.Checked)
            {
                ret = AddCoppiaValori(ret, opz1, objIni, objFin, key);
                if (opz2.Checked)
                {
                    string  giorni = txtDay.Text.Trim();
                    // Throws for a bad list, which aborts GetRepeatInterval. Afterwards the list
                    // has no duplicates and no spaces; the text box itself keeps what the user
                    // typed.
                    AssertDay(ref giorni);
                    ret = AddElement(ret,key, giorni);
                }

            }
            return ret;
        }

        /// <summary>
        /// Each comma part must parse as an integer from -31 to 31, otherwise ArgumentException.
        /// Duplicates are dropped, first-seen order is kept and giorni is rewritten. Example: "5, 1,5"
        /// becomes "5,1". An empty string fails the parse and throws.
        /// </summary>
        private void AssertDay(ref string giorni)
        {
            List<int> lstVal = new List<int>();
            int valore = 0;
            // Split keeps empty pieces, so a trailing comma, as in "1,2,", yields an empty entry
            // that fails the parse and throws.
            String[] contenuto = giorni.Split(',');
            foreach (string s in contenuto)
            {
                if (!Int32.TryParse(s,out valore))
                {
                    throw new ArgumentException("Invalid days");
                }
                if (Math.Abs(valore) > 31)
                {
                    throw new ArgumentException("Invalid days");
                }
                if (!lstVal.Contains(valore))
                {
                    lstVal.Add(valore);
                }
            }
            int[] fin = lstVal.ToArray();
            giorni = String.Join(",", fin);

        }

        /// <summary>
        /// Lists the keys where zero is not a valid value; AddElement and AddCoppiaValori skip zero
        /// for them.
        /// </summary>
        private bool ZeroNonValido(string key)
        {
            return Parser.Uguale(key,KEY_BYMONTHDAY) ||
                Parser.Uguale(key,KEY_BYSETPOS);
        }

        private string AddCoppiaValori(string ret, object chk, NumericUpDown IniObj, NumericUpDown FinObj, string key)
        {
            if (ItemAbilitato(chk))
            {

                // Bounds entered backwards are swapped, so 14 to 12 gives the same "12,13,14" as
                // 12 to 14.
                decimal ini = IniObj.Value;
                decimal fin = FinObj.Value;
                if (fin < ini)
                {
                    Inverti(ref fin, ref ini);
                }
                String v = String.Empty;
                for (decimal n = ini; n <= fin; n++)
                {
                    // Zero is skipped inside a day-of-month range, so -2 to 2 gives "-2,-1,1,2". A
                    // range containing only 0 yields an empty string, which AddElement ignores.
                    if (n == 0 && ZeroNonValido(key))
                    {
                        continue;
                    }
                    if (v.Length > 0)
                    {
                        v += ",";
                    }
                    v += n.ToString();
                }
                ret = AddElement(ret, key, v);
            }
            return ret;
        }


        private void Inverti(ref decimal fin, ref decimal ini)
        {
            decimal tmp = fin;
            fin = ini;
            ini = tmp;
        }

        private string AddElement(string ret, string key, string value)
        {
            // Empty values are ignored entirely, so a toggle with nothing selected never writes a
            // bare key.
            if (value.Length > 0)
            {
                // Only the exact string "0" matches; a zero inside a comma list passes through
                // unchanged.
                if (value == "0" && ZeroNonValido(key))
                {
                    return ret;

                }
                if (ret.Length > 0)
                {
                    // Elements are joined by "; " and written as "key = value".
                    // ImpostaRepeatInterval splits on ';' and '=' and trims, so these spaces do
                    // not affect parsing.
                    ret += "; ";
                }
                ret += String.Format("{0} = {1}", key, value);
            }
            return ret;
        }

        private string AddInterval(string ret, decimal intervallo)
        {
            // Every interval input has a minimum of 1, and the DAILY every-day branch passes 1
            // directly.
            return AddElement(ret, KEY_INTERVAL, intervallo.ToString());
        }



        #endregion

        #endregion

        #endregion

        #region
        private void ImpostaRepeatInterval(string repeatInterval)
        {
            try
            {
                Dictionary<string, string> itv = new Dictionary<string, string>();
                // Empty segments, such as the one after a trailing ';', are dropped before
                // pairing.
                string[] parts = repeatInterval.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                String key = String.Empty;
                String val = String.Empty;
                foreach (string p in parts)
                {
                    // Segments with no '=' or with an empty value are skipped silently and never
                    // force CUSTOM.
                    if (GetCoppia(p, ref key, ref val))
                    {
                        // A key that appears twice is merged into one comma list, so "BYDAY = MON;
                        // BYDAY = FRI" becomes MON,FRI.
                        AggiungiValore(itv, key, val);
                    }
                }
                if (itv.ContainsKey(KEY_FREQ))
                {
                    string freq = itv[KEY_FREQ];
                    // FREQ is removed so that what remains in itv is exactly the set of keys
                    // SetRepeatInterval must consume.
                    itv.Remove(KEY_FREQ);
                    if (!SetRepeatInterval(freq, itv))
                    {
                        // Controls already filled by the partial match keep their values; only the
                        // frequency switches to CUSTOM, showing the original text.
                        SetFreqCUSTOM(repeatInterval);
                    }
                }
                else
                {
                    SetFreqCUSTOM(repeatInterval);
                }

            }
            catch
            {
                // Any exception during parsing falls back to showing the raw text on the CUSTOM
                // tab.
                SetFreqCUSTOM(repeatInterval);
            }
        }

        private bool SetRepeatInterval(string freq, Dictionary<string, string> itv)
        {
            bool completa = false;
            // Uses the field, which the setter assigned before calling here, so the CUSTOM tab
            // holds the current text even when another frequency ends up selected.
            txtRepeat.Text = _repeatInterval;
            // Each Set* helper removes from itv the keys it could apply. A key it rejects stays in
            // itv and later makes completa false.
            switch (freq)
            {
                case KEY_MINUTELY:
                    {
                        SetInterval(itv, txtMINUTELYinterval);
                        SetCoppiaValori(itv, chkMINUTELYfromHour, txtMINUTELYfromH, txtMINUTELYtoH, KEY_BYHOUR);
                        SetIntervalDays(itv, chkMINUTELYdayMonth, KEY_BYMONTHDAY, optMINUTELYdayMonthFrom, optMINUTELYdayMonth,
                            txtMINUTELYdayMonthFrom, txtMINUTELYdayMonthTo, txtMINUTELYdayMonth);
                        SetGiorniSettimana(itv, KEY_BYDAY, chkMINUTELYdaySet, lstMINUTELYDaySet);

                    }
                    break;
                case KEY_HOURLY:
                    {
                        SetInterval(itv, txtHOURLYinterval);
                        SetSingleValore(itv, chkHOURLYfromMin, txtHOURLYfromMin, KEY_BYMINUTE);
                        SetIntervalDays(itv, chkHOURLYdayMonth, KEY_BYMONTHDAY, optHOURLYdayMonthFrom, optHOURLYdayMonth,
                           txtHOURLYdayMonthFrom, txtHOURLYdayMonthTo, txtHOURLYdayMonth);
                        SetGiorniSettimana(itv, KEY_BYDAY, chkHOURLYdaySet, lstHOURLYDaySet);
                    }
                    break;
                case KEY_DAILY:
                    {
                        // INTERVAL = 1 selects the every-day option; any other accepted value
                        // selects the interval option with that value.
                        if (SetInterval(itv, txtDAILYInterval))
                        {
                            //solo giornaliero
                            if (txtDAILYInterval.Value == 1)
                            {
                                SetItemAbilitato(optDAILYall, true);
                            }
                            else
                            {
                                SetItemAbilitato(optDAILYinterval, true);
                            }
                        }
                        // A BYDAY list first selects the day-set option. VerificaGiorniFeriali
                        // then switches to the working-day option when exactly MON to FRI are
                        // ticked. If both INTERVAL and BYDAY are present, this later radio choice
                        // wins.
                        if (SetGiorniSettimana(itv, KEY_BYDAY, optDAILYdaySet, lstDAILYDaySet))
                        {
                            bool feriali = false;
                            feriali = VerificaGiorniFeriali(feriali);
                            SetItemAbilitato(optDAILYferiale, feriali);
                        }
                        SetSingleValore(itv, chkDAILYfromHour, txtDAILYfromH, KEY_BYHOUR);
                        SetSingleValore(itv, chkDAILYfromMin, txtDAILYfromMin, KEY_BYMINUTE);
                    }
                    break;
                case KEY_WEEKLY:
                    {
                        SetInterval(itv, txtWEEKLYinterval);
                        // Uses the ComboBox overload, so the BYDAY value must name a single item
                        // of cboWEEKLYDaySet. A WEEKLY rule with two days therefore stays in itv
                        // and leads to CUSTOM.
                        SetSingleValore(itv, chkWEEKLYDaySet, cboWEEKLYDaySet, KEY_BYDAY);
                        SetSingleValore(itv, chkWEEKLYfromHour, txtWEEKLYfromH, KEY_BYHOUR);
                        SetSingleValore(itv, chkWEEKLYfromMin, txtWEEKLYfromMin, KEY_BYMINUTE);
                    }
                    break;
                case KEY_MONTHLY:
                    {
                        SetInterval(itv, txtMONTHLYinterval);
                        // Any accepted BYMONTHDAY goes into txtMONTHLYday first. Then 1 and -1 are
                        // mapped back to the first-day and last-day options, matching how
                        // GetRepeatInterval writes them.
                        if (SetSingleValore(itv, optMONTHLYday, txtMONTHLYday, KEY_BYMONTHDAY))
                        {
                            if (txtMONTHLYday.Value == 1)
                            {
                                SetItemAbilitato(optMONTHLYfirstDay, true);
                            }
                            else if (txtMONTHLYday.Value == -1)
                            {
                                SetItemAbilitato(optMONTHLYlastDay, true);
                            }
                            else
                            {
                                SetItemAbilitato(optMONTHLYday, true);
                            }

                        }
                        SetSingleValore(itv, chkMONTHLYfromHour, txtMONTHLYfromHour, KEY_BYHOUR);
                        SetSingleValore(itv, chkMONTHLYfromMin, txtMONTHLYfromMin, KEY_BYMINUTE);
                    }
                    break;
                case KEY_YEARLY:
                    {
                        SetInterval(itv, txtYEARLYinterval);

                        if (SetSingleValore(itv, optYEARLYday, txtYEARLYday, KEY_BYMONTHDAY))
                        {
                            if (txtYEARLYday.Value == 1)
                            {
                                SetItemAbilitato(optYEARLYfirstDay, true);
                            }
                            else if (txtYEARLYday.Value == -1)
                            {
                                SetItemAbilitato(optYEARLYlastDay, true);
                            }
                            else
                            {
                                SetItemAbilitato(optYEARLYday, true);
                            }

                        }
                        SetSingleValore(itv, chkYEARLYfromMonth, txtYEARLYfromMonth, KEY_BYMONTH);
                        SetSingleValore(itv, chkYEARLYfromHour, txtYEARLYfromHour, KEY_BYHOUR);
                        SetSingleValore(itv, chkYEARLYfromMin, txtYEARLYfromMin, KEY_BYMINUTE);
                    }
                    break;
                // CUSTOM and unknown frequencies consume no keys, so they complete only when FREQ
                // was the only key.
                default:
                    {



                    }
                    break;
            }
            // The rule is complete only when every key was applied; otherwise the caller falls
            // back to CUSTOM.
            completa = itv.Count == 0;
            if (completa)
            {
                // Selecting the item raises SelectedIndexChanged, which swaps in the matching tab.
                SetFreq(freq);
            }

            return completa;
        }

        /// <summary>
        /// Rebuilds the BYDAY text from the ticked items in list order, so an input of
        /// "FRI,MON,TUE,WED,THU" still counts as working days. It relies on optDAILYdaySet being
        /// checked, which SetGiorniSettimana has just done. The incoming flag comes back unchanged
        /// when the ticked set differs.
        /// </summary>
        private bool VerificaGiorniFeriali(bool feriali)
        {
            String repeat = string.Empty;
            String key = string.Empty;
            String val = String.Empty;
            repeat = AddGiorniSettimana(repeat, KEY_BYDAY, optDAILYdaySet, lstDAILYDaySet);
            //giorni feriali
            if (GetCoppia(repeat, ref key, ref val))
            {
                if (Parser.Uguale(val, "MON,TUE,WED,THU,FRI"))
                {
                    feriali = true;
                }
            }
            return feriali;
        }

        /// <summary>
        /// Applies a key only when it holds exactly one integer within the control's
        /// Minimum..Maximum; then it checks the toggle and removes the key. Example: BYHOUR = 25
        /// against a 0..23 input is rejected and stays in itv.
        /// </summary>
        private bool SetSingleValore(Dictionary<string, string> itv, object objSto, NumericUpDown objVa, string key)
        {
            bool completato = false;
            if (itv.ContainsKey(key))
            {
                String[] val = GetValues(itv, key);
                if (val.Length == 1)
                {
                    try
                    {
                        // int.Parse throws on text such as "12A". The empty catch turns that into
                        // a rejected key instead of an error.
                        int iVal = int.Parse(val[0]);
                        if (ValidValue(objVa, iVal))
                        {
                            objVa.Value = iVal;
                            completato = true;
                        }
                    }
                    catch
                    {

                    }
                }

            }
            if (completato)
            {
                SetItemAbilitato(objSto, true);
                itv.Remove(key);
            }
            return completato;
        }

        private bool SetSingleValore(Dictionary<string, string> itv, object objSto, ComboBox cbo, String key)
        {
            bool completato = false;
            if (itv.ContainsKey(key))
            {
                String[] val = GetValues(itv, key);
                if (val.Length == 1)
                {
                    try
                    {
                        // Looks the value up among the combo's items. A result of -1 means no
                        // match, and the key is left in itv.
                        int iVal = GetIndiceItem(cbo.Items, val[0]);
                        if (iVal != -1)
                        {
                            cbo.SelectedIndex = iVal;
                            completato = true;
                        }
                    }
                    catch
                    {

                    }
                }

            }
            if (completato)
            {
                SetItemAbilitato(objSto, true);
                itv.Remove(key);
            }
            return completato;
        }

        private static bool ValidValue(NumericUpDown objVa, int v)
        {
            // An inclusive check against the control's own limits, so the designer's Minimum and
            // Maximum decide which parsed values are accepted.
            return (decimal)v >= objVa.Minimum && (decimal)v <= objVa.Maximum;
        }

        /// <summary>
        /// Ticks each listed day, and every name must match an item or the key is kept. Items
        /// ticked before an unmatched name stay ticked, and days that were already ticked are never
        /// cleared here.
        /// </summary>
        private bool SetGiorniSettimana(Dictionary<string, string> itv, String key, object objStato, CheckedListBox lbox)
        {
            bool completato = false;
            if (itv.ContainsKey(key))
            {
                var val = GetValues(itv, key);
                bool incompleto = false;
                foreach (string s in val)
                {
                    int iVal = GetIndiceItem(lbox.Items, s);
                    if (iVal != -1)
                    {
                        lbox.SetItemChecked(iVal, true);
                    }
                    else
                    {
                        incompleto = true;
                        break;
                    }
                }
                completato = !incompleto;


            }
            if (completato)
            {
                SetItemAbilitato(objStato, true);
                itv.Remove(key);
            }
            return completato;
        }

        private static string[] GetValues(Dictionary<string, string> itv, string key)
        {
            string val = itv[key];
            // Empty pieces are removed, so "MON,,FRI" yields two values.
            return val.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// A linear search using Parser.Uguale. Each item is cast to string, so the collection must
        /// hold strings, as CaricaControlli loads it. Returns the first matching index, or -1.
        /// </summary>
        private int GetIndiceItem(ComboBox.ObjectCollection objectCollection, string elm)
        {
            int iVal = -1;
            int indice = -1;
            foreach (Object o in objectCollection)
            {
                indice++;
                if (Parser.Uguale((string)o, elm))
                {
                    iVal = indice;
                    break;
                }

            }
            return iVal;

        }

        /// <summary>
        /// The same search for a CheckedListBox item collection.
        /// </summary>
        private int GetIndiceItem(CheckedListBox.ObjectCollection objectCollection, string elm)
        {
            int iVal = -1;
            int indice = -1;
            foreach (Object o in objectCollection)
            {
                indice++;
                if (Parser.Uguale((string)o, elm))
                {
                    iVal = indice;
                    break;
                }

            }
            return iVal;

        }

        private bool SetIntervalDays(Dictionary<string, string> itv, CheckBox parent, string key, RadioButton opz1, RadioButton opz2,
           NumericUpDown objIni, NumericUpDown objFin, TextBox txtDay)
        {
            bool presenteLimit = false;
            // First tries a single day or a contiguous range, which fills the from/to pair;
            // otherwise the raw list goes to the comma text box. Example: BYMONTHDAY = -1,1, as
            // written for a -1 to 1 range, is not contiguous after sorting, so it comes back as
            // the list "-1,1".
            presenteLimit = SetCoppiaValori(itv, opz1, objIni, objFin, key);
            if (!presenteLimit)
            {
                if (itv.ContainsKey(key))
                {
                    string val = itv[key];
                    try
                    {
                        // A list that fails AssertDay is not applied, and the key stays in itv,
                        // forcing CUSTOM.
                        AssertDay(ref val);
                        txtDay.Text = val;
                        opz2.Checked = true;
                        itv.Remove(key);
                        presenteLimit = true;
                    }
                    catch
                    {
                    }
                }
            }
            if (presenteLimit)
            {
                // Checking the parent raises its CheckedChanged handler, which makes the
                // day-of-month block visible.
                parent.Checked = true;
            }
            return presenteLimit;
        }

        /// <summary>
        /// Accepts a single value, setting both ends to it, or a sorted run of consecutive
        /// integers, setting the first and last as the ends. Gaps, duplicates or out-of-range ends
        /// leave the key in itv. Example: BYHOUR = 11,9,10 sorts to 9,10,11 and sets 9 to 11.
        /// </summary>
        private bool SetCoppiaValori(Dictionary<string, string> itv, object chk, NumericUpDown IniObj, NumericUpDown FinObj, string key)
        {
            bool presente = false;
            String val = String.Empty;
            List<int> lstVal = new List<int>();
            if (itv.ContainsKey(key))
            {
                val = itv[key];
                EstraiListaValori(val, lstVal);



                if (lstVal.Count == 1)
                {
                    if (ValidValue(IniObj, lstVal[0]) && ValidValue(FinObj, lstVal[0]))
                    {
                        SetItemAbilitato(chk, true);
                        IniObj.Value = lstVal[0];
                        FinObj.Value = lstVal[0];
                        presente = true;
                    }
                }
                else if (lstVal.Count > 1)
                {

                    bool progressivo = ListaProgressiva(lstVal);
                    if (progressivo)
                    {
                        if (ValidValue(IniObj, lstVal[0]) && ValidValue(FinObj, lstVal[lstVal.Count - 1]))
                        {
                            SetItemAbilitato(chk, true);
                            IniObj.Value = lstVal[0];
                            FinObj.Value = lstVal[lstVal.Count - 1];
                            presente = true;
                        }

                    }
                }
                if (presente)
                {
                    itv.Remove(key);
                }

            }
            return presente;
        }

        private static bool ListaProgressiva(List<int> lstVal)
        {
            bool progressivo = true;
            // Starts one below the first value, so each step expects the next integer; a duplicate
            // such as 5,5 fails at the second entry. The list must not be empty, and the caller
            // ensures this by checking Count > 1.
            int prog = lstVal[0] - 1;
            for (int r = 0; r < lstVal.Count; r++)
            {
                prog++;
                if (lstVal[r] != prog)
                {
                    progressivo = false;
                    break;
                }
            }
            return progressivo;
        }

        private static void EstraiListaValori(string val, List<int> lstVal)
        {
            try
            {
                var tVal = val.Split(new char[] { ',' });

                foreach (var t in tVal)
                {
                    // Any unparsable piece, including an empty one, throws. The catch then clears
                    // the list, so SetCoppiaValori sees Count 0 and rejects the key.
                    int v = int.Parse(t);
                    lstVal.Add(v);
                }
                // Sorting lets a range given in any order still match.
                lstVal.Sort();
            }
            catch
            {
                lstVal.Clear();
            }
        }

        private bool SetInterval(Dictionary<string, string> itv, NumericUpDown txt)
        {
            bool presente = false;
            if (itv.ContainsKey(KEY_INTERVAL))
            {
                try
                {
                    // A number outside the control's range still counts as present and is removed,
                    // and the control keeps its previous value. A non-number throws, is caught,
                    // and the key stays in itv.
                    int val = int.Parse(itv[KEY_INTERVAL]);
                    if (ValidValue(txt, val))
                    {
                        txt.Value = val;
                    }
                    presente = true;
                }
                catch
                {
                }
                if (presente)
                {
                    itv.Remove(KEY_INTERVAL);
                }
            }
            return presente;
        }

        private void SetFreqCUSTOM(string repeatInterval)
        {
            txtRepeat.Text = repeatInterval;
            SetFreq(KEY_CUSTOM);
        }

        private void SetFreq(string freq)
        {
            // Setting SelectedItem raises SelectedIndexChanged only when the selection actually
            // changes. When the item is already selected, its tab is already the one showing.
            cboFreq.SelectedItem = freq;
        }


        private static void AggiungiValore(Dictionary<string, string> itv, String key, String val)
        {
            if (itv.ContainsKey(key))
            {
                itv[key] = itv[key] + "," + val;
            }
            else
            {
                itv[key] = val;
            }
        }

        /// <summary>
        /// Splits on '='. The key is the first part, trimmed and upper-cased; the value is the
        /// second part, also upper-cased, with spaces around commas removed. Parts after a second
        /// '=' are ignored, and the method returns true only for a non-empty value. Example: "
        /// byday = mon , fri " gives BYDAY and MON,FRI.
        /// </summary>
        private static bool GetCoppia(string parte, ref string key, ref string val)
        {
            key = String.Empty;
            val = String.Empty;
            string[] parts = parte.Split(new char[] { '=' });
            if (parts.Length > 0)
            {
                key = parts[0].Trim().ToUpper();
            }
            if (parts.Length > 1)
            {
                val = parts[1].Trim().ToUpper();
                val = JoinSenzaSpazio(val, ',');
            }
            return val.Length > 0;
        }

        public static string JoinSenzaSpazio(string input, char sep)

        {
            // Split always returns at least one element, so this branch always runs. Empty pieces
            // are kept, so "A,,B" stays "A,,B", while "A , B" becomes "A,B".
            string[] parts = input.Split(new char[] { sep });
            if (parts.Length > 0)
            {
                input = String.Empty;
                foreach (string p in parts)
                {
                    if (input.Length > 0)
                    {
                        input = input + sep;
                    }
                    input = input + p.Trim();
                }

            }
            return input;
        }


        #endregion
    }
}
