/*
 * Shows and edits an adapter's analog trigger settings: edge or level sensitivity, polarity, a ±10
 * or ±30 volt range, and threshold and hysteresis values held in a one-column grid. The
 * constructor stores the adapter, device type and read-only flag, and builds the controls. The
 * Load handler then creates the two grid cells, copies the adapter's current values into every
 * control, and only after that attaches the change handlers. From then on each handler writes the
 * user's choice straight back to the adapter. The two cells are shared state, created in Load and
 * read or written by every handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog.lgr5300
{
    public class AnalogTrigPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Adapter that every handler reads from at load and writes back to on each change.
        /// </summary>
        galsaren.lgr5300.DAQAdapter _daq;
        galsaren.eDeviceType _devType;

        /// <summary>
        /// Threshold and hysteresis cells of the grid, created in AnalogTrigPanel_Load; they are
        /// null until Load runs, so no handler may run before then.
        /// </summary>
        DataGridViewTextBoxCell threshCell;
        DataGridViewTextBoxCell hystCell;
        private System.Windows.Forms.GroupBox polarityBox;
        private System.Windows.Forms.GroupBox sensitivityBox;
        private System.Windows.Forms.RadioButton edgeSensitiveRadio;
        private System.Windows.Forms.RadioButton levelSensitiveRadio;
        private System.Windows.Forms.GroupBox aTrigLevelsBox;

        #region GUI
        private System.Windows.Forms.DataGridView analogTrigGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVoltageLevel;
        private System.Windows.Forms.RadioButton highVRadio;
        private System.Windows.Forms.RadioButton lowVRadio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton risingEdgeRadio;
        private System.Windows.Forms.RadioButton fallingEdgeRadio;
        private bool _readOnly;

        #endregion //GUI
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// When ro is true the load step disables the radios and makes the grid rows read-only. The
        /// LGR_5325 case turns the ±30 volt choice off here, and Load applies the same rule again
        /// when it sets Enabled.
        /// </summary>
        public AnalogTrigPanel(galsaren.lgr5300.DAQAdapter daq, galsaren.eDeviceType dt, bool ro)
        {
            _daq = daq;
            _devType = dt;
            _readOnly = ro;
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //if we are the 5325 then the 30 volt range trigger is not valid;
            if (_devType == galsaren.eDeviceType.LGR_5325)
            {
                highVRadio.Enabled = false;
                highVRadio.Checked = false;
            }
        }

        /// <summary>
        /// Same as the three-argument constructor with read-only off.
        /// </summary>
        public AnalogTrigPanel(galsaren.lgr5300.DAQAdapter daq, galsaren.eDeviceType dt)
        {
            _daq = daq;
            _devType = dt;
            _readOnly = false;
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //if we are the 5325 then the 30 volt range trigger is not valid;
            if (_devType == galsaren.eDeviceType.LGR_5325)
            {
                highVRadio.Enabled = false;
                highVRadio.Checked = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.risingEdgeRadio = new System.Windows.Forms.RadioButton();
            this.fallingEdgeRadio = new System.Windows.Forms.RadioButton();
            this.polarityBox = new System.Windows.Forms.GroupBox();
            this.sensitivityBox = new System.Windows.Forms.GroupBox();
            this.levelSensitiveRadio = new System.Windows.Forms.RadioButton();
            this.edgeSensitiveRadio = new System.Windows.Forms.RadioButton();
            this.aTrigLevelsBox = new System.Windows.Forms.GroupBox();
            this.highVRadio = new System.Windows.Forms.RadioButton();
            this.lowVRadio = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.analogTrigGridView = new System.Windows.Forms.DataGridView();
            this.colVoltageLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.polarityBox.SuspendLayout();
            this.sensitivityBox.SuspendLayout();
            this.aTrigLevelsBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.analogTrigGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // risingEdgeRadio
            // 
            this.risingEdgeRadio.Location = new System.Drawing.Point(6, 18);
            this.risingEdgeRadio.Name = "risingEdgeRadio";
            this.risingEdgeRadio.Size = new System.Drawing.Size(148, 17);
            this.risingEdgeRadio.TabIndex = 4;
            this.risingEdgeRadio.TabStop = true;
            this.risingEdgeRadio.Text = "Rising/Above Threshold";
            this.risingEdgeRadio.UseVisualStyleBackColor = true;
            // 
            // fallingEdgeRadio
            // 
            this.fallingEdgeRadio.Location = new System.Drawing.Point(160, 18);
            this.fallingEdgeRadio.Name = "fallingEdgeRadio";
            this.fallingEdgeRadio.Size = new System.Drawing.Size(154, 17);
            this.fallingEdgeRadio.TabIndex = 5;
            this.fallingEdgeRadio.TabStop = true;
            this.fallingEdgeRadio.Text = "Falling/Below Threshold";
            this.fallingEdgeRadio.UseVisualStyleBackColor = true;
            // 
            // polarityBox
            // 
            this.polarityBox.Controls.Add(this.risingEdgeRadio);
            this.polarityBox.Controls.Add(this.fallingEdgeRadio);
            this.polarityBox.Location = new System.Drawing.Point(34, 50);
            this.polarityBox.Name = "polarityBox";
            this.polarityBox.Size = new System.Drawing.Size(406, 41);
            this.polarityBox.TabIndex = 8;
            this.polarityBox.TabStop = false;
            this.polarityBox.Text = "Polarity";
            // 
            // sensitivityBox
            // 
            this.sensitivityBox.Controls.Add(this.levelSensitiveRadio);
            this.sensitivityBox.Controls.Add(this.edgeSensitiveRadio);
            this.sensitivityBox.Location = new System.Drawing.Point(34, 4);
            this.sensitivityBox.Name = "sensitivityBox";
            this.sensitivityBox.Size = new System.Drawing.Size(406, 41);
            this.sensitivityBox.TabIndex = 9;
            this.sensitivityBox.TabStop = false;
            this.sensitivityBox.Text = "Edge/Level";
            // 
            // levelSensitiveRadio
            // 
            this.levelSensitiveRadio.AutoSize = true;
            this.levelSensitiveRadio.Location = new System.Drawing.Point(160, 18);
            this.levelSensitiveRadio.Name = "levelSensitiveRadio";
            this.levelSensitiveRadio.Size = new System.Drawing.Size(97, 17);
            this.levelSensitiveRadio.TabIndex = 1;
            this.levelSensitiveRadio.TabStop = true;
            this.levelSensitiveRadio.Text = "Level Sensitive";
            this.levelSensitiveRadio.UseVisualStyleBackColor = true;
            // 
            // edgeSensitiveRadio
            // 
            this.edgeSensitiveRadio.AutoSize = true;
            this.edgeSensitiveRadio.Location = new System.Drawing.Point(6, 18);
            this.edgeSensitiveRadio.Name = "edgeSensitiveRadio";
            this.edgeSensitiveRadio.Size = new System.Drawing.Size(96, 17);
            this.edgeSensitiveRadio.TabIndex = 0;
            this.edgeSensitiveRadio.TabStop = true;
            this.edgeSensitiveRadio.Text = "Edge Sensitive";
            this.edgeSensitiveRadio.UseVisualStyleBackColor = true;
            // 
            // aTrigLevelsBox
            // 
            this.aTrigLevelsBox.Controls.Add(this.highVRadio);
            this.aTrigLevelsBox.Controls.Add(this.lowVRadio);
            this.aTrigLevelsBox.Controls.Add(this.label1);
            this.aTrigLevelsBox.Controls.Add(this.analogTrigGridView);
            this.aTrigLevelsBox.Location = new System.Drawing.Point(34, 95);
            this.aTrigLevelsBox.Name = "aTrigLevelsBox";
            this.aTrigLevelsBox.Size = new System.Drawing.Size(406, 105);
            this.aTrigLevelsBox.TabIndex = 10;
            this.aTrigLevelsBox.TabStop = false;
            this.aTrigLevelsBox.Text = "Threshold/Hysteresis";
            // 
            // highVRadio
            // 
            this.highVRadio.AutoSize = true;
            this.highVRadio.Location = new System.Drawing.Point(160, 76);
            this.highVRadio.Name = "highVRadio";
            this.highVRadio.Size = new System.Drawing.Size(68, 17);
            this.highVRadio.TabIndex = 10;
            this.highVRadio.TabStop = true;
            this.highVRadio.Text = "±30 volts";
            this.highVRadio.UseVisualStyleBackColor = true;
            // 
            // lowVRadio
            // 
            this.lowVRadio.AutoSize = true;
            this.lowVRadio.Location = new System.Drawing.Point(53, 76);
            this.lowVRadio.Name = "lowVRadio";
            this.lowVRadio.Size = new System.Drawing.Size(68, 17);
            this.lowVRadio.TabIndex = 9;
            this.lowVRadio.TabStop = true;
            this.lowVRadio.Text = "±10 volts";
            this.lowVRadio.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Range:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // analogTrigGridView
            // 
            this.analogTrigGridView.AllowUserToAddRows = false;
            this.analogTrigGridView.AllowUserToDeleteRows = false;
            this.analogTrigGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.analogTrigGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.analogTrigGridView.ColumnHeadersVisible = false;
            this.analogTrigGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVoltageLevel});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Format = "N3";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.analogTrigGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.analogTrigGridView.Location = new System.Drawing.Point(6, 19);
            this.analogTrigGridView.MultiSelect = false;
            this.analogTrigGridView.Name = "analogTrigGridView";
            this.analogTrigGridView.RowHeadersWidth = 200;
            this.analogTrigGridView.Size = new System.Drawing.Size(394, 51);
            this.analogTrigGridView.TabIndex = 7;
            // 
            // colVoltageLevel
            // 
            this.colVoltageLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVoltageLevel.HeaderText = "Volts";
            this.colVoltageLevel.Name = "colVoltageLevel";
            // 
            // AnalogTrigPanel
            // 
            this.Controls.Add(this.aTrigLevelsBox);
            this.Controls.Add(this.sensitivityBox);
            this.Controls.Add(this.polarityBox);
            this.Name = "AnalogTrigPanel";
            this.Size = new System.Drawing.Size(520, 236);
            this.Load += new System.EventHandler(this.AnalogTrigPanel_Load);
            this.polarityBox.ResumeLayout(false);
            this.sensitivityBox.ResumeLayout(false);
            this.sensitivityBox.PerformLayout();
            this.aTrigLevelsBox.ResumeLayout(false);
            this.aTrigLevelsBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.analogTrigGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Subscribed to risingEdgeRadio only; selecting falling unchecks rising in the same group
        /// box, so this one handler covers both choices.
        /// </summary>
        private void risingEdgeRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            if (risingEdgeRadio.Checked)
            {
                _daq.TriggerEdge = galsaren.eTrigEdge.Rising;
            }
            else
            {
                _daq.TriggerEdge = galsaren.eTrigEdge.Falling;
            }
            //sample the analog hysteresis state
            if (_daq.AnalogEdgeSensitive)
            {
                hystCell.Value = _daq.AnalogHysteresis;
            }

        }
        /// <summary>
        /// Edge mode makes the hysteresis cell editable, unless the panel is read-only. Level mode
        /// greys it out, locks it and sets it to 0.0. That write raises CellValueChanged, so the
        /// adapter's hysteresis also becomes 0.
        /// </summary>
        private void edgeSensitiveCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            //enable analog hysteresis cell
            if (edgeSensitiveRadio.Checked)
            {
                _daq.AnalogEdgeSensitive = true;
                hystCell.ReadOnly = _readOnly;
                Color c = System.Drawing.SystemColors.WindowText;
                hystCell.Style.ForeColor = c;
            }
            else
            {
                _daq.AnalogEdgeSensitive = false;
                hystCell.ReadOnly = true;
                Color c = System.Drawing.SystemColors.GrayText;
                hystCell.Style.ForeColor = c;
                hystCell.Value = 0.0;
            }
        }
        /// <summary>
        /// Fires both when ±30 is chosen and when ±10 is chosen, because choosing ±10 unchecks
        /// highVRadio. On ±30 both cell values pass unchanged to the adapter. On ±10 a value
        /// outside the open range (-10, 10) is not sent. Instead the cell is reset to the adapter's
        /// current value. Example: a threshold of 15.0 keeps the adapter's old threshold, and the
        /// cell shows it again.
        /// </summary>
        private void highVTrigRange_CheckChanged(object sender, System.EventArgs e)
        {
            if (highVRadio.Checked)
            {
                _daq.AnalogTriggerRange = galsaren.eVRange.Bip30Volts;
                _daq.AnalogThreshold = double.Parse(threshCell.Value.ToString());
                _daq.AnalogHysteresis = double.Parse(hystCell.Value.ToString());
            }
            else
            {
                _daq.AnalogTriggerRange = galsaren.eVRange.Bip10Volts;
                double thVal = double.Parse(threshCell.Value.ToString());
                double histVal = double.Parse(hystCell.Value.ToString());
                if ((thVal < 10.0) && (thVal > -10.0))
                {
                    _daq.AnalogThreshold = double.Parse(threshCell.Value.ToString());
                }
                else
                {
                    threshCell.Value = _daq.AnalogThreshold;
                }
                if ((histVal < 10.0) && (histVal > -10.0))
                {
                    _daq.AnalogHysteresis = double.Parse(hystCell.Value.ToString());
                }
                else
                {
                    hystCell.Value = _daq.AnalogHysteresis;
                }

            }
        }
        /// <summary>
        /// Checks the typed text before it is committed. The range is open at both ends: at ±10
        /// volts, 9.999 passes but 10.0 and 12.5 fail. At ±30 volts, 12.5 passes. Setting Cancel
        /// keeps the user in the cell, and the error text shows in the grid.
        /// </summary>
        private void atrigGridView_CellValidating(object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            double newVal;
            DataGridViewCell cellBeingValidated = null;

            //find out which cell we are dealing with
            cellBeingValidated = 
                analogTrigGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            newVal = double.Parse(cellBeingValidated.Value.ToString());

            try
            {
                // FormattedValue is the text as typed, not the committed Value. Non-numeric text
                // lands in the FormatException branch.
                newVal = double.Parse(e.FormattedValue.ToString());
                if (highVRadio.Checked) //we are in a 30 volt range
                {
                    //validate against 30 volts
                    if ((newVal >= 30.0) || (newVal <= -30.0))
                    {
                        e.Cancel = true;
                        cellBeingValidated.ErrorText =
                            "Value must be between -30.0 and +30.0 volts.";
                    }
                }
                else //we are in a 10 volt range
                {
                    //validate against 10 volts
                    if ((newVal >= 10.0) || (newVal <= -10.0))
                    {
                        e.Cancel = true;
                        cellBeingValidated.ErrorText =
                            "Value must be between -10.0 and +10.0 volts.";
                    }
                }
            }
            catch (FormatException)
            {
                e.Cancel = true;
                cellBeingValidated.ErrorText = "Entry requires a valid numeric value.";
            }
        }

        /// <summary>
        /// Runs after a value is committed, whether it was typed or set in code. The cell is
        /// matched by reference to the threshold or hysteresis cell, and its value is written to
        /// the matching adapter property. The error text left by a failed validation is then
        /// cleared.
        /// </summary>
        private void atrigGridView_CellValueChanged(object sender,
            DataGridViewCellEventArgs e)
        {
            DataGridViewCell activeCell = null;
            double newPressure;

            //find out which cell we are dealing with
            activeCell = analogTrigGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            newPressure = double.Parse(activeCell.Value.ToString());

            if (activeCell == this.hystCell)
            {
                //set it in our atrig class
                _daq.AnalogHysteresis = newPressure;
                this.hystCell.ErrorText = null;
            }
            else if (activeCell == this.threshCell)
            {
                //set it in our atrig class
                _daq.AnalogThreshold = newPressure;
                this.threshCell.ErrorText = null;
            }
        }

        /// <summary>
        /// Fills the controls from the adapter, then builds the two grid rows. The hysteresis row
        /// starts read-only in level mode.
        /// </summary>
        private void AnalogTrigPanel_Load(object sender, EventArgs e)
        {
            DataGridViewRow r = null; 

            if (_daq.TriggerEdge == galsaren.eTrigEdge.Rising)
            {
                risingEdgeRadio.Checked = true;
            }
            else
            {
                fallingEdgeRadio.Checked = true;
            }
            // Any read-only panel disables these radios, so the user cannot change the edge.
            risingEdgeRadio.Enabled = !_readOnly;
            fallingEdgeRadio.Enabled = !_readOnly;

            //set up analog trigger table view
            r = new DataGridViewRow();
            r.HeaderCell.Value = "Threshold Level(Volts)";
            threshCell = new DataGridViewTextBoxCell();
            threshCell.ValueType = typeof(double);
            threshCell.Value = _daq.AnalogThreshold;
            r.Cells.Add(this.threshCell);
            r.ReadOnly = _readOnly;
            this.analogTrigGridView.Rows.Add(r);
            r = new DataGridViewRow();
            r.HeaderCell.Value = "Hysteresis Size(Volts)";
            hystCell = new DataGridViewTextBoxCell();
            hystCell.ValueType = typeof(double);
            hystCell.Value = _daq.AnalogHysteresis;
            r.Cells.Add(this.hystCell);
            r.ReadOnly = (_readOnly == true || 
                 _daq.AnalogEdgeSensitive == false);
            this.analogTrigGridView.Rows.Add(r);

            // The adapter's range decides the radio. lowVRadio is then set to the opposite state
            // and shares highVRadio's Enabled, so both range choices lock together.
            if (galsaren.eVRange.Bip30Volts == _daq.AnalogTriggerRange)
            {
                highVRadio.Checked = true;
            }
            else
            {
                highVRadio.Checked = false;
            }
            if (_readOnly == true)
            {
                highVRadio.Enabled = false;
            }
            else
            {
                highVRadio.Enabled = (_devType != galsaren.eDeviceType.LGR_5325);
            }

            lowVRadio.Checked = !highVRadio.Checked;
            lowVRadio.Enabled = highVRadio.Enabled;

            //set edge/level sensitivity radios
            edgeSensitiveRadio.Checked = _daq.AnalogEdgeSensitive;
            edgeSensitiveRadio.Enabled = !_readOnly;

            levelSensitiveRadio.Checked = !edgeSensitiveRadio.Checked;
            levelSensitiveRadio.Enabled = edgeSensitiveRadio.Enabled;
            if (_daq.AnalogEdgeSensitive)
            {
                levelSensitiveRadio.Checked = false;
            }
            else
            {
                levelSensitiveRadio.Checked = true;
            }
            levelSensitiveRadio.Enabled = !_readOnly;

            // Handlers are attached last, so the Checked and Value assignments above do not write
            // back to the adapter. They also cannot reach the cells before those cells exist.
            highVRadio.CheckedChanged +=
                new EventHandler(highVTrigRange_CheckChanged);
            risingEdgeRadio.CheckedChanged +=
                new EventHandler(risingEdgeRadio_CheckedChanged);
            edgeSensitiveRadio.CheckedChanged +=
                new EventHandler(edgeSensitiveCheckBox_CheckedChanged);
            analogTrigGridView.CellValueChanged +=
                new DataGridViewCellEventHandler(atrigGridView_CellValueChanged);
            analogTrigGridView.CellValidating += 
                new DataGridViewCellValidatingEventHandler(atrigGridView_CellValidating);

        }

    }
}
