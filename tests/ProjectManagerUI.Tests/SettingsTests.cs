/*
 * Exercises the main window's settings dialog, users tab, about box, version check and web and
 * help links by invoking its private handlers. It then checks the saved settings, the form's
 * timers, the manager's users and what was launched. Each test gets a fresh window on a new
 * project file, with both settings stores reset and the start-up version check off. TestHelper.Run
 * answers the modal dialogs and collects message-box texts in _messages. Launches are read back
 * from the file named by STUB_OPEN_LOG, with the stubs folder put first on PATH. The version check
 * is pointed at a local Python server started on a free port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ProjectLib;
using ProjectManagerUI;
using Xunit;
using Settings = ProjectManagerUI.Properties.Settings;
using Timer = System.Windows.Forms.Timer;

namespace ProjectManagerUI.Tests
{
    /// <summary>
    /// Tools > Settings, Help > About, the version check against the update server stand-in and the
    /// web and help links against the browser and help viewer stand-ins (all in stubs/).
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so this is resolved
        /// before the constructor prepends it to PATH.
        /// </summary>
        private static readonly string Stubs = FindStubs();
        private readonly ProjectMainForm _form;
        private readonly ProjectManager _manager;
        /// <summary>
        /// Filled by TestHelper.Run with the default "{1}" format, so each entry is a message box's
        /// text and not its caption.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// GetTempFileName creates an empty file, so Opened returns an empty array until a launch
        /// writes to it.
        /// </summary>
        private readonly string _openedLog = Path.GetTempFileName();
        /// <summary>
        /// Stays null unless Serve ran, which only the version-check tests do.
        /// </summary>
        private Process _server;

        static SettingsTests()
        {
            // Runs once for the whole type, and processes started later inherit this PATH, so the
            // programs in stubs are found before any system ones.
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public SettingsTests()
        {
            // Both stores are reset before the window is built so it reads defaults, such as the
            // auto-save time of 5 that the first test checks.
            Settings.Default.Reset();
            Update.Default.Reset();
            // no check against the default address while the window opens
            Update.Default.EnableVersionCheck = false;
            // Saved because the window reads the persisted values when it loads.
            Update.Default.Save();
            // Set per test because each instance has its own log file; it must be set before any
            // handler starts a child process.
            Environment.SetEnvironmentVariable("STUB_OPEN_LOG", _openedLog);
            _form = TestHelper.CreateMainForm();
            _manager = TestHelper.Get<ProjectManager>(_form, "_manager");
        }

        public void Dispose()
        {
            _form.Dispose();
            if (_server != null)
            {
                _server.Kill();
                _server.Dispose();
            }
            File.Delete(_openedLog);
            // Reset afterwards so values saved by one test do not carry into the next.
            Settings.Default.Reset();
            Update.Default.Reset();
        }

        private static string FindStubs()
        {
            // Climbs from the test binary's folder until an ancestor holds "stubs"; if none does,
            // Parent becomes null at the root and the loop throws.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs");
        }

        private void Click(string handler)
        {
            TestHelper.Click(_form, handler);
        }

        private T Run<T>(Action action, Action<T> fill, DialogResult answer) where T : Form
        {
            // Passing _messages is what lets tests count and match the message boxes shown during
            // the action.
            return TestHelper.Run(action, fill, answer, _messages);
        }

        private string[] Opened()
        {
            // Each line is one launch as logged, for example "browser " followed by the address.
            return File.ReadAllLines(_openedLog);
        }

        /// <summary>Starts the update server stand-in serving version and points the setting at it.</summary>
        private void Serve(string version)
        {
            // Port 0 makes the system pick a free port, which is read and then released so the
            // Python script can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ProcessStartInfo info = new ProcessStartInfo("python3",
                string.Format("\"{0}\" {1} {2}", Path.Combine(Stubs, "update_server.py"), port, version));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _server = Process.Start(info);
            // Blocks until the script prints its first line, so the check cannot connect before
            // the server listens.
            _server.StandardOutput.ReadLine(); // printed once it listens
            // Only the in-memory value changes; the start-up test saves it explicitly before Load
            // reads the store.
            Update.Default.VersionCheckURL = string.Format("http://127.0.0.1:{0}/version.txt", port);
        }

        private static Version Running
        {
            // Reads the file version of the assembly holding UpdateManager, which is the version
            // the check compares against.
            get { return new Version(FileVersionInfo.GetVersionInfo(typeof(UpdateManager).Assembly.Location).FileVersion); }
        }

        private static string Released(int majorStep)
        {
            Version v = Running;
            return new Version(v.Major + majorStep, v.Minor, v.Build, v.Revision).ToString();
        }

        private void CheckForUpdates(DialogResult answer)
        {
            BackgroundWorker worker = TestHelper.Get<BackgroundWorker>(_form, "backgroundWorkerVersionCheck");
            // Waits out any earlier run so the click below starts a fresh check whose message is
            // not mixed with another one.
            Assert.True(TestHelper.WaitFor(() => !worker.IsBusy));
            Run<Form>(() =>
            {
                Click("checkForUpdatesToolStripMenuItem_Click");
                Assert.True(TestHelper.WaitFor(() => !worker.IsBusy));
                // This wait is not asserted because the wrong-server tests expect no message; with
                // none, it simply ends after one second.
                TestHelper.WaitFor(() => _messages.Count > 0, 1000);
            }, null, answer);
        }

        private static Control Find(Form dlg, string name)
        {
            // Single throws when the name is missing or matches twice, so a renamed control fails
            // the test at once.
            return dlg.Controls.Find(name, true).Single();
        }

        #region Settings

        [Fact]
        public void SettingsOkSavesTheValuesAndTheMainWindowAppliesThem()
        {
            FormSettings dlg = Run<FormSettings>(() => Click("settingsToolStripMenuItem_Click"), d =>
            {
                Assert.Same(_manager, d.ProjectManager);
                // Confirms the reset default before anything is changed.
                Assert.Equal(5m, ((NumericUpDown)Find(d, "numericUpDownAutoSaveTime")).Value);
                ((CheckBox)Find(d, "checkBoxAutoSave")).Checked = false;
                ((NumericUpDown)Find(d, "numericUpDownAutoSaveTime")).Value = 10;
                ((CheckBox)Find(d, "checkBoxAutoRefresh")).Checked = true;
                ((NumericUpDown)Find(d, "numericUpDownAutoRefreshTime")).Value = 30000;
                ((CheckBox)Find(d, "checkBoxReportsInWindow")).Checked = true;
                ((CheckBox)Find(d, "checkBoxSmartRating")).Checked = false;
                ((NumericUpDown)Find(d, "numericUpDownRankMoveMaximum")).Value = 8;
                ((NumericUpDown)Find(d, "numericUpDownRankMoveMinimum")).Value = -7;
                ((NumericUpDown)Find(d, "numericUpDownHighRatingValue")).Value = 6;
                ((NumericUpDown)Find(d, "numericUpDownLowRatingValue")).Value = -4;
                // The dialog takes the chosen colors from these buttons' BackColor, so setting it
                // stands for picking a color.
                Find(d, "buttonHighestRatingColor").BackColor = Color.Red;
                Find(d, "buttonLowestRatingColor").BackColor = Color.Blue;
                ((Button)Find(d, "buttonOK")).PerformClick();
            }, DialogResult.OK);

            // A non-null result proves the dialog was actually shown modally and handed to the
            // fill lambda.
            Assert.NotNull(dlg);
            Settings s = Settings.Default;
            Assert.False(s.AutoSaveEnabled);
            Assert.Equal(10m, s.AutoSaveTime);
            Assert.True(s.AutoRefreshEnabled);
            Assert.Equal(30000, s.AutoRefreshTime);
            Assert.True(s.DisplayReportsInWindow);
            Assert.False(s.SmartRatingEnabled);
            Assert.Equal(new[] { 8m, -7m, 6m, -4m }, new[] { s.RankMoveMaximum, s.RankMoveMinimum, s.HighRatingValue, s.LowRatingValue });
            // Compared by ARGB because Color equality also compares names, and a color read back
            // from settings is not the named Color.Red.
            Assert.Equal(Color.Red.ToArgb(), s.HighestRatingColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), s.LowestRatingColor.ToArgb());
            Assert.Equal("en-US", s.Language);

            Timer autoSave = TestHelper.Get<Timer>(_form, "timerAutoSave");
            Timer refresh = TestHelper.Get<Timer>(_form, "_refreshTimer");
            // The auto-save time is in minutes, so 10 gives 10 × 60000 = 600000 ms; the interval
            // updates even though the timer is disabled.
            Assert.Equal(600000, autoSave.Interval);
            Assert.False(autoSave.Enabled);
            // The refresh time is already in milliseconds and is copied unchanged.
            Assert.Equal(30000, refresh.Interval);
            Assert.True(refresh.Enabled);
            // Stopped so refreshes do not fire while later message pumping runs.
            refresh.Enabled = false;
        }

        [Fact]
        public void SettingsCancelKeepsTheSavedValues()
        {
            Run<FormSettings>(() => Click("settingsToolStripMenuItem_Click"), d =>
            {
                ((CheckBox)Find(d, "checkBoxAutoSave")).Checked = false;
                ((NumericUpDown)Find(d, "numericUpDownAutoSaveTime")).Value = 10;
                ((Button)Find(d, "buttonCancel")).PerformClick();
            }, DialogResult.Cancel);

            // Reload rereads the persisted store, proving that Cancel saved nothing.
            Settings.Default.Reload();
            Assert.True(Settings.Default.AutoSaveEnabled);
            Assert.Equal(5m, Settings.Default.AutoSaveTime);
            // The interval is still the default 5 × 60000 = 300000 ms.
            Assert.Equal(300000, TestHelper.Get<Timer>(_form, "timerAutoSave").Interval);
        }

        #endregion

        #region Users

        private FormSettings Users(out ListBox list)
        {
            // Built directly, not through the menu, so it stays non-modal and the test can act
            // between clicks; ProjectManager is assigned before Show.
            FormSettings dlg = new FormSettings();
            dlg.ProjectManager = _manager;
            dlg.Show(); // buttons click only when they can be seen
            ((TabControl)Find(dlg, "tabControlSettings")).SelectedIndex = 2;
            list = (ListBox)Find(dlg, "listBoxUsers");
            return dlg;
        }

        [Fact]
        public void AddedUserIsEditedThroughTheFields()
        {
            ListBox list;
            using (FormSettings dlg = Users(out list))
            {
                ((Button)Find(dlg, "buttonAddUser")).PerformClick();
                // Adding a user selects it, which is how the new user is found.
                User user = (User)list.SelectedItem;
                // The project file starts with one default user, so one add makes two.
                Assert.Equal(2, _manager.Users.Count);
                Assert.Same(_manager.Users[user.Id], user);

                Find(dlg, "textBoxFirstName").Text = "Ann";
                Find(dlg, "textBoxLastName").Text = "Lee";
                Find(dlg, "textBoxEmail").Text = "ann@example.org";
                ((NumericUpDown)Find(dlg, "numericUpDownCost")).Value = 42.5m;

                // The fields write through to the selected user as they change, with no OK needed.
                Assert.Equal("Ann", user.FirstName);
                Assert.Equal("Lee", user.LastName);
                Assert.Equal("ann@example.org", user.Email);
                Assert.Equal(42.5m, user.Cost);
                Assert.Equal("Ann Lee", list.GetItemText(list.SelectedItem));

                // selecting the default user shows its values, not the ones typed before
                list.SelectedItem = _manager.DefaultUser;
                // NewProjectFile adds the default user with first name "Default", since AddUser
                // takes the last name first.
                Assert.Equal("Default", Find(dlg, "textBoxFirstName").Text);
                Assert.Equal("Ann", user.FirstName);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RemovedUsersTasksGoToTheDefaultUser(bool removeDefault)
        {
            User first = _manager.DefaultUser;
            User second = _manager.AddUser("Lee", "Ann");
            Milestone milestone = _manager.CurrentProject.AddMilestone("M1", DateTime.Today);
            // The task is created for the first user and then reassigned, so in both cases it
            // starts out assigned to the user being removed.
            Task task = milestone.AddTask("Build", first);
            task.AssignedUserID = (removeDefault ? first : second).Id;
            User removed = removeDefault ? first : second;
            User kept = removeDefault ? second : first;

            ListBox list;
            using (FormSettings dlg = Users(out list))
            {
                list.SelectedItem = removed;
                ((Button)Find(dlg, "buttonRemoveUser")).PerformClick();

                Assert.False(_manager.Users.ContainsKey(removed.Id));
                Assert.Same(kept, _manager.DefaultUser);
                Assert.True(kept.DefaultUser);
                // Whichever user is removed, the remaining one becomes the default and takes over
                // the orphaned task.
                Assert.Equal(kept.Id, task.AssignedUserID);
                Assert.Equal(new object[] { kept }, list.Items.Cast<object>());
                // the last user stays
                Assert.False(Find(dlg, "buttonRemoveUser").Enabled);
            }
        }

        [Fact]
        public void SetAsDefaultMovesTheDefaultUser()
        {
            User first = _manager.DefaultUser;
            User second = _manager.AddUser("Lee", "Ann");
            ListBox list;
            using (FormSettings dlg = Users(out list))
            {
                list.SelectedItem = second;
                ((Button)Find(dlg, "buttonDefaultUser")).PerformClick();

                Assert.Same(second, _manager.DefaultUser);
                Assert.False(first.DefaultUser);
                Assert.Same(second, list.SelectedItem);
                // The list marks the default user with a "(D)" suffix after "First Last".
                Assert.Equal("Ann Lee (D)", list.GetItemText(second));
            }
        }

        #endregion

        [Fact]
        public void AboutShowsTheProgramNameAndVersion()
        {
            // Setting DialogResult inside fill stops Run from applying OK, so the box closes with
            // Cancel and only its labels are checked.
            MainAboutBox about = Run<MainAboutBox>(() => Click("aboutToolStripMenuItem_Click"), d =>
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(typeof(MainAboutBox).Assembly.Location);
                Assert.Equal(info.ProductName, Find(d, "labelProductName").Text);
                Assert.Contains(info.FileVersion, Find(d, "labelVersion").Text);
                d.DialogResult = DialogResult.Cancel;
            }, DialogResult.OK);
            Assert.NotNull(about);
        }

        #region Version check

        [Theory]
        [InlineData(1, "A newer version of the application is now available.")]
        [InlineData(0, "You are running the latest version of the application.")]
        [InlineData(-1, "You currently have a pre-release version of the application.")]
        public void CheckForUpdatesTellsHowTheRunningVersionStands(int majorStep, string message)
        {
            // The server reports a version one major step above, equal to, or below the running
            // one.
            Serve(Released(majorStep));

            // Run clicks the button named No when one exists, otherwise the first button, so
            // informational boxes still close.
            CheckForUpdates(DialogResult.No);

            Assert.Single(_messages);
            Assert.StartsWith(message, _messages[0]);
            if (majorStep != 0)
                Assert.Contains(Released(majorStep), _messages[0]);
            // Answering No must launch nothing.
            Assert.Empty(Opened());
        }

        [Fact]
        public void YesToANewerVersionOpensTheDownloadPage()
        {
            Serve(Released(1));

            CheckForUpdates(DialogResult.Yes);

            // The launch can happen after the box closes, so the log is polled.
            Assert.True(TestHelper.WaitFor(() => Opened().Length > 0));
            Assert.Equal("browser http://www.projects.example/downloads.html", Opened().Single());
        }

        [Theory]
        [InlineData(null)]
        [InlineData("not-a-version")]
        public void AnUnreachableOrWrongServerShowsNothing(string answer)
        {
            if (answer == null)
                Update.Default.VersionCheckURL = "http://127.0.0.1:1/version.txt";
            else
                Serve(answer);

            CheckForUpdates(DialogResult.OK);

            Assert.Empty(_messages);
            // A failed check must neither show a message nor close the window.
            Assert.False(_form.IsDisposed);
        }

        [Theory]
        [InlineData(7, true)]
        [InlineData(6, false)]
        public void StartUpChecksOnceDaysForCheckHavePassed(int daysAgo, bool checks)
        {
            Serve(Released(1));
            Update.Default.EnableVersionCheck = true;
            Update.Default.DaysForCheck = 7;
            // Seven days back reaches the seven-day interval and triggers a check; six days does
            // not.
            DateTime last = DateTime.Today.AddDays(-daysAgo);
            Update.Default.VersionLastChecked = last;
            Update.Default.Save(); // the start reloads the saved values
            BackgroundWorker worker = TestHelper.Get<BackgroundWorker>(_form, "backgroundWorkerVersionCheck");
            Assert.True(TestHelper.WaitFor(() => !worker.IsBusy));

            Run<Form>(() =>
            {
                // Re-runs the Load handler on the open window, which reads the saved update
                // settings and may start the check.
                Click("ProjectMainForm_Load");
                // Not asserted: when no check is due, the wait runs out after two seconds with no
                // message.
                TestHelper.WaitFor(() => !worker.IsBusy && _messages.Count > 0, 2000);
            }, null, DialogResult.No);

            Assert.Equal(checks ? 1 : 0, _messages.Count);
            // A check stamps today's date, while a skipped check leaves the saved date unchanged.
            Assert.Equal(checks ? DateTime.Today : last, Update.Default.VersionLastChecked);
        }

        #endregion

        [Theory]
        [InlineData("visitBranoTecToolStripMenuItem_Click", "browser http://www.projects.example")]
        [InlineData("supportAndForumToolStripMenuItem_Click", "browser http://www.projects.example/support.html")]
        [InlineData("checkOutProVersionToolStripMenuItem_Click", "browser http://www.projects.example/buy.html")]
        public void WebLinksReachTheBrowser(string handler, string opened)
        {
            // Each handler is expected to write exactly one "browser" line to the log.
            Click(handler);

            Assert.True(TestHelper.WaitFor(() => Opened().Length > 0));
            Assert.Equal(opened, Opened().Single());
        }

        [Fact]
        public void OnlineHelpOpensTheHelpFileInTheHelpViewer()
        {
            Click("onLineHelpToolStripMenuItem_Click");

            Assert.True(TestHelper.WaitFor(() => Opened().Length > 0));
            // The help file is expected next to the executable path that Application reports in
            // this process.
            string help = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "projectmanager.chm");
            Assert.Equal("help " + help, Opened().Single());
        }
    }
}
