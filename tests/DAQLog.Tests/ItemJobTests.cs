/*
 * Tests moving files between locations and the commands that act on them. Each test runs inside a
 * TestHome that supplies a scratch folder and environment variables (DAQLOG_SD_DRIVE,
 * DAQLOG_USB_PID, DAQLOG_USB_MEMORY and the log paths), which the code under test reads instead of
 * touching drives, loggers or helper programs. SettingsFolder builds a ConfigStore location
 * holding one written settings archive, which the deploy and refusal tests then push at an SD card
 * or logger location. Each test that opens the main window closes it in finally, so a failed
 * assertion does not leave a form running into the next test. Dialogs raised inside a modal call
 * are answered by a WinForms Timer whose Tick runs in that dialog's message loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using galsaren;
using galsaren.lgr5300;
using Xunit;
using M = global::Module1;

namespace DAQLog.Tests
{
    // Deploying settings, and what the items list and the Help menu do with files.
    public unsafe class ItemJobTests
    {


        // A settings folder holding Field.set: a LGR-5329 with options 464, 465 and 466 on, 467 and 468 off.
        static LocationAdapter SettingsFolder(TestHome home)
        {
            string folder = home.Dir("settings");
            // Starts from TestHome.NewConfig's default configuration; only the model and the five
            // option flags are changed before the archive is written.
            USB1616LGRConfig* cfg = TestHome.NewConfig();
            M.SetDeviceType((LocationItem*)cfg, eDeviceType.LGR_5329);
            M.SetOption464(cfg, true);
            M.SetOption465(cfg, true);
            M.SetOption466(cfg, true);
            M.SetOption467(cfg, false);
            M.SetOption468(cfg, false);
            // The archive is written before Create, so the new location lists Field.set, and the
            // tests reach it as Items[0].
            LocationAdapter.WriteSettingsArchive(cfg, Path.Combine(folder, "Field.set"));
            return LocationAdapter.Create("Settings", folder, (int)eLocationType.ConfigStore);
        }

        /// <summary>
        /// Reduces each item to its file name, so assertions do not depend on the scratch folder's
        /// absolute path.
        /// </summary>
        static string[] Names(LocationAdapter la) => la.Items.Select(i => Path.GetFileName(i.Path)).ToArray();

        [Fact]
        public void DeployToAnSdCardPutsTheSettingsFileOnTheCard()
        {
            using (TestHome home = new TestHome())
            {
                string card = home.Dir("card");
                // DAQLOG_SD_DRIVE points the card at a scratch folder and DAQLOG_SD_LETTER gives
                // its letter, so the "E:\\" location below resolves to that folder and reports
                // ready.
                home.Set("DAQLOG_SD_DRIVE", card);
                home.Set("DAQLOG_SD_LETTER", "E");
                LocationAdapter settings = SettingsFolder(home);
                LocationAdapter sd = LocationAdapter.Create("CARD", "E:\\", (int)eLocationType.CardReader);
                Assert.True(sd.IsReady);

                // Add takes the item itself and returns true on success; the byte comparison
                // checks the card copy against the source, and Names shows that the card lists
                // only that file.
                Assert.True(sd.Add(settings.Items[0]));
                Assert.Equal(File.ReadAllBytes(settings.Items[0].Path), File.ReadAllBytes(Path.Combine(card, "Field.set")));
                Assert.Equal(new[] { "Field.set" }, Names(sd));
            }
        }

        // Deploy offers the attached logger beside the SD card; picked, it gets the model and option bits.
        [Fact]
        public void DeployOffersTheLoggerBesideTheSdCardAndWritesTheModelAndOptionsIntoItsMemory()
        {
            using (TestHome home = new TestHome())
            {
                string memory = Path.Combine(home.Folder, "memory.bin");
                // The PID variable makes a logger count as attached, and DAQLOG_USB_MEMORY names
                // the file the test reads back as that logger's memory image.
                home.Set("DAQLOG_USB_PID", "252");
                home.Set("DAQLOG_USB_MEMORY", memory);
                home.Set("DAQLOG_SD_DRIVE", home.Dir("card"));
                home.Set("DAQLOG_SD_LETTER", "E");
                LocationAdapter settings = SettingsFolder(home);
                // Creating the card location registers it so Deploy can offer it; the returned
                // adapter is not needed.
                LocationAdapter.Create("CARD", "E:", (int)eLocationType.CardReader);
                DAQLogViewForm form = TestHome.ShowMainForm();
                try
                {
                    // CheckDevices runs first so that the attached logger is known before Deploy
                    // builds its list of targets.
                    M.CheckDevices();
                    string[] offered = null;
                    // Deploy shows DeployTargetForm modally and returns only after it closes, so
                    // the answers come from this timer ticking inside that dialog's loop. On a
                    // tick that finds the target list, it records every row as "group: text",
                    // selects the row under Logger Devices and clicks Deploy; any other visible
                    // form is closed and the timer stops.
                    Timer timer = new Timer { Interval = 20 };
                    timer.Tick += delegate
                    {
                        Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible);
                        ListView targets = open is DeployTargetForm ? TestHome.Field<ListView>(open, "TargetsView") : null;
                        if (targets != null)
                        {
                            offered = targets.Items.Cast<ListViewItem>().Select(i => i.Group.Header + ": " + i.Text).ToArray();
                            targets.Items.Cast<ListViewItem>().First(i => i.Group.Header == "Logger Devices").Selected = true;
                            TestHome.Field<Button>(open, "DeployBtn").PerformClick();
                        }
                        else if (open != null)
                        {
                            timer.Dispose();
                            open.Close();
                        }
                    };
                    timer.Start();
                    // Deploy must return true once the file has reached the picked target.
                    Assert.True(TestHome.Field<LocationsExplorer>(form, "explorer").Deploy(settings.Items[0]));
                    // Both targets are offered: the logger under its group first, showing the
                    // model written into Field.set, then the card.
                    Assert.Equal(new[] { "Logger Devices: OM-LGR-5329", "SD Drives: CARD" }, offered);
                    byte[] image = File.ReadAllBytes(memory);
                    // The first five 16-bit words of the memory image are read with BitConverter;
                    // the second must equal the PID 252 set above, and the fifth is 4 | 16 | 2 =
                    // 22.
                    Assert.Equal(new[] { 40962, 252, 0, 1, 4 | 16 | 2 }, Enumerable.Range(0, 5).Select(i => (int)BitConverter.ToUInt16(image, 2 * i)));
                }
                finally
                {
                    TestHome.Close(form);
                }
            }
        }

        [Fact]
        public void DeletingADataFileTakesItsEventFileAndItsRowAlong()
        {
            using (TestHome home = new TestHome())
            {
                string folder = home.Dir("data");
                foreach (string name in new[] { "log1.dat", "log1.evt", "log2.dat" })
                    File.WriteAllText(Path.Combine(folder, name), name);
                LocationAdapter data = LocationAdapter.Create("Data", folder, (int)eLocationType.DataStore);

                // Removing log1.dat by its item also deletes log1.evt from disk, while log2.dat,
                // which has no event file, is kept; the directory and the item list must both end
                // with only log2.dat.
                data.Remove(data.Items.First(i => i.Path.EndsWith("log1.dat")));
                Assert.Equal(new[] { "log2.dat" }, Directory.GetFiles(folder).Select(Path.GetFileName).ToArray());
                Assert.Equal(new[] { "log2.dat" }, Names(data));
            }
        }

        [Fact]
        public void DroppingADataFileCopiesItWithItsEventFileAndListsIt()
        {
            using (TestHome home = new TestHome())
            {
                string source = home.Dir("elsewhere");
                File.WriteAllText(Path.Combine(source, "log3.dat"), "data");
                File.WriteAllText(Path.Combine(source, "log3.evt"), "events");
                string folder = home.Dir("data");
                LocationAdapter data = LocationAdapter.Create("Data", folder, (int)eLocationType.DataStore);

                // Add with a path copies the .dat together with the same-named .evt beside it, yet
                // only the .dat appears as an item.
                Assert.True(data.Add(Path.Combine(source, "log3.dat")));
                Assert.Equal("events", File.ReadAllText(Path.Combine(folder, "log3.evt")));
                Assert.Equal(new[] { "log3.dat" }, Names(data));
            }
        }

        [Fact]
        public void LocateOnDiskAsksExplorerToSelectTheCurrentItem()
        {
            using (TestHome home = new TestHome())
            {
                string log = Path.Combine(home.Folder, "explorer.log");
                // The Locate action's launched explorer writes what it was asked to select into
                // this log file.
                home.Set("DAQLOG_EXPLORER_LOG", log);
                LocationAdapter settings = SettingsFolder(home);
                DAQLogViewForm form = TestHome.ShowMainForm();
                try
                {
                    // With the main form freshly shown, the current item is Field.set, the one
                    // file in the only location.
                    LocationItemAdapter item = TestHome.Field<LocationsExplorer>(form, "explorer").CurrentItem;
                    Assert.Equal(settings.Items[0].Path, item.Path);
                    TestHome.Call(form, "locateToolStripButton_Click", form, EventArgs.Empty);
                    // The launched process writes after the click handler has returned, so Pump
                    // runs the message loop until the log holds a whole line; that line must be
                    // the item's path and nothing else.
                    TestHome.Pump(() => File.Exists(log) && File.ReadAllText(log).Contains("\n"));
                    Assert.Equal(new[] { item.Path }, File.ReadAllLines(log));
                }
                finally
                {
                    TestHome.Close(form);
                }
            }
        }

        // Under Mono, Help.ShowHelp starts $MONO_HELP_VIEWER on the file (a message box when it cannot); ci/test.sh points it at stubs/HelpViewer.
        [Fact]
        public void HelpTopicsAsksTheHelpViewerForTheHelpFileNextToTheProgram()
        {
            using (TestHome home = new TestHome())
            {
                string log = Path.Combine(home.Folder, "help.log");
                home.Set("DAQLOG_HELP_LOG", log);
                DAQLogViewForm form = TestHome.ShowMainForm();
                try
                {
                    // The help file is expected beside the executable, found through
                    // Application.StartupPath.
                    string chm = Path.Combine(Application.StartupPath, "DAQLogHelp.chm");
                    TestHome.Call(form, "helpTopicsToolStripMenuItem_Click", form, EventArgs.Empty);
                    TestHome.Pump(() => File.Exists(log) && File.ReadAllText(log).EndsWith("\n"));
                    // The single logged line is the help path followed by " (exists)".
                    Assert.Equal(new[] { chm + " (exists)" }, File.ReadAllLines(log));
                    // The main form is still visible and enabled after the call, so no modal
                    // message box is left open over it.
                    Assert.True(form.Visible && form.Enabled);
                }
                finally
                {
                    TestHome.Close(form);
                }
            }
        }

        // CompanyInfo holds no company data in this build: the designer's name and link stay, the company line is hidden.
        [Fact]
        public void AboutShowsTheVersionAndKeepsTheDesignerNameAndLink()
        {
            using (OmegaAboutForm about = new OmegaAboutForm())
            {
                about.Show();
                Application.DoEvents();
                Assert.Equal("About DAQLog", about.Text);
                Assert.Equal("Version " + Application.ProductVersion, TestHome.Field<Label>(about, "lblApplicationVersion").Text);
                Assert.Equal("DAQLog for Windows", TestHome.Field<Label>(about, "lblApplicationName").Text);
                LinkLabel link = TestHome.Field<LinkLabel>(about, "linkWebSite");
                Assert.Equal("www.instruments.example", link.Text);
                // The link carries no LinkData, only its text.
                Assert.Null(link.Links[0].LinkData);
                Assert.False(TestHome.Field<Label>(about, "lblCompanyName").Visible);
                about.Close();
            }
        }

        // Refusals: the same file dropped twice, a logger that is not attached, and what a logger cannot take.
        [Fact]
        public void AddRefusesAFileAlreadyThereAndALoggerThatIsGoneOrGivenAFile()
        {
            using (TestHome home = new TestHome())
            {
                string folder = home.Dir("data");
                string dropped = Path.Combine(home.Dir("elsewhere"), "log4.dat");
                File.WriteAllText(dropped, "first");
                LocationAdapter data = LocationAdapter.Create("Data", folder, (int)eLocationType.DataStore);
                Assert.True(data.Add(dropped));
                // The source is rewritten before the second drop; refusing a name already in the
                // folder must leave the first copy's content in place.
                File.WriteAllText(dropped, "second");
                Assert.False(data.Add(dropped));
                Assert.Equal("first", File.ReadAllText(Path.Combine(folder, "log4.dat")));

                // With the PID set, LoggerDevicePath(252) names an attached logger, so the first
                // two refusals come from what is given to it: a data item and a settings path.
                home.Set("DAQLOG_USB_PID", "252");
                LocationAdapter logger = LocationAdapter.Create("X", M.LoggerDevicePath(252), (int)eLocationType.LoggerDevice);
                LocationItemAdapter settings = SettingsFolder(home).Items[0];
                Assert.False(logger.Add(data.Items[0]));
                Assert.False(logger.Add(settings.Path));
                // Clearing the PID detaches the logger, so even a settings item is then refused.
                home.Set("DAQLOG_USB_PID", null);
                Assert.False(logger.Add(settings));
            }
        }
    }
}
