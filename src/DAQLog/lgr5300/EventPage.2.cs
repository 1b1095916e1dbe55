/*
 * A WinForms user control that edits which events trigger logging and writes each choice straight
 * into the EventAdapter held in ea. InitializeComponent builds one group box holding three event
 * checkboxes, two radio buttons for state change or pattern match, sixteen three-state bit buttons
 * and an All button. EventPage_Load then attaches every handler. Turning on the digital event
 * checkbox enables the radio buttons, and selecting pattern match enables the bit buttons. Each
 * bit button sets one mask bit and one pattern bit in the adapter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using galsaren.lgr5300;


namespace DAQLog.lgr5300
{
    public class EventPage : UserControl
    {
        /// <summary>
        /// Adapter that receives every setting. The handlers dereference it without a null check,
        /// so it must be assigned before any wired control changes.
        /// </summary>
        EventAdapter ea;
        private bool _readOnly = false;
                
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the adapter along with the designer components, so the page owns ea once it is
        /// set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (ea != null)
                {
                    ea.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Form initialization
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.allChk = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bitBtn15 = new System.Windows.Forms.CheckBox();
            this.bitBtn14 = new System.Windows.Forms.CheckBox();
            this.bitBtn11 = new System.Windows.Forms.CheckBox();
            this.bitBtn10 = new System.Windows.Forms.CheckBox();
            this.bitBtn7 = new System.Windows.Forms.CheckBox();
            this.bitBtn13 = new System.Windows.Forms.CheckBox();
            this.bitBtn6 = new System.Windows.Forms.CheckBox();
            this.bitBtn9 = new System.Windows.Forms.CheckBox();
            this.bitBtn3 = new System.Windows.Forms.CheckBox();
            this.bitBtn12 = new System.Windows.Forms.CheckBox();
            this.bitBtn5 = new System.Windows.Forms.CheckBox();
            this.bitBtn8 = new System.Windows.Forms.CheckBox();
            this.bitBtn2 = new System.Windows.Forms.CheckBox();
            this.bitBtn4 = new System.Windows.Forms.CheckBox();
            this.bitBtn1 = new System.Windows.Forms.CheckBox();
            this.bitBtn0 = new System.Windows.Forms.CheckBox();
            this.patternMatchRadio = new System.Windows.Forms.RadioButton();
            this.stateChangeRadio = new System.Windows.Forms.RadioButton();
            this.digEventCheckBox = new System.Windows.Forms.CheckBox();
            this.scanTriggerCheckBox = new System.Windows.Forms.CheckBox();
            this.btnPressEventCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.allChk);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.bitBtn15);
            this.groupBox1.Controls.Add(this.bitBtn14);
            this.groupBox1.Controls.Add(this.bitBtn11);
            this.groupBox1.Controls.Add(this.bitBtn10);
            this.groupBox1.Controls.Add(this.bitBtn7);
            this.groupBox1.Controls.Add(this.bitBtn13);
            this.groupBox1.Controls.Add(this.bitBtn6);
            this.groupBox1.Controls.Add(this.bitBtn9);
            this.groupBox1.Controls.Add(this.bitBtn3);
            this.groupBox1.Controls.Add(this.bitBtn12);
            this.groupBox1.Controls.Add(this.bitBtn5);
            this.groupBox1.Controls.Add(this.bitBtn8);
            this.groupBox1.Controls.Add(this.bitBtn2);
            this.groupBox1.Controls.Add(this.bitBtn4);
            this.groupBox1.Controls.Add(this.bitBtn1);
            this.groupBox1.Controls.Add(this.bitBtn0);
            this.groupBox1.Controls.Add(this.patternMatchRadio);
            this.groupBox1.Controls.Add(this.stateChangeRadio);
            this.groupBox1.Controls.Add(this.digEventCheckBox);
            this.groupBox1.Controls.Add(this.scanTriggerCheckBox);
            this.groupBox1.Controls.Add(this.btnPressEventCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(17, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(429, 186);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Log Events";
            // 
            // allChk
            // 
            this.allChk.Appearance = System.Windows.Forms.Appearance.Button;
            this.allChk.Location = new System.Drawing.Point(352, 138);
            this.allChk.Name = "allChk";
            this.allChk.Size = new System.Drawing.Size(30, 21);
            this.allChk.TabIndex = 33;
            this.allChk.Tag = "ALL";
            this.allChk.Text = "All";
            this.allChk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.allChk.ThreeState = true;
            this.allChk.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "15";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(333, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "0";
            // 
            // bitBtn15
            // 
            this.bitBtn15.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn15.Location = new System.Drawing.Point(51, 138);
            this.bitBtn15.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn15.Name = "bitBtn15";
            this.bitBtn15.Size = new System.Drawing.Size(16, 21);
            this.bitBtn15.TabIndex = 26;
            this.bitBtn15.Tag = "15";
            this.bitBtn15.Text = "X";
            this.bitBtn15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn15.ThreeState = true;
            this.bitBtn15.UseVisualStyleBackColor = true;
            // 
            // bitBtn14
            // 
            this.bitBtn14.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn14.Location = new System.Drawing.Point(68, 138);
            this.bitBtn14.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn14.Name = "bitBtn14";
            this.bitBtn14.Size = new System.Drawing.Size(16, 21);
            this.bitBtn14.TabIndex = 25;
            this.bitBtn14.Tag = "14";
            this.bitBtn14.Text = "X";
            this.bitBtn14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn14.ThreeState = true;
            this.bitBtn14.UseVisualStyleBackColor = true;
            // 
            // bitBtn11
            // 
            this.bitBtn11.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn11.Location = new System.Drawing.Point(127, 138);
            this.bitBtn11.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn11.Name = "bitBtn11";
            this.bitBtn11.Size = new System.Drawing.Size(16, 21);
            this.bitBtn11.TabIndex = 24;
            this.bitBtn11.Tag = "11";
            this.bitBtn11.Text = "X";
            this.bitBtn11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn11.ThreeState = true;
            this.bitBtn11.UseVisualStyleBackColor = true;
            // 
            // bitBtn10
            // 
            this.bitBtn10.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn10.Location = new System.Drawing.Point(144, 138);
            this.bitBtn10.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn10.Name = "bitBtn10";
            this.bitBtn10.Size = new System.Drawing.Size(16, 21);
            this.bitBtn10.TabIndex = 27;
            this.bitBtn10.Tag = "10";
            this.bitBtn10.Text = "X";
            this.bitBtn10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn10.ThreeState = true;
            this.bitBtn10.UseVisualStyleBackColor = true;
            // 
            // bitBtn7
            // 
            this.bitBtn7.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn7.Location = new System.Drawing.Point(203, 138);
            this.bitBtn7.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn7.Name = "bitBtn7";
            this.bitBtn7.Size = new System.Drawing.Size(16, 21);
            this.bitBtn7.TabIndex = 30;
            this.bitBtn7.Tag = "7";
            this.bitBtn7.Text = "X";
            this.bitBtn7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn7.ThreeState = true;
            this.bitBtn7.UseVisualStyleBackColor = true;
            // 
            // bitBtn13
            // 
            this.bitBtn13.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn13.Location = new System.Drawing.Point(85, 138);
            this.bitBtn13.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn13.Name = "bitBtn13";
            this.bitBtn13.Size = new System.Drawing.Size(16, 21);
            this.bitBtn13.TabIndex = 29;
            this.bitBtn13.Tag = "13";
            this.bitBtn13.Text = "X";
            this.bitBtn13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn13.ThreeState = true;
            this.bitBtn13.UseVisualStyleBackColor = true;
            // 
            // bitBtn6
            // 
            this.bitBtn6.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn6.Location = new System.Drawing.Point(220, 138);
            this.bitBtn6.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn6.Name = "bitBtn6";
            this.bitBtn6.Size = new System.Drawing.Size(16, 21);
            this.bitBtn6.TabIndex = 28;
            this.bitBtn6.Tag = "6";
            this.bitBtn6.Text = "X";
            this.bitBtn6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn6.ThreeState = true;
            this.bitBtn6.UseVisualStyleBackColor = true;
            // 
            // bitBtn9
            // 
            this.bitBtn9.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn9.Location = new System.Drawing.Point(161, 138);
            this.bitBtn9.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn9.Name = "bitBtn9";
            this.bitBtn9.Size = new System.Drawing.Size(16, 21);
            this.bitBtn9.TabIndex = 17;
            this.bitBtn9.Tag = "9";
            this.bitBtn9.Text = "X";
            this.bitBtn9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn9.ThreeState = true;
            this.bitBtn9.UseVisualStyleBackColor = true;
            // 
            // bitBtn3
            // 
            this.bitBtn3.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn3.Location = new System.Drawing.Point(279, 138);
            this.bitBtn3.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn3.Name = "bitBtn3";
            this.bitBtn3.Size = new System.Drawing.Size(16, 21);
            this.bitBtn3.TabIndex = 18;
            this.bitBtn3.Tag = "3";
            this.bitBtn3.Text = "X";
            this.bitBtn3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn3.ThreeState = true;
            this.bitBtn3.UseVisualStyleBackColor = true;
            // 
            // bitBtn12
            // 
            this.bitBtn12.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn12.Location = new System.Drawing.Point(102, 138);
            this.bitBtn12.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn12.Name = "bitBtn12";
            this.bitBtn12.Size = new System.Drawing.Size(16, 21);
            this.bitBtn12.TabIndex = 15;
            this.bitBtn12.Tag = "12";
            this.bitBtn12.Text = "X";
            this.bitBtn12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn12.ThreeState = true;
            this.bitBtn12.UseVisualStyleBackColor = true;
            // 
            // bitBtn5
            // 
            this.bitBtn5.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn5.Location = new System.Drawing.Point(237, 138);
            this.bitBtn5.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn5.Name = "bitBtn5";
            this.bitBtn5.Size = new System.Drawing.Size(16, 21);
            this.bitBtn5.TabIndex = 16;
            this.bitBtn5.Tag = "5";
            this.bitBtn5.Text = "X";
            this.bitBtn5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn5.ThreeState = true;
            this.bitBtn5.UseVisualStyleBackColor = true;
            // 
            // bitBtn8
            // 
            this.bitBtn8.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn8.Location = new System.Drawing.Point(178, 138);
            this.bitBtn8.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn8.Name = "bitBtn8";
            this.bitBtn8.Size = new System.Drawing.Size(16, 21);
            this.bitBtn8.TabIndex = 19;
            this.bitBtn8.Tag = "8";
            this.bitBtn8.Text = "X";
            this.bitBtn8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn8.ThreeState = true;
            this.bitBtn8.UseVisualStyleBackColor = true;
            // 
            // bitBtn2
            // 
            this.bitBtn2.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn2.Location = new System.Drawing.Point(296, 138);
            this.bitBtn2.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn2.Name = "bitBtn2";
            this.bitBtn2.Size = new System.Drawing.Size(16, 21);
            this.bitBtn2.TabIndex = 22;
            this.bitBtn2.Tag = "2";
            this.bitBtn2.Text = "X";
            this.bitBtn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn2.ThreeState = true;
            this.bitBtn2.UseVisualStyleBackColor = true;
            // 
            // bitBtn4
            // 
            this.bitBtn4.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn4.Location = new System.Drawing.Point(254, 138);
            this.bitBtn4.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn4.Name = "bitBtn4";
            this.bitBtn4.Size = new System.Drawing.Size(16, 21);
            this.bitBtn4.TabIndex = 23;
            this.bitBtn4.Tag = "4";
            this.bitBtn4.Text = "X";
            this.bitBtn4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn4.ThreeState = true;
            this.bitBtn4.UseVisualStyleBackColor = true;
            // 
            // bitBtn1
            // 
            this.bitBtn1.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn1.Location = new System.Drawing.Point(313, 138);
            this.bitBtn1.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn1.Name = "bitBtn1";
            this.bitBtn1.Size = new System.Drawing.Size(16, 21);
            this.bitBtn1.TabIndex = 20;
            this.bitBtn1.Tag = "1";
            this.bitBtn1.Text = "X";
            this.bitBtn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn1.ThreeState = true;
            this.bitBtn1.UseVisualStyleBackColor = true;
            // 
            // bitBtn0
            // 
            this.bitBtn0.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitBtn0.Location = new System.Drawing.Point(330, 138);
            this.bitBtn0.Margin = new System.Windows.Forms.Padding(1);
            this.bitBtn0.Name = "bitBtn0";
            this.bitBtn0.Size = new System.Drawing.Size(16, 21);
            this.bitBtn0.TabIndex = 21;
            this.bitBtn0.Tag = "0";
            this.bitBtn0.Text = "X";
            this.bitBtn0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitBtn0.ThreeState = true;
            this.bitBtn0.UseVisualStyleBackColor = true;
            // 
            // patternMatchRadio
            // 
            this.patternMatchRadio.AutoSize = true;
            this.patternMatchRadio.Location = new System.Drawing.Point(150, 102);
            this.patternMatchRadio.Name = "patternMatchRadio";
            this.patternMatchRadio.Size = new System.Drawing.Size(92, 17);
            this.patternMatchRadio.TabIndex = 1;
            this.patternMatchRadio.TabStop = true;
            this.patternMatchRadio.Text = "Pattern Match";
            this.patternMatchRadio.UseVisualStyleBackColor = true;
            // 
            // stateChangeRadio
            // 
            this.stateChangeRadio.AutoSize = true;
            this.stateChangeRadio.Location = new System.Drawing.Point(54, 102);
            this.stateChangeRadio.Name = "stateChangeRadio";
            this.stateChangeRadio.Size = new System.Drawing.Size(90, 17);
            this.stateChangeRadio.TabIndex = 1;
            this.stateChangeRadio.TabStop = true;
            this.stateChangeRadio.Text = "State Change";
            this.stateChangeRadio.UseVisualStyleBackColor = true;
            // 
            // digEventCheckBox
            // 
            this.digEventCheckBox.AutoSize = true;
            this.digEventCheckBox.Location = new System.Drawing.Point(29, 78);
            this.digEventCheckBox.Name = "digEventCheckBox";
            this.digEventCheckBox.Size = new System.Drawing.Size(103, 17);
            this.digEventCheckBox.TabIndex = 0;
            this.digEventCheckBox.Text = "On Digital Event";
            this.digEventCheckBox.UseVisualStyleBackColor = true;
            // 
            // scanTriggerCheckBox
            // 
            this.scanTriggerCheckBox.AutoSize = true;
            this.scanTriggerCheckBox.Location = new System.Drawing.Point(29, 55);
            this.scanTriggerCheckBox.Name = "scanTriggerCheckBox";
            this.scanTriggerCheckBox.Size = new System.Drawing.Size(104, 17);
            this.scanTriggerCheckBox.TabIndex = 0;
            this.scanTriggerCheckBox.Text = "On Scan Trigger";
            this.scanTriggerCheckBox.UseVisualStyleBackColor = true;
            // 
            // btnPressEventCheckBox
            // 
            this.btnPressEventCheckBox.AutoSize = true;
            this.btnPressEventCheckBox.Location = new System.Drawing.Point(29, 32);
            this.btnPressEventCheckBox.Name = "btnPressEventCheckBox";
            this.btnPressEventCheckBox.Size = new System.Drawing.Size(134, 17);
            this.btnPressEventCheckBox.TabIndex = 0;
            this.btnPressEventCheckBox.Text = "On Event Button Press";
            this.btnPressEventCheckBox.UseVisualStyleBackColor = true;
            // 
            // EventPage
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "EventPage";
            this.Size = new System.Drawing.Size(500, 300);
            this.Load += new System.EventHandler(this.EventPage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Copies the checkbox state directly to the adapter. There is no enabling logic; the scan
        /// trigger handler below works the same way.
        /// </summary>
        private void btnPressEventCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ea.OnButtonPress = btnPressEventCheckBox.Checked;
        }

        private void scanTriggerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ea.OnTrigger = scanTriggerCheckBox.Checked;
        }

        /// <summary>
        /// When the box is checked, the radio buttons are restored from the adapter's flags.
        /// Setting stateChangeRadio first matters: if OnDigitalChange is true, its handler clears
        /// OnPatternMatch before the pattern match radio is read.
        /// </summary>
        private void digEventCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (digEventCheckBox.Checked)
            {
                stateChangeRadio.Enabled = true;
                stateChangeRadio.Checked = ea.OnDigitalChange;

                patternMatchRadio.Enabled = true;
                patternMatchRadio.Checked = ea.OnPatternMatch;

                // If neither flag was set, state change is the default. Checking that radio fires
                // its handler, which sets OnDigitalChange to true because the digital box is now
                // checked.
                if (!ea.OnDigitalChange && !ea.OnPatternMatch)
                    stateChangeRadio.Checked = true;
            }
            else
            {
                stateChangeRadio.Enabled = false;
                ea.OnDigitalChange = false;

                patternMatchRadio.Enabled = false;
                ea.OnPatternMatch = false;
                // Called directly because disabling the radio button may not change its Checked
                // state. Without this call, no CheckedChanged event would fire, and the bit
                // buttons and All would stay enabled.
                patternMatchRadio_CheckChanged(patternMatchRadio, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The two modes are exclusive, so selecting state change clears pattern match.
        /// OnDigitalChange follows the digital box, so a radio selected while that box is off
        /// leaves the flag false.
        /// </summary>
        private void stateChangeRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (stateChangeRadio.Checked)
            {
                ea.OnDigitalChange = digEventCheckBox.Checked;
                ea.OnPatternMatch = false;
            }
            else
            {
                ea.OnDigitalChange = false;
            }
        }

        /// <summary>
        /// Pattern matching is active only when both the digital box and this radio are checked.
        /// The same result decides whether the bit buttons can be edited.
        /// </summary>
        private void patternMatchRadio_CheckChanged(object sender, EventArgs e)
        {
            bool enabled = (digEventCheckBox.Checked && patternMatchRadio.Checked);
            if (enabled)
            {
                ea.OnPatternMatch = enabled;
                ea.OnDigitalChange = false;
            }
            else
            {
                ea.OnPatternMatch = false;
            }

            // allChk is handled on its own because its Tag "ALL" fails the numeric parse in the
            // loop below.
            this.allChk.Enabled = enabled;
            
            // Bit buttons are recognised by an exact CheckBox type and a Tag that parses to 0
            // through 15. Radio buttons, labels, the event checkboxes (which have no Tag) and
            // allChk are all skipped.
            foreach ( Control ctrl in groupBox1.Controls)
            {
                try
                {
                    if ( ctrl.GetType() == typeof(CheckBox) )
                    {
                        CheckBox chkBtn=(CheckBox)ctrl;
                        if (chkBtn.Tag!=null)
                        {
                            //get bit value
                            int bitValue=0;
                            if (int.TryParse(chkBtn.Tag.ToString(),out bitValue))
                            {
                                if ( bitValue > -1 && bitValue < 16)
                                {
                                    chkBtn.Enabled=enabled;
                                }
                            }
                        }
                    }
                }
                catch (InvalidCastException)
                {
                }
                catch(FormatException)
                {
                }
            }
        }

        /// <summary>
        /// Copies the All button's three-state value to each bit button. Each assignment fires
        /// bitBtn_CheckStateChanged, so the adapter is updated bit by bit. For example, setting All
        /// to Indeterminate makes all sixteen buttons show X and clears every mask bit.
        /// </summary>
        private void allChk_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBtn=null;
            CheckState chkState = this.allChk.CheckState;
            foreach ( Control ctrl in groupBox1.Controls)
            {
                try
                {
                    if ( ctrl.GetType() == typeof(CheckBox) )
                    {
                        chkBtn=(CheckBox)ctrl;
                        if (chkBtn.Tag!=null)
                        {
                            //get bit value
                            int bitValue=0;
                            if (int.TryParse(chkBtn.Tag.ToString(),out bitValue))
                            {
                                if ( bitValue > -1 && bitValue < 16)
                                {
                                    chkBtn.CheckState=chkState;
                                }
                            }
                        }
                    }
                }
                catch (InvalidCastException)
                {
                }
                catch(FormatException)
                {
                }
            }
        }

        /// <summary>
        /// Maps a button's state onto one adapter bit. Unchecked shows "0", sets the mask bit and
        /// stores false. Checked shows "1", sets the mask bit and stores true. Indeterminate shows
        /// "X" and clears only the mask bit, leaving the stored value unchanged. For example,
        /// checking bitBtn5 calls set_MaskBit(5, true) and then sets ea[5] to true.
        /// </summary>
        private void bitBtn_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBtn = null;

            chkBtn=(CheckBox)sender;
            // Parses the Tag without a guard. This works only because the handler is attached just
            // to bitBtn0 through bitBtn15, whose Tags are "0" through "15".
            int bitPos=int.Parse(chkBtn.Tag.ToString());

            if ( chkBtn!=null)
            {
                switch (chkBtn.CheckState)
                {
                    case CheckState.Unchecked:
                        chkBtn.Text="0";
                        ea.set_MaskBit(bitPos,true);
                        ea[bitPos]=false;
                        break;
                    case CheckState.Checked:
                        chkBtn.Text="1";
                        ea.set_MaskBit(bitPos,true);
                        ea[bitPos]=true;
                        break;
                    case CheckState.Indeterminate:
                        chkBtn.Text="X";
                        ea.set_MaskBit(bitPos,false);
                        break;
                }
            }
        }

        /// <summary>
        /// Handlers are attached only here, so control state set before Load never reaches the
        /// adapter.
        /// </summary>
        private void EventPage_Load(object sender, EventArgs e)
        {
            bitBtn0.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn1.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn2.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn3.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn4.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn5.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn6.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn7.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn8.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn9.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn10.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn11.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn12.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn13.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn14.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            bitBtn15.CheckStateChanged+=new EventHandler(bitBtn_CheckStateChanged);
            allChk.CheckStateChanged+=new EventHandler(allChk_CheckStateChanged);

            // scan trigger checkbox
            scanTriggerCheckBox.CheckedChanged+=new EventHandler(scanTriggerCheckBox_CheckedChanged);
            // event button checkbox
            btnPressEventCheckBox.CheckedChanged+=new EventHandler(btnPressEventCheckBox_CheckedChanged);
            // digital event checkbox
            digEventCheckBox.CheckedChanged+=new EventHandler(digEventCheckBox_CheckedChanged);
            // statechange radio
            stateChangeRadio.CheckedChanged+=new EventHandler(stateChangeRadio_CheckedChanged);
            // pattern match radio
            patternMatchRadio.CheckedChanged+=new EventHandler(patternMatchRadio_CheckChanged);
        }

        #endregion
        
        #region Private Members
        private GroupBox groupBox1;
        private CheckBox btnPressEventCheckBox;
        private RadioButton stateChangeRadio;
        private CheckBox digEventCheckBox;
        private CheckBox scanTriggerCheckBox;
        private RadioButton patternMatchRadio;

        /// <summary>
        /// Greys out every input on the page without changing the adapter's settings.
        /// </summary>
        private void disableControls()
        {
            scanTriggerCheckBox.Enabled = false;
            btnPressEventCheckBox.Enabled = false;
            digEventCheckBox.Enabled = false;
            stateChangeRadio.Enabled = false;
            patternMatchRadio.Enabled = false;
            
            // The chained assignment also disables allChk.
            bitBtn0.Enabled = allChk.Enabled = false;
            bitBtn1.Enabled = false;
            bitBtn2.Enabled = false;
            bitBtn3.Enabled = false;
            bitBtn4.Enabled = false;
            bitBtn5.Enabled = false;
            bitBtn6.Enabled = false;
            bitBtn7.Enabled = false;
            bitBtn8.Enabled = false;
            bitBtn9.Enabled = false;
            bitBtn10.Enabled = false;
            bitBtn11.Enabled = false;
            bitBtn12.Enabled = false;
            bitBtn13.Enabled = false;
            bitBtn14.Enabled = false;
            bitBtn15.Enabled = false;
        }

        #endregion
        /// <summary>
        /// Three-state button that drives all sixteen bits at once. Its non-numeric Tag keeps it
        /// out of both bit loops.
        /// </summary>
        private CheckBox allChk;
        private Label label4;
        private Label label3;
        private CheckBox bitBtn15;
        private CheckBox bitBtn14;
        private CheckBox bitBtn11;
        private CheckBox bitBtn10;
        private CheckBox bitBtn7;
        private CheckBox bitBtn13;
        private CheckBox bitBtn6;
        private CheckBox bitBtn9;
        private CheckBox bitBtn3;
        private CheckBox bitBtn12;
        private CheckBox bitBtn5;
        private CheckBox bitBtn8;
        private CheckBox bitBtn2;
        private CheckBox bitBtn4;
        private CheckBox bitBtn1;
        private CheckBox bitBtn0;
    }
}
