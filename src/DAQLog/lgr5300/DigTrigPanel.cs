/*
 * Edits the trigger edge and the edge-versus-level sensitivity of an adapter through two radios
 * and a check box. Each constructor copies the adapter's current state into the controls and
 * disables them when read-only. Only then does it attach the change handlers, so loading the state
 * does not write it back. The rising radio's handler writes the edge. The check box's handler
 * writes AnalogEdgeSensitive, the same adapter property the analog panel edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog.lgr5300
{
    public class DigTrigPanel : System.Windows.Forms.UserControl
    {
        galsaren.lgr5300.DAQAdapter _daq;

        #region GUI
        private System.Windows.Forms.CheckBox edgeSensitiveCheckBox;
        private bool _readOnly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton risingEdgeRadio;
        private System.Windows.Forms.RadioButton fallingEdgeRadio;

        #endregion //GUI
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// ro disables all three controls, so the handlers can then fire only from code.
        /// </summary>
        public DigTrigPanel(galsaren.lgr5300.DAQAdapter daq, bool ro)
        {
            _daq = daq;
            _readOnly = ro;
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            if (_daq.TriggerEdge == galsaren.eTrigEdge.Rising)
            {
                risingEdgeRadio.Checked = true;
            }
            else
            {
                fallingEdgeRadio.Checked = true;
            }
            edgeSensitiveCheckBox.Checked = _daq.AnalogEdgeSensitive;
            risingEdgeRadio.Enabled = !_readOnly;
            fallingEdgeRadio.Enabled = !_readOnly;
            edgeSensitiveCheckBox.Enabled = !_readOnly;

            risingEdgeRadio.CheckedChanged +=
                new EventHandler(risingEdgeRadio_CheckedChanged);
            edgeSensitiveCheckBox.CheckedChanged += 
                new EventHandler(edgeSensitiveCheckBox_CheckedChanged);
        }

        /// <summary>
        /// Same as the two-argument constructor with read-only off.
        /// </summary>
        public DigTrigPanel(galsaren.lgr5300.DAQAdapter daq)
        {
            _daq = daq;
            _readOnly = false;
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            if (_daq.TriggerEdge == galsaren.eTrigEdge.Rising)
            {
                risingEdgeRadio.Checked = true;
            }
            else
            {
                fallingEdgeRadio.Checked = true;
            }
            edgeSensitiveCheckBox.Checked = _daq.AnalogEdgeSensitive;
            risingEdgeRadio.Enabled = !_readOnly;
            fallingEdgeRadio.Enabled = !_readOnly;
            edgeSensitiveCheckBox.Enabled = !_readOnly;

            risingEdgeRadio.CheckedChanged +=
                new EventHandler(risingEdgeRadio_CheckedChanged);
            edgeSensitiveCheckBox.CheckedChanged += 
                new EventHandler(edgeSensitiveCheckBox_CheckedChanged);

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
            this.label2 = new System.Windows.Forms.Label();
            this.risingEdgeRadio = new System.Windows.Forms.RadioButton();
            this.fallingEdgeRadio = new System.Windows.Forms.RadioButton();
            this.edgeSensitiveCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();

            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Edge:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // risingEdgeRadio
            // 
            this.risingEdgeRadio.Location = new System.Drawing.Point(70, 0);
            this.risingEdgeRadio.Name = "risingEdgeRadio";
            this.risingEdgeRadio.Size = new System.Drawing.Size(70, 17);
            this.risingEdgeRadio.TabIndex = 0;
            this.risingEdgeRadio.TabStop = true;
            this.risingEdgeRadio.Text = "Rising";
            this.risingEdgeRadio.UseVisualStyleBackColor = true;
            // 
            // fallingEdgeRadio
            // 
            this.fallingEdgeRadio.Location = new System.Drawing.Point(173, 0);
            this.fallingEdgeRadio.Name = "fallingEdgeRadio";
            this.fallingEdgeRadio.Size = new System.Drawing.Size(70, 17);
            this.fallingEdgeRadio.TabIndex = 1;
            this.fallingEdgeRadio.TabStop = true;
            this.fallingEdgeRadio.Text = "Falling";
            this.fallingEdgeRadio.UseVisualStyleBackColor = true;
            // 
            // edgeSensitiveCheckBox
            // 
            this.edgeSensitiveCheckBox.AutoSize = true;
            this.edgeSensitiveCheckBox.Location = new System.Drawing.Point(70, 33);
            this.edgeSensitiveCheckBox.Name = "edgeSensitiveCheckBox";
            this.edgeSensitiveCheckBox.Size = new System.Drawing.Size(146, 17);
            this.edgeSensitiveCheckBox.TabIndex = 10;
            this.edgeSensitiveCheckBox.Text = "Edge (vs Level) Sensitive";
            this.edgeSensitiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // DigTrigPanel
            // 
            this.Controls.Add(this.edgeSensitiveCheckBox);
            this.Controls.Add(this.risingEdgeRadio);
            this.Controls.Add(this.fallingEdgeRadio);
            this.Controls.Add(this.label2);
            this.Name = "DigTrigPanel";
            this.Size = new System.Drawing.Size(550, 150);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// Only risingEdgeRadio is subscribed. Choosing falling unchecks it, and this handler then
        /// records Falling.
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
        }
        /// <summary>
        /// Copies the check box state to the adapter's AnalogEdgeSensitive flag on every toggle.
        /// </summary>
        private void edgeSensitiveCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            _daq.AnalogEdgeSensitive = edgeSensitiveCheckBox.Checked;
        }

    }
}
