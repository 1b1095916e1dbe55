/*
 * Edits the scan and trigger settings of one device config through a three-row grid, a
 * trigger-type combo and a few check boxes and radio buttons. Load builds the grid from a
 * DAQAdapter wrapped around the config, fills the combos, and attaches most change handlers last,
 * so its own initial assignments are not written back. A typed number passes the KeyPress filter,
 * CellValidating, then NumberTextBoxCell parsing. CellValueChanged stores it in the adapter, and
 * ShowScanValues re-reads the adapter into the cells while _showingValues blocks re-entry;
 * CellFormatting then renders those doubles. Choosing a trigger type swaps one trigger panel into
 * the lower half of trigSplit, while the time stamp and clock edge controls write straight into
 * the config through the pointer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using galsaren;
using galsaren.lgr5300;

namespace DAQLog.lgr5300
{
    public partial class DAQPage : UserControl
    {
        /// <summary>
        /// Config the page and its adapter both point at; the time stamp and clock edge handlers
        /// read and write it directly, so it must stay valid for the page's lifetime.
        /// </summary>
        private unsafe USB1616LGRConfig* _cfg;
        /// <summary>
        /// Adapter that the trigger panels receive as the same instance, so their edits and this
        /// page's edits meet in one object.
        /// </summary>
        private DAQAdapter _daq;
        /// <summary>
        /// Trigger panels are created once and moved in and out of trigSplit.Panel2 by SetTrigType;
        /// the pattern and MCT panels stay null for LGR_5325 devices.
        /// </summary>
        private DigTrigPanel _digTrigPanel;
        private AnalogTrigPanel _analogTrigPanel;
        private DigPatternTrigPanel _digPatternPanel;
        private MCTPanel _mctPanel;
        private BindingSource _trigTypeBS;
        /// <summary>
        /// The six grid cells are created in Load and are null until it runs, so handlers that
        /// touch them rely on Load having run first.
        /// </summary>
        private DataGridViewTextBoxCell preTrigCountCell;
        private DataGridViewTextBoxCell postTrigCountCell;
        private DataGridViewComboBoxCell durationUnitsCell;
        private DataGridViewTextBoxCell preTrigRateCell;
        private DataGridViewTextBoxCell postTrigRateCell;
        private DataGridViewComboBoxCell pacingUnitsCell;
        /// <summary>
        /// Display formats read by CellFormatting; SetRateFormat and SetScanCountFormat replace
        /// them whenever a unit changes.
        /// </summary>
        private string RateFormat = "N6";
        private string ScanCountFormat = "N0";
        private bool _readOnly;

        /// <summary>
        /// Read-only variant: the flag is handed to every trigger panel and later decides whether
        /// grid rows, the trigger combo and the edge buttons accept input.
        /// </summary>
        public unsafe DAQPage(USB1616LGRConfig* cfg, bool ro)
        {
            _cfg = cfg;
            _daq = new DAQAdapter(cfg);
            _readOnly = ro;
            InitializeComponent();
            _digTrigPanel = new DigTrigPanel(_daq, ro);
            _analogTrigPanel = new AnalogTrigPanel(_daq, ((LocationItem*)cfg)->DeviceType(), ro);
            // The same device test as in TriggerTypes, so the two extra panels exist exactly when
            // their trigger types are offered.
            if (((LocationItem*)cfg)->DeviceType() != eDeviceType.LGR_5325)
            {
                _digPatternPanel = new DigPatternTrigPanel(_daq, ro);
                _mctPanel = new MCTPanel(cfg, ro);
            }
            _trigTypeBS = new BindingSource();
            _trigTypeBS.DataSource = TriggerTypes(((LocationItem*)cfg)->DeviceType());
        }

        /// <summary>
        /// Editable variant; apart from the panels being built without a read-only flag, it follows
        /// the same steps as the constructor above.
        /// </summary>
        public unsafe DAQPage(USB1616LGRConfig* cfg)
        {
            _cfg = cfg;
            _daq = new DAQAdapter(cfg);
            _readOnly = false;
            InitializeComponent();
            _digTrigPanel = new DigTrigPanel(_daq);
            _analogTrigPanel = new AnalogTrigPanel(_daq, ((LocationItem*)cfg)->DeviceType());
            if (((LocationItem*)cfg)->DeviceType() != eDeviceType.LGR_5325)
            {
                _digPatternPanel = new DigPatternTrigPanel(_daq);
                _mctPanel = new MCTPanel(cfg);
            }
            _trigTypeBS = new BindingSource();
            _trigTypeBS.DataSource = TriggerTypes(((LocationItem*)cfg)->DeviceType());
        }

        /// <summary>
        /// The list order is the order shown in the trigger combo; LGR_5325 gets three entries,
        /// every other device five.
        /// </summary>
        protected static BindingList<TriggerType> TriggerTypes(eDeviceType dt)
        {
            BindingList<TriggerType> result = default(BindingList<TriggerType>);
            result = new BindingList<TriggerType>();
            result.Add(new TriggerType(eTrigType.Immediate, "Immediate Startup (no trigger)"));
            result.Add(new TriggerType(eTrigType.Digital, "Digital Trigger"));
            result.Add(new TriggerType(eTrigType.SingleAnalog, "Analog Trigger"));
            if (eDeviceType.LGR_5325 != dt)
            {
                result.Add(new TriggerType(eTrigType.MultiChannelAnalog, "Multi-Channel Trigger"));
                result.Add(new TriggerType(eTrigType.DigitalPattern, "Digital Pattern (Mis)Match Trigger"));
            }
            BindingList<TriggerType> return_v = result;
            return return_v;
        }

        /// <summary>
        /// Filters keys typed into a number cell's editor: digits, control keys such as Backspace,
        /// and one '.' not at the start. With "12.5" already in the box a further '.' is dropped;
        /// '-', ',' and letters are always dropped.
        /// </summary>
        private void scanGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // The check is on the whole current text, so a '.' is refused whenever the box is
            // empty, even if the caret position would allow it.
            if (textBox.Text == string.Empty && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if (textBox.Text.Contains(".") && e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks only the rate column of the Pre-Trigger and Post-Trigger rows; lengths and the
        /// units row pass unchecked.
        /// </summary>
        private void scanGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Row 2 is the Units row, whose combo cells need no numeric check.
            if (e.RowIndex > 1)
                return;

            bool extPacing = eDAQPacing.External == _daq.PacingUnit;
            try
            {
                if (1 == e.ColumnIndex)
                {
                    DataGridViewCell cell = scanGrid[e.ColumnIndex, e.RowIndex];
                    double value = 0.0;
                    // The limit is 65535 with an external clock and the adapter's maximum rate
                    // otherwise.
                    double limit = extPacing ? 65535.0 : _daq.MaxRate;
                    if (!double.TryParse(e.FormattedValue.ToString(), out value))
                    {
                        // Cancelling keeps the editor open; the row's ErrorText is what later
                        // makes CellEndEdit restore the adapter values.
                        e.Cancel = true;
                        scanGrid.Rows[e.RowIndex].ErrorText = "Please enter a numeric value.";
                    }
                    else if (value <= 0.0)
                    {
                        // A zero or negative entry is replaced instead of refused, so the edit
                        // still completes; CellValueChanged repeats the substitution on the
                        // committed text.
                        cell.Value = extPacing ? 1.0 : _daq.MaxRate;
                    }
                    else if (_daq.PacingUnit <= eDAQPacing.kHz)
                    {
                        if (value > limit)
                        {
                            e.Cancel = true;
                            scanGrid.Rows[e.RowIndex].ErrorText = string.Format("Please enter a rate up to {0}.", limit.ToString());
                        }
                    }
                    else if (value < limit)
                    {
                        e.Cancel = true;
                        scanGrid.Rows[e.RowIndex].ErrorText = string.Format("Please enter a period of at least {0}.", limit.ToString());
                    }
                }
            }
            catch (FormatException)
            {
            }
        }

        /// <summary>
        /// Hooks the editor the grid shows for a cell, depending on whether it is a text cell or a
        /// units combo.
        /// </summary>
        private void scanGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control == null)
                return;

            // An exact type match, so only the grid's standard text and combo editors are hooked.
            if (e.Control.GetType() == typeof(DataGridViewTextBoxEditingControl))
            {
                TextBox textBox = (TextBox)e.Control;
                // The grid reuses editing controls, so removing before adding keeps one KeyPress
                // subscription instead of one more per edit.
                textBox.KeyPress -= new KeyPressEventHandler(scanGrid_KeyPress);
                textBox.KeyPress += new KeyPressEventHandler(scanGrid_KeyPress);
            }
            else if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
            {
                try
                {
                    DataGridViewComboBoxEditingControl editingCombo = (DataGridViewComboBoxEditingControl)e.Control;
                    // DropDownList limits a units cell to the enum names loaded into it; no free
                    // text can reach Enum.Parse in CellValueChanged.
                    editingCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                    ComboBox comboBox = (ComboBox)e.Control;
                    comboBox.SelectedIndexChanged -= new EventHandler(scanGrid_SelectedIndexChanged);
                    comboBox.SelectedIndexChanged += new EventHandler(scanGrid_SelectedIndexChanged);
                }
                catch (InvalidCastException)
                {
                }
            }
        }

        /// <summary>
        /// Turns the double stored in a number cell into display text; other cells and header cells
        /// keep the grid's default formatting.
        /// </summary>
        private void scanGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex > 1 || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            string format = RateFormat;
            if (e.ColumnIndex < 1)
            {
                format = ScanCountFormat;
            }
            try
            {
                // Values are stored as doubles, so this normally parses; a failure lands in the
                // catch below.
                double value = double.Parse(e.Value.ToString());
                e.Value = value.ToString(format);
                // Only "N0" contains a '0', so every other format has trailing zeros trimmed: 12.5
                // as N6 gives "12.500000" and then "12.5", and 3 as N3 gives "3.000", "3." and
                // then "3.0". N0 is excluded so "1,000" keeps its zeros.
                if (!format.Contains("0"))
                {
                    e.Value = e.Value.ToString().TrimEnd('0');
                    if (e.Value.ToString().EndsWith("."))
                    {
                        e.Value = string.Concat(e.Value.ToString(), "0");
                    }
                }
                e.FormattingApplied = true;
            }
            catch (FormatException)
            {
                // A cell that cannot be parsed is shown with the adapter's current value for that
                // position, trimmed the same way, and the user is told.
                if (e.ColumnIndex == 0)
                {
                    if (e.RowIndex == 0)
                    {
                        e.Value = _daq.PreTrigLength.ToString(format);
                    }
                    else if (e.RowIndex == 1)
                    {
                        e.Value = _daq.PostTrigLength.ToString(format);
                    }
                }
                else
                {
                    bool extPacing = eDAQPacing.External == _daq.PacingUnit;
                    if (e.RowIndex == 0)
                    {
                        e.Value = extPacing ? _daq.ExtPacerDivisor.ToString(format) : _daq.PreTrigRate.ToString(format);
                    }
                    else if (e.RowIndex == 1)
                    {
                        e.Value = extPacing ? _daq.ExtPacerDivisor.ToString(format) : _daq.PostTrigRate.ToString(format);
                    }
                }
                if (!format.Contains("0"))
                {
                    e.Value = e.Value.ToString().TrimEnd('0');
                    if (e.Value.ToString().EndsWith("."))
                    {
                        e.Value = string.Concat(e.Value.ToString(), "0");
                    }
                }
                e.FormattingApplied = true;
                MessageBox.Show("Please enter a valid number.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Attaching any handler stops DataGridView from showing its own error dialog; this one
        /// leaves ThrowException false, so a data error goes no further.
        /// </summary>
        private void scanGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Stores the trigger type in the adapter and makes the page match it: the pre-trigger
        /// row's editability and colour, and the one panel shown under the trigger combo.
        /// </summary>
        private void SetTrigType(eTrigType tt)
        {
            _daq.TriggerType = tt;
            // Clearing first keeps at most one trigger panel in Panel2; removed panels are not
            // disposed and are shown again on a later switch.
            trigSplit.Panel2.Controls.Clear();
            if (tt == eTrigType.Immediate)
            {
                // Immediate startup has no trigger to precede, so the pre-trigger length and rate
                // are locked and greyed.
                preTrigCountCell.OwningRow.ReadOnly = true;
                // An editor opened before the row was locked is closed, so the cell takes no typing.
                scanGrid.EndEdit(DataGridViewDataErrorContexts.LeaveControl);
                preTrigCountCell.Style.ForeColor = SystemColors.GrayText;
                preTrigCountCell.Selected = false;
                preTrigRateCell.Style.ForeColor = SystemColors.GrayText;
                preTrigRateCell.Selected = false;
            }
            else
            {
                // Unlocking follows the page's read-only flag rather than always enabling the row.
                preTrigCountCell.OwningRow.ReadOnly = _readOnly;
                if (_daq.PacingUnit == eDAQPacing.External)
                {
                    // With an external clock both rows show the same divisor, and only the
                    // post-trigger copy is editable.
                    preTrigRateCell.ReadOnly = true;
                }
                preTrigCountCell.Style.ForeColor = SystemColors.WindowText;
                preTrigRateCell.Style.ForeColor = SystemColors.WindowText;
            }

            // Immediate adds no panel, so the lower half of trigSplit stays empty.
            if (tt == eTrigType.Digital)
            {
                trigSplit.Panel2.Controls.Add(_digTrigPanel);
                _digTrigPanel.Dock = DockStyle.Fill;
            }
            else if (tt == eTrigType.SingleAnalog)
            {
                trigSplit.Panel2.Controls.Add(_analogTrigPanel);
                _analogTrigPanel.Dock = DockStyle.Fill;
            }
            else if (tt == eTrigType.DigitalPattern)
            {
                trigSplit.Panel2.Controls.Add(_digPatternPanel);
                _digPatternPanel.Dock = DockStyle.Fill;
            }
            else if (tt == eTrigType.MultiChannelAnalog)
            {
                trigSplit.Panel2.Controls.Add(_mctPanel);
                _mctPanel.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Only Rising has a handler; checking Falling unchecks Rising in the same group box, which
        /// fires this with Checked false and stores a falling edge.
        /// </summary>
        private unsafe void radioRisingEdgeExtClk_CheckedChanged(object sender, EventArgs e)
        {
            _cfg->ExtClockRisingEdge(radioRisingEdgeExtClk.Checked);
        }

        private unsafe void chkTimeStamp_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box selects TimeOfDay, which, if the selection changes, makes the combo
            // handler store it. Unchecking stores 0 only when the config is not already 0, which
            // keeps the combo handler, which unchecks the box after storing 0, from running this
            // branch a second time.
            if (chkTimeStamp.Checked)
            {
                timeStampComboBox.Enabled = true;
                timeStampComboBox.SelectedValue = eTimeStampType.TimeOfDay;
            }
            else if (((Config*)_cfg)->TimeStamp() != 0)
            {
                ((Config*)_cfg)->TimeStamp(0);
                timeStampComboBox.Enabled = false;
                timeStampComboBox.SelectedValue = eTimeStampType.None;
            }
        }

        private unsafe void timeStampComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            ((Config*)_cfg)->TimeStamp((int)timeStampComboBox.SelectedValue);
            // After the selected value is stored, a stored 0 switches the time-stamp controls off.
            // Unchecking the box re-enters chkTimeStamp_CheckedChanged, whose clearing branch is
            // skipped because the config already reads 0.
            if (((Config*)_cfg)->TimeStamp() == 0)
            {
                if (chkTimeStamp.Checked)
                {
                    chkTimeStamp.Checked = false;
                }
                timeStampComboBox.Enabled = false;
            }
        }

        private void trigTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the combo has no selection, for example while its list is
            // being bound.
            if (trigTypeCombo.SelectedItem != null)
            {
                SetTrigType(((TriggerType)trigTypeCombo.SelectedItem).Code);
            }
        }

        /// <summary>
        /// Runs once the control is created; the cell fields, combo bindings and most change
        /// handlers only exist from here on.
        /// </summary>
        private unsafe void DAQPage_Load(object sender, EventArgs e)
        {
            bool extPacing = eDAQPacing.External == _daq.PacingUnit;
            scanGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(scanGrid_EditingControlShowing);
            // The internal pacer has no meaning with an external clock, so the box is disabled but
            // still shows the stored flag.
            outPacerCheckBox.Enabled = !extPacing;
            outPacerCheckBox.Checked = _daq.OutputPacer;

            // Cells get their values before their row is added to the grid, so these assignments
            // raise no CellValueChanged and write nothing back.
            DataGridViewRow row = new DataGridViewRow();
            row.HeaderCell.Value = "Pre-Trigger";
            preTrigCountCell = new NumberTextBoxCell();
            preTrigCountCell.ValueType = typeof(double);
            preTrigCountCell.Value = _daq.PreTrigLength;
            row.Cells.Add(preTrigCountCell);
            preTrigRateCell = new NumberTextBoxCell();
            preTrigRateCell.ValueType = typeof(double);
            // With an external clock the rate column shows the divisor, the same value in both
            // rows.
            preTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PreTrigRate;
            row.Cells.Add(preTrigRateCell);
            row.ReadOnly = _readOnly;
            scanGrid.Rows.Add(row);

            row = new DataGridViewRow();
            row.HeaderCell.Value = "Post-Trigger";
            postTrigCountCell = new NumberTextBoxCell();
            postTrigCountCell.ValueType = typeof(double);
            postTrigCountCell.Value = _daq.PostTrigLength;
            row.Cells.Add(postTrigCountCell);
            postTrigRateCell = new NumberTextBoxCell();
            postTrigRateCell.ValueType = typeof(double);
            postTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PostTrigRate;
            row.Cells.Add(postTrigRateCell);
            row.ReadOnly = _readOnly;
            scanGrid.Rows.Add(row);

            // The Units row holds the duration unit under the length column and the pacing unit
            // under the rate column.
            row = new DataGridViewRow();
            row.HeaderCell.Value = "Units";
            durationUnitsCell = new DataGridViewComboBoxCell();
            durationUnitsCell.FlatStyle = FlatStyle.Flat;
            durationUnitsCell.Items.AddRange(Enum.GetNames(typeof(eDAQDuration)));
            SetScanCountFormat();
            // The enum name is stored as the value, matching one of the name strings just added as
            // items.
            durationUnitsCell.Value = _daq.DurationUnit.ToString();
            row.Cells.Add(durationUnitsCell);

            pacingUnitsCell = new DataGridViewComboBoxCell();
            pacingUnitsCell.FlatStyle = FlatStyle.Flat;
            pacingUnitsCell.Items.AddRange(Enum.GetNames(typeof(eDAQPacing)));
            SetRateFormat(extPacing);
            pacingUnitsCell.Value = _daq.PacingUnit.ToString();
            row.Cells.Add(pacingUnitsCell);
            scanGrid.Rows.Add(row);

            trigTypeCombo.DataSource = _trigTypeBS;
            trigTypeCombo.DisplayMember = "Name";
            trigTypeCombo.ValueMember = "Code";
            // The index handler is attached only after the initial selection, and SetTrigType is
            // then called once explicitly, so the panel is shown exactly once at load.
            trigTypeCombo.SelectedValue = _daq.TriggerType;
            trigTypeCombo.Enabled = !_readOnly;
            trigTypeCombo.SelectedIndexChanged += new EventHandler(trigTypeCombo_SelectedIndexChanged);
            SetTrigType(_daq.TriggerType);

            // The same per-pacing setup that ShowPacing repeats when the pacing unit changes
            // later.
            if (eDAQPacing.External == _daq.PacingUnit)
            {
                scanGrid.Columns[1].HeaderText = "ExtClock Divisor";
                preTrigRateCell.ReadOnly = true;
                chkTimeStamp.Enabled = false;
                timeStampComboBox.Enabled = false;
                radioRisingEdgeExtClk.Enabled = true;
                radioFallingEdgeExtClk.Enabled = true;
            }
            else
            {
                scanGrid.Columns[1].HeaderText = "Scan Rate";
                chkTimeStamp.Enabled = true;
                timeStampComboBox.Enabled = true;
                radioRisingEdgeExtClk.Enabled = false;
                radioFallingEdgeExtClk.Enabled = false;
            }

            timeStampComboBox.DataSource = TimeStampType.TimeStampTypes();
            timeStampComboBox.DisplayMember = "Name";
            timeStampComboBox.ValueMember = "Code";
            // The stored time-stamp code is cast to the enum so it matches the combo's Code
            // values.
            timeStampComboBox.SelectedValue = (eTimeStampType)((Config*)_cfg)->TimeStamp();
            if (((Config*)_cfg)->TimeStamp() == 0)
            {
                chkTimeStamp.Checked = false;
                timeStampComboBox.Enabled = false;
            }
            else
            {
                chkTimeStamp.Checked = true;
                timeStampComboBox.Enabled = true;
            }

            // Exactly one radio button ends up checked; the CheckedChanged handlers are not
            // attached yet, so this writes nothing back.
            if (_cfg->ExtClockRisingEdge())
            {
                radioRisingEdgeExtClk.Checked = true;
            }
            else
            {
                radioFallingEdgeExtClk.Checked = true;
            }

            // Handlers are attached last so the assignments above do not write into the config.
            radioRisingEdgeExtClk.CheckedChanged += new EventHandler(radioRisingEdgeExtClk_CheckedChanged);
            chkTimeStamp.CheckedChanged += new EventHandler(chkTimeStamp_CheckedChanged);
            timeStampComboBox.SelectedValueChanged += new EventHandler(timeStampComboBox_SelectedValueChanged);
        }

        private void outPacerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _daq.OutputPacer = outPacerCheckBox.Checked;
        }

        /// <summary>
        /// Each time the page is shown, only the rate cells are re-read from the adapter; lengths
        /// keep what the grid holds. These writes do go through CellValueChanged, which stores the
        /// same values back.
        /// </summary>
        private void DAQPage_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                bool extPacing = eDAQPacing.External == _daq.PacingUnit;
                preTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PreTrigRate;
                postTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PostTrigRate;
            }
        }

        private void scanGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = scanGrid[e.ColumnIndex, e.RowIndex];
            // ErrorText is non-empty only after CellValidating refused an entry, so the row's
            // length and rate are put back from the adapter before the text is cleared.
            if (scanGrid.Rows[e.RowIndex].ErrorText != string.Empty)
            {
                bool extPacing = eDAQPacing.External == _daq.PacingUnit;
                if (cell == preTrigRateCell)
                {
                    preTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PreTrigRate;
                    preTrigCountCell.Value = _daq.PreTrigLength;
                }
                else if (cell == postTrigRateCell)
                {
                    postTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PostTrigRate;
                    postTrigCountCell.Value = _daq.PostTrigLength;
                }
            }
            scanGrid.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        /// <summary>
        /// Set while the handlers below write adapter values back into the grid, so those writes
        /// do not run the grid-to-adapter path again.
        /// </summary>
        private bool _showingValues;

        /// <summary>
        /// Writes an edited cell to the adapter and shows what the adapter kept. Pre-Trigger and
        /// Post-Trigger rows: column 0 is the length in the duration unit, column 1 the rate in
        /// the pacing unit, or the external clock divisor (shared by both rows) when the scans are
        /// clocked externally. Units row: column 0 is the duration unit, column 1 the pacing unit;
        /// a new unit changes the display format and re-reads every number, and switching to or
        /// from the external clock changes which controls apply. Text that is not a number is
        /// left to CellFormatting.
        /// </summary>
        private void scanGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_showingValues || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell cell = scanGrid[e.ColumnIndex, e.RowIndex];
            if (cell.Value == null)
                return;
            bool extPacing = eDAQPacing.External == _daq.PacingUnit;

            if (e.RowIndex < 2)
            {
                double value;
                if (!double.TryParse(cell.Value.ToString(), out value))
                    return;
                // The grid commits the typed text after CellValidating has replaced a zero or
                // negative rate, so the replacement is made again here.
                if (e.ColumnIndex == 1 && value <= 0.0)
                    value = extPacing ? 1.0 : _daq.MaxRate;
                if (e.ColumnIndex == 0)
                {
                    if (e.RowIndex == 0)
                        _daq.PreTrigLength = value;
                    else
                        _daq.PostTrigLength = value;
                }
                else if (extPacing)
                {
                    // The divisor is an int, so 2.7 is stored as 2, and the one divisor serves
                    // both rows.
                    _daq.ExtPacerDivisor = (int)value;
                }
                else if (e.RowIndex == 0)
                {
                    _daq.PreTrigRate = value;
                }
                else
                {
                    _daq.PostTrigRate = value;
                }
            }
            else if (e.ColumnIndex == 0)
            {
                _daq.DurationUnit = (eDAQDuration)Enum.Parse(typeof(eDAQDuration), cell.Value.ToString());
                SetScanCountFormat();
            }
            else
            {
                _daq.PacingUnit = (eDAQPacing)Enum.Parse(typeof(eDAQPacing), cell.Value.ToString());
                ShowPacing();
            }

            // Every number cell is refreshed, not only the edited one, so any value the adapter
            // changed on assignment, or a new unit, shows at once.
            ShowScanValues();
        }

        /// <summary>
        /// Re-reads lengths and rates (or the external clock divisor) from the adapter into the
        /// four number cells.
        /// </summary>
        private void ShowScanValues()
        {
            bool extPacing = eDAQPacing.External == _daq.PacingUnit;
            // The cell writes below would otherwise fire CellValueChanged and send the same values
            // back to the adapter; finally clears the flag even if a getter throws.
            _showingValues = true;
            try
            {
                preTrigCountCell.Value = _daq.PreTrigLength;
                postTrigCountCell.Value = _daq.PostTrigLength;
                preTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PreTrigRate;
                postTrigRateCell.Value = extPacing ? (double)_daq.ExtPacerDivisor : _daq.PostTrigRate;
            }
            finally
            {
                _showingValues = false;
            }
            // Repaint so CellFormatting applies any format changed with a new unit.
            scanGrid.Invalidate();
        }

        /// <summary>
        /// Whole scans show with no decimals, such as 1500 as "1,500"; other duration units show
        /// with three, such as 2.5 as "2.500", which CellFormatting trims to "2.5".
        /// </summary>
        private void SetScanCountFormat()
        {
            ScanCountFormat = "N0";
            if (_daq.DurationUnit != eDAQDuration.scans)
            {
                ScanCountFormat = "N3";
            }
        }

        /// <summary>
        /// The rate column's number format for the pacing unit, as Load sets it.
        /// </summary>
        private void SetRateFormat(bool extPacing)
        {
            // The first assignment is overwritten by every branch below.
            RateFormat = "N6";
            if (extPacing)
            {
                RateFormat = "N0";
            }
            else
            {
                switch (_daq.PacingUnit)
                {
                    case eDAQPacing.mHz:
                        RateFormat = "N2";
                        break;
                    case eDAQPacing.kHz:
                        RateFormat = "N8";
                        break;
                    case eDAQPacing.msec:
                        RateFormat = "N3";
                        break;
                    case eDAQPacing.min:
                        RateFormat = "N7";
                        break;
                    case eDAQPacing.hr:
                        RateFormat = "N9";
                        break;
                    default:
                        RateFormat = "N6";
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the pacing unit to the page as Load does: the rate format, the rate column
        /// header, and which of output pacer, time stamp and external clock edge controls apply.
        /// </summary>
        private unsafe void ShowPacing()
        {
            bool extPacing = eDAQPacing.External == _daq.PacingUnit;
            SetRateFormat(extPacing);

            // Same rule as in Load: the internal pacer output cannot be chosen with an external
            // clock.
            outPacerCheckBox.Enabled = !extPacing;
            if (extPacing)
            {
                scanGrid.Columns[1].HeaderText = "ExtClock Divisor";
                preTrigRateCell.ReadOnly = true;
                // No time stamps with an external clock: the check box handler clears the stored
                // choice.
                chkTimeStamp.Checked = false;
                chkTimeStamp.Enabled = false;
                timeStampComboBox.Enabled = false;
                radioRisingEdgeExtClk.Enabled = !_readOnly;
                radioFallingEdgeExtClk.Enabled = !_readOnly;
            }
            else
            {
                scanGrid.Columns[1].HeaderText = "Scan Rate";
                // The pre-trigger rate is locked if the page is read-only or the pre-trigger row
                // is locked by an Immediate trigger.
                preTrigRateCell.ReadOnly = _readOnly || preTrigCountCell.OwningRow.ReadOnly;
                chkTimeStamp.Enabled = true;
                timeStampComboBox.Enabled = chkTimeStamp.Checked;
                radioRisingEdgeExtClk.Enabled = false;
                radioFallingEdgeExtClk.Enabled = false;
            }
        }

        /// <summary>
        /// A pick in a units drop-down is committed at once, so CellValueChanged applies it
        /// without waiting for the cell to lose focus.
        /// </summary>
        private void scanGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dirty check skips the commit when the selection change left the cell unmodified.
            if (scanGrid.IsCurrentCellDirty)
            {
                scanGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }

    /// <summary>
    /// Number cell of the scan grid. Its text is read as the .NET grid reads it, group separators
    /// included, so a shown "10,000" edited to "12,000" commits 12000; Mono's cell parses through
    /// the type converter, which refuses the separator.
    /// </summary>
    internal class NumberTextBoxCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            double number;
            // NumberStyles.Any with the cell style's format provider also accepts signs, currency
            // symbols, parentheses and exponents, so "(5)" becomes -5. Text that still fails, or a
            // value that is not a string, goes to the grid's own parser.
            return double.TryParse(formattedValue as string, System.Globalization.NumberStyles.Any, cellStyle.FormatProvider, out number)
                ? number : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
