/*
 * Lets the user build a sixteen-bit digital pattern trigger and pushes each change straight to the
 * DAQAdapter held in _daq. Every bit is a three-state button whose Tag holds its bit index, and
 * its state sets both the mask bit and the pattern bit. The All button copies its state onto every
 * bit button, which runs the per-bit handler again, and the match radio sets the comparison sense.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using galsaren.lgr5300;

#endregion

namespace DAQLog.lgr5300
{
    public class DigPatternTrigPanel : UserControl
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        private CheckBox allChk;
        private CheckBox bitBtn0;
        private CheckBox bitBtn1;
        private CheckBox bitBtn10;
        private CheckBox bitBtn11;
        private CheckBox bitBtn12;
        private CheckBox bitBtn13;
        private CheckBox bitBtn14;
        private CheckBox bitBtn15;
        private CheckBox bitBtn2;
        private CheckBox bitBtn3;
        private CheckBox bitBtn4;
        private CheckBox bitBtn5;
        private CheckBox bitBtn6;
        private CheckBox bitBtn7;
        private CheckBox bitBtn8;
        private CheckBox bitBtn9;
        private DAQAdapter _daq;
        private bool _readOnly;
        private RadioButton matchRadio;
        private RadioButton misMatchRadio;
        private Label label2;
        private Label label1;
        private Label label3;
        private Label label4;

        public DigPatternTrigPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the adapter's pattern trigger: a masked bit shows its pattern bit as "0" or "1",
        /// a bit outside the mask shows "X". With ro every button and radio is disabled. The bit
        /// handlers are already attached, so they write the same values back, which leaves Dirty
        /// alone.
        /// </summary>
        public DigPatternTrigPanel(DAQAdapter daq, bool ro)
        {
            _daq = daq;
            _readOnly = ro;
            InitializeComponent();

            foreach (Control c in Controls)
            {
                CheckBox cb = c as CheckBox;
                int bit;
                if (cb == null || cb.Tag == null || !int.TryParse(cb.Tag.ToString(), out bit))
                    continue;
                if (!_daq.DigitalTrigMaskBit[bit])
                {
                    cb.CheckState = CheckState.Indeterminate;
                    cb.Text = "X";
                }
                else if (_daq[bit])
                {
                    cb.CheckState = CheckState.Checked;
                    cb.Text = "1";
                }
                else
                {
                    cb.CheckState = CheckState.Unchecked;
                    cb.Text = "0";
                }
                cb.Enabled = !_readOnly;
            }
            allChk.Enabled = !_readOnly;

            if (_daq.DigitalTrigMatch)
                matchRadio.Checked = true;
            else
                misMatchRadio.Checked = true;
            matchRadio.Enabled = !_readOnly;
            misMatchRadio.Enabled = !_readOnly;
        }

        public DigPatternTrigPanel(DAQAdapter daq)
            : this(daq, false)
        {
        }

        /// <summary>
        /// Handles all sixteen bit buttons, taking the bit index from the Tag string set in
        /// InitializeComponent, so bitBtn3 with Tag "3" drives bit 3. Checked or Unchecked enables
        /// the mask bit and writes 1 or 0 to the pattern. Indeterminate clears the mask bit and
        /// leaves the stored pattern bit unchanged.
        /// </summary>
        private void bitBtn_CheckStateChanged(object sender, EventArgs e)
        {
            var _chk = (CheckBox)sender;
            var _i = int.Parse(_chk.Tag.ToString());
            if (_chk != null)
            {
                switch (_chk.CheckState)
                {
                    case CheckState.Unchecked:
                        _chk.Text = "0";
                        _daq.DigitalTrigMaskBit[_i] = true;
                        _daq[_i] = false;
                        break;
                    case CheckState.Checked:
                        _chk.Text = "1";
                        _daq.DigitalTrigMaskBit[_i] = true;
                        _daq[_i] = true;
                        break;
                    case CheckState.Indeterminate:
                        _chk.Text = "X";
                        _daq.DigitalTrigMaskBit[_i] = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the All button's state onto every child whose Tag parses to a number from 0 to
        /// 15. Labels and radio buttons fail the cast, and allChk fails parsing on "ALL", so the
        /// two catch blocks skip them. Each assignment raises bitBtn_CheckStateChanged, and that
        /// handler is what writes to _daq.
        /// </summary>
        private void allChk_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox cb;
            int _i;
            cb = null;
            var cs = allChk.CheckState;
            Control c = null;
            foreach (Control _loopVariable in Controls)
            {
                c = _loopVariable;
                try
                {
                    cb = (CheckBox)c;
                    if (cb.Tag == null)
                        continue;
                    _i = int.Parse(cb.Tag.ToString());
                    if (_i > -1 & _i < 16)
                        cb.CheckState = cs;
                }
                catch (InvalidCastException)
                {
                }
                catch (FormatException)
                {
                }
            }
        }

        /// <summary>
        /// misMatchRadio has no handler of its own. Choosing it unchecks matchRadio, whose event
        /// then sets DigitalTrigMatch to false.
        /// </summary>
        private void matchRadio_CheckedChanged(object sender, EventArgs e)
        {
            _daq.DigitalTrigMatch = matchRadio.Checked;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal. The finally block
            // still disposes the base control if releasing the container throws.
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            matchRadio = new RadioButton();
            misMatchRadio = new RadioButton();
            label2 = new Label();
            label1 = new Label();
            bitBtn0 = new CheckBox();
            bitBtn1 = new CheckBox();
            bitBtn2 = new CheckBox();
            bitBtn3 = new CheckBox();
            bitBtn4 = new CheckBox();
            bitBtn5 = new CheckBox();
            bitBtn6 = new CheckBox();
            bitBtn7 = new CheckBox();
            bitBtn8 = new CheckBox();
            bitBtn9 = new CheckBox();
            bitBtn10 = new CheckBox();
            bitBtn11 = new CheckBox();
            bitBtn12 = new CheckBox();
            bitBtn13 = new CheckBox();
            bitBtn14 = new CheckBox();
            bitBtn15 = new CheckBox();
            label3 = new Label();
            label4 = new Label();
            allChk = new CheckBox();
            SuspendLayout();
            // 
            // matchRadio
            // 
            matchRadio.Location = new Point(70, -1);
            matchRadio.Name = "matchRadio";
            matchRadio.Size = new Size(125, 17);
            matchRadio.TabIndex = 0;
            matchRadio.TabStop = true;
            matchRadio.Text = "Equal to Pattern (==)";
            matchRadio.UseVisualStyleBackColor = true;
            matchRadio.CheckedChanged += matchRadio_CheckedChanged;
            // 
            // misMatchRadio
            // 
            misMatchRadio.Location = new Point(213, -1);
            misMatchRadio.Name = "misMatchRadio";
            misMatchRadio.Size = new Size(144, 17);
            misMatchRadio.TabIndex = 1;
            misMatchRadio.TabStop = true;
            misMatchRadio.Text = " Differ from Pattern (<>)";
            misMatchRadio.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Location = new Point(3, 0);
            label2.Name = "label2";
            label2.Size = new Size(60, 17);
            label2.TabIndex = 20;
            label2.Text = "Condition:";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Location = new Point(3, 42);
            label1.Name = "label1";
            label1.Size = new Size(60, 17);
            label1.TabIndex = 21;
            label1.Text = "Pattern:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bitBtn0
            // 
            bitBtn0.Appearance = Appearance.Button;
            bitBtn0.Location = new Point(347, 39);
            bitBtn0.Margin = new Padding(1);
            bitBtn0.Name = "bitBtn0";
            bitBtn0.Size = new Size(16, 21);
            bitBtn0.TabIndex = 3;
            bitBtn0.Tag = "0";
            bitBtn0.Text = "X";
            bitBtn0.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn0.ThreeState = true;
            bitBtn0.UseVisualStyleBackColor = true;
            bitBtn0.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn1
            // 
            bitBtn1.Appearance = Appearance.Button;
            bitBtn1.Location = new Point(330, 39);
            bitBtn1.Margin = new Padding(1);
            bitBtn1.Name = "bitBtn1";
            bitBtn1.Size = new Size(16, 21);
            bitBtn1.TabIndex = 4;
            bitBtn1.Tag = "1";
            bitBtn1.Text = "X";
            bitBtn1.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn1.ThreeState = true;
            bitBtn1.UseVisualStyleBackColor = true;
            bitBtn1.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn2
            // 
            bitBtn2.Appearance = Appearance.Button;
            bitBtn2.Location = new Point(313, 39);
            bitBtn2.Margin = new Padding(1);
            bitBtn2.Name = "bitBtn2";
            bitBtn2.Size = new Size(16, 21);
            bitBtn2.TabIndex = 5;
            bitBtn2.Tag = "2";
            bitBtn2.Text = "X";
            bitBtn2.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn2.ThreeState = true;
            bitBtn2.UseVisualStyleBackColor = true;
            bitBtn2.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn3
            // 
            bitBtn3.Appearance = Appearance.Button;
            bitBtn3.Location = new Point(296, 39);
            bitBtn3.Margin = new Padding(1);
            bitBtn3.Name = "bitBtn3";
            bitBtn3.Size = new Size(16, 21);
            bitBtn3.TabIndex = 6;
            bitBtn3.Tag = "3";
            bitBtn3.Text = "X";
            bitBtn3.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn3.ThreeState = true;
            bitBtn3.UseVisualStyleBackColor = true;
            bitBtn3.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn4
            // 
            bitBtn4.Appearance = Appearance.Button;
            bitBtn4.Location = new Point(271, 39);
            bitBtn4.Margin = new Padding(1);
            bitBtn4.Name = "bitBtn4";
            bitBtn4.Size = new Size(16, 21);
            bitBtn4.TabIndex = 7;
            bitBtn4.Tag = "4";
            bitBtn4.Text = "X";
            bitBtn4.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn4.ThreeState = true;
            bitBtn4.UseVisualStyleBackColor = true;
            bitBtn4.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn5
            // 
            bitBtn5.Appearance = Appearance.Button;
            bitBtn5.Location = new Point(254, 39);
            bitBtn5.Margin = new Padding(1);
            bitBtn5.Name = "bitBtn5";
            bitBtn5.Size = new Size(16, 21);
            bitBtn5.TabIndex = 8;
            bitBtn5.Tag = "5";
            bitBtn5.Text = "X";
            bitBtn5.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn5.ThreeState = true;
            bitBtn5.UseVisualStyleBackColor = true;
            bitBtn5.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn6
            // 
            bitBtn6.Appearance = Appearance.Button;
            bitBtn6.Location = new Point(237, 39);
            bitBtn6.Margin = new Padding(1);
            bitBtn6.Name = "bitBtn6";
            bitBtn6.Size = new Size(16, 21);
            bitBtn6.TabIndex = 9;
            bitBtn6.Tag = "6";
            bitBtn6.Text = "X";
            bitBtn6.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn6.ThreeState = true;
            bitBtn6.UseVisualStyleBackColor = true;
            bitBtn6.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn7
            // 
            bitBtn7.Appearance = Appearance.Button;
            bitBtn7.Location = new Point(220, 39);
            bitBtn7.Margin = new Padding(1);
            bitBtn7.Name = "bitBtn7";
            bitBtn7.Size = new Size(16, 21);
            bitBtn7.TabIndex = 10;
            bitBtn7.Tag = "7";
            bitBtn7.Text = "X";
            bitBtn7.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn7.ThreeState = true;
            bitBtn7.UseVisualStyleBackColor = true;
            bitBtn7.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn8
            // 
            bitBtn8.Appearance = Appearance.Button;
            bitBtn8.Location = new Point(195, 39);
            bitBtn8.Margin = new Padding(1);
            bitBtn8.Name = "bitBtn8";
            bitBtn8.Size = new Size(16, 21);
            bitBtn8.TabIndex = 11;
            bitBtn8.Tag = "8";
            bitBtn8.Text = "X";
            bitBtn8.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn8.ThreeState = true;
            bitBtn8.UseVisualStyleBackColor = true;
            bitBtn8.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn9
            // 
            bitBtn9.Appearance = Appearance.Button;
            bitBtn9.Location = new Point(178, 39);
            bitBtn9.Margin = new Padding(1);
            bitBtn9.Name = "bitBtn9";
            bitBtn9.Size = new Size(16, 21);
            bitBtn9.TabIndex = 12;
            bitBtn9.Tag = "9";
            bitBtn9.Text = "X";
            bitBtn9.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn9.ThreeState = true;
            bitBtn9.UseVisualStyleBackColor = true;
            bitBtn9.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn10
            // 
            bitBtn10.Appearance = Appearance.Button;
            bitBtn10.Location = new Point(161, 39);
            bitBtn10.Margin = new Padding(1);
            bitBtn10.Name = "bitBtn10";
            bitBtn10.Size = new Size(16, 21);
            bitBtn10.TabIndex = 13;
            bitBtn10.Tag = "10";
            bitBtn10.Text = "X";
            bitBtn10.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn10.ThreeState = true;
            bitBtn10.UseVisualStyleBackColor = true;
            bitBtn10.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn11
            // 
            bitBtn11.Appearance = Appearance.Button;
            bitBtn11.Location = new Point(144, 39);
            bitBtn11.Margin = new Padding(1);
            bitBtn11.Name = "bitBtn11";
            bitBtn11.Size = new Size(16, 21);
            bitBtn11.TabIndex = 14;
            bitBtn11.Tag = "11";
            bitBtn11.Text = "X";
            bitBtn11.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn11.ThreeState = true;
            bitBtn11.UseVisualStyleBackColor = true;
            bitBtn11.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn12
            // 
            bitBtn12.Appearance = Appearance.Button;
            bitBtn12.Location = new Point(119, 39);
            bitBtn12.Margin = new Padding(1);
            bitBtn12.Name = "bitBtn12";
            bitBtn12.Size = new Size(16, 21);
            bitBtn12.TabIndex = 15;
            bitBtn12.Tag = "12";
            bitBtn12.Text = "X";
            bitBtn12.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn12.ThreeState = true;
            bitBtn12.UseVisualStyleBackColor = true;
            bitBtn12.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn13
            // 
            bitBtn13.Appearance = Appearance.Button;
            bitBtn13.Location = new Point(102, 39);
            bitBtn13.Margin = new Padding(1);
            bitBtn13.Name = "bitBtn13";
            bitBtn13.Size = new Size(16, 21);
            bitBtn13.TabIndex = 16;
            bitBtn13.Tag = "13";
            bitBtn13.Text = "X";
            bitBtn13.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn13.ThreeState = true;
            bitBtn13.UseVisualStyleBackColor = true;
            bitBtn13.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn14
            // 
            bitBtn14.Appearance = Appearance.Button;
            bitBtn14.Location = new Point(85, 39);
            bitBtn14.Margin = new Padding(1);
            bitBtn14.Name = "bitBtn14";
            bitBtn14.Size = new Size(16, 21);
            bitBtn14.TabIndex = 17;
            bitBtn14.Tag = "14";
            bitBtn14.Text = "X";
            bitBtn14.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn14.ThreeState = true;
            bitBtn14.UseVisualStyleBackColor = true;
            bitBtn14.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // bitBtn15
            // 
            bitBtn15.Appearance = Appearance.Button;
            bitBtn15.Location = new Point(68, 39);
            bitBtn15.Margin = new Padding(1);
            bitBtn15.Name = "bitBtn15";
            bitBtn15.Size = new Size(16, 21);
            bitBtn15.TabIndex = 18;
            bitBtn15.Tag = "15";
            bitBtn15.Text = "X";
            bitBtn15.TextAlign = ContentAlignment.MiddleCenter;
            bitBtn15.ThreeState = true;
            bitBtn15.UseVisualStyleBackColor = true;
            bitBtn15.CheckStateChanged += bitBtn_CheckStateChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(350, 25);
            label3.Name = "label3";
            label3.Size = new Size(13, 13);
            label3.TabIndex = 20;
            label3.Text = "0";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(65, 25);
            label4.Name = "label4";
            label4.Size = new Size(19, 13);
            label4.TabIndex = 22;
            label4.Text = "15";
            // 
            // allChk
            // 
            allChk.Appearance = Appearance.Button;
            allChk.Location = new Point(369, 39);
            allChk.Name = "allChk";
            allChk.Size = new Size(30, 21);
            allChk.TabIndex = 2;
            allChk.Tag = "ALL";
            allChk.Text = "All";
            allChk.TextAlign = ContentAlignment.MiddleCenter;
            allChk.ThreeState = true;
            allChk.UseVisualStyleBackColor = true;
            allChk.CheckStateChanged += allChk_CheckStateChanged;
            // 
            // DigPatternTrigPanel
            // 
            Controls.Add(allChk);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(bitBtn15);
            Controls.Add(bitBtn14);
            Controls.Add(bitBtn11);
            Controls.Add(bitBtn10);
            Controls.Add(bitBtn7);
            Controls.Add(bitBtn13);
            Controls.Add(bitBtn6);
            Controls.Add(bitBtn9);
            Controls.Add(bitBtn3);
            Controls.Add(bitBtn12);
            Controls.Add(bitBtn5);
            Controls.Add(bitBtn8);
            Controls.Add(bitBtn2);
            Controls.Add(bitBtn4);
            Controls.Add(bitBtn1);
            Controls.Add(bitBtn0);
            Controls.Add(label1);
            Controls.Add(matchRadio);
            Controls.Add(misMatchRadio);
            Controls.Add(label2);
            Name = "DigPatternTrigPanel";
            Size = new Size(550, 150);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
