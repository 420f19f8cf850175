/*
 * Starts the Windows Forms application on MainForm and sends failures to ErrorReportForm along two
 * paths. A try/catch around Application.Run catches exceptions that escape the message loop on the
 * main thread, and the AppDomain UnhandledException handler covers the rest. Both paths go through
 * DisplayExceptionMessage, which shows the dialog modally with a fixed application name and then
 * disposes it.
 */
using System;
using System.Windows.Forms;
using SharePointUtilitiesForDevelopers.Client.Forms;
using SharePointUtilitiesForDevelopers.Client.Properties;

namespace SharePointUtilitiesForDevelopers.Client
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Registered before Application.Run so the handler is active for the application's
            // whole lifetime.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            try
            {
                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                Program.DisplayExceptionMessage(ex);
            }
            finally
            {
                // Runs after a normal close as well as after a reported exception.
                Application.Exit();
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Program.DisplayExceptionMessage(e.ExceptionObject as Exception);

            // When the runtime is already terminating, the process ends after this handler anyway.
            // Otherwise the application is shut down explicitly.
            if (!e.IsTerminating) Application.Exit();
        }

        private static void DisplayExceptionMessage(Exception ex)
        {
            ErrorReportForm f = new ErrorReportForm(ex, "SharePoint Utilities For Developers", ex.Message);
            f.ShowDialog();
            f.Dispose();
        }
    }
}
