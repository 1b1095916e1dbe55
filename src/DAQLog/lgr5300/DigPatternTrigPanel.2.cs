/*
 * Edits a 16-bit digital trigger pattern on a DAQAdapter. Each three-state bit button sets that
 * bit's mask and level, and the All button pushes its state to every bit button. The condition
 * radios choose whether the trigger fires on match or mismatch. The event handlers write changes
 * straight to _daq, so _daq must be assigned before the user touches the panel.
 */
using System;
using System.Windows.Forms;
using galsaren.lgr5300;

namespace DAQLog.lgr5300
{
    public class DigPatternTrigPanel : UserControl
    {
        /// <summary>
        /// Receives every mask, level and match setting, and each handler dereferences it without a
        /// null check.
        /// </summary>
        private galsaren.lgr5300.DAQAdapter _daq;
        private bool _readOnly = false;
        private RadioButton matchRadio;
        private RadioButton misMatchRadio;
        private Label label2;
        private Label label1;
        private CheckBox bitBtn0;
        private CheckBox bitBtn1;
        private CheckBox bitBtn2;
        private CheckBox bitBtn3;
        private CheckBox bitBtn4;
        private CheckBox bitBtn5;
        private CheckBox bitBtn6;
        private CheckBox bitBtn7;
        private CheckBox bitBtn8;
        private CheckBox bitBtn9;
        private CheckBox bitBtn10;
        private CheckBox bitBtn11;
        private CheckBox bitBtn12;
        private CheckBox bitBtn13;
        private CheckBox bitBtn14;
        private CheckBox bitBtn15;
        private Label label3;
        private Label label4;
        private CheckBox allChk;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.matchRadio = new System.Windows.Forms.RadioButton();
            this.misMatchRadio = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bitBtn0 = new System.Windows.Forms.CheckBox();
            this.bitBtn1 = new System.Windows.Forms.CheckBox();
            this.bitBtn2 = new System.Windows.Forms.CheckBox();
            this.bitBtn3 = new System.Windows.Forms.CheckBox();
            this.bitBtn4 = new System.Windows.Forms.CheckBox();
            this.bitBtn5 = new System.Windows.Forms.CheckBox();
            this.bitBtn6 = new System.Windows.Forms.CheckBox();
            this.bitBtn7 = new System.Windows.Forms.CheckBox();
            this.bitBtn8 = new System.Windows.Forms.CheckBox();
            this.bitBtn9 = new System.Windows.Forms.CheckBox();
            this.bitBtn10 = new System.Windows.Forms.CheckBox();
            this.bitBtn11 = new System.Windows.Forms.CheckBox();
            this.bitBtn12 = new System.Windows.Forms.CheckBox();
            this.bitBtn13 = new System.Windows.Forms.CheckBox();
            this.bitBtn14 = new System.Windows.Forms.CheckBox();
            this.bitBtn15 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.allChk = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // matchRadio
            // 
            this.matchRadio.Location = new System.Drawing.Point(70, -1);
            this.matchRadio.Name = "matchRadio";
            this.matchRadio.Size = new System.Drawing.Size(125, 17);
            this.matchRadio.TabIndex = 4;
            this.matchRadio.TabStop = true;
            this.matchRadio.Text = "Equal to Pattern (==)";
            this.matchRadio.UseVisualStyleBackColor = true;
            this.matchRadio.CheckedChanged += new System.EventHandler(this.matchRadio_CheckedChanged);
            // 
            // misMatchRadio
            // 
            this.misMatchRadio.Location = new System.Drawing.Point(213, -1);
            this.misMatchRadio.Name = "misMatchRadio";
            this.misMatchRadio.Size = new System.Drawing.Size(144, 17);
            this.misMatchRadio.TabIndex = 5;
            this.misMatchRadio.TabStop = true;
            this.misMatchRadio.Text = " Differ from Pattern (<>)";
            this.misMatchRadio.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Condition:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Pattern:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bitBtn0
            // 
            this.bitBtn0.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn0.Location = new System.Drawing.Point(347, 39);
            this.bitBtn0.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn0.Name = "bitBtn0";
            this.bitBtn0.Size = new System.Drawing.Size(16, 21);
            this.bitBtn0.TabIndex = 10;
            this.bitBtn0.Tag = "0";
            this.bitBtn0.Text = "X";
            this.bitBtn0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn0.ThreeState = true;
            this.bitBtn0.UseVisualStyleBackColor = true;
            this.bitBtn0.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn1
            // 
            this.bitBtn1.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn1.Location = new System.Drawing.Point(330, 39);
            this.bitBtn1.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn1.Name = "bitBtn1";
            this.bitBtn1.Size = new System.Drawing.Size(16, 21);
            this.bitBtn1.TabIndex = 10;
            this.bitBtn1.Tag = "1";
            this.bitBtn1.Text = "X";
            this.bitBtn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn1.ThreeState = true;
            this.bitBtn1.UseVisualStyleBackColor = true;
            this.bitBtn1.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn2
            // 
            this.bitBtn2.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn2.Location = new System.Drawing.Point(313, 39);
            this.bitBtn2.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn2.Name = "bitBtn2";
            this.bitBtn2.Size = new System.Drawing.Size(16, 21);
            this.bitBtn2.TabIndex = 10;
            this.bitBtn2.Tag = "2";
            this.bitBtn2.Text = "X";
            this.bitBtn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn2.ThreeState = true;
            this.bitBtn2.UseVisualStyleBackColor = true;
            this.bitBtn2.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn3
            // 
            this.bitBtn3.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn3.Location = new System.Drawing.Point(296, 39);
            this.bitBtn3.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn3.Name = "bitBtn3";
            this.bitBtn3.Size = new System.Drawing.Size(16, 21);
            this.bitBtn3.TabIndex = 10;
            this.bitBtn3.Tag = "3";
            this.bitBtn3.Text = "X";
            this.bitBtn3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn3.ThreeState = true;
            this.bitBtn3.UseVisualStyleBackColor = true;
            this.bitBtn3.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn4
            // 
            this.bitBtn4.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn4.Location = new System.Drawing.Point(271, 39);
            this.bitBtn4.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn4.Name = "bitBtn4";
            this.bitBtn4.Size = new System.Drawing.Size(16, 21);
            this.bitBtn4.TabIndex = 10;
            this.bitBtn4.Tag = "4";
            this.bitBtn4.Text = "X";
            this.bitBtn4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn4.ThreeState = true;
            this.bitBtn4.UseVisualStyleBackColor = true;
            this.bitBtn4.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn5
            // 
            this.bitBtn5.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn5.Location = new System.Drawing.Point(254, 39);
            this.bitBtn5.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn5.Name = "bitBtn5";
            this.bitBtn5.Size = new System.Drawing.Size(16, 21);
            this.bitBtn5.TabIndex = 10;
            this.bitBtn5.Tag = "5";
            this.bitBtn5.Text = "X";
            this.bitBtn5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn5.ThreeState = true;
            this.bitBtn5.UseVisualStyleBackColor = true;
            this.bitBtn5.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn6
            // 
            this.bitBtn6.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn6.Location = new System.Drawing.Point(237, 39);
            this.bitBtn6.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn6.Name = "bitBtn6";
            this.bitBtn6.Size = new System.Drawing.Size(16, 21);
            this.bitBtn6.TabIndex = 10;
            this.bitBtn6.Tag = "6";
            this.bitBtn6.Text = "X";
            this.bitBtn6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn6.ThreeState = true;
            this.bitBtn6.UseVisualStyleBackColor = true;
            this.bitBtn6.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn7
            // 
            this.bitBtn7.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn7.Location = new System.Drawing.Point(220, 39);
            this.bitBtn7.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn7.Name = "bitBtn7";
            this.bitBtn7.Size = new System.Drawing.Size(16, 21);
            this.bitBtn7.TabIndex = 10;
            this.bitBtn7.Tag = "7";
            this.bitBtn7.Text = "X";
            this.bitBtn7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn7.ThreeState = true;
            this.bitBtn7.UseVisualStyleBackColor = true;
            this.bitBtn7.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn8
            // 
            this.bitBtn8.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn8.Location = new System.Drawing.Point(195, 39);
            this.bitBtn8.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn8.Name = "bitBtn8";
            this.bitBtn8.Size = new System.Drawing.Size(16, 21);
            this.bitBtn8.TabIndex = 10;
            this.bitBtn8.Tag = "8";
            this.bitBtn8.Text = "X";
            this.bitBtn8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn8.ThreeState = true;
            this.bitBtn8.UseVisualStyleBackColor = true;
            this.bitBtn8.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn9
            // 
            this.bitBtn9.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn9.Location = new System.Drawing.Point(178, 39);
            this.bitBtn9.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn9.Name = "bitBtn9";
            this.bitBtn9.Size = new System.Drawing.Size(16, 21);
            this.bitBtn9.TabIndex = 10;
            this.bitBtn9.Tag = "9";
            this.bitBtn9.Text = "X";
            this.bitBtn9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn9.ThreeState = true;
            this.bitBtn9.UseVisualStyleBackColor = true;
            this.bitBtn9.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn10
            // 
            this.bitBtn10.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn10.Location = new System.Drawing.Point(161, 39);
            this.bitBtn10.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn10.Name = "bitBtn10";
            this.bitBtn10.Size = new System.Drawing.Size(16, 21);
            this.bitBtn10.TabIndex = 10;
            this.bitBtn10.Tag = "10";
            this.bitBtn10.Text = "X";
            this.bitBtn10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn10.ThreeState = true;
            this.bitBtn10.UseVisualStyleBackColor = true;
            this.bitBtn10.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn11
            // 
            this.bitBtn11.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn11.Location = new System.Drawing.Point(144, 39);
            this.bitBtn11.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn11.Name = "bitBtn11";
            this.bitBtn11.Size = new System.Drawing.Size(16, 21);
            this.bitBtn11.TabIndex = 10;
            this.bitBtn11.Tag = "11";
            this.bitBtn11.Text = "X";
            this.bitBtn11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn11.ThreeState = true;
            this.bitBtn11.UseVisualStyleBackColor = true;
            this.bitBtn11.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn12
            // 
            this.bitBtn12.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn12.Location = new System.Drawing.Point(119, 39);
            this.bitBtn12.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn12.Name = "bitBtn12";
            this.bitBtn12.Size = new System.Drawing.Size(16, 21);
            this.bitBtn12.TabIndex = 10;
            this.bitBtn12.Tag = "12";
            this.bitBtn12.Text = "X";
            this.bitBtn12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn12.ThreeState = true;
            this.bitBtn12.UseVisualStyleBackColor = true;
            this.bitBtn12.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn13
            // 
            this.bitBtn13.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn13.Location = new System.Drawing.Point(102, 39);
            this.bitBtn13.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn13.Name = "bitBtn13";
            this.bitBtn13.Size = new System.Drawing.Size(16, 21);
            this.bitBtn13.TabIndex = 10;
            this.bitBtn13.Tag = "13";
            this.bitBtn13.Text = "X";
            this.bitBtn13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn13.ThreeState = true;
            this.bitBtn13.UseVisualStyleBackColor = true;
            this.bitBtn13.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn14
            // 
            this.bitBtn14.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn14.Location = new System.Drawing.Point(85, 39);
            this.bitBtn14.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn14.Name = "bitBtn14";
            this.bitBtn14.Size = new System.Drawing.Size(16, 21);
            this.bitBtn14.TabIndex = 10;
            this.bitBtn14.Tag = "14";
            this.bitBtn14.Text = "X";
            this.bitBtn14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn14.ThreeState = true;
            this.bitBtn14.UseVisualStyleBackColor = true;
            this.bitBtn14.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // bitBtn15
            // 
            this.bitBtn15.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn15.Location = new System.Drawing.Point(68, 39);
            this.bitBtn15.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn15.Name = "bitBtn15";
            this.bitBtn15.Size = new System.Drawing.Size(16, 21);
            this.bitBtn15.TabIndex = 10;
            this.bitBtn15.Tag = "15";
            this.bitBtn15.Text = "X";
            this.bitBtn15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn15.ThreeState = true;
            this.bitBtn15.UseVisualStyleBackColor = true;
            this.bitBtn15.CheckStateChanged += new System.EventHandler(this.bitBtn_CheckStateChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(350, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(65, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "15";
            // 
            // allChk
            // 
            this.allChk.Appearance = System.Windows.Forms.Appearance.Button;
            this.allChk.Location = new System.Drawing.Point(369, 39);
            this.allChk.Name = "allChk";
            this.allChk.Size = new System.Drawing.Size(30, 21);
            this.allChk.TabIndex = 13;
            this.allChk.Tag = "ALL";
            this.allChk.Text = "All";
            this.allChk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.allChk.ThreeState = true;
            this.allChk.UseVisualStyleBackColor = true;
            this.allChk.CheckStateChanged += new System.EventHandler(this.allChk_CheckStateChanged);
            // 
            // DigPatternTrigPanel
            // 
            this.Controls.Add(this.allChk);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bitBtn15);
            this.Controls.Add(this.bitBtn14);
            this.Controls.Add(this.bitBtn11);
            this.Controls.Add(this.bitBtn10);
            this.Controls.Add(this.bitBtn7);
            this.Controls.Add(this.bitBtn13);
            this.Controls.Add(this.bitBtn6);
            this.Controls.Add(this.bitBtn9);
            this.Controls.Add(this.bitBtn3);
            this.Controls.Add(this.bitBtn12);
            this.Controls.Add(this.bitBtn5);
            this.Controls.Add(this.bitBtn8);
            this.Controls.Add(this.bitBtn2);
            this.Controls.Add(this.bitBtn4);
            this.Controls.Add(this.bitBtn1);
            this.Controls.Add(this.bitBtn0);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.matchRadio);
            this.Controls.Add(this.misMatchRadio);
            this.Controls.Add(this.label2);
            this.Name = "DigPatternTrigPanel";
            this.Size = new System.Drawing.Size(550, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        //***** Private method - Mask Checkbox Changed
        private void bitBtn_CheckStateChanged(object sender, System.EventArgs e)
        {
            CheckBox b = null;
            b = (CheckBox)sender;
            // The Tag holds the bit index as text, so bitBtn12 carries "12" and one handler serves
            // all sixteen buttons. Bit 0 sits rightmost on screen and bit 15 leftmost.
            int bit = int.Parse(b.Tag.ToString());
            if (b != null)
            {
                switch (b.CheckState)
                {
                    // Unchecked and Checked both put the bit in the mask and differ only in the
                    // required level written through the indexer: false for 0, true for 1.
                    case CheckState.Unchecked:
                        {
                            b.Text = "0";
                            _daq.set_DigitalTrigMaskBit(bit, true);
                            _daq[bit] = false;
                            break;
                        }
                    case CheckState.Checked:
                        {
                            b.Text = "1";
                            _daq.set_DigitalTrigMaskBit(bit, true);
                            _daq[bit] = true;
                            break;
                        }
                    // Indeterminate drops the bit from the mask so it becomes a don't-care, and
                    // the level stored for it is left unchanged.
                    case CheckState.Indeterminate:
                        {
                            b.Text = "X";
                            _daq.set_DigitalTrigMaskBit(bit, false); 
                            break;
                        }
                    default:
                        break;
                }
            }
        }
        //***** Private method - All button Checkbox Changed
        private void allChk_CheckStateChanged(object sender, System.EventArgs e)
        {
            CheckBox chk = null;
            // Labels and radio buttons fail the cast, and allChk's own "ALL" tag fails parsing.
            // Both exceptions are swallowed, so only the sixteen bit buttons are changed.
            foreach (Control ctl in this.Controls)
            {
                try
                {
                    chk = (CheckBox)ctl;
                    if (chk.Tag != null)
                    {
                        int bit = int.Parse(chk.Tag.ToString());
                        if (bit > -1 && bit < 16)
                        {
                            // When the state actually changes, setting CheckState raises that
                            // button's CheckStateChanged, so bitBtn_CheckStateChanged updates the
                            // adapter for each affected bit.
                            chk.CheckState = this.allChk.CheckState;
                        }
                    }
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
        /// misMatchRadio has no handler of its own; selecting it unchecks matchRadio in the same
        /// container, which runs this with false.
        /// </summary>
        private void matchRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            _daq.DigitalTrigMatch = this.matchRadio.Checked;
        }
    }
}
