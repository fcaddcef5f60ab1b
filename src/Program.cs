using System;
using System.Windows.Forms;

/// <summary>
/// Starts the program.
/// </summary>
internal static class Program
{
    /// <summary>
    /// Opens the main window.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}
