// Stand-in for the Windows service manager (System.ServiceProcess), called members only.
// A service is a program: its path is the ImagePath value under the CurrentUser registry key
// SYSTEM\CurrentControlSet\Services\<name>, as Windows keeps it under the service's key.
// Start runs that program, Stop ends it, and the status follows whether it runs.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        #region Member
        private string _ServiceName;
        private ServiceControllerStatus _Status;
        private bool _IsRefreshed;
        #endregion

        #region Constructor
        public ServiceController(string name)
        {
            this._ServiceName = name;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The state read by the last Refresh, as on Windows; the first read refreshes.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (!this._IsRefreshed) Refresh();
                return this._Status;
            }
        }
        #endregion

        #region Methods
        public void Refresh()
        {
            this._Status = GetProcesses().Length > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            this._IsRefreshed = true;
        }

        /// <summary>
        /// Runs the service's program on its own, so it outlives the caller.
        /// </summary>
        public void Start()
        {
            if (GetProcesses().Length > 0)
                throw new InvalidOperationException("An instance of the service is already running.");
            ProcessStartInfo psi = new ProcessStartInfo(GetImagePath());
            psi.UseShellExecute = false;
            psi.WorkingDirectory = Path.GetDirectoryName(GetImagePath());
            Process.Start(psi);
        }

        public void Stop()
        {
            Process[] processes = GetProcesses();
            if (processes.Length == 0)
                throw new InvalidOperationException("The service has not been started.");
            foreach (Process p in processes)
            {
                p.Kill();
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            Refresh();
            while (this._Status != desiredStatus)
            {
                System.Threading.Thread.Sleep(250);
                Refresh();
            }
        }

        private string GetImagePath()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + this._ServiceName);
            string path = (key == null) ? null : (string)key.GetValue("ImagePath");
            if (path == null)
                throw new InvalidOperationException("Service " + this._ServiceName + " was not found on computer '.'.");
            return path;
        }

        /// <summary>
        /// The running instances of the service's program, found by its name as the process list
        /// shows it.
        /// </summary>
        private Process[] GetProcesses()
        {
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(GetImagePath()));
        }
        #endregion
    }
}
