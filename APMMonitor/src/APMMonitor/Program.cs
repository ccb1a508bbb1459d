/*
 * Runs a single-instance tray monitor for the Apache and MySQL Windows services. Main reads the
 * install folder from the registry, loads an INI file beneath it, builds the tray icon and menu,
 * then polls both services every four seconds through ServiceStatus, which swaps the icon and
 * tooltip. The menu handlers and the status check share the two ServiceController fields, whose
 * Status values are only as fresh as the last poll. Exit comes from the close item or from session
 * end; both hide the icon and end the message loop.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Management;
using System.ServiceProcess;
using System.Timers;
using Microsoft.Win32;
using APMMonitor.Properties;
using INILIB;

namespace APMMonitor
{
	static class Program
	{
		private static frmMain serviceMonitor = null;
		private static ServiceController scApache;
		private static ServiceController scMySQL;
		
		private static string APACHE_SERVICE_NAME = "APM_APACHE2";
		private static string MYSQL_SERVICE_NAME = "APM_MYSQL5";

		private static NotifyIcon appIcon;
		

		private static System.Windows.Forms.Timer timer;

		static INILIB.IniConfig optAPMSETUP;

		static string instdir = "";
		static string strINIPath = "";

		static string AutoShowMonitor = "";
		static string AutoCheckUpdate = "";

		[STAThread]
		static void Main()
		{
			// CreateSubKey opens the key or creates it when absent, so a first run without the key
			// falls back to the default folder passed to GetValue.
			RegistryKey rkInst = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("APMSETUP");
			instdir = (string)rkInst.GetValue("INSTDIR","C:\\APM_Setup");
			strINIPath = instdir + "\\Server\\Monitor\\APMMonitor.ini";

			FileInfo IniF = new FileInfo(strINIPath);
			// Without the INI file nothing else starts. No message loop is running yet, so the
			// return is what actually ends Main.
			if(IniF.Exists == false)
			{
				MessageBox.Show("[오류] 설정파일 오류","에러",MessageBoxButtons.OK,MessageBoxIcon.Error);
				Application.Exit();
				return;				
			}

			optAPMSETUP = new INILIB.IniConfig(strINIPath);

			AutoShowMonitor = optAPMSETUP.Read("APMSETUP","AutoShowMonitor");
			AutoCheckUpdate = optAPMSETUP.Read("APMSETUP","AutoCheckUpdate");

			Mutex ServiceMutex = new Mutex(false, "Service Monitor");
			// A zero timeout makes WaitOne return false at once when another instance holds the
			// named mutex, so a second launch skips straight to Close and exits.
			if (ServiceMutex.WaitOne(0, false))
			{
				Application.EnableVisualStyles();

				IntializeIcon();

				SystemEvents.SessionEnded += new SessionEndedEventHandler(SystemEvent_SessionEnded);

				scApache = new ServiceController(APACHE_SERVICE_NAME);
				scMySQL = new ServiceController(MYSQL_SERVICE_NAME);

				// An initial poll sets the icon and tooltip right away rather than waiting four
				// seconds for the first tick.
				ServiceStatus();

				// The timer polls every 4000 ms, so the icon can lag a service change by up to
				// about four seconds. Tick fires on the UI thread, which paints the tray icon.
				timer = new System.Windows.Forms.Timer();
				timer.Interval = 4000;
				timer.Tick += new EventHandler(ServiceChecker);
				timer.Enabled = true;

				if(AutoShowMonitor=="1")
				{
					serviceMonitor = new frmMain();
					serviceMonitor.Visible = true;
				}
				
				// Run without a form keeps the message loop alive after the monitor window closes;
				// only Application.Exit ends it.
				Application.Run();
			}
			ServiceMutex.Close();
		}

		private static void IntializeIcon()
		{
			appIcon = new NotifyIcon();
			appIcon.Icon = Resources.ServiceStart;
			appIcon.Visible = true;

			ContextMenu appContextMenu = new ContextMenu();

			MenuItem configItem = new MenuItem("APMSETUP Monitor");
			configItem.DefaultItem = true;
			configItem.Click += new EventHandler(ConfigItem_Click);
			appContextMenu.MenuItems.Add(configItem);

			appContextMenu.MenuItems.Add("-");

			MenuItem goLocalhostItem = new MenuItem("로컬호스트 접속");
			goLocalhostItem.Click += new EventHandler(GoLocalhost_Click);
			appContextMenu.MenuItems.Add(goLocalhostItem);
			
			appContextMenu.MenuItems.Add("-");

			MenuItem goMyAdminItem = new MenuItem("phpMyAdmin 접속");
			goMyAdminItem.Click += new EventHandler(GophpMyAdmin_Click);
			appContextMenu.MenuItems.Add(goMyAdminItem);

			MenuItem goMySQLItem = new MenuItem("MySQL 콘솔");
			goMySQLItem.Click += new EventHandler(Gomysql_Click);
			appContextMenu.MenuItems.Add(goMySQLItem);

			appContextMenu.MenuItems.Add("-");
			
			MenuItem goQAItem = new MenuItem("APMSETUP 질문과 답변");
			goQAItem.Click += new EventHandler(Goqa_Click);
			appContextMenu.MenuItems.Add(goQAItem);

			MenuItem goHomeItem = new MenuItem("APMSETUP 홈페이지");
			goHomeItem.Click += new EventHandler(Gohome_Click);
			appContextMenu.MenuItems.Add(goHomeItem);

			appContextMenu.MenuItems.Add("-");

			MenuItem closeItem = new MenuItem("프로그램 종료");
			closeItem.Click += new EventHandler(CloseItem_Click);
			appContextMenu.MenuItems.Add(closeItem);

			appIcon.ContextMenu = appContextMenu;
			appIcon.Text = "APMSETUP Monitor";
			// Double-click reuses the default item's handler, so both open the same window.
			appIcon.DoubleClick += new EventHandler(ConfigItem_Click);
		}

		private static void SystemEvent_SessionEnded(object sender, SessionEndedEventArgs e)
		{
			// Closes the window, hides the icon so it does not linger in the tray, and stops the
			// timer before leaving the loop.
			if (serviceMonitor != null) serviceMonitor.Close();
			appIcon.Visible = false;
			timer.Enabled = false;
			Application.Exit();
		}

		private static void ServiceStatus()
		{
			// Refresh is needed because ServiceController caches Status; the menu handlers read
			// that cached value between polls.
			scApache.Refresh();
			scMySQL.Refresh();

			bool bolApache = false;
			bool bolMySQL = false;

			// Any status other than Running, such as a pending start, leaves the flag false and
			// counts as stopped.
			if (scApache.Status == ServiceControllerStatus.Running) { bolApache = true; }
			else if (scApache.Status == ServiceControllerStatus.Stopped) { bolApache = false; }

			if (scMySQL.Status == ServiceControllerStatus.Running) { bolMySQL = true; }
			else if (scMySQL.Status == ServiceControllerStatus.Stopped) { bolMySQL = false; }

			if ((bolApache == true) && (bolMySQL == true))
			{
				appIcon.Icon = Resources.ServiceStart;
				appIcon.Text = "APMSETUP Monitor\r\n  -- 모든 서비스가 동작중";
			}
			else if ((bolApache == false) && (bolMySQL == false))
			{
				appIcon.Icon = Resources.ServiceStop;
				appIcon.Text = "APMSETUP Monitor\r\n  -- 모든 서비스가 중지됨";
			}
			else
			{
				// Exactly one flag is false here, so only one of these two branches runs. Example:
				// Apache Running and MySQL StartPending give bolMySQL false and the MySQL-stopped
				// tooltip.
				if (bolApache == false)
				{
					appIcon.Icon = Resources.ServiceStop;
					appIcon.Text = "APMSETUP Monitor\r\n  -- Apache 서비스가 중지됨";
				}

				if (bolMySQL == false)
				{
					appIcon.Icon = Resources.ServiceStop;
					appIcon.Text = "APMSETUP Monitor\r\n  -- MySQL 서비스가 중지됨";
				}
			}
		}

		private static void ServiceChecker(object source, EventArgs e)
		{
			ServiceStatus();
		}

		private static void ConfigItem_Click(Object sender, System.EventArgs e)
		{
			if (serviceMonitor == null) serviceMonitor = new frmMain();
			try
			{
				// If the form was closed and disposed, showing it throws, and the catch replaces
				// it with a fresh one.
				serviceMonitor.Visible = true;
			}
			catch
			{
				serviceMonitor = new frmMain();
				serviceMonitor.Visible = true;
			}
		}

		private static void GoLocalhost_Click(Object sender, System.EventArgs e)
		{
			// Status here is the value cached by the last ServiceStatus poll, which can be up to
			// four seconds old.
			if (scApache.Status == ServiceControllerStatus.Running)
			{
				System.Diagnostics.Process.Start("explorer.exe", "http://127.0.0.1/");
			}
			else
			{
				MessageBox.Show("아파치 서버가 실행중이지 않습니다.");
			}
		}

		private static void GophpMyAdmin_Click(Object sender, System.EventArgs e)
		{
			if (scApache.Status == ServiceControllerStatus.Running)
			{
				MessageBox.Show("MySQL root 패스워드를 변경하지 않았다면\r\n\r\n기본 root 패스워드는 apmsetup 입니다.");
				System.Diagnostics.Process.Start("explorer.exe", "http://127.0.0.1/myadmin/");
			}
			else
			{
				MessageBox.Show("아파치 서버가 실행중이지 않습니다.");
			}
		}

		private static void Gomysql_Click(Object sender, System.EventArgs e)
		{
			if (scMySQL.Status == ServiceControllerStatus.Running)
			{
				MessageBox.Show("MySQL root 패스워드를 변경하지 않았다면\r\n\r\n기본 root 패스워드는 apmsetup 입니다.");
				Process mysqlproc = new Process();
				mysqlproc.StartInfo.FileName = instdir + @"\Server\MySQL5\bin\mysql.exe";
				// The client gets -p with no value, so it prompts for the password in its own
				// console window.
				mysqlproc.StartInfo.Arguments = "-uroot -p";
				mysqlproc.Start();
			}
			else
			{
				MessageBox.Show("MySQL 서버가 실행중이지 않습니다.");
			}
		}

		private static void Goqa_Click(Object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("explorer.exe", "http://www.setup-home.example/support_qa.php");		
		}

		private static void Gohome_Click(Object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("explorer.exe", "http://www.setup-home.example/");		
		}

		private static void CloseItem_Click(Object sender, System.EventArgs e)
		{
			// The timer is left enabled here; Application.Exit stops the message loop that raises
			// its ticks.
			if (serviceMonitor != null) serviceMonitor.Close();
			appIcon.Visible = false;
			Application.Exit();
		}
	}
}
