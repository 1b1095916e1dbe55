/*
 * Shows the progress of the data conversion worker: the title names what is converted, the bar
 * follows PercentDone, the label shows the worker's last Message and how many files there are.
 * Cancel asks the worker to stop.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog
{
    /// <summary>
    /// The dialog never reads the worker's progress itself; the caller pushes values in through
    /// PercentDone, Message and FileCount, and the worker is used only to request cancellation.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly BackgroundWorker _worker;
        private readonly ProgressBar progressBar;
        private readonly Label messageLabel;
        private readonly Label countLabel;
        private readonly Button cancelButton;
        private int _fileCount;

        public ProgressDialog(string title, BackgroundWorker worker)
        {
            _worker = worker;
            progressBar = new ProgressBar { Location = new Point(12, 40), Size = new Size(360, 20), Minimum = 0, Maximum = 100 };
            messageLabel = new Label { Location = new Point(12, 12), Size = new Size(360, 20), AutoEllipsis = true };
            countLabel = new Label { Location = new Point(12, 70), Size = new Size(250, 20) };
            cancelButton = new Button { Location = new Point(297, 66), Size = new Size(75, 23), Text = "Cancel" };
            cancelButton.Click += delegate
            {
                // CancelAsync throws InvalidOperationException when the worker does not support
                // cancellation, so in that case the button does nothing.
                if (_worker.WorkerSupportsCancellation)
                {
                    _worker.CancelAsync();
                }
            };
            Text = "Converting " + title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(384, 100);
            Controls.AddRange(new Control[] { messageLabel, progressBar, countLabel, cancelButton });
        }

        public int PercentDone
        {
            get { return progressBar.Value; }
            // ProgressBar.Value throws outside 0 to 100, so values are clamped first: 120 shows as
            // 100 and -5 as 0.
            set { progressBar.Value = System.Math.Max(0, System.Math.Min(100, value)); }
        }

        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        public int FileCount
        {
            get { return _fileCount; }
            set
            {
                _fileCount = value;
                // Only 1 takes the singular: 0 gives "0 files", 1 gives "1 file", 3 gives "3
                // files".
                countLabel.Text = value == 1 ? "1 file" : value + " files";
            }
        }
    }
}
