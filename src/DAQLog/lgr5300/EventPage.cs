/*
 * Lets a user choose which events start logging, and writes each choice into the shared
 * EventAdapter as soon as a control changes. InitializeComponent builds a "Log Events" group with
 * three event checkboxes, two radios for the digital mode, sixteen three-state bit buttons and an
 * All button; EventPage_Load then attaches the change handlers. Turning the digital event on or
 * off enables or disables the radios and bit buttons, and turning it off clears both digital
 * flags. Each bit button sets a masked 0, a masked 1 or a cleared mask bit, and All pushes its own
 * state to every bit button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using galsaren.lgr5300;

namespace DAQLog.lgr5300
{
	public class EventPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Receives every setting the handlers change; Dispose disposes it along with components,
		/// so the page owns it.
		/// </summary>
		private galsaren.lgr5300.EventAdapter ea;
		private bool _readOnly = false;

		/// <summary>
		/// Shows the configuration's event settings. The controls are filled before Load attaches
		/// their handlers, so nothing is written back; with ro every control is disabled. The bit
		/// buttons show "0" or "1" for a masked bit and "X" for a bit outside the mask.
		/// </summary>
		public unsafe EventPage(USB1616LGRConfig* cfg, bool ro)
		{
			ea = new galsaren.lgr5300.EventAdapter(cfg);
			_readOnly = ro;
			InitializeComponent();

			btnPressEventCheckBox.Checked = ea.OnButtonPress;
			scanTriggerCheckBox.Checked = ea.OnTrigger;
			bool digEvent = ea.OnDigitalChange || ea.OnPatternMatch;
			digEventCheckBox.Checked = digEvent;
			stateChangeRadio.Checked = ea.OnDigitalChange;
			patternMatchRadio.Checked = ea.OnPatternMatch;

			stateChangeRadio.Enabled = digEvent;
			patternMatchRadio.Enabled = digEvent;
			allChk.Enabled = digEvent;

			foreach (Control c in groupBox1.Controls)
			{
				if (c.GetType() != typeof(System.Windows.Forms.CheckBox)) continue;
				CheckBox cb = (CheckBox)c;
				int bit;
				if (cb.Tag == null || !int.TryParse(cb.Tag.ToString(), out bit)) continue;
				if (bit < 0 || bit > 15) continue;
				if (!ea.MaskBit[bit])
				{
					cb.CheckState = CheckState.Indeterminate;
					cb.Text = "X";
				}
				else if (ea[bit])
				{
					cb.CheckState = CheckState.Checked;
					cb.Text = "1";
				}
				else
				{
					cb.CheckState = CheckState.Unchecked;
					cb.Text = "0";
				}
				cb.Enabled = digEvent;
			}
			if (_readOnly)
				disableControls();
		}

		/// <summary>
		/// Greys out every input on the page, including the All button and all sixteen bit buttons.
		/// </summary>
		private void disableControls()
		{
			scanTriggerCheckBox.Enabled = false;
			btnPressEventCheckBox.Enabled = false;
			digEventCheckBox.Enabled = false;
			stateChangeRadio.Enabled = false;
			patternMatchRadio.Enabled = false;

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

		public unsafe EventPage(USB1616LGRConfig* cfg)
			: this(cfg, false)
		{
		}

		/// <summary>
		/// Each bit button's Tag holds its bit index 0 to 15, which the loops and
		/// bitBtn_CheckStateChanged parse; allChk's Tag "ALL" fails int parsing, so those loops
		/// skip it. Only Load is wired here, the other handlers in EventPage_Load.
		/// </summary>
		private void InitializeComponent() {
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
			this.allChk.TabIndex = 5;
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
			this.bitBtn15.TabIndex = 21;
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
			this.bitBtn14.TabIndex = 20;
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
			this.bitBtn11.TabIndex = 17;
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
			this.bitBtn10.TabIndex = 16;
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
			this.bitBtn7.TabIndex = 13;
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
			this.bitBtn13.TabIndex = 19;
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
			this.bitBtn6.TabIndex = 12;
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
			this.bitBtn9.TabIndex = 15;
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
			this.bitBtn3.TabIndex = 9;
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
			this.bitBtn12.TabIndex = 18;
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
			this.bitBtn5.TabIndex = 11;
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
			this.bitBtn8.TabIndex = 14;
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
			this.bitBtn2.TabIndex = 8;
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
			this.bitBtn4.TabIndex = 10;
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
			this.bitBtn1.TabIndex = 7;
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
			this.bitBtn0.TabIndex = 6;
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
			this.patternMatchRadio.TabIndex = 4;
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
			this.stateChangeRadio.TabIndex = 3;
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
			this.digEventCheckBox.TabIndex = 2;
			this.digEventCheckBox.Text = "On Digital Event";
			this.digEventCheckBox.UseVisualStyleBackColor = true;
			// 
			// scanTriggerCheckBox
			// 
			this.scanTriggerCheckBox.AutoSize = true;
			this.scanTriggerCheckBox.Location = new System.Drawing.Point(29, 55);
			this.scanTriggerCheckBox.Name = "scanTriggerCheckBox";
			this.scanTriggerCheckBox.Size = new System.Drawing.Size(104, 17);
			this.scanTriggerCheckBox.TabIndex = 1;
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
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox btnPressEventCheckBox;
		private System.Windows.Forms.RadioButton stateChangeRadio;
		private System.Windows.Forms.CheckBox digEventCheckBox;
		private System.Windows.Forms.CheckBox scanTriggerCheckBox;
		private System.Windows.Forms.RadioButton patternMatchRadio;
		private System.Windows.Forms.CheckBox allChk;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox bitBtn15;
		private System.Windows.Forms.CheckBox bitBtn14;
		private System.Windows.Forms.CheckBox bitBtn11;
		private System.Windows.Forms.CheckBox bitBtn10;
		private System.Windows.Forms.CheckBox bitBtn7;
		private System.Windows.Forms.CheckBox bitBtn13;
		private System.Windows.Forms.CheckBox bitBtn6;
		private System.Windows.Forms.CheckBox bitBtn9;
		private System.Windows.Forms.CheckBox bitBtn3;
		private System.Windows.Forms.CheckBox bitBtn12;
		private System.Windows.Forms.CheckBox bitBtn5;
		private System.Windows.Forms.CheckBox bitBtn8;
		private System.Windows.Forms.CheckBox bitBtn2;
		private System.Windows.Forms.CheckBox bitBtn4;
		private System.Windows.Forms.CheckBox bitBtn1;
		private System.Windows.Forms.CheckBox bitBtn0;
		private System.ComponentModel.Container components = null;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The finally makes base.Dispose run even if disposing components or ea throws.
				try {
					if (components != null) 
						components.Dispose();
					if (ea != null)
					{
						ea.Dispose();
					}
				} finally {
					base.Dispose( disposing );
				}
			} else {
				base.Dispose(disposing);
			}
		}
				
		private void btnPressEventCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ea.OnButtonPress = btnPressEventCheckBox.Checked;
		}

		private void scanTriggerCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ea.OnTrigger = scanTriggerCheckBox.Checked;
		}

		private void digEventCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox cb = null;
			bool digEvent = false;

			// Enabling reloads the radios from ea; setting Checked on a radio fires its handler,
			// which writes back into ea.
			if (digEventCheckBox.Checked) 
			{
				digEvent = true;
				stateChangeRadio.Enabled = true;
				stateChangeRadio.Checked = ea.OnDigitalChange;
				patternMatchRadio.Enabled = true;
				patternMatchRadio.Checked = ea.OnPatternMatch;
				// With neither mode stored, State Change becomes the default, and its handler then
				// sets ea.OnDigitalChange to true because the digital box is checked.
				if (ea.OnDigitalChange == false && ea.OnPatternMatch == false) 
				{
					stateChangeRadio.Checked = true;
				}
			} 
			else 
			{
				// Disabling clears both flags in ea but leaves the radios' checked marks as they
				// are.
				stateChangeRadio.Enabled = false;
				ea.OnDigitalChange = false;
				patternMatchRadio.Enabled = false;
				ea.OnPatternMatch = false;
			}

			allChk.Enabled = digEvent;
			foreach (Control c in groupBox1.Controls)
			{
				try
				{
					// Exact type match, so only plain CheckBox controls count, and of those only
					// ones whose Tag parses to 0..15, the bit buttons, follow digEvent; the event
					// checkboxes have no Tag.
					if (c.GetType() != typeof(System.Windows.Forms.CheckBox)) continue;
					cb = (CheckBox)c;
					if (cb.Tag == null) continue;
					int io;
					if (!int.TryParse(cb.Tag.ToString(), out io)) continue;
					if (io > -1) 
					{
						if (io < 16) 
						{
							cb.Enabled = digEvent;
						}
					}
				} 
				catch(InvalidCastException) { }
				catch(FormatException) { }
			}
		}
		private void stateChangeRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (stateChangeRadio.Checked) 
			{
				// Tied to the digital box so the flag is never set while the digital event is off;
				// choosing state change also clears pattern match, keeping the two modes
				// exclusive.
				ea.OnDigitalChange = digEventCheckBox.Checked;
				ea.OnPatternMatch = false;

			} 
			else 
			{
				ea.OnDigitalChange = false;
			}
		}

		private void patternMatchRadio_CheckChanged(object sender, System.EventArgs e)
		{
			// Same rule as the state-change handler: the pattern flag is set only while the
			// digital event box is checked.
			bool onPattern = (digEventCheckBox.Checked && patternMatchRadio.Checked) ? true : false;
			if (onPattern) 
			{
				ea.OnPatternMatch = onPattern;
				ea.OnDigitalChange = false;
			} 
			else 
			{
				ea.OnPatternMatch = false;
			}
		}

		private void allChk_CheckStateChanged(object sender, System.EventArgs e)
		{
			CheckBox cb = null;
			// Every bit button takes All's three-state value, and each change raises
			// bitBtn_CheckStateChanged, which updates mask and value in ea; a button already in
			// that state raises no event.
			CheckState cs = allChk.CheckState;
			foreach (Control c in groupBox1.Controls)
			{
				try
				{
					if (c.GetType() != typeof(System.Windows.Forms.CheckBox)) continue;
					cb = (CheckBox)c;
					if (cb.Tag == null) continue;
					int io = 0;
					if (!int.TryParse(cb.Tag.ToString(), out io)) continue;
					if (io > -1) 
					{
						if (io < 16) 
						{
							cb.CheckState = cs;
						}
					}
				} catch(InvalidCastException) { }
				catch(FormatException) { }
			}
		}

		private void bitBtn_CheckStateChanged(object sender, System.EventArgs e)
		{
			CheckBox cb = null;
			cb = (CheckBox)sender;
			// The Tag gives the bit index, so bitBtn3 yields 3.
			int ib = int.Parse(cb.Tag.ToString());
			if (cb != null) 
			{
				// Unchecked sets the mask with bit 0, Checked sets the mask with bit 1, and
				// Indeterminate clears the mask as "don't care" and leaves the stored bit alone.
				// Example: bitBtn3 turned Checked shows "1", sets MaskBit[3] to true and sets
				// ea[3] to true.
				switch (cb.CheckState) 
				{
					case CheckState.Unchecked:
						cb.Text = "0";
						ea.MaskBit[ib] = true;
						ea[ib] = false;
						break;
					case CheckState.Checked:
						cb.Text = "1";
						ea.MaskBit[ib] = true;
						ea[ib] = true;
						break;
					case CheckState.Indeterminate:
						cb.Text = "X";
						ea.MaskBit[ib] = false;
						break;
					default:
						break;
				}
			}
		}

		private void EventPage_Load(object sender, System.EventArgs e)
		{
			// Handlers are attached only once the control loads, so state set before Load is not
			// written to ea. All sixteen bit buttons share one handler and are told apart by Tag.
			bitBtn0.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn1.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn2.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn3.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn4.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn5.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn6.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn7.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn8.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn9.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn10.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn11.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn12.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn13.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn14.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			bitBtn15.CheckStateChanged +=new EventHandler(bitBtn_CheckStateChanged);
			allChk.CheckStateChanged +=new EventHandler(allChk_CheckStateChanged);
			scanTriggerCheckBox.CheckedChanged +=new EventHandler(scanTriggerCheckBox_CheckedChanged);
			btnPressEventCheckBox.CheckedChanged +=new EventHandler(btnPressEventCheckBox_CheckedChanged);
			digEventCheckBox.CheckedChanged +=new EventHandler(digEventCheckBox_CheckedChanged);
			stateChangeRadio.CheckedChanged +=new EventHandler(stateChangeRadio_CheckedChanged);
			patternMatchRadio.CheckedChanged +=new EventHandler(patternMatchRadio_CheckChanged);
		}
	}
}
