using System;
using System.Windows.Forms;
using System.Threading;

namespace TimesheetSidekick
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        static Mutex mutex = new Mutex(false, "TimeSheetSideKick95");

        [STAThread]
        static void Main()
        {
            string appname = "Timesheet Sidekick";
            string crlf = Environment.NewLine;
            // The mutex is named, so it is seen by every process. A second instance waits up to
            // one second, shows the message and exits without touching settings.
            if (!mutex.WaitOne(TimeSpan.FromSeconds(1), false)) //use this to make only 1 instance run at a time. If more, then display message and quit.
            {
                MessageBox.Show("Timesheet Sidekick is already running.", appname, MessageBoxButtons.OK);
            }
            else
            {
                try
                {
                    // The first element from GetCommandLineArgs is the executable path, not a user
                    // argument.
                    bool skipfirstarg = true;
                    bool startInDashboardMode = false;
                    bool askDashboardMode = false;
                    bool startInTeamAdminMode = false;
                    string[] cmdLineArgs = Environment.GetCommandLineArgs();
                    foreach (string arg in cmdLineArgs)
                    {
                        if (skipfirstarg)
                        {
                            skipfirstarg = false;
                            continue;  //the first argument is the program itself
                        }
                        else if (arg == "/dashboard")
                            startInDashboardMode = true; //you can use dashboard instead of record for now
                        else if (arg == "/ask")
                        {
                            askDashboardMode = true; //you can ask
                        }
                        else if (arg == "/team")
                        {
                            startInTeamAdminMode = true; //team mode
                        }
                        else
                        {
                            // An unrecognized argument is reported but does not stop start-up.
                            MessageBox.Show("Unrecognized command-line argument:" + crlf + crlf + arg, appname);
                        }
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    {
                        // /ask overrides /dashboard. Yes means recording and No means dashboard.
                        // Cancel exits before settings are restored or saved. /team is not changed
                        // by the answer.
                        if (askDashboardMode)
                        {
                            FormQuestionBox fqb = new FormQuestionBox("Timesheet Sidekick Mode", "What Timesheet Sidekick Mode Would You Like to Use?", "Would you like to record your time now, or just use the Dashboard?", "&Record Time", "&Dashboard", "Cancel", System.Windows.Forms.DialogResult.Yes);
                            fqb.Size = new System.Drawing.Size(fqb.Width + 100, fqb.Height);
                            fqb.StartPosition = FormStartPosition.CenterScreen;
                            DialogResult askResult = fqb.ShowDialog();
                            if (askResult == DialogResult.Yes)
                            {
                                startInDashboardMode = false; //the caller passed in "/ask" as a command-line argument,
                                //and the user decided to go with the recording mode, so blast the earlier command-line argument assignment
                            }
                            if (askResult == DialogResult.No)
                            {
                                startInDashboardMode = true; //the caller passed in "/ask" as a command-line argument,
                                //and the user decided to go with the dashboard mode, so blast the earlier command-line argument assignment
                            }
                            if (askResult == DialogResult.Cancel)
                                return;
                        }


                        // Team admin runs with the Dashboard app mode; only the form differs.
                        TimesheetSidekickApp.AppMode appmode = TimesheetSidekickApp.AppMode.Recording;
                        if (startInDashboardMode || startInTeamAdminMode)
                            appmode = TimesheetSidekickApp.AppMode.Dashboard;

                        TimesheetSidekickApp sidekick = new TimesheetSidekickApp(appmode);
                        // Settings are restored before the form is built and saved only after
                        // Application.Run returns. An exception skips the save.
                        sidekick.RestoreSettings();

                        Form form = null;
                        // /dashboard wins when both it and /team are given.
                        if (startInDashboardMode)
                            form = new FormDashboard(sidekick);
                        else if (startInTeamAdminMode)
                            form = new FormTeamAdmin(sidekick);
                        else
                            form = new FormMain(sidekick);

                        Application.Run(form);

                        sidekick.PersistSettings();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during start-up or while the form runs ends here, after the
                    // message loop has stopped.
                    MessageBox.Show("Start-up error: " + ex.Message);
                }
                finally
                {
                    // This is reached only after WaitOne succeeded, so this thread owns the mutex.
                    // The finally block also covers the Cancel return and exceptions.
                    mutex.ReleaseMutex();
                }
            }
        }
    }
}
