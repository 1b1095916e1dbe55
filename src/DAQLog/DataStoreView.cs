/*
 * Edits a galsaren.LocationAdapter in place. On load the control copies the adapter's name, type,
 * path, grouping flags, date-directory mode and base names into its controls, and only then
 * subscribes its change handlers, so filling the controls writes nothing back. Each handler stores
 * one edited setting on the adapter straight away. It then calls GetDestPath on fixed sample
 * source paths, device name and serial number to refresh the output-path preview.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace DAQLog
{
    public partial class DataStoreView : System.Windows.Forms.UserControl
    {

        #region Variables

        /// <summary>
        /// Adapter being edited; every handler writes a setting to it and reads the preview paths
        /// back from it.
        /// </summary>
        private galsaren.LocationAdapter _la;

        /// <summary>
        /// Sample inputs for the preview only; they are set once in the constructor and never
        /// change.
        /// </summary>
        private string evtPath;
        private string datPath;
        private string devName;
        private string sn;

        #endregion

        public DataStoreView(galsaren.LocationAdapter la)
        {
            _la = la;

            InitializeComponent();

            // Fixed sample values, shown in the Example group and passed to every GetDestPath
            // call.
            devName = "LGR-5329";
            sn = "123456789012";
            datPath = @".\20100507\log12345.dat";
            evtPath = @".\20100507\log12345.evt";
        }

        private void DataStoreView_Load(object sender, EventArgs e)
        {
            ToolTip tt = null;

            txtLocationName.Text = _la.Name;
            txtLocationType.Text = _la.TypeName;
            txtLocationPath.Text = _la.Path;

            lblDeviceName.Text = devName;
            lblSerialNo.Text = sn;

            lblSourcePath.Text = datPath;
            lblSourceEvt.Text = evtPath;

            chkIncludeDeviceName.Checked = _la.IncludeDeviceName;
            chkIncludeSerialNo.Checked = _la.IncludeSerialNo;

            // Split is tested before hyphenate, so an adapter with both flags set shows the split
            // option selected.
            if (_la.SplitDateDirectory)
            {
                radioHyphenate.Checked = false;
                radioDoNothing.Checked = false;
                radioSplitDateDir.Checked = true;
            }
            else if (_la.HyphenateDateDirectory)
            {
                radioDoNothing.Checked = false;
                radioSplitDateDir.Checked = false;
                radioHyphenate.Checked = true;
            }
            else
            {
                radioSplitDateDir.Checked = false;
                radioHyphenate.Checked = false;
                radioDoNothing.Checked = true;
            }

            txtDataBase.Text = _la.DataLogBaseName;
            txtEventBase.Text = _la.EventLogBaseName;

            // set up tool tips

            if (components == null)
            {
                components = new System.ComponentModel.Container();
            }
            tt = new ToolTip(components);
            tt.SetToolTip(radioHyphenate, "Improves readability by separating the date fields with hyphens.\n(.\\YYYYMMDD\\* --> .\\YYYY-MM-DD\\*)");
            tt.SetToolTip(radioSplitDateDir, "Stores data by Year, Month and Day.\n(.\\YYYYMMDD\\* --> .\\YYYY\\MM\\DD\\*)");
            tt.SetToolTip(chkIncludeDeviceName, "Categorizes data by device type.\n(.\\YYYYMMDD\\* --> <device name>\\YYYYMMDD\\*)");
            tt.SetToolTip(chkIncludeSerialNo, "Prevents accidental overwriting of data from multiple devices.\n(.\\YYYYMMDD\\* --> .\\<serial no>\\YYYYMMDD\\*)");

            // hook up events

            chkIncludeDeviceName.CheckedChanged += new EventHandler(this.chkIncludeDeviceName_CheckedChanged);
            chkIncludeSerialNo.CheckedChanged += new EventHandler(this.chkIncludeSerialNo_CheckChanged);

            // All three radios share one handler. Changing the selection raises CheckedChanged on
            // both the button being cleared and the one being set, so the handler runs twice. Each
            // run reads the state of all three buttons.
            radioHyphenate.CheckedChanged += new EventHandler(this.DateDirectories_CheckedChanged);
            radioSplitDateDir.CheckedChanged += new EventHandler(this.DateDirectories_CheckedChanged);
            radioDoNothing.CheckedChanged += new EventHandler(this.DateDirectories_CheckedChanged);

            txtEventBase.TextChanged += new EventHandler(this.EventBaseName_Changed);
            txtDataBase.TextChanged += new EventHandler(this.txtDataBaseName_Changed);


            // The first preview is computed here because no handler has fired yet.
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);

        }

        private void chkIncludeDeviceName_CheckedChanged(object sender, EventArgs e)
        {
            _la.IncludeDeviceName = chkIncludeDeviceName.Checked;
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        private void chkIncludeSerialNo_CheckChanged(object sender, EventArgs e)
        {
            _la.IncludeSerialNo = chkIncludeSerialNo.Checked;
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        private void DateDirectories_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting split or hyphenate sets that flag, and its native setter clears the other;
            // both are cleared only when Keep The Same is selected.
            if (radioSplitDateDir.Checked)
            {
                _la.SplitDateDirectory = true;
            }
            else if (radioHyphenate.Checked)
            {
                _la.HyphenateDateDirectory = true;
            }
            else
            {
                _la.SplitDateDirectory = false;
                _la.HyphenateDateDirectory = false;
            }

            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        private void txtDataBaseName_Changed(object sender, EventArgs e)
        {
            // The base name is stored trimmed, so surrounding spaces never reach the adapter. Only
            // the data-file preview is refreshed here; the event preview has its own handler
            // below.
            _la.DataLogBaseName = txtDataBase.Text.Trim();
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
        }

        private void EventBaseName_Changed(object sender, EventArgs e)
        {
            _la.EventLogBaseName = txtEventBase.Text.Trim();
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }
    }
}

#pragma warning restore 1591
