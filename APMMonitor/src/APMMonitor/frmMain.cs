/*
 * Watches two Windows services by name, graphs the memory used by their processes, and edits their
 * configuration files. The constructor loads settings through LoadOption, checks the internet
 * state, reads OS data over WMI and the banner list, builds the charts and starts the sampling
 * loop. Load then creates the ServiceController fields that RefreshServiceStatus, the status timer
 * and the buttons share. A BackgroundWorker sleeps one second; its completion handler samples
 * working sets on the UI thread and starts it again, so only one sample runs at a time. Settings
 * come from an INI file, httpd.conf and my.ini under the install folder, and SaveOption writes
 * them back on close.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace APMMonitor
{
    public partial class frmMain : Form
    {
        #region 멤버변수
        /// <summary>
        /// Name of the banner list file, looked up in the Monitor folder under the install
        /// directory.
        /// </summary>
        private const string BANNER_FILENAME = "partner.db";

        /// <summary>
        /// One banner entry. Slots that are never filled keep a null Title, which the banner timer
        /// treats as the end of the list.
        /// </summary>
        public struct TXTBanner
        {
            public string Title;
            public string Link;
        }

        /// <summary>
        /// Service names passed to ServiceController in Load. They must match the names the
        /// services are registered under.
        /// </summary>
        private static string APACHE_SERVICE_NAME = "APM_APACHE2";
        private static string MYSQL_SERVICE_NAME = "APM_MYSQL5";
        /// <summary>
        /// These are created in frmMain_Load, not in the constructor, so anything that reads them
        /// before Load sees null.
        /// </summary>
        private static ServiceController scApache = null;
        private static ServiceController scMySQL = null;

        /// <summary>
        /// A fixed ten-slot array filled by the constructor. indexBanner is the entry currently
        /// shown and the one opened on click.
        /// </summary>
        public TXTBanner[] myBanner;
        public int indexBanner;
        public bool chkInternet;
        public string ipaddress;
        public string osinfo;
        public string osversion;

        /// <summary>
        /// Opened by LoadOption on strINIPath and reused by SaveOption, so LoadOption must run
        /// before any save.
        /// </summary>
        INILIB.IniConfig optAPMSETUP = null;
        public string instdir;
        public string strINIPath;
        /// <summary>
        /// Each Auto field holds the raw INI string. Only "1" counts as on; any other value,
        /// including a missing one, reads as off.
        /// </summary>
        public string AutoStartup;
        public string AutoShowMonitor;
        public string AutoShowSize;
        public string AutoCheckUpdate;

        /// <summary>
        /// A single series list shared by both charts (see initChart).
        /// </summary>
        public Hippo.SeriesList slist;
        /// <summary>
        /// Bit values of the flags WinINet fills in. The code keeps only the bool result, not these
        /// flags.
        /// </summary>
        [FlagsAttribute]
        enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 1,
            INTERNET_CONNECTION_LAN = 2,
            INTERNET_CONNECTION_PROXY = 4,
            INTERNET_RAS_INSTALLED = 16,
            INTERNET_CONNECTION_OFFLINE = 32,
            INTERNET_CONNECTION_CONFIGURED = 64
        };

        /// <summary>
        /// Returns true when WinINet reports a connection. The reserved second argument is passed
        /// as 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("WININET", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref InternetConnectionState lpdwFlags, int dwReserved);
        #endregion

        #region 생성자
        public frmMain()
        {
            // InitializeComponent must come first, because LoadOption writes into the checkboxes
            // and text boxes it creates.
            InitializeComponent();

            LoadOption();

            // 인터넷 연결 체크
            InternetConnectionState flags = 0;
            // Only the return value is kept. When it is false, ipaddress stays null.
            chkInternet = InternetGetConnectedState(ref flags, 0);

            // When connected, the local address is the first entry the host name resolves to.
            if (chkInternet)
            {
                // 로컬 IP
                ipaddress = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[0].ToString();
            }

            // 버전정보
            osinfo = "";
            osversion = "";

            try
            {
                System.Management.ConnectionOptions oConn = new System.Management.ConnectionOptions();
                System.Management.ManagementScope oMS = new System.Management.ManagementScope(@"\\localhost\root\cimv2", oConn);

                //WMI 쿼리 생성
                System.Management.ObjectQuery oQuery = new System.Management.ObjectQuery("SELECT * FROM Win32_OperatingSystem");

                //query를 실행하기위해 searcher생성
                System.Management.ManagementObjectSearcher oSearcher = new System.Management.ManagementObjectSearcher(oMS, oQuery);

                //query를 실행해서 결과를 받기 
                System.Management.ManagementObjectCollection oReturn = oSearcher.Get();

                // If WMI returns several objects, the last one's Caption and Version win.
                // Concatenating with "" turns a null property into an empty string.
                foreach (System.Management.ManagementObject oReturned in oReturn)
                {
                    osinfo = "" + oReturned["Caption"];
                    osversion = "" + oReturned["Version"];
                }
            }
            catch (System.Management.ManagementException e)
            {
                // Only ManagementException is caught here. When it is, the labels keep the empty
                // strings set above.
                MessageBox.Show("An error occurred while querying for WMI data: " + e.Message);
            }

            lblOSInfo.Text = osinfo;
            lblOSVersion.Text = osversion;

            // 창보이기
            pnlMain.Visible = true;
            pnlOption.Visible = false;

            // news Banner
            myBanner = new TXTBanner[10];

            // Reads the first ten lines of the form "title|link"; lines without a link are passed
            // over. Index 1 after the split is the link.
            if (File.Exists(instdir + @"\Server\Monitor\" + BANNER_FILENAME))
            {
                using (StreamReader sr = File.OpenText(instdir + @"\Server\Monitor\" + BANNER_FILENAME))
                {
                    string line;
                    int i = 0;
                    string[] banner;

                    // The loop stops at ten stored entries or at end of file. i counts only stored
                    // entries, so a skipped line does not use up a slot. Example: the lines "A|x",
                    // "B", "C|y" fill slots 0 and 1.
                    while (i < myBanner.Length && (line = sr.ReadLine()) != null)
                    {
                        banner = line.Split('|');
                        if (banner.Length < 2) continue;

                        myBanner[i].Title = banner[0];
                        // Text after a second '|' is dropped, since only the first two pieces are
                        // used.
                        myBanner[i].Link = banner[1];

                        i++;
                    }
                    sr.Close();
                }
                // Rotation starts only when the file exists. Otherwise the label keeps its
                // designer text and the timer stays off.
                indexBanner = 0;
                linkBanner.Text = myBanner[indexBanner].Title;
                timerBanner.Enabled = true;
            }

            // 차트 생성
            initChart();

            // 시작
            RunTimer();
        }

        private void initChart()
        {
            // One series is added, and the same SeriesList instance is added to both charts, so
            // the axis and grid settings made here apply to both.
            slist = new Hippo.SeriesList();

            slist.SeriesCollection.Add(new Hippo.Series());

            slist.AxisFactor.YAxis.Line.LineColor = Color.DarkGreen;
            slist.AxisFactor.XAxis.Line.LineColor = Color.DarkGreen;

            slist.AxisFactor.YAxis.ForeColor = Color.Green;
            slist.AxisFactor.XAxis.ForeColor = Color.Green;
            slist.GraphArea.Grid.GridLine.LineColor = Color.Green;

            slist.AxisFactor.YAxis.IsAutoSetting = true;
            // The Y axis scales itself. The interval is in the units fed by RunWorkerCompleted,
            // which are kilobytes.
            slist.AxisFactor.YAxis.Interval = 5000;

            hElvoLioApache.LegendBox.Visible = false;
            hElvoLioApache.Designer.IsShowBorder = false;		                // Border
            hElvoLioApache.Designer.BackColor = Color.Black;
            hElvoLioApache.Designer.IsGradation = false;
            hElvoLioApache.DesignType = Hippo.ChartDesignType.Designable;
            hElvoLioApache.SeriesListDictionary.Add(slist);

            hElvoLioMySQL.LegendBox.Visible = false;
            hElvoLioMySQL.Designer.IsShowBorder = false;		                // Border
            hElvoLioMySQL.Designer.BackColor = Color.Black;
            hElvoLioMySQL.Designer.IsGradation = false;
            hElvoLioMySQL.DesignType = Hippo.ChartDesignType.Designable;
            hElvoLioMySQL.SeriesListDictionary.Add(slist);
        }
        #endregion

        #region MainForm Load Event
        /// <summary>
        /// Applies the saved size mode, creates the service controllers, shows their status and
        /// fills the connection labels from fields the constructor set.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // 크기 축소
            if (AutoShowSize == "1")
            {
                // Height 115 leaves only the status box and the mode button in view. btnShowMode
                // uses 120 as the line between small and full.
                this.Height = 115;
                btnShowMode.Text = "확대";

                this.btnMain.Visible = false;
                this.btnOption.Visible = false;
            }
            else
            {
                btnShowMode.Text = "축소";

                this.btnMain.Visible = true;
                this.btnOption.Visible = true;
            }

            // 서비스 체크
            scApache = new ServiceController(APACHE_SERVICE_NAME);
            // Both controllers exist before the first refresh, and timerStatus is enabled only
            // after that, so its tick never uses null controllers.
            scMySQL = new ServiceController(MYSQL_SERVICE_NAME);

            RefreshServiceStatus();
            timerStatus.Enabled = true;

            // 인터넷 연결 확인
            if (chkInternet)
            {
                lblInternetConnection.Text = "인터넷 연결됨";
            }
            else
            {
                lblInternetConnection.Text = "인터넷 연결되지 않음";
            }

            // 로컬 IP
            lblIPAddressLocal.Text = ipaddress;

            // 외부 IP
            if (chkInternet)
            {
                System.Net.WebClient wClient = new System.Net.WebClient();
                // Runs synchronously during Load, so the form appears only after the reply
                // arrives. An unreachable service shows as no connection.
                try
                {
                    lblIPAddressRemote.Text = wClient.DownloadString("http://ipcheck.example/checkup/ipaddress.php");
                }
                catch (System.Net.WebException)
                {
                    lblIPAddressRemote.Text = "인터넷이 연결되지 않음";
                }
                wClient = null;
            }
            else
            {
                lblIPAddressRemote.Text = "인터넷이 연결되지 않음";
            }
        }
        #endregion

        #region 서비스 기능 (Start,Stop,ReStart)
        /// <summary>
        /// Refresh is needed because ServiceController keeps the last read Status until asked
        /// again. The branches cover Running, StartPending, Stopped and StopPending only. Any other
        /// state, such as Paused, leaves the label and buttons as they were. The restart buttons
        /// are never disabled here.
        /// </summary>
        public void RefreshServiceStatus()
        {
            scApache.Refresh();
            scMySQL.Refresh();

            if (scApache.Status == ServiceControllerStatus.Running)
            {
                lblApacheStatus.Text = "실행중..";
                btnApacheStart.Enabled = false;
                btnApacheStop.Enabled = true;
            }
            else if (scApache.Status == ServiceControllerStatus.StartPending)
            {
                lblApacheStatus.Text = "시작하는중..";
                btnApacheStart.Enabled = false;
                btnApacheStop.Enabled = false;
            }
            else if (scApache.Status == ServiceControllerStatus.Stopped)
            {
                lblApacheStatus.Text = "중지중..";
                btnApacheStart.Enabled = true;
                btnApacheStop.Enabled = false;
            }
            else if (scApache.Status == ServiceControllerStatus.StopPending)
            {
                lblApacheStatus.Text = "중지하는중..";
                btnApacheStart.Enabled = false;
                btnApacheStop.Enabled = false;
            }

            if (scMySQL.Status == ServiceControllerStatus.Running)
            {
                lblMySQLStatus.Text = "실행중..";
                btnMySQLStart.Enabled = false;
                btnMySQLStop.Enabled = true;
            }
            else if (scMySQL.Status == ServiceControllerStatus.StartPending)
            {
                lblMySQLStatus.Text = "시작하는중..";
                btnMySQLStart.Enabled = false;
                btnMySQLStop.Enabled = false;
            }
            else if (scMySQL.Status == ServiceControllerStatus.Stopped)
            {
                lblMySQLStatus.Text = "중지중..";
                btnMySQLStart.Enabled = true;
                btnMySQLStop.Enabled = false;
            }
            else if (scMySQL.Status == ServiceControllerStatus.StopPending)
            {
                lblMySQLStatus.Text = "중지하는중..";
                btnMySQLStart.Enabled = false;
                btnMySQLStop.Enabled = false;
            }
        }

        /// <summary>
        /// Starts the service only from Stopped; a click in any other state does nothing. Start
        /// returns without waiting, and the label catches up on the next timer tick.
        /// </summary>
        private void btnApacheStart_Click(object sender, EventArgs e)
        {
            scApache.Refresh();

            if (scApache.Status == ServiceControllerStatus.Stopped)
            {
                scApache.Start();
            }
        }

        private void btnApacheStop_Click(object sender, EventArgs e)
        {
            scApache.Refresh();
            if (scApache.Status == ServiceControllerStatus.Running)
            {
                scApache.Stop();
            }
        }

        /// <summary>
        /// From Running, it stops the service and waits with no time limit, blocking the UI thread
        /// until the service reports Stopped, then starts it. From any other state it calls Start
        /// directly.
        /// </summary>
        private void btnApacheReStart_Click(object sender, EventArgs e)
        {
            scApache.Refresh();
            if (scApache.Status == ServiceControllerStatus.Running)
            {
                scApache.Stop();
                scApache.WaitForStatus(ServiceControllerStatus.Stopped);
            }
            scApache.Start();
        }

        /// <summary>
        /// Fires every 4000 ms, the designer interval, and re-reads both services.
        /// </summary>
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            RefreshServiceStatus();
        }

        private void btnMySQLStart_Click(object sender, EventArgs e)
        {
            scMySQL.Refresh();

            if (scMySQL.Status == ServiceControllerStatus.Stopped)
            {
                scMySQL.Start();
            }

        }

        private void btnMySQLStop_Click(object sender, EventArgs e)
        {
            scMySQL.Refresh();
            if (scMySQL.Status == ServiceControllerStatus.Running)
            {
                scMySQL.Stop();
            }
        }

        private void btnMySQLReStart_Click(object sender, EventArgs e)
        {
            scMySQL.Refresh();
            if (scMySQL.Status == ServiceControllerStatus.Running)
            {
                scMySQL.Stop();
                scMySQL.WaitForStatus(ServiceControllerStatus.Stopped);
            }
            scMySQL.Start();
        }
        #endregion

        #region Main,Option 창 보이기
        private void btnOption_Click(object sender, EventArgs e)
        {
            pnlMain.Visible = false;
            pnlOption.Visible = true;
        }

        private void btnMain_Click(object sender, EventArgs e)
        {
            pnlMain.Visible = true;
            pnlOption.Visible = false;
        }

        /// <summary>
        /// Toggles on the current height: above 120 it shrinks to 115 and hides the panel buttons;
        /// otherwise it grows to 415 and shows them.
        /// </summary>
        private void btnShowMode_Click(object sender, EventArgs e)
        {
            if (this.Height > 120)
            {
                btnShowMode.Text = "확장";
                this.Height = 115;

                this.btnMain.Visible = false;
                this.btnOption.Visible = false;
            }
            else
            {
                btnShowMode.Text = "축소";
                this.Height = 415;

                this.btnMain.Visible = true;
                this.btnOption.Visible = true;
            }
        }
        #endregion

        #region linkBanner 처리
        private void linkBanner_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the current entry's link to the shell, which picks the program that opens it.
            System.Diagnostics.Process.Start(myBanner[indexBanner].Link);
        }

        private void timerBanner_Tick(object sender, EventArgs e)
        {
            indexBanner++;
            // Wraps to 0 past the last slot or at the first empty slot. Example with three
            // entries: 0, 1, 2, then slot 3 has a null Title, so the index goes back to 0.
            if (indexBanner >= myBanner.Length || myBanner[indexBanner].Title == null) indexBanner = 0;
            linkBanner.Text = myBanner[indexBanner].Title;
        }
        #endregion

        #region RealTimer BackWorker
        
        /// <summary>
        /// Runs on a worker thread and only sleeps for the argument in milliseconds. The real work
        /// is done in the completion handler.
        /// </summary>
        private void bgWorkerProcess_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // BackGround 작업
            Thread.Sleep(Convert.ToInt32(e.Argument));
        }

        /// <summary>
        /// Runs on the UI thread, so it may touch the charts. It sums the working sets of every
        /// process named mysqld-nt and of every one named httpd, with names given without ".exe".
        /// </summary>
        private void bgWorkerProcess_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Int64 apachemem = 0;
            Int64 mysqlmem = 0;

            Process[] mysqlproc = Process.GetProcessesByName("mysqld-nt");
            foreach (Process p in mysqlproc)
            {
                p.Refresh();
                mysqlmem += p.WorkingSet64;
            }
            mysqlproc = null;

            Process[] apacheproc = Process.GetProcessesByName("httpd");
            foreach (Process p in apacheproc)
            {
                p.Refresh();
                apachemem += p.WorkingSet64;
            }
            apacheproc = null;

            // Working sets are in bytes, and integer division gives whole kilobytes. Example:
            // 52,428,800 bytes becomes 51,200.
            hElvoLioApache.DrawRealTimeChart(apachemem / 1024);
            hElvoLioMySQL.DrawRealTimeChart(mysqlmem / 1024);
            // Restarting only from here keeps a single worker run at a time. RunWorkerAsync on a
            // busy worker would throw.
            RunTimer();
        }

        /// <summary>
        /// Started once from the constructor. Each cycle takes one second of sleep plus the
        /// sampling time.
        /// </summary>
        private void RunTimer()
        {
            // 1초간격으로 CallBackHandler 호출
            bgWorkerProcess.RunWorkerAsync(1000);
        }
        #endregion

        #region 파일 처리부분
        /// <summary>
        /// Returns the whole file text. On an IOException, which includes a missing file or folder,
        /// it returns "" and sets Error to true. Other exceptions pass to the caller.
        /// </summary>
        public static string GetFileContent(string FileName, out bool Error)
        {
            string sTextFileContent = "";

            // open file
            FileInfo fi = new FileInfo(FileName);
            FileStream fs = null;
            StreamReader sr = null;
            Error = false;
            try
            {
                fs = fi.OpenRead();
                // read content
                sr = new StreamReader(fs);
                sTextFileContent = sr.ReadToEnd();
            }
            catch (IOException)
            {
                Error = true;
            }
            finally
            {
                //close file
                if (fs != null) fs.Close();
                if (sr != null) sr.Close();
            }
            return sTextFileContent;
        }

        /// <summary>
        /// FileMode.Create makes the file or truncates an existing one before writing. Error is set
        /// only for IOException.
        /// </summary>
        public static void PutFileContent(string FileName, string TextContent, out bool Error)
        {
            // open file
            FileInfo fi = new FileInfo(FileName);
            FileStream fs = null;
            StreamWriter sw = null;
            Error = false;
            try
            {
                fs = fi.Open(FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs);
                sw.Write(TextContent);
                // The flush is needed because only the FileStream is closed below. Without it,
                // text still in the writer's buffer would be lost.
                sw.Flush();
            }
            catch (IOException)
            {
                Error = true;
            }
            finally
            {
                //close file
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Returns the first line whose trimmed text starts with the key, with every occurrence of
        /// the key removed, or "" if there is none. The key is a prefix match, so commented
        /// "#Listen" lines are passed over. Example: "Listen 80\r" gives " 80\r", which callers
        /// trim to "80".
        /// </summary>
        private static String containsPattern(String SearchForText, String TextContent)
        {
            string myReturnText = "";
            string[] lines = TextContent.Split('\n');

            foreach (String lineoflog in lines)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(lineoflog.Trim(), "^" + SearchForText))
                {
                    myReturnText = lineoflog.Replace(SearchForText, "");
                    break;
                }
            }
            return myReturnText;
        }

        /// <summary>
        /// Replaces every matching line with "key value" and drops its indentation and trailing
        /// '\r'. All other lines are copied unchanged; the lines are joined by "\n" as they were
        /// split, so the text keeps its line count.
        /// </summary>
        private static String containsPatternSave(String SearchForText, String TextContent, String SaveValue)
        {
            String myReturn = "";

            string[] lines = TextContent.Split('\n');
            foreach (String lineoflog in lines)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(lineoflog.Trim(), "^" + SearchForText))
                {
                    // Unlike containsPattern, this rewrites every matching line, not just the
                    // first. An empty SaveValue leaves the key followed by one space.
                    myReturn += SearchForText + " " + SaveValue + "\n";
                }
                else
                {
                    myReturn += lineoflog + "\n";
                }
            }
            // Drops the "\n" added after the last line. An empty text splits into one empty line
            // and comes back as "".
            return myReturn.Remove(myReturn.Length - 1);
        }
        #endregion

        #region 옵션 불러오기, 옵션 저장
        private void btnHomeDirectory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult ret;

            ret = fbd.ShowDialog();
            if (ret == DialogResult.OK)
            {
                // The path is quoted and uses forward slashes; for example, C:\www\site becomes
                // "C:/www/site".
                txtOptionApacheDocumentRoot.Text = "\"" + fbd.SelectedPath.Replace('\\', '/') + "\"";
            }
        }

        /// <summary>
        /// Opens or creates HKCU\Software\APMSETUP. Without an INSTDIR value, the install folder
        /// defaults to C:\APM_Setup, and every later path is built from instdir.
        /// </summary>
        private void LoadOption()
        {
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey("Software");
            rkey = rkey.CreateSubKey("APMSETUP");
            instdir = (string)rkey.GetValue("INSTDIR", @"C:\APM_Setup");

            strINIPath = instdir + @"\Server\Monitor\APMMonitor.ini";
            optAPMSETUP = new INILIB.IniConfig(strINIPath);

            AutoStartup = optAPMSETUP.Read("APMSETUP", "AutoStartup");
            AutoShowMonitor = optAPMSETUP.Read("APMSETUP", "AutoShowMonitor");
            AutoShowSize = optAPMSETUP.Read("APMSETUP", "AutoShowSize");
            AutoCheckUpdate = optAPMSETUP.Read("APMSETUP", "AutoCheckUpdate");

            chkOptionMonitorStartup.Checked = AutoStartup == "1" ? true : false;
            chkOptionMonitorShow.Checked = AutoShowMonitor == "1" ? true : false;
            chkOptionMonitorSize.Checked = AutoShowSize == "1" ? true : false;
            chkOptionMonitorUpdateCheck.Checked = AutoCheckUpdate == "1" ? true : false;

            bool ErrorCheck;
            string sTextFileContent = GetFileContent(instdir + @"\Server\Apache\conf\httpd.conf", out ErrorCheck);
            if (!ErrorCheck)
            {
                // Each field is the trimmed remainder of the first matching line in httpd.conf.
                txtOptionApachePort.Text = containsPattern("Listen", sTextFileContent).Trim();
                txtOptionApacheServerAdmin.Text = containsPattern("ServerAdmin", sTextFileContent).Trim();
                txtOptionApacheServerName.Text = containsPattern("ServerName", sTextFileContent).Trim();
                txtOptionApacheDocumentRoot.Text = containsPattern("DocumentRoot", sTextFileContent).Trim();
                txtOptionApacheDirectoryIndex.Text = containsPattern("DirectoryIndex", sTextFileContent).Trim();
            }
            else
            {
                // On a read failure the Apache fields stay empty. SaveOption reads the file again
                // for itself.
                MessageBox.Show("설정 파일을 열 수 없습니다.");
            }

            // An unreadable my.ini shows as an empty, disabled box, which SaveOption does not
            // write back.
            sTextFileContent = GetFileContent(instdir + @"\my.ini", out ErrorCheck);
            txtOptionMySQL.Text = sTextFileContent;
            txtOptionMySQL.Enabled = !ErrorCheck;
        }

        /// <summary>
        /// Writes each checkbox as "1" or "0", then rewrites five httpd.conf directives from the
        /// text boxes, then my.ini.
        /// </summary>
        private void SaveOption()
        {
            optAPMSETUP.Write("APMSETUP", "AutoStartup", chkOptionMonitorStartup.Checked ? "1" : "0");
            optAPMSETUP.Write("APMSETUP", "AutoShowMonitor", chkOptionMonitorShow.Checked ? "1" : "0");
            optAPMSETUP.Write("APMSETUP", "AutoShowSize", chkOptionMonitorSize.Checked ? "1" : "0");
            optAPMSETUP.Write("APMSETUP", "AutoCheckUpdate", chkOptionMonitorUpdateCheck.Checked ? "1" : "0");

            bool ErrorCheck;
            string filenm = instdir + @"\Server\Apache\conf\httpd.conf";
            string sTextFileContent = GetFileContent(filenm, out ErrorCheck);

            if (!ErrorCheck)
            {
                // Each pass rewrites every line that starts with its key. A key that is absent
                // from the file is not added.
                sTextFileContent = containsPatternSave("Listen", sTextFileContent, txtOptionApachePort.Text.Trim());
                sTextFileContent = containsPatternSave("ServerAdmin", sTextFileContent, txtOptionApacheServerAdmin.Text.Trim());
                sTextFileContent = containsPatternSave("ServerName", sTextFileContent, txtOptionApacheServerName.Text.Trim());
                sTextFileContent = containsPatternSave("DocumentRoot", sTextFileContent, txtOptionApacheDocumentRoot.Text.Trim());
                sTextFileContent = containsPatternSave("DirectoryIndex", sTextFileContent, txtOptionApacheDirectoryIndex.Text.Trim());
                PutFileContent(filenm, sTextFileContent, out ErrorCheck);
            }
            else
            {
                MessageBox.Show("설정 파일을 열 수 없습니다.");
            }

            filenm = instdir + @"\my.ini";
            // my.ini is replaced with the box's text whenever the box is enabled, even if the text
            // is unchanged.
            if (txtOptionMySQL.Enabled) PutFileContent(filenm, txtOptionMySQL.Text, out ErrorCheck);
        }
        #endregion

        /// <summary>
        /// Runs on every close, so each close rewrites the INI values, httpd.conf and my.ini before
        /// the timers stop.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveOption();
            timerStatus.Enabled = false;
            timerBanner.Enabled = false;
        }

        #region 버튼 처리 부분 처리
        private void btnApacheConfigDirectory_Click(object sender, EventArgs e)
        {
            // The folder is built with the platform's separator: Mono reads a backslash in the
            // arguments as an escape, so "conf\" would not reach Explorer.
            System.Diagnostics.Process.Start("explorer.exe", Path.Combine(instdir, "Server", "Apache", "conf") + Path.DirectorySeparatorChar);
        }

        private void btnApacheConfigCheck_Click(object sender, EventArgs e)
        {
            // Saving first means httpd tests the values currently on screen.
            SaveOption();

            System.Diagnostics.Process testProc = new System.Diagnostics.Process();
            testProc.StartInfo.FileName = instdir + @"\Server\Apache\bin\httpd.exe";
            // The "-t" argument asks httpd to check the configuration syntax and exit.
            testProc.StartInfo.Arguments = "-t";
            testProc.StartInfo.UseShellExecute = false;
            testProc.StartInfo.RedirectStandardInput = true;
            testProc.StartInfo.RedirectStandardOutput = true;
            testProc.StartInfo.RedirectStandardError = true;
            testProc.EnableRaisingEvents = false;
            testProc.Start();

            string strOutput, strError;
            // Standard output is read to the end before standard error, and the message shows the
            // error text first.
            strOutput = testProc.StandardOutput.ReadToEnd();
            strError = testProc.StandardError.ReadToEnd();
            
            testProc.WaitForExit();
            testProc.Close();

            MessageBox.Show(strError+strOutput);
        }

        private void btnApachePortCheck_Click(object sender, EventArgs e)
        {
            // Status is the value from the last Refresh, at most one timer tick old. Stop returns
            // without waiting for the service to finish stopping before the checker program is
            // launched.
            if (scApache.Status == ServiceControllerStatus.Running)
            {
                MessageBox.Show("외부접속 확인을 위해선 Apache 서버를 종료해야 합니다.\r\n\r\nApache 서버를 종료한 후 외부 접속 확인을 진행 합니다.");
                scApache.Stop();
            }
            Process.Start(instdir + @"\Server\Monitor\APMSETUP6_PCheck.exe");
            return;
        }
        #endregion
    }
}
