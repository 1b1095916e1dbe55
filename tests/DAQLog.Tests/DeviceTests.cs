using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using galsaren;
using Xunit;

namespace DAQLog.Tests
{
    // Attached loggers and SD drives: the logger view and its clock, detection, Add SD Drive.
    public unsafe class DeviceTests
    {
        private const string Serial = "0123456789AB";

        private static long LoggerClock()
        {
            long seconds;
            Assert.Equal(0, global::Module1.UsbReadClock(global::Module1.GetUsbHandle(), global::Module1.UsbLoggerDeviceNumber, &seconds));
            return seconds;
        }

        private static ListViewItem[] Locations(DAQLogViewForm form)
        {
            LocationsExplorer explorer = TestHome.Field<LocationsExplorer>(form, "explorer");
            return TestHome.Field<ListView>(explorer, "locationsView").Items.Cast<ListViewItem>().ToArray();
        }

        private static USB1616LGRDeviceView ShowView(Form host, LocationAdapter la)
        {
            USB1616LGRDeviceView view = new USB1616LGRDeviceView(la);
            host.Controls.Add(view);
            host.Show();
            Application.DoEvents();
            return view;
        }

        [Fact]
        public void LoggerViewShowsSerialAndClockAndSyncSetsTheClockFromThePc()
        {
            using (TestHome home = new TestHome())
            using (Form host = new Form())
            {
                home.Set("DAQLOG_USB_PID", "252");
                home.Set("DAQLOG_USB_SERIAL", Serial);
                long old = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 400L * 86400L;
                Assert.Equal(0, global::Module1.UsbSendControl(global::Module1.GetUsbHandle(), 2, global::Module1.UsbLoggerDeviceNumber, 0, 296, (int)old));
                LocationAdapter la = LocationAdapter.Create(Serial, global::Module1.LoggerDevicePath(252), 8);

                USB1616LGRDeviceView view = ShowView(host, la);
                Assert.Equal(Serial, TestHome.Field<Label>(view, "txtLocationPath").Text);
                Assert.Equal("LGR-5329", TestHome.Field<Label>(view, "txtLocationType").Text);
                DateTime shown = DateTime.Parse(TestHome.Field<Label>(view, "deviceDateTime").Text);
                Assert.InRange((shown - DateTimeOffset.FromUnixTimeSeconds(old).LocalDateTime).TotalSeconds, -1d, 3d);
                Assert.InRange(LoggerClock() - old, 0L, 3L);

                TestHome.Field<Button>(view, "btnSyncClock").PerformClick();
                Assert.InRange(LoggerClock() - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2L, 2L);
            }
        }

        [Fact]
        public void ViewOfALoggerThatIsNotAttachedShowsItsLocationAndCannotSync()
        {
            using (TestHome home = new TestHome())
            using (Form host = new Form())
            {
                LocationAdapter la = LocationAdapter.Create(Serial, "\\\\?\\usb#pid_00fc#" + Serial, 8);
                USB1616LGRDeviceView view = ShowView(host, la);
                Assert.Equal(Serial, TestHome.Field<Label>(view, "txtLocationPath").Text);
                Assert.False(TestHome.Field<Button>(view, "btnSyncClock").Enabled);
                Assert.Equal("", TestHome.Field<Label>(view, "deviceDateTime").Text);
            }
        }

        // Plugging the logger in and out while running adds and removes one ready entry; a restart does not repeat it.
        [Fact]
        public void PluggingTheLoggerInAndOutAddsAndRemovesOneReadyEntryThatARestartDoesNotRepeat()
        {
            using (TestHome home = new TestHome())
            {
                string plug = Path.Combine(home.Folder, "plug");
                home.Set("DAQLOG_USB_PID", "252");
                home.Set("DAQLOG_USB_SERIAL", Serial);
                home.Set("DAQLOG_USB_PLUG", plug);
                DAQLogViewForm form = TestHome.ShowMainForm();
                try
                {
                    File.WriteAllText(plug, "");
                    global::Module1.CheckDevices();
                    ListViewItem logger = Assert.Single(Locations(form));
                    LocationAdapter la = (LocationAdapter)logger.Tag;
                    Assert.Equal(new object[] { 8, global::Module1.LoggerDevicePath(252), "Logger Devices", true },
                        new object[] { la.Type, la.Path, logger.Group.Header, la.IsReady });
                    Assert.IsType<USB1616LGRDeviceView>(TestHome.Field<UserControl>(form, "details"));

                    TestHome.Close(form);
                    LocationAdapter.Destroy();
                    form = TestHome.ShowMainForm();
                    global::Module1.CheckDevices();
                    Assert.Single(Locations(form));

                    File.Delete(plug);
                    global::Module1.CheckDevices();
                    Assert.Empty(Locations(form));
                    Assert.Empty(LocationAdapter.Locations());
                }
                finally
                {
                    TestHome.Close(form);
                }
            }
        }

        [Fact]
        public void AnSdDriveComingAndGoingIsAddedThenGreyedAndReadiedAgain()
        {
            using (TestHome home = new TestHome())
            {
                string card = home.Dir("card", false);
                home.Set("DAQLOG_SD_DRIVE", card);
                home.Set("DAQLOG_SD_LETTER", "E");
                home.Set("DAQLOG_SD_LABEL", "LOGGER");
                DAQLogViewForm form = TestHome.ShowMainForm();
                try
                {
                    Directory.CreateDirectory(card);
                    global::Module1.CheckDevices();
                    ListViewItem drive = Assert.Single(Locations(form));
                    LocationAdapter la = (LocationAdapter)drive.Tag;
                    Assert.Equal(new object[] { 1, "E:", "LOGGER", "SD Drives" }, new object[] { la.Type, la.Path, drive.Text, drive.Group.Header });

                    Directory.Delete(card);
                    global::Module1.CheckDevices();
                    Assert.Equal(System.Drawing.SystemColors.GrayText, drive.ForeColor);

                    Directory.CreateDirectory(card);
                    global::Module1.CheckDevices();
                    Assert.Same(drive, Assert.Single(Locations(form)));
                    Assert.Equal(System.Drawing.SystemColors.WindowText, drive.ForeColor);
                }
                finally
                {
                    TestHome.Close(form);
                }
            }
        }

        [Fact]
        public void AddSdDriveListsTheReadyDriveAfterContinue()
        {
            using (TestHome home = new TestHome())
            using (AddDeviceStorageDlg dlg = new AddDeviceStorageDlg())
            {
                home.Set("DAQLOG_SD_DRIVE", home.Dir("card"));
                home.Set("DAQLOG_SD_LETTER", "E");
                home.Set("DAQLOG_SD_LABEL", "LOGGER");
                home.Set("DAQLOG_SD_SERIAL", "1A2B3C4D");
                dlg.Show();
                Application.DoEvents();
                Assert.True(dlg.SelectedDrive == null);

                TestHome.Field<Button>(dlg, "continueButton").PerformClick();
                DeviceStoragePanel panel = TestHome.Field<DeviceStoragePanel>(dlg, "devStorePanel");
                ListView drives = TestHome.Field<ListView>(panel, "deviceStorageView");
                Assert.Equal("E:[LOGGER]-SN:1A2B3C4D", Assert.Single(drives.Items.Cast<ListViewItem>()).Text);
                Assert.True(dlg.SelectedDrive != null);
                Assert.True(TestHome.Field<Button>(dlg, "Ok").Visible);
                Assert.False(TestHome.Field<Button>(dlg, "continueButton").Visible);
            }
        }

        [Fact]
        public void ADriveWithoutItsCardIsNotListed()
        {
            using (TestHome home = new TestHome())
            {
                home.Set("DAQLOG_SD_DRIVE", home.Dir("card", false));
                using (DeviceStoragePanel panel = new DeviceStoragePanel())
                {
                    Assert.Empty(TestHome.Field<ListView>(panel, "deviceStorageView").Items);
                    Assert.True(panel.SelectedDrive == null);
                }
            }
        }
    }
}
