/*
 * Drives the monitor's window and Program class in-process against a temporary copy of the install
 * folder. Private controls, fields and handlers are reached through reflection. The constructor
 * finds the repository root by walking up to APM.sln, copies the install folder, points INSTDIR at
 * the copy and registers image paths for the two services. Dispose puts INSTDIR back and deletes
 * the copy. The tests cover INI access, option round trips, system info and banners, service
 * control shown in the window and tray, and hand-offs to other programs, which are captured
 * through a log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using APMMonitor;
using INILIB;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The monitor on a copy of the stand-in install folder, registered as INSTDIR for the test's
    /// run and restored afterwards; the services are the stand-in service programs.
    /// </summary>
    public class MonitorTests : IDisposable
    {
        /// <summary>
        /// Static is included so that Get and Call also find static members, such as Program's
        /// fields and handlers.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// repo is the folder holding APM.sln. inst is the per-test copy of the install folder.
        /// </summary>
        readonly string repo, inst;
        /// <summary>
        /// Holds INSTDIR as it was before the test, or null if it was not set, so Dispose can
        /// restore it.
        /// </summary>
        readonly object oldInstDir;

        public MonitorTests()
        {
            repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "APM.sln"))) repo = Path.GetDirectoryName(repo);
            inst = Path.Combine(Path.GetTempPath(), "apm" + Guid.NewGuid().ToString("N"));
            // inst does not exist yet, so cp -r creates it as a copy of the install folder.
            // WaitForExit keeps the tests from starting before the copy is complete.
            Process.Start("cp", "-r " + Path.Combine(repo, "stubs", "install") + " " + inst).WaitForExit();
            // CreateSubKey opens the key if it already exists and creates it otherwise.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("APMSETUP");
            oldInstDir = key.GetValue("INSTDIR");
            key.SetValue("INSTDIR", inst);
            RegistryKey services = Registry.CurrentUser.CreateSubKey(@"SYSTEM\CurrentControlSet\Services");
            // Each pair maps a service name to the program under stubs/native/out that its
            // ImagePath points to.
            foreach (string[] service in new[] { new[] { "APM_APACHE2", "httpd" }, new[] { "APM_MYSQL5", "mysqld-nt" } })
            {
                services.CreateSubKey(service[0]).SetValue("ImagePath", Path.Combine(repo, "stubs", "native", "out", service[1]));
            }
        }

        public void Dispose()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("APMSETUP");
            // If INSTDIR did not exist before the test, it is removed rather than left pointing at
            // the deleted folder.
            if (oldInstDir == null) key.DeleteValue("INSTDIR"); else key.SetValue("INSTDIR", oldInstDir);
            Directory.Delete(inst, true);
        }

        /// <summary>
        /// target is either an object or a Type; for a Type the field is read as static, with a
        /// null instance.
        /// </summary>
        static object Get(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetField(name, Private).GetValue(target is Type ? null : target);
        }

        /// <summary>
        /// Same convention as Get. args are passed straight to the method, for example a sender and
        /// EventArgs for event handlers.
        /// </summary>
        static void Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            type.GetMethod(name, Private).Invoke(target is Type ? null : target, args);
        }

        [Fact]
        public void IniConfigReadsAndWritesTheFile()
        {
            // The program hands kernel32 Windows paths, with backslashes.
            IniConfig ini = new IniConfig(inst + @"\Server\Monitor\APMMonitor.ini");
            Assert.Equal("1", ini.Read("APMSETUP", "AutoShowMonitor"));
            ini.Write("APMSETUP", "AutoShowMonitor", "0");
            ini.Write("Other", "Key", "v");
            // Section names are matched regardless of case.
            Assert.Equal("0", ini.Read("apmsetup", "AutoShowMonitor"));
            Assert.Equal("v", ini.Read("Other", "Key"));
            // A second instance given the same file through a forward-slash path reads it as well.
            Assert.Equal("0", new IniConfig(inst + "/Server/Monitor/APMMonitor.ini").Read("APMSETUP", "AutoCheckUpdate"));
            // A missing key reads as an empty string rather than null.
            Assert.Equal("", ini.Read("APMSETUP", "Missing"));
            // A null section, a null value and an instance without a path each throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => ini.Read(null, "AutoShowMonitor"));
            Assert.Throws<ArgumentException>(() => ini.Write("APMSETUP", "AutoShowMonitor", null));
            Assert.Throws<ArgumentException>(() => new IniConfig().Read("APMSETUP", "AutoShowMonitor"));
        }

        [Fact]
        public void OptionsLoadAndSaveBack()
        {
            // Line count before saving, so the test can check that saving edits lines in place.
            int lines = File.ReadAllText(inst + "/Server/Apache/conf/httpd.conf").Split('\n').Length;
            using (frmMain monitor = new frmMain())
            {
                Assert.True(((CheckBox)Get(monitor, "chkOptionMonitorStartup")).Checked);
                Assert.False(((CheckBox)Get(monitor, "chkOptionMonitorSize")).Checked);
                TextBox port = (TextBox)Get(monitor, "txtOptionApachePort");
                Assert.Equal("80", port.Text);
                Assert.Equal("\"Server/Apache/htdocs\"", ((TextBox)Get(monitor, "txtOptionApacheDocumentRoot")).Text);
                Assert.Contains("[mysqld]", ((RichTextBox)Get(monitor, "txtOptionMySQL")).Text);

                ((CheckBox)Get(monitor, "chkOptionMonitorSize")).Checked = true;
                port.Text = "8080";
                ((RichTextBox)Get(monitor, "txtOptionMySQL")).Text = "[mysqld]\nport=3307\n";
                // Saving twice must leave the same result as saving once: the line count below
                // must still match.
                Call(monitor, "SaveOption");
                Call(monitor, "SaveOption");
            }
            Assert.Contains("AutoShowSize=1", File.ReadAllText(inst + "/Server/Monitor/APMMonitor.ini"));
            string conf = File.ReadAllText(inst + "/Server/Apache/conf/httpd.conf");
            // Listen takes the new port, while ServerName keeps port 80.
            Assert.Contains("\nListen 8080\n", conf);
            Assert.Contains("\nServerName 127.0.0.1:80\n", conf);
            Assert.Equal(lines, conf.Split('\n').Length);
            // my.ini receives the box's text exactly.
            Assert.Equal("[mysqld]\nport=3307\n", File.ReadAllText(inst + "/my.ini"));

            // A my.ini that could not be read is not overwritten with the empty box.
            File.Delete(inst + "/my.ini");
            using (frmMain monitor = new frmMain())
            {
                // The my.ini that was just deleted cannot be read, so this save must not create
                // it.
                Call(monitor, "SaveOption");
            }
            Assert.False(File.Exists(inst + "/my.ini"));
        }

        [Fact]
        public void SystemInfoAndBannersFillTheWindow()
        {
            using (frmMain monitor = new frmMain())
            {
                // osinfo must contain the first word of the quoted value on the first line of
                // os-release.
                Assert.Contains(File.ReadAllLines("/etc/os-release")[0].Split('"')[1].Split(' ')[0], monitor.osinfo);
                Assert.Equal(File.ReadAllText("/proc/sys/kernel/osrelease").Trim(), monitor.osversion);
                // The IP address is only checked when the window found an internet connection.
                if (monitor.chkInternet) Assert.NotEmpty(monitor.ipaddress);

                LinkLabel banner = (LinkLabel)Get(monitor, "linkBanner");
                string first = banner.Text;
                // The banner starts on the title from the first line of partner.db, the part
                // before '|'.
                Assert.Equal(File.ReadAllLines(inst + "/Server/Monitor/partner.db")[0].Split('|')[0], first);
                // After three ticks the banner shows the first title again.
                for (int i = 0; i < 3; i++) Call(monitor, "timerBanner_Tick", null, EventArgs.Empty);
                Assert.Equal(first, banner.Text);

                // The button toggles the height between compact at 115 and full at 415.
                Call(monitor, "btnShowMode_Click", null, EventArgs.Empty);
                Assert.Equal(115, monitor.Height);
                Call(monitor, "btnShowMode_Click", null, EventArgs.Empty);
                Assert.Equal(415, monitor.Height);

                // No external-IP service answers the test: the label says so and Load goes on.
                Call(monitor, "frmMain_Load", null, EventArgs.Empty);
                // Expected label text when no external IP could be obtained.
                Assert.Equal("인터넷이 연결되지 않음", ((Label)Get(monitor, "lblIPAddressRemote")).Text);
            }

            // Lines without a link are passed over, and only the first ten banners are kept.
            File.WriteAllText(inst + "/Server/Monitor/partner.db", "a|1\n\nb\n" + string.Concat(Enumerable.Repeat("c|2\n", 11)));
            using (frmMain monitor = new frmMain())
            {
                // Distinct collapses the repeated c titles, and the order a then c shows that file
                // order is kept.
                Assert.Equal(new string[] { "a", "c" }, Array.ConvertAll(monitor.myBanner, b => b.Title).Distinct());
            }
        }

        [Fact]
        public void ServicesStartStopAndShowInTrayAndWindow()
        {
            // Program is not public, so it is looked up by name.
            Type program = typeof(frmMain).Assembly.GetType("APMMonitor.Program");
            NotifyIcon tray = new NotifyIcon();
            // ServiceStatus writes its summary into this tray icon's Text.
            program.GetField("appIcon", Private).SetValue(null, tray);
            // Program and frmMain each hold their own static controllers, so both get fresh ones.
            program.GetField("scApache", Private).SetValue(null, new ServiceController("APM_APACHE2"));
            program.GetField("scMySQL", Private).SetValue(null, new ServiceController("APM_MYSQL5"));
            typeof(frmMain).GetField("scApache", Private).SetValue(null, new ServiceController("APM_APACHE2"));
            typeof(frmMain).GetField("scMySQL", Private).SetValue(null, new ServiceController("APM_MYSQL5"));
            // The finally block kills the service processes and disposes the tray even when an
            // assertion fails.
            try
            {
                using (frmMain monitor = new frmMain())
                {
                    Label apache = (Label)Get(monitor, "lblApacheStatus");
                    Call(monitor, "btnApacheStart_Click", null, EventArgs.Empty);
                    // Status labels change only when RefreshServiceStatus is called.
                    monitor.RefreshServiceStatus();
                    Assert.Equal("실행중..", apache.Text);
                    Assert.Equal("중지중..", ((Label)Get(monitor, "lblMySQLStatus")).Text);
                    Call(program, "ServiceStatus");
                    Assert.Contains("MySQL 서비스가 중지됨", tray.Text);
                    Assert.Contains("explorer.exe http://127.0.0.1/", HandOff(() => Call(program, "GoLocalhost_Click", null, EventArgs.Empty)));

                    // Restart must end in a different httpd process.
                    int pid = Process.GetProcessesByName("httpd")[0].Id;
                    Call(monitor, "btnApacheReStart_Click", null, EventArgs.Empty);
                    Assert.NotEqual(pid, Process.GetProcessesByName("httpd")[0].Id);

                    Call(monitor, "btnMySQLStart_Click", null, EventArgs.Empty);
                    Call(program, "ServiceStatus");
                    Assert.Contains("모든 서비스가 동작중", tray.Text);

                    Call(monitor, "btnApacheStop_Click", null, EventArgs.Empty);
                    Call(monitor, "btnMySQLStop_Click", null, EventArgs.Empty);
                    // Waits until both services have reached Stopped before the window and tray
                    // are read.
                    new ServiceController("APM_MYSQL5").WaitForStatus(ServiceControllerStatus.Stopped);
                    new ServiceController("APM_APACHE2").WaitForStatus(ServiceControllerStatus.Stopped);
                    monitor.RefreshServiceStatus();
                    Assert.Equal("중지중..", apache.Text);
                    Call(program, "ServiceStatus");
                    Assert.Contains("모든 서비스가 중지됨", tray.Text);
                }
            }
            finally
            {
                foreach (Process p in Process.GetProcessesByName("httpd")) p.Kill();
                foreach (Process p in Process.GetProcessesByName("mysqld-nt")) p.Kill();
                tray.Dispose();
            }
        }

        /// <summary>
        /// Runs the action with the stand-in programs' folder first on PATH and returns what they
        /// logged.
        /// </summary>
        string HandOff(Action action)
        {
            // The log lives in the install copy, so Dispose removes it with the copy.
            string log = inst + "/standins.log";
            Environment.SetEnvironmentVariable("APM_STANDIN_LOG", log);
            // PATH entries are separated by ':', and the stubs/bin folder comes first so its
            // programs are found before any others with the same names.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(repo, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // Lines already in the log are counted, so only output from this action ends the wait.
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            action();
            // Polls every 100 ms, up to 50 times (about five seconds), until the log grows. After
            // that the whole log is returned anyway.
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length == before); i++) Thread.Sleep(100);
            return File.ReadAllText(log);
        }

        [Fact]
        public void TrayAndToolButtonsHandOffToTheirPrograms()
        {
            Type program = typeof(frmMain).Assembly.GetType("APMMonitor.Program");
            Assert.Contains("explorer.exe http://www.setup-home.example/support_qa.php", HandOff(() => Call(program, "Goqa_Click", null, EventArgs.Empty)));
            // The trailing newline makes the match end at the home address rather than at any page
            // under it.
            Assert.Contains("explorer.exe http://www.setup-home.example/\n", HandOff(() => Call(program, "Gohome_Click", null, EventArgs.Empty)));
            using (frmMain monitor = new frmMain())
            {
                // The folder opened is the Apache conf folder inside the install copy.
                Assert.Contains("explorer.exe " + inst + "/Server/Apache/conf/", HandOff(() => Call(monitor, "btnApacheConfigDirectory_Click", null, EventArgs.Empty)));
                // The port check reads frmMain's static Apache controller, so a fresh one is set
                // first.
                typeof(frmMain).GetField("scApache", Private).SetValue(null, new ServiceController("APM_APACHE2"));
                Assert.Contains("Port 80 is free", HandOff(() => Call(monitor, "btnApachePortCheck_Click", null, EventArgs.Empty)));
            }
        }

        [Fact]
        public void UnreadableFilesAreFlagged()
        {
            bool error;
            // A missing file reads as an empty string, with the error flag set.
            Assert.Equal("", frmMain.GetFileContent(inst + "/missing.conf", out error));
            Assert.True(error);
            // Writing into a folder that does not exist sets the error flag.
            frmMain.PutFileContent(inst + "/no/such/folder/my.ini", "x", out error);
            Assert.True(error);
        }
    }
}
