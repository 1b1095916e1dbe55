/*
 * Shows the identity and onboard clock of a USB logger reached through a LocationAdapter's path.
 * Load opens the device through UsbDeviceFunctions and keeps its pointer in _device. The
 * one-second timer and the Sync button then read and set the clock through that same handle.
 * Dispose stops the timer before releasing and freeing the device, which this control owns for its
 * lifetime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using galsaren;

namespace DAQLog
{
    public partial class USB1616LGRDeviceView : UserControl
    {
        private LocationAdapter _la;
        private Label deviceDateTime;
        /// <summary>
        /// Native device pointer from openDevice. It stays null when opening fails, and then the
        /// clock timer and the Sync button stay off.
        /// </summary>
        private unsafe boost.UsbDevice* _device;

        public unsafe USB1616LGRDeviceView(LocationAdapter la)
        {
            _la = la;
            _device = null;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the attached logger behind the location and shows its serial number and model;
        /// the clock then follows every second.
        /// </summary>
        private unsafe void Form_Load(object sender, EventArgs e)
        {
            // The adapter's serial number is shown first and is replaced below by the one read
            // from the device once it opens.
            txtLocationPath.Text = _la.SerialNo;
            ushort pid = UsbDeviceFunctions.productId(_la.Path);
            // The product id is cast straight to eDeviceType; when no DeviceType matches, the
            // adapter's own type name is shown instead.
            DeviceType model = DeviceType.FindByCode((eDeviceType)pid);
            txtLocationType.Text = model != null ? model.Name : _la.TypeName;
            _device = UsbDeviceFunctions.openDevice(_la.Path);
            if (_device != null)
            {
                txtLocationPath.Text = UsbDeviceFunctions.serialNumber(UsbDeviceFunctions.getDeviceHandle(_device));
                // Reads once now so the clock appears at load rather than after the first 1000 ms
                // interval.
                updateClockTimer_Tick(this, EventArgs.Empty);
                updateClockTimer.Enabled = true;
            }
            btnSyncClock.Enabled = _device != null;
        }

        private unsafe void updateClockTimer_Tick(object sender, EventArgs e)
        {
            DateTime? clock = UsbDeviceFunctions.readClock(UsbDeviceFunctions.getDeviceHandle(_device));
            deviceDateTime.Text = clock.HasValue ? clock.Value.ToString() : "NA";
        }

        private unsafe void btnSyncClock_Click(object sender, EventArgs e)
        {
            // Clock reads pause during the sync, and re-enabling restarts the one-second interval,
            // so the next displayed value comes after the device clock has been set.
            updateClockTimer.Enabled = false;
            UsbDeviceFunctions.syncClock(UsbDeviceFunctions.getDeviceHandle(_device));
            updateClockTimer.Enabled = true;
        }

        #region Component Designer generated code

        private GroupBox idGroupBox;
        private Label txtLocationPath;
        private Label txtLocationType;
        private Label lblPath;
        private Label lbLocationType;
        private Label FPGAVersion;
        private Label FWVersion;
        private Label lblClock;
        private Label lblFWVersion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblFPGAVersion;
        private System.Windows.Forms.Button btnSyncClock;
        private System.Windows.Forms.Timer updateClockTimer;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The timer stops first so that no tick reads through the pointer after
                    // freeDevice runs.
                    updateClockTimer.Enabled = false;
                    unsafe
                    {
                        if (_device != null)
                        {
                            UsbDeviceFunctions.releaseDevice(_device);
                            UsbDeviceFunctions.freeDevice((void*)_device);
                        }
                    }

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // The finally block makes sure the base control is disposed even if releasing
                    // the device throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.idGroupBox = new System.Windows.Forms.GroupBox();
            this.FPGAVersion = new System.Windows.Forms.Label();
            this.FWVersion = new System.Windows.Forms.Label();
            this.lblFPGAVersion = new System.Windows.Forms.Label();
            this.lblFWVersion = new System.Windows.Forms.Label();
            this.txtLocationPath = new System.Windows.Forms.Label();
            this.txtLocationType = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lbLocationType = new System.Windows.Forms.Label();
            this.lblClock = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.deviceDateTime = new System.Windows.Forms.Label();
            this.btnSyncClock = new System.Windows.Forms.Button();
            this.updateClockTimer = new System.Windows.Forms.Timer(this.components);
            this.idGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // idGroupBox
            // 
            this.idGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.idGroupBox.Controls.Add(this.FPGAVersion);
            this.idGroupBox.Controls.Add(this.FWVersion);
            this.idGroupBox.Controls.Add(this.lblFPGAVersion);
            this.idGroupBox.Controls.Add(this.lblFWVersion);
            this.idGroupBox.Controls.Add(this.txtLocationPath);
            this.idGroupBox.Controls.Add(this.txtLocationType);
            this.idGroupBox.Controls.Add(this.lblPath);
            this.idGroupBox.Controls.Add(this.lbLocationType);
            this.idGroupBox.Location = new System.Drawing.Point(8, 3);
            this.idGroupBox.Name = "idGroupBox";
            this.idGroupBox.Size = new System.Drawing.Size(564, 133);
            this.idGroupBox.TabIndex = 14;
            this.idGroupBox.TabStop = false;
            // 
            // FPGAVersion
            // 
            this.FPGAVersion.AutoSize = true;
            this.FPGAVersion.Location = new System.Drawing.Point(115, 96);
            this.FPGAVersion.Name = "FPGAVersion";
            this.FPGAVersion.Size = new System.Drawing.Size(22, 13);
            this.FPGAVersion.TabIndex = 16;
            this.FPGAVersion.Text = "NA";
            this.FPGAVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FWVersion
            // 
            this.FWVersion.AutoSize = true;
            this.FWVersion.Location = new System.Drawing.Point(115, 71);
            this.FWVersion.Name = "FWVersion";
            this.FWVersion.Size = new System.Drawing.Size(22, 13);
            this.FWVersion.TabIndex = 15;
            this.FWVersion.Text = "NA";
            this.FWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFPGAVersion
            // 
            this.lblFPGAVersion.AutoSize = true;
            this.lblFPGAVersion.Location = new System.Drawing.Point(30, 96);
            this.lblFPGAVersion.Name = "lblFPGAVersion";
            this.lblFPGAVersion.Size = new System.Drawing.Size(76, 13);
            this.lblFPGAVersion.TabIndex = 13;
            this.lblFPGAVersion.Text = "FPGA Version:";
            this.lblFPGAVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFWVersion
            // 
            this.lblFWVersion.AutoSize = true;
            this.lblFWVersion.Location = new System.Drawing.Point(16, 71);
            this.lblFWVersion.Name = "lblFWVersion";
            this.lblFWVersion.Size = new System.Drawing.Size(90, 13);
            this.lblFWVersion.TabIndex = 13;
            this.lblFWVersion.Text = "Firmware Version:";
            this.lblFWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocationPath
            // 
            this.txtLocationPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocationPath.Location = new System.Drawing.Point(115, 45);
            this.txtLocationPath.Name = "txtLocationPath";
            this.txtLocationPath.Size = new System.Drawing.Size(446, 14);
            this.txtLocationPath.TabIndex = 12;
            this.txtLocationPath.Text = "C:\\my\\file\\path";
            this.txtLocationPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocationType
            // 
            this.txtLocationType.Location = new System.Drawing.Point(115, 20);
            this.txtLocationType.Name = "txtLocationType";
            this.txtLocationType.Size = new System.Drawing.Size(357, 15);
            this.txtLocationType.TabIndex = 12;
            this.txtLocationType.Text = "Logger Settings";
            this.txtLocationType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(31, 46);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(75, 13);
            this.lblPath.TabIndex = 9;
            this.lblPath.Text = "Serial No.:";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbLocationType
            // 
            this.lbLocationType.Location = new System.Drawing.Point(33, 20);
            this.lbLocationType.Name = "lbLocationType";
            this.lbLocationType.Size = new System.Drawing.Size(73, 15);
            this.lbLocationType.TabIndex = 9;
            this.lbLocationType.Text = "Device Type:";
            this.lbLocationType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClock
            // 
            this.lblClock.AutoSize = true;
            this.lblClock.Location = new System.Drawing.Point(25, 23);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(81, 13);
            this.lblClock.TabIndex = 14;
            this.lblClock.Text = "Onboard Clock:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.deviceDateTime);
            this.groupBox1.Controls.Add(this.btnSyncClock);
            this.groupBox1.Controls.Add(this.lblClock);
            this.groupBox1.Location = new System.Drawing.Point(8, 142);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 53);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // deviceDateTime
            // 
            this.deviceDateTime.BackColor = System.Drawing.SystemColors.Window;
            this.deviceDateTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.deviceDateTime.Location = new System.Drawing.Point(112, 18);
            this.deviceDateTime.Name = "deviceDateTime";
            this.deviceDateTime.Size = new System.Drawing.Size(245, 23);
            this.deviceDateTime.TabIndex = 17;
            this.deviceDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSyncClock
            // 
            this.btnSyncClock.Location = new System.Drawing.Point(363, 18);
            this.btnSyncClock.Name = "btnSyncClock";
            this.btnSyncClock.Size = new System.Drawing.Size(90, 23);
            this.btnSyncClock.TabIndex = 16;
            this.btnSyncClock.Text = "Sync";
            this.btnSyncClock.UseVisualStyleBackColor = true;
            this.btnSyncClock.Click += new System.EventHandler(this.btnSyncClock_Click);
            // 
            // updateClockTimer
            // 
            this.updateClockTimer.Interval = 1000;
            this.updateClockTimer.Tick += new System.EventHandler(this.updateClockTimer_Tick);
            // 
            // USB1616LGRDeviceView
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.idGroupBox);
            this.Name = "USB1616LGRDeviceView";
            this.Size = new System.Drawing.Size(580, 360);
            this.Load += new System.EventHandler(this.Form_Load);
            this.idGroupBox.ResumeLayout(false);
            this.idGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
