/*
 * A Windows Forms dialog that lists location adapters, grouped as logger devices or SD drives, and
 * reports which one the user picked. The constructor stores the choice list and fills the list
 * view, and the Choices setter rebuilds it. Selecting an item stores its adapter in _target and
 * enables Deploy, and DeployTarget returns that adapter, or else the first choice, or else null.
 * InitTargetsView must run after InitializeComponent, because it uses the list view and image list
 * created there.
 */
#pragma warning disable 1591

namespace DAQLog
{
    public class DeployTargetForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListViewGroup deviceGroup;

        private System.Windows.Forms.ListViewGroup sdGroup;
        
        /// <summary>
        /// Written only by TargetsView_SelectedIndexChanged and read by DeployTarget; the Choices
        /// setter leaves it as it was.
        /// </summary>
        private galsaren.LocationAdapter _target;

        private System.Collections.Generic.List<galsaren.LocationAdapter> _choices;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// If setup throws, the form is disposed before rethrowing so the controls already created
        /// are released; a null list makes the foreach in InitTargetsView throw here.
        /// </summary>
        public DeployTargetForm(System.Collections.Generic.List<galsaren.LocationAdapter> choices)
        {
            _choices = choices;

            try 
            {
                InitializeComponent();
                InitTargetsView();
            } 
            catch 
            {
                Dispose();
                throw;
            }
            return;
        }

        /// <summary>
        /// Leaves _choices null and adds no items, so Choices must be set before the dialog is
        /// shown, or the list is empty and DeployTarget returns null.
        /// </summary>
        public DeployTargetForm()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Property to set the display choices.
        /// </summary>
        public System.Collections.Generic.List<galsaren.LocationAdapter> Choices
        {
            // Each set clears the old groups and items, then calls InitTargetsView again.
            set
            {
                // Groups are cleared as well as items because InitTargetsView adds both groups
                // again, which would otherwise leave duplicate group headers.
                _choices = value;
                this.TargetsView.Items.Clear();
                this.TargetsView.Groups.Clear();
                this.InitTargetsView();
            }
        }

        /// <summary>
        /// Returns the chosen deployment target.
        /// </summary>
        public galsaren.LocationAdapter DeployTarget
        {
            get
            {
                // An explicit selection wins; for choices [A, B] with no selection recorded, the
                // result is A.
                if (_target != null)
                {
                    return _target;
                }
                else if (_choices != null && _choices.Count > 0)
                {
                    return _choices[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">TRUE if managed resources should be disposed, FALSE otherwise.</param>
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

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Initializes the contents of the TargetsView control.
        /// </summary>
        protected void InitTargetsView()
        {
            System.Windows.Forms.ListViewItem lvi = null;
            galsaren.LocationAdapter la = null;

            // set up the Groups - for now just devices and SD cards for storage
            deviceGroup = new System.Windows.Forms.ListViewGroup("Logger Devices", System.Windows.Forms.HorizontalAlignment.Left);
            deviceGroup.Header = "Logger Devices";
            deviceGroup.Name = "Devices";
            this.TargetsView.Groups.Add(deviceGroup);

            sdGroup = new System.Windows.Forms.ListViewGroup("SD Drives", System.Windows.Forms.HorizontalAlignment.Left);
            sdGroup.Header = "SD Drives";
            sdGroup.Name = "DeviceStorage";
            this.TargetsView.Groups.Add(sdGroup);

            TargetsView.ShowGroups = true;

            // One image list serves both views, so the indexes set in MakeLVI (4 and 6) refer to
            // the same images in either view.
            TargetsView.SmallImageList = this.locationsViewImageList;
            TargetsView.LargeImageList = this.locationsViewImageList;

            foreach (var item in _choices)
            {
                la = (galsaren.LocationAdapter)item;
                lvi = this.MakeLVI(la);
                TargetsView.Items.Add(lvi);
            }
            // select the first entry
            if (TargetsView.Items.Count > 0)
            {
                // With MultiSelect off, this is the only selected item when the dialog opens.
                this.TargetsView.Items[0].Selected = true;
            }
        }

        protected System.Windows.Forms.ListViewItem MakeLVI(galsaren.LocationAdapter la)
        {
            System.Windows.Forms.ListViewItem lvi = null;

            // make ListViewItems
            lvi = new System.Windows.Forms.ListViewItem(la.Name, 6);
            // The adapter rides on the item so the selection handler can read it back without
            // searching _choices.
            lvi.Tag = la;
            lvi.ToolTipText = la.Hint;


            // Type is compared as an int against the enum values; any other value keeps image 6
            // from the constructor above and gets no group.
            switch (la.Type)
            {
                case (int)galsaren.eLocationType.CardReader: // SD card
                    lvi.ImageIndex = 6;
                    lvi.Group = this.sdGroup;
                    break;
                case (int)galsaren.eLocationType.LoggerDevice: // a logger device
                    lvi.ImageIndex = 4;
                    lvi.Group = this.deviceGroup;
                    break;
                default: // unknown type - shouldn't happen
                    break;
            }

            return lvi;
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ColumnHeader[] headers;

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeployTargetForm));
            this.label1 = new System.Windows.Forms.Label();
            this.TargetsView = new System.Windows.Forms.ListView();
            this.destLocationName = new System.Windows.Forms.ColumnHeader();
            this.DeployBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.locationsViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please select the location for deploying the logger settings:";
            // 
            // TargetsView
            // 
            headers = new System.Windows.Forms.ColumnHeader[1];
            headers[0] = this.destLocationName;
            this.TargetsView.Columns.AddRange(headers);
            this.TargetsView.Location = new System.Drawing.Point(13, 42);
            this.TargetsView.MultiSelect = false;
            this.TargetsView.Name = "TargetsView";
            this.TargetsView.Size = new System.Drawing.Size(302, 184);
            this.TargetsView.TabIndex = 1;
            this.TargetsView.UseCompatibleStateImageBehavior = false;
            this.TargetsView.View = System.Windows.Forms.View.Details;
            this.TargetsView.SelectedIndexChanged += new System.EventHandler(this.TargetsView_SelectedIndexChanged);
            this.destLocationName.Text = "Settings Target Choices";
            this.destLocationName.Width = 300;
            // 
            // DeployBtn
            // 
            this.DeployBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.DeployBtn.Enabled = false;
            this.DeployBtn.Location = new System.Drawing.Point(240, 232);
            this.DeployBtn.Name = "DeployBtn";
            this.DeployBtn.Size = new System.Drawing.Size(75, 23);
            this.DeployBtn.TabIndex = 2;
            this.DeployBtn.Text = "Deploy";
            this.DeployBtn.UseVisualStyleBackColor = true;
            this.DeployBtn.Click += new System.EventHandler(this.DeployBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(159, 232);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // locationsViewImageList
            // 
            this.locationsViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("locationsViewImageList.ImageStream")));
            this.locationsViewImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.locationsViewImageList.Images.SetKeyName(0, "XPfolder_closed.bmp");
            this.locationsViewImageList.Images.SetKeyName(1, "XPfolder_Open.bmp");
            this.locationsViewImageList.Images.SetKeyName(2, "drive.bmp");
            this.locationsViewImageList.Images.SetKeyName(3, "document.bmp");
            this.locationsViewImageList.Images.SetKeyName(4, "USB-1616-LGR.ico");
            this.locationsViewImageList.Images.SetKeyName(5, "idr_dll.ico");
            this.locationsViewImageList.Images.SetKeyName(6, "SDCard(16).bmp");
            this.locationsViewImageList.Images.SetKeyName(7, "Settings.ico");
            this.locationsViewImageList.Images.SetKeyName(8, "Notebook16.bmp");
            // 
            // DeployTargetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(329, 262);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.DeployBtn);
            this.Controls.Add(this.TargetsView);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeployTargetForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Select Settings Target";
            this.Load += new System.EventHandler(this.DeployTargetForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Sets the Icon on the Form.
        /// </summary>
        /// <param name="sender">An Object that represents the event sender.</param>
        /// <param name="e">An EventArgs object containing the eventdata.</param>
        private void DeployTargetForm_Load(object sender, System.EventArgs e)
        {
            // The designer icon from resources stays unless CompanyIcon is set.
            if (DAQLog.CompanyInfo.CompanyIcon != null)
            {
                this.Icon = DAQLog.CompanyInfo.CompanyIcon;
            }
        }

        /// <summary>
        /// Sets the DeployTarget when the user selects a location in the list.
        /// </summary>
        /// <param name="sender">An Object that represents the event sender.</param>
        /// <param name="e">An EventArgs object containing the eventdata.</param>
        private void TargetsView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListViewItem lvi = null;
            
            // The event also fires when an item is deselected; with nothing selected, _target and
            // the Deploy button keep their previous state, and Deploy starts disabled.
            if (TargetsView.SelectedItems.Count > 0)
            {
                lvi = TargetsView.SelectedItems[0];
                _target = (galsaren.LocationAdapter)lvi.Tag;
                this.DeployBtn.Enabled = true;
            }
            return;

        }

        /// <summary>
        /// Empty handlers: DialogResult OK or Cancel on each button closes the dialog when it is
        /// shown modally, and Cancel is also bound to the Escape key through CancelButton.
        /// </summary>
        private void DeployBtn_Click(object sender, System.EventArgs e)
        {
        }
        private void CancelBtn_Click(object sender, System.EventArgs e)
        {	
        }
        #endregion

        /// <summary>
        /// Designer-created controls, assigned in InitializeComponent; components owns the image
        /// list and is disposed in Dispose.
        /// </summary>
        private System.Windows.Forms.ColumnHeader destLocationName;
        private System.Windows.Forms.ImageList locationsViewImageList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView TargetsView;
        private System.Windows.Forms.Button DeployBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
#pragma warning restore 1591
