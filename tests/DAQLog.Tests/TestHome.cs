using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DAQLog.Tests
{
    // A fresh DAQLOG_HOME for one test; Dispose drops the locations and the environment it set.
    internal sealed unsafe class TestHome : IDisposable
    {
        private readonly List<string> _names = new List<string>();

        private delegate void ConfigStep(galsaren.lgr5300.USB1616LGRConfig* cfg);

        // A default configuration, built the way a new settings item gets it.
        public static galsaren.lgr5300.USB1616LGRConfig* NewConfig()
        {
            galsaren.lgr5300.USB1616LGRConfig* cfg = (galsaren.lgr5300.USB1616LGRConfig*)global::Module1.@new(496u);
            ((ConfigStep)Delegate.CreateDelegate(typeof(ConfigStep),
                typeof(galsaren.LocationAdapter).GetMethod("ConstructConfig", BindingFlags.NonPublic | BindingFlags.Static)))(cfg);
            return cfg;
        }

        public TestHome()
        {
            Folder = Path.Combine(Path.GetTempPath(), "daqlog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Set("DAQLOG_HOME", Folder);
            // Locations made here post their folder rescans to this thread, as the program's do to
            // its window thread, and not to the thread pool.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public string Folder { get; }

        public void Set(string name, string value)
        {
            if (!_names.Contains(name))
                _names.Add(name);
            Environment.SetEnvironmentVariable(name, value);
        }

        // A folder under the home; created unless asked otherwise.
        public string Dir(string name, bool create = true)
        {
            string path = Path.Combine(Folder, name);
            if (create)
                Directory.CreateDirectory(path);
            return path;
        }

        public void Dispose()
        {
            try
            {
                galsaren.LocationAdapter.Destroy();
            }
            finally
            {
                foreach (string name in _names)
                    Environment.SetEnvironmentVariable(name, null);
                Directory.Delete(Folder, true);
            }
        }

        // The main window, shown and loaded (its Load puts in the locations explorer).
        public static DAQLogViewForm ShowMainForm()
        {
            DAQLogViewForm form = new DAQLogViewForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Close(Form form)
        {
            form.Close();
            form.Dispose();
        }

        // Lets the message loop run until done() or five seconds have passed.
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(5);
            while (!done() && DateTime.UtcNow < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }
    }
}
