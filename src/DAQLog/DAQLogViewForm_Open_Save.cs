/*
 * Handles the File menu, the toolbar buttons and the Ctrl shortcuts of the main form, and converts
 * data files to CSV on a background worker. Most handlers act on the explorer's current item,
 * location or selection, and several just forward to LocationsExplorer. Export gathers the data
 * files under the selection, disables the form, starts exportWorker with that list and shows a
 * ProgressDialog. DoWork passes each file through ConvertDataLog, which reads a native data log
 * with ReadDataLog, writes it with WriteDataLogCsv and always releases the log. The progress and
 * completion handlers run on the UI thread; completion re-enables the form. Save Copy As can set
 * an item's DestinationPath and hand off to the export, which uses that path once.
 */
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
        /// Bound to the Save menu item and toolbar button and reached from Ctrl+S. A current item
        /// of type 2 is not saved in place; it goes through the Save Copy As dialog instead.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( curItem() == null )
            {
                return;
            }

            using(galsaren.WaitCursor waitCursor = new galsaren.WaitCursor( this ) )
            {
                // Checked again once the wait cursor is set; returning from inside the using block
                // still restores the cursor.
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
        /// Lets the user pick where a copy of the current item goes; the item types not listed
        /// below return without showing a dialog.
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

                if ( curItem().Type == (int)galsaren.eLocationItemType.Configs )
                {
                    saveFileDialog.Filter = "Log Settings|*.set";
                }
                else if ( curItem().Type == (int)galsaren.eLocationItemType.DataFile )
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

                // The dialog opens in the item's own folder and proposes its current file name.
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
        /// Offers to save a dirty settings file, then exits. Application.Exit raises FormClosing
        /// with CloseReason.ApplicationExitCall, which skips the second prompt there but still
        /// saves the locations.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool savechg = false;
            string caption = null;
            string message = null;


            if ( curItem() != null )
            {
                savechg = false;
                if ( (curItem().Type == (int)galsaren.eLocationItemType.Configs) && ( curItem().Dirty ) )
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
        /// Runs when the File menu is clicked and resets Save, Save Copy As and Convert for the
        /// current item, over what RefreshButtons set. Item types that match no branch keep the
        /// previous states. Open is enabled, but the designer leaves it hidden.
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

            else if ( curItem().Type == (int)galsaren.eLocationItemType.Configs )
            {
                saveToolStripMenuItem.Enabled = true;
                saveAsToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem.Enabled = false;
            }

            else if ( curItem().Type == (int)galsaren.eLocationItemType.DataFile )
            {
                exportToolStripMenuItem.Enabled = true;
                saveToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// The about box is modal and is disposed when it closes.
        /// </summary>
        private void aboutDAQLoggerViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OmegaAboutForm about = new OmegaAboutForm())
            {
                about.ShowDialog();
            }
        }

        #region Export Background Worker

        /// <summary>
        /// Converts each data file of the list in e.Argument to a CSV file: to the Save Copy As
        /// destination when one was chosen for it (used once), otherwise next to the data file
        /// with the extension .csv. Progress goes out as the share of files done with a message;
        /// a file that cannot be read is reported and skipped. A cancel request stops between
        /// records, and the CSV file being written is removed.
        /// </summary>
        private void exportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the list built by exportToolStripMenuItem_Click; the worker is the
            // sender so that cancel and progress go through the same object.
            BackgroundWorker worker = (BackgroundWorker)sender;
            List<galsaren.LocationItemAdapter> items = (List<galsaren.LocationItemAdapter>)e.Argument;
            int converted = 0;
            for (int i = 0; i < items.Count; i++)
            {
                // Cancellation is checked before each file, and ConvertDataLog also checks it
                // every 256 records.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                galsaren.LocationItemAdapter lia = items[i];
                string source = lia.Path;
                string dest = lia.DestinationPath;
                // Cleared before use, so a destination chosen in Save Copy As applies to this one
                // conversion only.
                lia.DestinationPath = null;
                if (string.IsNullOrEmpty(dest))
                {
                    dest = Path.ChangeExtension(source, ".csv");
                }
                // Progress is the share of files started: with 3 files, this reports 0, 33 and 66
                // percent, and the final report is 100.
                worker.ReportProgress(i * 100 / items.Count, string.Format("Converting {0} to {1}", Path.GetFileName(source), dest));
                if (ConvertDataLog(source, dest, worker, i, items.Count))
                {
                    converted++;
                }
                else if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    worker.ReportProgress(i * 100 / items.Count, string.Format("{0} is not a readable data file", Path.GetFileName(source)));
                }
            }
            worker.ReportProgress(100, string.Format("{0} of {1} data files converted", converted, items.Count));
        }

        /// <summary>
        /// Reads the data file source the way the data view does (a native data log through
        /// DataLogReadFile) and writes its records to dest with the settings it was recorded with.
        /// False when the file cannot be read or the conversion was cancelled. file and files
        /// place the progress of this file within the whole list.
        /// </summary>
        internal static unsafe bool ConvertDataLog(string source, string dest, BackgroundWorker worker, int file, int files)
        {
            // A null log means DataLogReadFile failed, and ReadDataLog has already freed it.
            galsaren.lgr5300.USB1616LGRDataLog* dl = ReadDataLog(source);
            if (dl == null)
            {
                return false;
            }
            try
            {
                return WriteDataLogCsv(dl, source, dest, worker, file, files);
            }
            finally
            {
                // Runs on success, on cancel and on an exception from the writer, so the native
                // log is released exactly once here.
                global::Module1.ReleaseDataLog(dl);
            }
        }

        /// <summary>
        /// A native data log with the file at path read into it by DataLogReadFile, or null when
        /// the file cannot be read. ReleaseDataLog frees it.
        /// </summary>
        internal static unsafe galsaren.lgr5300.USB1616LGRDataLog* ReadDataLog(string path)
        {
            // The data log is native memory of 592 bytes, constructed in place as a location item;
            // ReleaseDataLog frees it.
            galsaren.lgr5300.USB1616LGRDataLog* dl = (galsaren.lgr5300.USB1616LGRDataLog*)global::Module1.@new(592u);
            global::Module1.ConstructLocationItem((galsaren.LocationItem*)dl, 592u);
            // A 28-byte stack buffer holds the native form of path; it exists only for this call.
            byte* text = stackalloc byte[28];
            galsaren.LocationAdapter.ToNative((std.al*)text, path);
            global::Module1.xpm((std.al*)global::Module1.GetLocationPath((galsaren.LocationItem*)dl), (std.al*)text);
            // The same native text is given first to the item's location path and then to the
            // read.
            bool read = global::Module1.DataLogReadFile((galsaren.DataLog*)dl, (std.al*)text);
            global::Module1.xph((std.al*)text);
            if (!read)
            {
                // On failure the log is released here, so callers only ever release non-null logs.
                global::Module1.ReleaseDataLog(dl);
                return null;
            }
            return dl;
        }

        /// <summary>
        /// Writes the CSV file: a header row, then one row per record. The columns are separated
        /// by the log's delimiter (eDelimiter at +328 of the data log) and start with the time
        /// stamp in the style of its settings (GetSampleTime: none, seconds from the start,
        /// time of day, US date and time, sortable date and time; local time). Then one column per
        /// scan item, named and formatted by the settings' channel: analog counts are calibrated
        /// (raw * gain + offset) and scaled to the channel's units by its range (GetScale); the
        /// digital port (16 bits) and counters (16 or 32 bits by their width) are written in their
        /// display format, decimal, hexadecimal, binary, or bitwise with one column per bit.
        /// The records are read from the data file between the two positions DataLogReadFile
        /// keeps at +536 and +544.
        /// </summary>
        internal static unsafe bool WriteDataLogCsv(galsaren.lgr5300.USB1616LGRDataLog* dl, string source, string dest, BackgroundWorker worker, int file, int files)
        {
            // The invariant culture keeps decimal points and date parts fixed whatever the user's
            // regional settings are.
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            galsaren.lgr5300.USB1616LGRConfig* cfg = global::Module1.GetConfig((boost.aac*)((byte*)dl + 560));
            galsaren.eTimeStampType timeStamp = (galsaren.eTimeStampType)global::Module1.GetSampleTime((global::Config*)cfg);
            string sep = ",";
            // Any delimiter value other than these three keeps the comma.
            switch ((galsaren.eDelimiter)(*(int*)((byte*)dl + 328)))
            {
                case galsaren.eDelimiter.Semicolon:
                    sep = ";";
                    break;
                case galsaren.eDelimiter.Space:
                    sep = " ";
                    break;
                case galsaren.eDelimiter.Tab:
                    sep = "\t";
                    break;
            }

            // One entry per scan item: what kind of column, how it is scaled or formatted.
            std.VectorBase* items = global::Module1.GetScanItems(dl);
            int count = (int)global::Module1.GetVectorSize(items);
            // Scan items are read straight from the vector's storage, one every 136 bytes, in the
            // order their values appear in each record.
            byte* first = (byte*)*(int*)((byte*)items + 12);
            int[] kinds = new int[count];
            double[] gains = new double[count];
            double[] offsets = new double[count];
            double[] scales = new double[count];
            int[] units = new int[count];
            int[] widths = new int[count];
            List<string> header = new List<string>();
            // Any time-stamp type other than these four adds no header here and no column in the
            // rows, so the two stay aligned.
            switch (timeStamp)
            {
                case galsaren.eTimeStampType.RelativeToStart:
                    header.Add("Time (s)");
                    break;
                case galsaren.eTimeStampType.TimeOfDay:
                    header.Add("Time");
                    break;
                case galsaren.eTimeStampType.DateAndTime:
                case galsaren.eTimeStampType.SortableDateAndTime:
                    header.Add("Date and Time");
                    break;
            }
            for (int i = 0; i < count; i++)
            {
                byte* item = first + 136 * i;
                int number = *(ushort*)(item + 2);
                kinds[i] = *(ushort*)item;
                gains[i] = *(double*)(item + 16);
                offsets[i] = *(double*)(item + 24);
                byte* channel = null;
                string prefix = "AI";
                if (kinds[i] == (int)galsaren.eChanType.Analog)
                {
                    // The settings channel with this number is looked up in the configuration.
                    // When none is found, the range, units and name are taken from the scan item
                    // itself.
                    channel = global::Module1.FindConfigChannel((byte*)cfg + 392, number);
                    int range = (channel != null) ? *(int*)(channel + 40) : *(ushort*)(item + 4);
                    units[i] = (channel != null) ? *(int*)(channel + 44) : *(int*)(item + 8);
                    scales[i] = Module1.GetScale(range, units[i]);
                }
                else if (kinds[i] == (int)galsaren.eChanType.Digital)
                {
                    prefix = "DI";
                    channel = global::Module1.FindConfigChannel((byte*)cfg + 416, number);
                    units[i] = (channel != null) ? *(int*)(channel + 36) : *(int*)(item + 8);
                    widths[i] = 16;
                }
                else
                {
                    prefix = "CI";
                    channel = global::Module1.FindConfigChannel((byte*)cfg + 440, number);
                    units[i] = (channel != null) ? *(int*)(channel + 104) : *(int*)(item + 8);
                    // A width setting of 1 gives 16 bits; any other value gives 32. The width
                    // decides the mask, the hex digits, the binary padding and the number of
                    // bitwise columns.
                    widths[i] = (((channel != null) ? *(int*)(channel + 100) : *(ushort*)(item + 4)) == 1) ? 16 : 32;
                }
                string name = global::Module1.NativeNarrowStringValue((channel != null) ? channel + 4 : item + 48);
                // An unnamed channel gets the prefix and number, such as "CI 2".
                if (name.Length == 0)
                {
                    name = string.Format("{0} {1}", prefix, number);
                }
                if (kinds[i] == (int)galsaren.eChanType.Analog)
                {
                    string unit = (units[i] == (int)galsaren.eAIUnits.Volts) ? "V" : (units[i] == (int)galsaren.eAIUnits.mVolts) ? "mV" : "counts";
                    header.Add(string.Format("{0} ({1})", name, unit));
                }
                else if (units[i] == (int)galsaren.eDIFormat.Bitwise)
                {
                    // Bitwise channels add one header per bit, matching the one value per bit that
                    // each row writes below.
                    for (int bit = 0; bit < widths[i]; bit++)
                    {
                        header.Add(string.Format("{0} bit {1}", name, bit));
                    }
                }
                else
                {
                    header.Add(name);
                }
            }

            uint records = (uint)(*(int*)((byte*)dl + 324));
            long startTicks = *(long*)((byte*)dl + 528);
            // The start is seconds since the Unix epoch in UTC; each row converts to local time on
            // its own.
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(global::Module1.GetTimestamp((galsaren.DataLog*)dl));
            string folder = Path.GetDirectoryName(dest);
            if (!string.IsNullOrEmpty(folder))
            {
                // Creates the destination folder when it does not exist; a bare file name has no
                // folder and skips this.
                Directory.CreateDirectory(folder);
            }
            bool done = false;
            try
            {
                // The destination is overwritten, not appended to, and is written in the system's
                // default encoding with CRLF line ends.
                using (BinaryReader reader = new BinaryReader(File.OpenRead(source)))
                using (StreamWriter writer = new StreamWriter(dest, false, System.Text.Encoding.Default))
                {
                    writer.NewLine = "\r\n";
                    writer.WriteLine(string.Join(sep, header.ToArray()));
                    reader.BaseStream.Seek(*(long*)((byte*)dl + 536), SeekOrigin.Begin);
                    List<string> row = new List<string>();
                    for (uint r = 0u; r < records; r++)
                    {
                        // Every 256 records the writer checks for a cancel and reports progress.
                        // With file 1 of 4 and 1000 records, r = 512 gives (100 + 51) / 4 = 37
                        // percent. The report at r = 0 is skipped because DoWork has just reported
                        // that point.
                        if ((worker != null) && ((r & 255u) == 0u))
                        {
                            if (worker.CancellationPending)
                            {
                                // Returning leaves done false, so after the usings close the files
                                // the finally below deletes the partial CSV.
                                return false;
                            }
                            if (r != 0u)
                            {
                                worker.ReportProgress((int)((file * 100L + r * 100L / records) / files), null);
                            }
                        }
                        row.Clear();
                        // Each record starts with a 64-bit stamp. The code treats it as
                        // microseconds: 1,500,000 after the start gives "1.500000" seconds and,
                        // times 10, 15,000,000 .NET ticks.
                        long ticks = reader.ReadInt64() - startTicks;
                        DateTime when = start.AddTicks(ticks * 10L).ToLocalTime();
                        switch (timeStamp)
                        {
                            case galsaren.eTimeStampType.RelativeToStart:
                                row.Add((ticks / 1000000d).ToString("0.000000", invariant));
                                break;
                            case galsaren.eTimeStampType.TimeOfDay:
                                row.Add(when.ToString("HH:mm:ss.fff", invariant));
                                break;
                            case galsaren.eTimeStampType.DateAndTime:
                                row.Add(when.ToString("MM/dd/yyyy HH:mm:ss.fff", invariant));
                                break;
                            case galsaren.eTimeStampType.SortableDateAndTime:
                                row.Add(when.ToString("yyyy-MM-dd HH:mm:ss.fff", invariant));
                                break;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            // Each scan item then takes one 32-bit value, read in the same order
                            // as the header columns.
                            int raw = reader.ReadInt32();
                            if (kinds[i] == (int)galsaren.eChanType.Analog)
                            {
                                // For example, raw 100 with gain 2, offset -10 and scale 0.5 gives
                                // (200 - 10) * 0.5 = 95.
                                double value = (raw * gains[i] + offsets[i]) * scales[i];
                                string format = (units[i] == (int)galsaren.eAIUnits.Volts) ? "0.000000" : (units[i] == (int)galsaren.eAIUnits.mVolts) ? "0.000" : "0.###";
                                row.Add(value.ToString(format, invariant));
                                continue;
                            }
                            // For 16-bit values only the low half is kept: 0x1234ABCD becomes
                            // 0xABCD. For 32 bits the int is reinterpreted as unsigned.
                            uint bits = (widths[i] == 16) ? ((uint)raw & 0xFFFFu) : (uint)raw;
                            switch ((galsaren.eDIFormat)units[i])
                            {
                                case galsaren.eDIFormat.Hexadecimal:
                                    row.Add("0x" + bits.ToString((widths[i] == 16) ? "X4" : "X8", invariant));
                                    break;
                                case galsaren.eDIFormat.Binary:
                                    // Padding to the width makes 5 print as sixteen digits ending
                                    // in 101.
                                    row.Add(Convert.ToString((long)bits, 2).PadLeft(widths[i], '0'));
                                    break;
                                case galsaren.eDIFormat.Bitwise:
                                    for (int bit = 0; bit < widths[i]; bit++)
                                    {
                                        // Bits are written lowest first, matching the "bit 0",
                                        // "bit 1" header order.
                                        row.Add(((bits >> bit) & 1u).ToString(invariant));
                                    }
                                    break;
                                default:
                                    row.Add(bits.ToString(invariant));
                                    break;
                            }
                        }
                        writer.WriteLine(string.Join(sep, row.ToArray()));
                    }
                }
                done = true;
            }
            finally
            {
                // Because the using blocks end before this finally, the files are already closed
                // when a partial or failed CSV is deleted.
                if (!done && File.Exists(dest))
                {
                    File.Delete(dest);
                }
            }
            return true;
        }

        /// <summary>
        /// Raised on the UI thread. Per-record reports carry no message, so the last file message
        /// stays on the dialog while the percentage moves.
        /// </summary>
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
        /// Runs on the UI thread after DoWork ends, whether it finished, was cancelled or threw. It
        /// undoes the disabled form and the wait cursor set when the export started.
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

            // The selection is sorted before levels are compared, and the first sorted item sets
            // the starting level.
            curItemList().Sort();
            items = new List<galsaren.LocationItemAdapter>();
            level = curItemList()[0].Level;

            foreach ( galsaren.LocationItemAdapter tmp1 in curItemList() )
            {
                lia = tmp1;

                //REM If Level is Ascending Ignore this and Subsequent Nodes
                if ( lia.Level > level )
                {
                    // An item deeper than the last kept item is skipped, and each kept item lowers
                    // the level. Sorted levels 1, 2, 2, 1, 0 keep the first 1, the second 1 and
                    // the 0.
                    continue;
                }

                level = lia.Level;

                list = curLoc().ObtainAllDataFiles( lia );
                if ( list.Count > 0 )
                {
                    items.AddRange(list);
                }
            }

            // With no data files the form is re-enabled here, because no worker runs to do it on
            // completion.
            if ( items.Count < 1 )
            {
                message = "There were no raw data files selected for conversion.";
                caption = "No Data Files";

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.UseWaitCursor = false;
                this.Enabled = true;
                return;
            }

            // The dialog is made right after the worker starts. The worker's progress events are
            // raised on the UI thread, so they cannot run before this handler returns and
            // exportProgress is set.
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

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// control does.
        /// </summary>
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

            // Only items of type 1 are deployed; other types return without a message.
            if (curItem().Type != 1)
            {
                return;
            }

            explorer.Deploy(curItem());
        }

        private void locateToolStripButton_Click(object sender, EventArgs e)
        {
            string curdir = null;
            if (curItem() != null && curItemList().Count < 2)
            {
                // Explorer's "/select," argument opens the folder with the named file highlighted.
                // A multiple selection, or no current item, opens the location folder instead.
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
            // The wait cursor is restored by the using block even when there is no explorer.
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
            // The help file is expected to be DAQLogHelp.chm in the folder of the executable.
            string exedir = null;
            exedir = Application.StartupPath;
            exedir = exedir + "\\";
            exedir = exedir + "DAQLogHelp.chm";
            Help.ShowHelp(this, exedir );
        }
        #endregion
    }
}
