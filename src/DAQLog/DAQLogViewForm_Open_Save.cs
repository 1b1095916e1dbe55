using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DAQLog
{
    public partial class DAQLogViewForm
    {
        /// <summary>
        /// Item type 2 goes through the Save As dialog; every other type saves in place. The null
        /// check runs again after the wait cursor is set up.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( curItem() == null )
            {
                return;
            }

            using(galsaren.WaitCursor waitCursor = new galsaren.WaitCursor( this ) )
            {
                if ( curItem() == null )
                {
                    return;
                }

                if ( curItem().Type != 2 )
                {
                    curItem().Save();
                    return;
                }

                saveAsToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Items of type 1, 2 and 4 each get a single-entry filter; any other type returns before
        /// the dialog opens.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (curItem() == null)
            {
                return;
            }

            string path = curItem().Path;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = string.Format( "Save Copy {0} As...", curItem().Name );

                if ( curItem().Type == 1 )
                {
                    saveFileDialog.Filter = "Log Settings|*.set";
                }
                else if ( curItem().Type == 2 )
                {
                    saveFileDialog.Filter = "Data Log|*.dat";
                    saveFileDialog.FilterIndex = 1;
                }
                else if ( curItem().Type == 4 )
                {
                    saveFileDialog.Filter = "Comma-Separated|*.csv";
                }
                else
                {
                    return;
                }

                // The dialog starts at the item's current file and folder. Path.GetDirectoryName
                // returns null for a root path.
                saveFileDialog.FileName = Path.GetFileName( path );
                saveFileDialog.InitialDirectory = Path.GetDirectoryName( path );

                DialogResult res = saveFileDialog.ShowDialog();
                if ( res != DialogResult.OK )
                {
                    return;
                }
                else if ( saveFileDialog.FilterIndex < 2 )
                {
                    curItem().SaveCopyAs( saveFileDialog.FileName );
                }
                else
                {
                    curItem().DestinationPath = saveFileDialog.FileName;
                    exportToolStripMenuItem_Click( sender, e);
                }
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {

            }
        }

        /// <summary>
        /// Asks about saving only when the current item is a dirty type 1 item. Answering No exits
        /// without saving.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool savechg = false;
            string caption = null;
            string message = null;


            if ( curItem() != null )
            {
                savechg = false;
                if ( (curItem().Type == 1) && ( curItem().Dirty ) )
                {
                    message = string.Format("Do you want to save changes to \n{0}?", curItem().DisplayName);
                    caption = "Save Changes...";

                    DialogResult res;
                    MessageBoxButtons btn = MessageBoxButtons.YesNo;
                    res = MessageBox.Show( message, caption, btn);
                    if ( res == DialogResult.Yes )
                    {
                        savechg = true;
                    }
                }

                if ( savechg )
                {
                    curItem().Save();
                }
            }

            Application.Exit();
        }

        /// <summary>
        /// Runs when the File menu is clicked and overrides what RefreshButtons set. Item types not
        /// listed here keep their previous menu states.
        /// </summary>
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem.Enabled = true;

            if ( curItem() == null )
            {
                saveToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                exportToolStripMenuItem.Enabled = false;
            }

            else if ( curItem().Type == 8 )
            {
                saveToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                exportToolStripMenuItem.Enabled = false;
            }

            else if ( curItem().Type == 1 )
            {
                saveToolStripMenuItem.Enabled = true;
                saveAsToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem.Enabled = false;
            }

            else if ( curItem().Type == 2 )
            {
                exportToolStripMenuItem.Enabled = true;
                saveToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = true;
            }
        }

        private void aboutDAQLoggerViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OmegaAboutForm about = new OmegaAboutForm())
            {
                about.ShowDialog();
            }
        }

        #region Export Background Worker

        private void exportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (exportProgress != null)
            {
                exportProgress.PercentDone = e.ProgressPercentage;
                if ( e.UserState != null )
                {
                    exportProgress.Message = (string)e.UserState;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It enables the form again and disposes the progress dialog, then
        /// clears the field so ProgressChanged ignores later calls.
        /// </summary>
        private void exportWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Enabled = true;
            exportProgress.Hide();
            if (exportProgress != null)
            {
                exportProgress.Dispose();
            }
            exportProgress = null;
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// The form is disabled for the whole conversion and enabled again either by the empty-list
        /// branch or by exportWorker_Completed.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<galsaren.LocationItemAdapter> items;
            galsaren.LocationItemAdapter lia;
            List<galsaren.LocationItemAdapter> list;

            int level;
            string caption = null, message = null;

            items = null;
            list = null;

            if ( curItem() == null )
            {
                return;
            }

            this.UseWaitCursor = true;
            this.Enabled = false;

            // The selection is sorted so that index 0 sets the starting level. An empty list
            // throws on [0] after the form has already been disabled.
            curItemList().Sort();
            items = new List<galsaren.LocationItemAdapter>();
            level = curItemList()[0].Level;

            foreach ( galsaren.LocationItemAdapter tmp1 in curItemList() )
            {
                lia = tmp1;

                //REM If Level is Ascending Ignore this and Subsequent Nodes
                if ( lia.Level > level )
                {
                    continue;
                }

                level = lia.Level;

                list = curLoc().ObtainAllDataFiles( lia );
                if ( list.Count > 0 )
                {
                    items.AddRange(list);
                }
            }

            if ( items.Count < 1 )
            {
                message = "There were no raw data files selected for conversion.";
                caption = "No Data Files";

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.UseWaitCursor = false;
                this.Enabled = true;
                return;
            }

            // The dialog is created after the worker starts. exportWorker_ProgressChanged checks
            // it for null, so progress reports that arrive before it exists are dropped.
            exportWorker.RunWorkerAsync(items);
            exportProgress = new ProgressDialog(curItem().DisplayName, exportWorker);
            exportProgress.FileCount = items.Count;
            exportProgress.Show();
        }
        #endregion

        #region File/Explorer and Button Actions

        private void newConfigToolStripButton_Click(object sender, EventArgs e)
        {
            if (curLoc() == null)
            {
                return;
            }

            if (explorer != null)
            {
                explorer.AddNewConfig();
            }
        }

        private void addDeviceStoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (explorer != null)
            {
                explorer.AddDeviceStorage();
            }
        }

        private void addConfigStoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (explorer != null)
            {
                explorer.AddConfigStore();
            }

        }

        private void addDataStoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (explorer != null)
            {
                explorer.AddDataStore();
            }
        }

        private void DAQLogViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (explorer == null)
            {
                return;
            }

            if (e.Control)
            {
                if (e.KeyCode == Keys.N)
                {
                    newConfigToolStripButton_Click(sender, e);
                }
                else if (e.KeyCode == Keys.S && e.Alt == true)
                {
                    saveAsToolStripMenuItem_Click(sender, e);
                }
                else if (e.KeyCode == Keys.S)
                {
                    saveToolStripMenuItem_Click(sender, e);
                }

            }
        }

        private void deployToolStripButton_Click(object sender, EventArgs e)
        {
            if (curItem() == null)
            {
                return;
            }

            if (curItem().Type != 1)
            {
                return;
            }

            explorer.Deploy(curItem());
        }

        /// <summary>
        /// A single selected item is opened with /select so Explorer highlights the file. Otherwise
        /// the location folder opens. With neither, Explorer starts with no arguments.
        /// </summary>
        private void locateToolStripButton_Click(object sender, EventArgs e)
        {
            string curdir = null;
            if (curItem() != null && curItemList().Count < 2)
            {
                curdir += "/select,";
                curdir += "\"" + curItem().Path + "\"";
            }
            else if (curLoc() != null)
            {
                curdir += "\"" + curLoc().Path + "\"";
            }

            System.Diagnostics.Process.Start("Explorer.exe", curdir);
        }

        private void deleteItemToolStripButton_Click(object sender, EventArgs e)
        {
            //REM Call the Explorer and ask to Delete Selected Item
            explorer.DeleteSelectedItems();
        }

        private void removeLocationToolStripButton_Click(object sender, EventArgs e)
        {
            if (curLoc() != null)
            {
                explorer.RemoveSelectedLocation();
            }
        }

        private void refreshLocationButton_Click(object sender, EventArgs e)
        {
            using (galsaren.WaitCursor waitCursor = new galsaren.WaitCursor(this))
            {
                if (explorer == null)
                {
                    return;
                }

                explorer.RefreshCurrentLocation();
            }
        }

        private void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e )
        {
            string exedir = null;
            exedir = Application.StartupPath;
            // The help file is expected in the folder that holds the executable.
            exedir = exedir + "\\";
            exedir = exedir + "DAQLogHelp.chm";
            Help.ShowHelp(this, exedir );
        }
        #endregion
    }
}
