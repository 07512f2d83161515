/*
 * Holds the application's user-level state: colour scheme, colours, intensity, data-folder choice
 * and start-time-seconds mode, plus the running mode. RestoreSettings copies these from
 * Settings.Default into the properties, running a one-time import of another user.config on first
 * run. PersistSettings writes them back as enum names and numbers that RestoreSettings parses
 * again. TheCurrentDataFolder resolves the folder from a sample override, the documents folder or
 * the custom path. The ShowViewer methods turn a date-named file into a TaskWeek and open a
 * FormViewer with something preselected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml;
using TimesheetSidekick.Properties;

namespace TimesheetSidekick
{
    public class TimesheetSidekickApp
    {
        /// <summary>
        /// The constructor gives these defaults, RestoreSettings overwrites them from stored
        /// settings, and PersistSettings stores them by enum name.
        /// </summary>
        public ColorScheme ColorScheme { get; set; }
        public ColorName Color1 { get; set; }
        public ColorName Color2 { get; set; }
        public ColorName Color3 { get; set; }
        public ColorIntensity ColorIntensity { get; set; }
        /// <summary>
        /// True selects MyDocumentsFolder and false selects CustomDataFolder. The value is stored
        /// in the setting named _UseAppDataFolder.
        /// </summary>
        public bool UseDefaultDocumentsFolder { get; set; }

        public string CustomDataFolder { get; set; }
        public StartTimeSeconds StartTimeSeconds { get; set; }
        /// <summary>
        /// A constant false, so IsFreeVersion is always true and AppCaption always carries the free
        /// suffix.
        /// </summary>
        public bool IsPaidVersion { get { return false; } }
        public bool IsFreeVersion { get { return !IsPaidVersion; } }
        public string Version { get { return "1.2"; } }
        public string BuildDate { get { return "2018-04-27"; } }

        public string TeamFolder { get; set; }
        public string AppCaption
        {
            get
            {
                string caption = "Timesheet Sidekick";
                if (IsFreeVersion)
                {
                    caption += " FREE";
                }
                return caption;
            }
        }
        /// <summary>
        /// In Recording mode the viewer refuses to open the current week.
        /// </summary>
        public enum AppMode
        {
            Recording,
            Dashboard
        }
        AppMode _appMode;
        /// <summary>
        /// Sets the same colour and scheme defaults that RestoreSettings falls back to. The
        /// data-folder properties stay unset until RestoreSettings runs.
        /// </summary>
        public TimesheetSidekickApp(AppMode appMode)
        {
            _appMode = appMode;
            this.ColorScheme = ColorScheme.Ledger3;
            this.ColorIntensity = ColorIntensity.Medium;
            Color1 = ColorName.Green;
            Color2 = ColorName.Ivory;
            Color3 = ColorName.Lavender;
            string f1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string f2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string f3 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string f4 = Application.LocalUserAppDataPath;
        }
        /// <summary>
        /// Has an empty body, so the diagnostic strings passed to it are built but go nowhere.
        /// </summary>
        void spit(string s)
        {
        }
        /// <summary>
        /// Set only through SetMainFormInRecordingMode. While it is non-null, NewFormViewer lets
        /// that form create viewers.
        /// </summary>
        FormMain _mainFormIfInRecordingMode;
        public void SetMainFormInRecordingMode(FormMain f)
        {
            _mainFormIfInRecordingMode = f;
        }
        /// <summary>
        /// Once set, this overrides both data-folder settings in TheCurrentDataFolder. Nothing here
        /// sets it back to null.
        /// </summary>
        string _sampleFolder;
        /// <summary>
        /// Returns a fixed absolute path, under which StartUsingThisSampleFolderInsteadOfRegular
        /// combines its folder argument.
        /// </summary>
        public string GetSampleFolderFolder()
        {
            return @"R:\work\sampleuser\dev\TimesheetSamples";
        }
        public void StartUsingThisSampleFolderInsteadOfRegular(string folder)
        {
            _sampleFolder = Path.Combine(GetSampleFolderFolder(), folder);
        }
        /// <summary>
        /// Precedence: the sample folder, then the documents folder if UseDefaultDocumentsFolder is
        /// set, otherwise CustomDataFolder.
        /// </summary>
        public string TheCurrentDataFolder
        {
            get
            {
                if (_sampleFolder != null)
                {
                    return _sampleFolder;
                }

                if (UseDefaultDocumentsFolder)
                {
                    return MyDocumentsFolder;
                }
                else
                {
                    return CustomDataFolder;
                }
            }
        }
        public string MyDocumentsFolder
        {
            get
            {
                // The Personal special folder plus a fixed subfolder, computed on every call. It
                // is not created here; RestoreSettings creates the current data folder if it is
                // missing.
                string f2 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string f3 = Path.Combine(f2, "Timesheet Sidekick");
                return f3;
            }
        }
        /// <summary>
        /// Copies known settings from the newest user.config found under a fixed folder in local
        /// application data into Settings.Default. Returns true when a file was read to the end.
        /// </summary>
        public bool TryToUpgradeClockWatcherSettingsToTssk()
        {
            try
            {
                string foot1 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string foot2 = Path.Combine(foot1, "ClockWatcher");
                // AllDirectories finds user.config at any depth. A missing folder throws
                // DirectoryNotFoundException, which the catch turns into false.
                string[] FileList = Directory.GetFiles(foot2, "user.config", SearchOption.AllDirectories);
                string foot3 = null;
                DateTime max = DateTime.MinValue;
                foreach (string path in FileList)
                {
                    spit("path: " + path);
                    DateTime lastWrite = System.IO.File.GetLastWriteTime(path);
                    int cmp = lastWrite.CompareTo(max);
                    // The comparison is strict, so when two files share the newest write time the
                    // first one found wins.
                    if (cmp > 0)
                    {
                        max = lastWrite;
                        foot3 = path;
                    }
                }

                if (foot3 == null)
                {
                    return false;
                }

                // Writes go only to the in-memory Settings.Default. RestoreSettings saves them
                // afterwards.
                Settings tssk = Settings.Default;

                XmlDocument doc = new XmlDocument();
                doc.Load(foot3);
                // Each setting element contributes its name attribute and the inner text of its
                // first child as the value.
                XmlNodeList nodes = doc.GetElementsByTagName("setting");
                for (int j = 0; j < nodes.Count; j++)
                {
                    XmlNode n = nodes[j];
                    XmlAttribute nameAttr = n.Attributes["name"];
                    string attr = nameAttr.Value;
                    string foot5 = n.Attributes["serializeAs"].Value;
                    string val = n.ChildNodes[0].InnerText;

                    // All three parses run on every value. TryParse writes the type's default on
                    // failure, so "true" gives boolVal true, intVal 0 and decimalVal 0.
                    int intVal = 0;
                    bool boolVal = false;
                    decimal decimalVal = 0;
                    int.TryParse(val, out intVal);
                    bool.TryParse(val, out boolVal);
                    decimal.TryParse(val, out decimalVal);
                    spit("attr:" + attr + " val:" + val);

                    // Names are matched exactly and case-sensitively. Any name not listed is
                    // ignored.
                    if (attr == "_DataFolder")
                    {
                        tssk._DataFolder = val;
                    }
                    if (attr == "_Split1")
                    {
                        tssk._Split1 = intVal;
                    }
                    if (attr == "_Split2")
                    {
                        tssk._Split2 = intVal;
                    }
                    if (attr == "_SelectedRadio")
                    {
                        tssk._SelectedRadio = intVal;
                    }
                    if (attr == "_ColorScheme")
                    {
                        tssk._ColorScheme = val;
                    }
                    if (attr == "_ColorIntensity")
                    {
                        tssk._ColorIntensity = val;
                    }
                    if (attr == "_WarnExitOn")
                    {
                        tssk._WarnExitOn = boolVal;
                    }
                    if (attr == "_WarnExitTime")
                    {
                        tssk._WarnExitTime = decimalVal;
                    }
                    if (attr == "_Color1")
                    {
                        tssk._Color1 = val;
                    }
                    if (attr == "_Color2")
                    {
                        tssk._Color2 = val;
                    }
                    if (attr == "_Color3")
                    {
                        tssk._Color3 = val;
                    }
                    if (attr == "_ColorControls")
                    {
                        tssk._ColorControls = boolVal;
                    }
                    if (attr == "_UseAppDataFolder")
                    {
                        tssk._UseAppDataFolder = boolVal;
                    }
                    if (attr == "_StartTimeSeconds")
                    {
                        tssk._StartTimeSeconds = intVal;
                    }
                }

                // Returned even if no names matched.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing attribute or child, ends in false. Assignments
                // made before it stay in Settings.Default's memory.
                spit(ex.Message);
            }

            return false;
        }
        public void RestoreSettings()
        {
            Settings tssk = Settings.Default;

            // Reload discards unsaved in-memory values and rereads the stored ones.
            tssk.Reload();

            // The flag is cleared and saved whatever the import returns, so the import runs at
            // most once and a failed import is not retried.
            if (tssk._FirstRunOfTssk)
            {
                TryToUpgradeClockWatcherSettingsToTssk();
                tssk._FirstRunOfTssk = false;
                tssk.Save();
            }

            // The cleared flag only reaches disk on a later Save, such as PersistSettings.
            if (tssk._CallUpgrade)
            {
                tssk.Upgrade();
                tssk._CallUpgrade = false;
            }

            this.UseDefaultDocumentsFolder = tssk._UseAppDataFolder;
            this.CustomDataFolder = tssk._DataFolder;
            // An empty custom path forces the documents folder, whatever the stored flag says.
            if (this.CustomDataFolder == "")
            {
                this.UseDefaultDocumentsFolder = true;
            }

            // Ensures the resolved folder exists, creating any missing parent folders too, before
            // data is read or written there.
            if (Directory.Exists(TheCurrentDataFolder) == false)
            {
                Directory.CreateDirectory(TheCurrentDataFolder);
            }

            string foot = tssk._ColorScheme;
            // Trace: "" becomes "Ledger", which matches no branch and falls to the else, so both
            // empty and unknown names give Ledger3.
            if (foot == "")
            {
                foot = "Ledger";
            }
            if (foot == "Ledger3")
            {
                this.ColorScheme = ColorScheme.Ledger3;
            }
            else if (foot == "Ledger2")
            {
                this.ColorScheme = ColorScheme.Ledger2;
            }
            else if (foot == "Ledger1")
            {
                this.ColorScheme = ColorScheme.Ledger1;
            }
            else if (foot == "AllWhite")
            {
                this.ColorScheme = ColorScheme.AllWhite;
            }
            else
            {
                this.ColorScheme = ColorScheme.Ledger3;
            }

            ColorName cn = ColorName.Green;
            foot = tssk._Color1;
            if (foot == "")
            {
                foot = "Green";
            }
            // TryParse overwrites cn on every call, so an unparseable name yields the enum's zero
            // value rather than the previous colour.
            Enum.TryParse<ColorName>(foot, out cn);
            this.Color1 = cn;

            foot = tssk._Color2;
            if (foot == "")
            {
                foot = "Ivory";
            }
            Enum.TryParse<ColorName>(foot, out cn);
            this.Color2 = cn;

            foot = tssk._Color3;
            if (foot == "")
            {
                foot = "Lavender";
            }
            Enum.TryParse<ColorName>(foot, out cn);
            this.Color3 = cn;

            foot = tssk._ColorIntensity;
            if (foot == "")
            {
                foot = "Medium";
            }
            // Only Light, Medium and Dark are accepted. Any other text throws out of
            // RestoreSettings before StartTimeSeconds is restored.
            if (foot == "Light")
            {
                this.ColorIntensity = ColorIntensity.Light;
            }
            else if (foot == "Medium")
            {
                this.ColorIntensity = ColorIntensity.Medium;
            }
            else if (foot == "Dark")
            {
                this.ColorIntensity = ColorIntensity.Dark;
            }
            else
            {
                throw new Exception("unknown color intensity");
            }

            // 1 maps to Round and 2 to Truncate. Any other number, including 0, gives Include,
            // matching the encoding in PersistSettings.
            int st = tssk._StartTimeSeconds;
            this.StartTimeSeconds = StartTimeSeconds.Include;
            if (st == 1)
            {
                this.StartTimeSeconds = StartTimeSeconds.Round;
            }
            if (st == 2)
            {
                this.StartTimeSeconds = StartTimeSeconds.Truncate;
            }
        }
        /// <summary>
        /// Writes the current properties back by enum name and number and saves them.
        /// CustomDataFolder is stored even while the documents folder is in use, so the custom path
        /// is kept for later.
        /// </summary>
        public void PersistSettings()
        {
            Settings tssk = Settings.Default;

            tssk._ColorScheme = this.ColorScheme.ToString();
            tssk._Color1 = Color1.ToString();
            tssk._Color2 = Color2.ToString();
            tssk._Color3 = Color3.ToString();
            tssk._ColorIntensity = this.ColorIntensity.ToString();
            int st = 0;
            if (this.StartTimeSeconds == TimesheetSidekick.StartTimeSeconds.Round)
            {
                st = 1;
            }
            if (this.StartTimeSeconds == TimesheetSidekick.StartTimeSeconds.Truncate)
            {
                st = 2;
            }
            tssk._StartTimeSeconds = st;
            tssk._DataFolder = this.CustomDataFolder;
            tssk._UseAppDataFolder = UseDefaultDocumentsFolder;

            tssk.Save();
        }
        /// <summary>
        /// Takes a snapshot of the five current values. A later change to these properties needs a
        /// new manager.
        /// </summary>
        public ColorManager MakeColorManager()
        {
            var cm = new ColorManager(ColorScheme, Color1, Color2, Color3, ColorIntensity);

            return cm;
        }
        public AppMode TheAppMode
        {
            get
            {
                return _appMode;
            }
        }
        /// <summary>
        /// With a main form set, creation is delegated to it. Otherwise the viewer gets the saved
        /// window size and location and is always centred.
        /// </summary>
        public FormViewer NewFormViewer(TaskWeek taskWeek)
        {
            bool autoPosition = false;
            FormViewer v = null;
            if (_mainFormIfInRecordingMode != null)
            {
                v = _mainFormIfInRecordingMode.NewFormViewer(taskWeek);
            }
            else
            {
                Size s = Settings.Default._WindowSize;
                Point loc = Settings.Default._WindowLocation;
                v = new FormViewer(this, taskWeek, s, loc);
                autoPosition = true;
            }

            Point vLoc = v.Location;
            // Centring is forced only when both coordinates are negative: (-10, -10) centres,
            // while (-10, 40) keeps the location.
            if (vLoc.X < 0 && vLoc.Y < 0)
            {
                autoPosition = true;
            }

            if (autoPosition)
            {
                v.StartPosition = FormStartPosition.CenterScreen;
            }

            return v;
        }

        /// <summary>
        /// The file name must parse with DateTime.Parse, which depends on the current culture. In
        /// Recording mode the current week is refused with a message. Any other exception returns
        /// false silently, and the viewer is shown non-modally.
        /// </summary>
        public bool ShowViewerWithSearchHitsSelected(string filenameNoExtension, List<string> searchTerms, bool caseSensitive, bool withTimeRecorded)
        {
            try
            {
                DateTime dt = DateTime.Parse(filenameNoExtension);
                var tw = new TaskWeek(dt, this);
                if (tw.IsTheCurrentWeek() && _appMode == AppMode.Recording)
                {
                    MessageBox.Show("You cannot open the current week.", "Cannot Open");
                    return false;
                }
                FormViewer v = NewFormViewer(tw);
                v.InitSelectSearchTerms(searchTerms, caseSensitive, withTimeRecorded);
                v.Show();

                return true;
            }
            catch
            {
            }
            return false;
        }
        public bool ShowViewerWithCategorySelected_filename(string filenameNoExtension, string category, string folder = null)
        {
            try
            {
                DateTime dt = DateTime.Parse(filenameNoExtension);
                // folder is passed through to TaskWeek and is null when the caller omits it.
                var tw = new TaskWeek(dt, this, folder);
                if (tw.IsTheCurrentWeek() && _appMode == AppMode.Recording)
                {
                    MessageBox.Show("You cannot open the current week.", "Cannot Open");
                    return false;
                }
                FormViewer v = NewFormViewer(tw);
                v.InitSelectCategory(category);
                v.Show();

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Opens the week held in filePath: the date comes from the file name and the week is read
        /// from the file's own folder.
        /// </summary>
        public bool ShowViewerWithCategorySelected_fullPath(string filePath, string category)
        {
            try
            {
                string filenameNoExtension = Path.GetFileNameWithoutExtension(filePath);
                // Any exception from the path helpers also returns false. The callee already
                // catches its own exceptions.
                return ShowViewerWithCategorySelected_filename(filenameNoExtension, category, Path.GetDirectoryName(filePath));
            }
            catch
            {
            }
            return false;
        }

        public bool ShowViewerSelectTask(string filenameNoExtension, string category, string task)
        {
            try
            {
                DateTime dt = DateTime.Parse(filenameNoExtension);
                // Uses the two-argument TaskWeek constructor, so no folder is passed here. Only
                // the _filename overload forwards a folder.
                var tw = new TaskWeek(dt, this);
                if (tw.IsTheCurrentWeek() && _appMode == AppMode.Recording)
                {
                    MessageBox.Show("You cannot open the current week.", "Cannot Open");
                    return false;
                }
                FormViewer v = NewFormViewer(tw);
                v.InitSelectTask(category, task);
                v.Show();

                return true;
            }
            catch
            {
            }
            return false;
        }

        public bool ShowViewerSelectDetails(string filenameNoExtension, string category, string task, string details)
        {
            try
            {
                DateTime dt = DateTime.Parse(filenameNoExtension);
                var tw = new TaskWeek(dt, this);
                if (tw.IsTheCurrentWeek() && _appMode == AppMode.Recording)
                {
                    MessageBox.Show("You cannot open the current week.", "Cannot Open");
                    return false;
                }
                FormViewer v = NewFormViewer(tw);
                // Preselects the exact category, task and details combination once the week loads.
                v.InitSelectDetails(category, task, details);
                v.Show();

                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
