/*
 * Runs a DAQLog.DAQLogViewForm as the main Windows Forms window and returns 0 once it closes.
 */
using System;
using System.Windows.Forms;

internal partial class Module1
{
    [STAThread]
    internal static int main(string[] args)
    {
        DAQLog.DAQLogViewForm obj = null;
        int exitCode;
        obj = null;
        Application.EnableVisualStyles();
        // Both settings must be made before any form is created.
        Application.SetCompatibleTextRenderingDefault(false);
        obj = new DAQLog.DAQLogViewForm();
        // Blocks until the form closes.
        Application.Run((Form)obj);
        exitCode = 0;
        return exitCode;
    }
}
