/*
 * Tests the locations explorer, the new-settings wizard and the settings editor pages against real
 * files in a TestHome scratch folder. Locations are created with LocationAdapter.Create; calling
 * LocationAdapter.Destroy and then Locations() or a fresh main form is how a test checks what was
 * saved and reloaded. The wizard runs modally inside la.Add or AddNewConfig, so Wizard arms a
 * WinForms Timer before that call and answers the dialog from within its message loop, handing
 * back a function that reports any exception raised there. Pages and grid cells are reached by
 * private field name through TestHome.Field and TestHome.Call, and Enter and Click drive cells as
 * the keyboard and mouse do.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using galsaren;
using galsaren.lgr5300;
using DAQLog.lgr5300;
using Xunit;
using M = global::Module1;

namespace DAQLog.Tests
{
    // Starting the program, the locations list, new settings files from the wizard and editing them.
    public unsafe class LocationJobTests
    {
        static T Field<T>(object target, string name) => TestHome.Field<T>(target, name);

        static string[] Names(LocationAdapter la) => la.Items.Select(i => Path.GetFileName(i.Path)).ToArray();

        /// <summary>
        /// The directory is created first, so a file name with a subfolder in it also works; each
        /// file's content is its own relative name.
        /// </summary>
        static void Touch(string folder, string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
            File.WriteAllText(Path.Combine(folder, file), file);
        }

        // Answers the wizard from inside its own message loop once it is up: the model and name on the
        // first page, Next to the last page and Finish, or Cancel. Whatever goes wrong ends the dialog.
        static Func<Exception> Wizard(eDeviceType model, string name, bool finish)
        {
            // fault is captured by both the tick handler and the returned lambda, so the caller
            // reads whatever the timer stored once the modal call has returned.
            Exception fault = null;
            int ticks = 0;
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += delegate
            {
                NewConfigDialog dlg = Application.OpenForms.OfType<NewConfigDialog>().FirstOrDefault();
                NewConfigPage page = dlg == null ? null : Field<NewConfigPage>(dlg, "_typeSelectPanel");
                // The dialog counts as ready only when its first page exists and the model combo
                // is filled; until then the tick returns, giving up after 250 ticks, roughly 250 ×
                // 20 ms = 5 s.
                bool ready = page != null && Field<ComboBox>(page.MainPanel, "deviceSelectCombo").Items.Count > 0;
                if (!ready && ++ticks < 250)
                    return;
                // The timer is disposed before acting, so the dialog is answered only once even
                // though the clicks below keep the message loop running.
                timer.Dispose();
                try
                {
                    if (!ready)
                        throw new TimeoutException("the wizard did not come up");
                    DeviceTypeSelectPanel first = (DeviceTypeSelectPanel)page.MainPanel;
                    first.DeviceType = model;
                    Field<TextBox>(first, "txtConfigName").Text = name;
                    Field<TextBox>(first, "txtConfigDescription").Text = "made by the wizard";
                    Field<CheckBox>(first, "hourlyFolderCheckBox").Checked = true;
                    Button next = Field<Button>(dlg, "NextBtn");
                    // With finish set, Next is pressed until its button disables on the last page;
                    // with finish false no page is advanced and Cancel is clicked on the first
                    // page.
                    while (finish && next.Enabled)
                        TestHome.Call(dlg, "NextBtn_Click", next, EventArgs.Empty);
                    Field<Button>(dlg, finish ? "OK" : "CancelBtn").PerformClick();
                }
                catch (Exception e)
                {
                    fault = e;
                }
                // If a step threw before any button closed the dialog, setting DialogResult ends
                // the modal loop so the test does not hang.
                if (dlg != null && dlg.Visible && dlg.DialogResult == DialogResult.None)
                    dlg.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            return () => fault;
        }

        static LocationItemAdapter NewSettings(LocationAdapter la, eDeviceType model, string name, bool finish = true)
        {
            // The timer must be armed before Add, because Add with the Configs type opens the
            // wizard modally and returns only after it closes; the fault is checked afterwards so
            // a wizard failure fails the test here.
            Func<Exception> fault = Wizard(model, name, finish);
            LocationItemAdapter lia = la.Add((int)eLocationItemType.Configs);
            Assert.Null(fault());
            return lia;
        }


        // A settings file read into a default configuration, as an item's Config reads it.
        static USB1616LGRConfig* Read(string file)
        {
            USB1616LGRConfig* cfg = TestHome.NewConfig();
            LocationAdapter.ReadSettingsArchive(cfg, file);
            return cfg;
        }

        // The channel grids show each channel's settings (a column bound before it is named
        // stays empty); each debounce input row keeps its cells under their own columns. A click on
        // the Log header box sets Log on every channel, a second click clears it on every channel. On a
        // LGR-5325, whose Debounce column is locked, the Debounce header box leaves every row as it is.
        [Fact]
        public void ChannelGridsShowTheChannelSettingsAndTheLogHeaderSetsEveryChannel()
        {
            // All three pages are given the same configuration pointer, so the header clicks below
            // are checked on cfg itself through AIAdapter.
            USB1616LGRConfig* cfg = TestHome.NewConfig();
            using (Form form = new Form())
            {
                AIPage ai = new AIPage(cfg);
                DIPage di = new DIPage(cfg);
                CIPage ci = new CIPage(cfg);
                form.Controls.Add(ai);
                form.Controls.Add(di);
                form.Controls.Add(ci);
                form.Show();
                Application.DoEvents();
                // aiGrid and diGrid are read by reflection on the page type; this does the same
                // job as Field.
                DataGridView aiGrid = (DataGridView)typeof(AIPage).GetField("aiGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ai);
                DataGridView diGrid = (DataGridView)typeof(DIPage).GetField("diGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(di);
                // Row 1 is channel 1, expected on and at the ±10 V range in a default
                // configuration.
                Assert.Equal(new object[] { 1, true, eVRange.Bip10Volts },
                    new[] { "colChan", "colOn", "colRange" }.Select(c => aiGrid.Rows[1].Cells[c].Value).ToArray());
                Assert.Equal(true, diGrid.Rows[0].Cells["colEnabled"].Value);
                DataGridView debounceGrid = Field<DataGridView>(ci, "debounceGrid");
                // Row 1's enable cell must be a check box cell, and the edge, mode and time cells
                // must show values of their own kind, which would not hold if a row's cells were
                // shifted between columns.
                Assert.IsAssignableFrom<DataGridViewCheckBoxCell>(debounceGrid.Rows[1].Cells["colDbncEnabled"]);
                Assert.Equal(new object[] { "Rising", "After-Stable", "0.5 µsec" },
                    new[] { "colDbncEdge", "colDbncMode", "colDbncTime" }.Select(c => debounceGrid.Rows[1].Cells[c].FormattedValue).ToArray());

                // Channel 1 is switched off first, so the first header click must turn a mixed
                // column fully on; the second pass then clears it.
                aiGrid.Rows[1].Cells["colOn"].Value = false;
                // Row index -1 gives the header cell's rectangle, and the click lands 8 pixels
                // inside its corner, on the header check box.
                System.Drawing.Rectangle header = aiGrid.GetCellDisplayRectangle(aiGrid.Columns["colOn"].Index, -1, false);
                foreach (bool on in new[] { true, false })
                {
                    // OnMouseClick is protected, so it is called through TestHome.Call to reach
                    // the grid's header handling.
                    TestHome.Call(aiGrid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, header.X + 8, header.Y + 8, 0));
                    Assert.All(AIAdapter.Channels(cfg), c => Assert.Equal(on, c.Enabled));
                }
            }
            // A second configuration set to the LGR-5325 model shows the locked Debounce column.
            USB1616LGRConfig* five = TestHome.NewConfig();
            M.SetDeviceType((LocationItem*)five, eDeviceType.LGR_5325);
            using (Form form = new Form())
            {
                CIPage ci = new CIPage(five);
                form.Controls.Add(ci);
                form.Show();
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(ci, "debounceGrid");
                DataGridViewColumn apply = grid.Columns["colDbncEnabled"];
                System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(apply.Index, -1, false);
                TestHome.Call(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, header.X + 8, header.Y + 8, 0));
                // The header box itself becomes checked, yet every row's enable cell stays false.
                Assert.True(((CheckBoxColumnHeaderCell)apply.HeaderCell).Checked);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(false, r.Cells[apply.Index].Value));
            }
        }

        static T Page<T>(TabControl tabs) where T : Control
        {
            // Finds the one tab whose first control is a T; Single throws if no tab or more than
            // one holds such a page.
            return tabs.TabPages.Cast<TabPage>().Select(t => t.Controls[0]).OfType<T>().Single();
        }

        // Types or picks text in a cell's editor and ends the edit, as Enter does; returns what the cell shows.
        static object Enter(DataGridViewCell cell, string text)
        {
            DataGridView grid = cell.DataGridView;
            grid.CurrentCell = cell;
            // BeginEdit(false) opens the editor without selecting its text, setting
            // EditingControl.Text replaces the contents for a combo or a text box alike, and
            // EndEdit commits through the grid's parsing, so the formatted value returned shows
            // what the cell accepted.
            grid.BeginEdit(false);
            grid.EditingControl.Text = text;
            Assert.True(grid.EndEdit());
            return cell.FormattedValue;
        }

        // Clicks a check box cell as the mouse does, and does nothing more: the page commits the toggle.
        static void Click(DataGridViewCell cell)
        {
            cell.DataGridView.CurrentCell = cell;
            // Only the content click event is raised, so any commit of the toggled value has to
            // come from the page's own handler.
            TestHome.Call(cell.DataGridView, "OnCellContentClick", new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
        }

        // The main window puts the explorer in its left pane and lists last run's locations in their groups.
        [Fact]
        public void StartShowsTheExplorerWithLastRunsLocationsInTheirGroups()
        {
            using (TestHome home = new TestHome())
            {
                LocationAdapter.Create("settings", home.Dir("settings"), (int)eLocationType.ConfigStore);
                LocationAdapter.Create("data", home.Dir("data"), (int)eLocationType.DataStore);
                // Destroy drops the locations after Create has saved them, so the form below has
                // to load them from what was saved.
                LocationAdapter.Destroy();

                DAQLogViewForm form = TestHome.ShowMainForm();
                try
                {
                    LocationsExplorer explorer = Field<LocationsExplorer>(form, "explorer");
                    // The explorer must be the only control in the split's left panel.
                    Assert.Same(explorer, Field<SplitContainer>(form, "DirectoryDetailSplit").Panel1.Controls.Cast<Control>().Single());
                    ListView locations = Field<ListView>(explorer, "locationsView");
                    // All four groups are present, including the two empty device groups; each
                    // saved location falls in the group named for its type, and the first one
                    // becomes current.
                    Assert.Equal(new[] { "Logger Devices", "SD Drives", "Logger Settings Folders", "Data File Folders" },
                        locations.Groups.Cast<ListViewGroup>().Select(g => g.Header));
                    Assert.Equal(new[] { "settings ConfigStores", "data DataStores" },
                        locations.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.Group.Name));
                    Assert.Equal("settings", explorer.CurrentLocation.Name);
                }
                finally
                {
                    TestHome.Close(form);
                }
            }
        }

        // Folders are added and removed for good; a data folder shows its date folders as nodes that open and close.
        [Fact]
        public void FoldersAreKeptAndRemovedAndADataFolderBrowsesByDate()
        {
            using (TestHome home = new TestHome())
            {
                string settingsPath = home.Dir("settings"), dataPath = home.Dir("data");
                Touch(settingsPath, "Field.set");
                Touch(dataPath, "log1.dat");
                // One file sits in a date-named subfolder, which the data location lists as a
                // node.
                Touch(dataPath, Path.Combine("20100507", "log2.dat"));
                LocationAdapter.Create("settings", settingsPath, (int)eLocationType.ConfigStore);
                LocationAdapter.Create("data", dataPath, (int)eLocationType.DataStore);
                LocationAdapter.Destroy();

                // After reload the locations come back in the order they were created.
                LocationAdapter settings = LocationAdapter.Locations()[0], data = LocationAdapter.Locations()[1];
                Assert.Equal(new[] { (int)eLocationItemType.Configs }, settings.Items.Select(i => i.Type));
                LocationItemAdapter node = data.Items[0];
                Assert.Equal(new[] { "20100507", "log1.dat" }, Names(data));
                // The node is listed before the loose file; its Type is 256 or more, unlike
                // log1.dat's DataFile type, and it starts collapsed.
                Assert.True(node.IsNode && node.Type >= 256 && !node.IsExpanded && data.Items[1].Type == (int)eLocationItemType.DataFile);

                // IsExpanded is set first, then PrepareNodes(0, ...) rebuilds the entries under
                // the node at index 0: opening inserts log2.dat after it at level 1, and closing
                // takes it out again.
                node.IsExpanded = true;
                data.PrepareNodes(0, true);
                Assert.Equal(new[] { "20100507 0", "log2.dat 1", "log1.dat 0" }, data.Items.Select(i => Path.GetFileName(i.Path) + " " + i.Level));
                node.IsExpanded = false;
                data.PrepareNodes(0, false);
                Assert.Equal(new[] { "20100507", "log1.dat" }, Names(data));

                // Remove drops the location from the saved list but leaves its folder on disk.
                LocationAdapter.Remove(settings);
                LocationAdapter.Destroy();
                Assert.Equal(new[] { "data" }, LocationAdapter.Locations().Select(l => l.Name));
                Assert.True(Directory.Exists(settingsPath));
            }
        }

        // A data folder's naming options are saved with the locations; a settings folder lists no subfolders, a
        // data folder none without files; Refresh lists what came since.
        [Fact]
        public void NamingOptionsPersistAndRefreshListsNewFiles()
        {
            using (TestHome home = new TestHome())
            {
                string dataPath = home.Dir("data"), settingsPath = home.Dir("settings");
                // An empty subfolder in the data folder and a settings file one folder down are
                // both set up to stay unlisted.
                Directory.CreateDirectory(Path.Combine(dataPath, "empty"));
                Touch(settingsPath, Path.Combine("sub", "Inner.set"));
                LocationAdapter data = LocationAdapter.Create("data", dataPath, (int)eLocationType.DataStore);
                LocationAdapter settings = LocationAdapter.Create("settings", settingsPath, (int)eLocationType.ConfigStore);
                // A new data location starts with every naming flag off and the base names "log"
                // and "evt".
                Assert.False(data.IncludeDeviceName || data.IncludeSerialNo || data.SplitDateDirectory || data.HyphenateDateDirectory);
                Assert.Equal("log evt", data.DataLogBaseName + " " + data.EventLogBaseName);
                data.IncludeDeviceName = true;
                data.SplitDateDirectory = true;
                data.DataLogBaseName = "run";
                data.EventLogBaseName = "ev";
                // Both lists are empty: neither the empty data subfolder nor the nested Inner.set
                // becomes an item.
                Assert.Empty(data.Items);
                Assert.Empty(settings.Items);

                Touch(dataPath, "log9.dat");
                // Refresh picks up the file written after the location was created.
                data.Refresh();
                Assert.Equal(new[] { "log9.dat" }, Names(data));

                // After Destroy and reload, the two flags set and both base names come back, and
                // the flags left alone are still off.
                LocationAdapter.Destroy();
                data = LocationAdapter.Locations()[0];
                Assert.True(data.IncludeDeviceName && data.SplitDateDirectory && !data.IncludeSerialNo && !data.HyphenateDateDirectory);
                Assert.Equal("run ev", data.DataLogBaseName + " " + data.EventLogBaseName);
            }
        }

        // Refresh Location leaves the selected settings item whole: Save writes its edit and the window closes.
        [Fact]
        public void RefreshKeepsTheSelectedItemSavableAndTheWindowCloses()
        {
            using (TestHome home = new TestHome())
            {
                // NewSettings runs the wizard, which writes Field.set; Destroy then makes the form
                // load the location from disk, with that item current.
                string file = NewSettings(LocationAdapter.Create("settings", home.Dir("settings"), (int)eLocationType.ConfigStore), eDeviceType.LGR_5329, "Field").Path;
                LocationAdapter.Destroy();
                DAQLogViewForm form = TestHome.ShowMainForm();
                Field<LocationsExplorer>(form, "explorer").CurrentItem.Description = "edited";
                // Refresh runs between the edit and Save, and reading the file back after the form
                // closes must still show the edited description.
                TestHome.Call(form, "refreshLocationButton_Click", null, EventArgs.Empty);
                TestHome.Call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
                TestHome.Close(form);
                Assert.Equal("edited", M.NativeNarrowStringValue(M.GetItemDescription((LocationItem*)Read(file))));
            }
        }

        // The wizard's Finish writes <name>.set into the folder, lists and selects it; the file holds the model, name and options.
        [Fact]
        public void NewSettingsFileIsWrittenListedAndSelected()
        {
            using (TestHome home = new TestHome())
            {
                string folder = home.Dir("settings");
                LocationAdapter.Create("settings", folder, (int)eLocationType.ConfigStore);
                DAQLogViewForm form = TestHome.ShowMainForm();
                try
                {
                    LocationsExplorer explorer = Field<LocationsExplorer>(form, "explorer");
                    // Wizard is armed before AddNewConfig, which shows the dialog modally; it
                    // picks the LGR-5327 and the name Field, then pages through to Finish.
                    Func<Exception> fault = Wizard(eDeviceType.LGR_5327, "Field", true);
                    Assert.True(explorer.AddNewConfig());
                    Assert.Null(fault());
                    string file = Path.Combine(folder, "Field.set");
                    Assert.Equal(file, explorer.CurrentItem.Path);
                    Assert.Equal(new[] { "Field.set" }, Names(explorer.CurrentLocation));
                    // The new item is not dirty, since Finish already wrote it.
                    Assert.False(explorer.CurrentItem.Dirty);

                    USB1616LGRConfig* cfg = Read(file);
                    Assert.Equal(eDeviceType.LGR_5327, M.LocationItemDeviceType((LocationItem*)cfg));
                    Assert.Equal("Field", M.NativeNarrowStringValue(M.GetLocationLabel((LocationItem*)cfg)));
                    Assert.Equal("made by the wizard", M.NativeNarrowStringValue(M.GetItemDescription((LocationItem*)cfg)));
                    // Read back from the file: the model, name and description given in the
                    // wizard, and only option 465 set out of the five.
                    Assert.Equal(new[] { false, true, false, false, false },
                        new[] { M.IsOption464Set(cfg), M.IsOption465Set(cfg), M.IsOption466Set(cfg), M.IsOption467Set(cfg), M.IsOption468Set(cfg) });
                }
                finally
                {
                    TestHome.Close(form);
                }
            }
        }

        // Cancel writes nothing; a name already taken gets a number; an empty name becomes "Settings".
        [Fact]
        public void WizardCancelWritesNothingAndTakenOrEmptyNamesAreMadeUnique()
        {
            using (TestHome home = new TestHome())
            {
                string folder = home.Dir("settings");
                LocationAdapter la = LocationAdapter.Create("settings", folder, (int)eLocationType.ConfigStore);
                // Cancel makes Add return null and leaves the folder without files.
                Assert.Null(NewSettings(la, eDeviceType.LGR_5329, "Field", false));
                Assert.Empty(Directory.GetFiles(folder));

                NewSettings(la, eDeviceType.LGR_5329, "Field");
                LocationItemAdapter second = NewSettings(la, eDeviceType.LGR_5329, "Field");
                // The second item named Field gets " (2)" in front of the extension.
                Assert.Equal(Path.Combine(folder, "Field (2).set"), second.Path);
                LocationItemAdapter unnamed = NewSettings(la, eDeviceType.LGR_5329, "");
                // An empty name gives the item the name Settings and the file Settings.set.
                Assert.Equal("Settings", unnamed.Name);
                Assert.Equal(new[] { "Settings.set", "Field.set", "Field (2).set" }, Names(la));
            }
        }

        // Each page of an opened settings file edits it in place and marks it unsaved (numbers typed in
        // their shown form and names picked in grid cells too, shown by name, and a check box click at
        // once); Save keeps the edits. The pre-trigger cell is locked with no editor open under Immediate.
        [Fact]
        public void EditsOnEveryPageAreSavedIntoTheSettingsFile()
        {
            using (TestHome home = new TestHome())
            {
                string file = NewSettings(LocationAdapter.Create("settings", home.Dir("settings"), (int)eLocationType.ConfigStore), eDeviceType.LGR_5329, "Field").Path;
                LocationAdapter.Destroy();

                DAQLogViewForm form = TestHome.ShowMainForm();
                LocationItemAdapter lia = Field<LocationsExplorer>(form, "explorer").CurrentItem;
                bool digital, button;
                try
                {
                    Assert.Equal(file, lia.Path);
                    // details holds a TabControl with one page control per tab; each tab is
                    // selected in turn so its page is shown, and the pre-trigger cell must not be
                    // left in edit mode.
                    TabControl tabs = (TabControl)Field<Control>(form, "details").Controls[0];
                    foreach (TabPage tab in tabs.TabPages)
                    {
                        tabs.SelectedTab = tab;
                        Application.DoEvents();
                        Assert.False(tab.Controls[0] is DAQPage && Field<DataGridViewCell>(tab.Controls[0], "preTrigCountCell").IsInEditMode);
                    }
                    // edit clears Dirty, applies one change and asserts Dirty came back, so each
                    // change proves on its own that it marks the item.
                    Action<Action> edit = change =>
                    {
                        lia.Dirty = false;
                        change();
                        Assert.True(lia.Dirty);
                    };
                    DescPage desc = Page<DescPage>(tabs);
                    edit(() => Field<TextBox>(desc, "txtConfigName").Text = "Renamed");
                    edit(() => Field<TextBox>(desc, "txtConfigDescription").Text = "edited");
                    edit(() => Field<CheckBox>(desc, "overWriteCheckBox").Checked = true);
                    DAQPage daq = Page<DAQPage>(tabs);
                    // The DAQ tab is selected before its cells are edited, as the AI and CI tabs
                    // are below.
                    tabs.SelectedTab = (TabPage)daq.Parent;
                    // A zero rate is replaced by the highest rate.
                    DAQAdapter rates = new DAQAdapter(lia.Config);
                    // rates wraps the same configuration as the page, so it shows the committed
                    // value at once.
                    Enter(Field<DataGridViewCell>(daq, "postTrigRateCell"), "0");
                    Assert.Equal(rates.MaxRate, rates.PostTrigRate);
                    // "1,500" is typed in its shown form with a thousands separator; after reload
                    // it must read 1500.
                    edit(() => Enter(Field<DataGridViewCell>(daq, "postTrigRateCell"), "1,500"));
                    // A single analog trigger is chosen before the pre-trigger and threshold cells
                    // are edited, and DoEvents lets the page react to the change first.
                    Field<ComboBox>(daq, "trigTypeCombo").SelectedValue = eTrigType.SingleAnalog;
                    Application.DoEvents();
                    edit(() => Enter(Field<DataGridViewCell>(daq, "preTrigCountCell"), "20"));
                    edit(() => Enter(Field<DataGridViewCell>(Field<AnalogTrigPanel>(daq, "_analogTrigPanel"), "threshCell"), "2.5"));
                    tabs.SelectedTab = (TabPage)Page<AIPage>(tabs).Parent;
                    DataGridView aiGrid = Field<DataGridView>(Page<AIPage>(tabs), "aiGrid");
                    // The range is picked by its shown name, and row 1 still showing ±10 V proves
                    // that only the edited channel changed.
                    edit(() => Assert.Equal("±1 Volts", Enter(aiGrid.Rows[0].Cells["colRange"], "±1 Volts")));
                    Assert.Equal("±10 Volts", aiGrid.Rows[1].Cells["colRange"].FormattedValue);
                    tabs.SelectedTab = (TabPage)Page<CIPage>(tabs).Parent;
                    DataGridView ciGrid = Field<DataGridView>(Page<CIPage>(tabs), "ciGrid");
                    edit(() => Assert.Equal("Encoder", Enter(ciGrid.Rows[0].Cells["colMode"], "Encoder")));
                    edit(() => Assert.Equal("2X", Enter(ciGrid.Rows[0].Cells["colOption"], "2X")));
                    DataGridView limits = Field<DataGridView>(Page<CIPage>(tabs), "ctrLimitsGrid");
                    // Once the format is Hexadecimal, 3E8 is read as hex, and the reloaded ModuloN
                    // must be 1000.
                    edit(() => Assert.Equal("Hexadecimal", Enter(limits.Rows[0].Cells["colFormat"], "Hexadecimal")));
                    edit(() => Assert.Equal("3E8", Enter(limits.Rows[0].Cells["colModuloN"], "3E8")));
                    // A number past the 32-bit range is refused with a message and the cell keeps its value.
                    Timer ok = new Timer { Interval = 20, Enabled = true };
                    // The refusal message is modal and would block Enter, so this timer closes the
                    // last modal form; it is disposed right after.
                    ok.Tick += delegate { Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal)?.Close(); };
                    Assert.Equal("3E8", Enter(limits.Rows[0].Cells["colModuloN"], "FFFFFFFFF"));
                    ok.Dispose();
                    // The digital input and button states are read after toggling and compared
                    // after reload, instead of assuming values.
                    edit(() => Click(Field<DataGridView>(Page<DIPage>(tabs), "diGrid").Rows[0].Cells["colEnabled"]));
                    // ^= true flips the button-press event box from whatever state it starts in.
                    edit(() => Field<CheckBox>(Page<EventPage>(tabs), "btnPressEventCheckBox").Checked ^= true);
                    digital = DIAdapter.Channels(lia.Config)[0].Enabled;
                    button = new EventAdapter(lia.Config).OnButtonPress;
                    lia.Save();
                    Assert.False(lia.Dirty);
                }
                finally
                {
                    // Dirty is cleared before closing, even after a failed assertion, so the form
                    // closes with no unsaved item.
                    if (lia != null)
                        lia.Dirty = false;
                    TestHome.Close(form);
                }

                // After the form closes, Locations() reads the item afresh, and Config gives the
                // settings saved in its file.
                LocationItemAdapter saved = LocationAdapter.Locations()[0].Items[0];
                USB1616LGRConfig* cfg = saved.Config;
                Assert.Equal("Renamed edited", saved.Name + " " + saved.Description);
                Assert.True(M.IsOption464Set(cfg));
                DAQAdapter acq = new DAQAdapter(cfg);
                Assert.Equal(new[] { 1500d, 20d }, new[] { acq.PostTrigRate, acq.PreTrigLength });
                // The threshold is compared to one decimal place.
                Assert.Equal(2.5, acq.AnalogThreshold, 1);
                Assert.Equal(eVRange.Bip1Volts, AIAdapter.Channels(cfg)[0].Range);
                Assert.Equal(eCIMode.Encoder, CIAdapter.Channels(cfg)[0].Mode);
                Assert.Equal(CounterOptionCode._2X, CIAdapter.Channels(cfg)[0].Option);
                Assert.Equal(1000u, CIAdapter.Channels(cfg)[0].ModuloN);
                Assert.Equal(digital, DIAdapter.Channels(cfg)[0].Enabled);
                Assert.Equal(button, new EventAdapter(cfg).OnButtonPress);
            }
        }

        // Save copy of a settings item writes its current settings, edits included, and leaves the item
        // and its file unsaved; a data file's copy refuses a target that exists; saving a data file has
        // nothing to write.
        [Fact]
        public void SaveCopyAsWritesTheEditsAndADataFileCopyRefusesAnExistingTarget()
        {
            using (TestHome home = new TestHome())
            {
                string folder = home.Dir("settings");
                LocationItemAdapter lia = NewSettings(LocationAdapter.Create("settings", folder, (int)eLocationType.ConfigStore), eDeviceType.LGR_5325, "Field");
                byte[] saved = File.ReadAllBytes(lia.Path);
                // The rate is changed through the item's Config without saving, so the item
                // becomes dirty while its file still holds the wizard's bytes.
                new DAQAdapter(lia.Config).PostTrigRate = 500;
                string copy = Path.Combine(home.Dir("copies"), "Copy.set");
                // SaveCopyAs writes the in-memory settings to the copy path; the item stays dirty
                // and keeps 500, and its own file is unchanged byte for byte.
                lia.SaveCopyAs(copy);
                Assert.Equal(500d, new DAQAdapter(Read(copy)).PostTrigRate, 6);
                Assert.True(lia.Dirty);
                Assert.Equal(500d, new DAQAdapter(lia.Config).PostTrigRate, 6);
                Assert.Equal(saved, File.ReadAllBytes(lia.Path));

                Touch(home.Dir("data"), "log1.dat");
                // The data location is created over the folder Touch just filled, so its first
                // item is log1.dat.
                LocationItemAdapter log = LocationAdapter.Create("data", Path.Combine(home.Folder, "data"), (int)eLocationType.DataStore).Items[0];
                string logCopy = Path.Combine(home.Folder, "copies", "log1.dat");
                File.WriteAllText(logCopy, "older");
                // Copying a data file onto an existing file throws IOException and leaves the
                // target's content as it was.
                Assert.Throws<IOException>(() => log.SaveCopyAs(logCopy));
                Assert.Equal("older", File.ReadAllText(logCopy));
                // Save on a data item leaves Dirty set and the file's content, its own name
                // written by Touch, unchanged.
                log.Dirty = true;
                log.Save();
                Assert.True(log.Dirty);
                Assert.Equal("log1.dat", File.ReadAllText(log.Path));
            }
        }
    }
}
