/*
 * Appends formatted log entries to a text file under a HippoLog folder in the process's current
 * directory, with one subfolder per id and one file per id and day. WriteLog builds the entry,
 * creates any missing folders, then opens the file in append mode. Any exception is caught and its
 * message kept in ErrorMessage rather than thrown, so callers must check that property.
 * LogFilePath reports the id folder used by the last call.
 */
using System;

namespace Hippo
{
    public class FileSystemLogHelper
    {

        private string _LogFilePath;
        private string _ErrorMessage;

        public FileSystemLogHelper()
        {
        }

        public void WriteLog(string logTitle, string message, string line, string id)
        {
            string logFormat = "**********************************************\r\n"
                + "(1) Date: {0} \r\n"
                + "(2) Title: {1} \r\n"
                + "(3) Memo: {2} \r\n"
                + "**********************************************\r\n\r\n";

            string logText = string.Format(logFormat, System.DateTime.Now.ToString(), logTitle, message, line);

            try
            {
                string LogFolderParh = System.IO.Directory.GetCurrentDirectory() + "\\HippoLog";
                if (!System.IO.Directory.Exists(LogFolderParh))
                    System.IO.Directory.CreateDirectory(LogFolderParh);

                _LogFilePath = LogFolderParh + "\\" + id;

                if (!System.IO.Directory.Exists(_LogFilePath))
                    System.IO.Directory.CreateDirectory(_LogFilePath);

                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(
                       _LogFilePath + @"\Hippo_log_" + id + "_" + System.DateTime.Now.ToString("yyMMdd") + ".txt", true))
                {
                    writer.Write(logText);
                }
            }
            catch (System.Exception ex)
            {
                // ErrorMessage is never cleared, so it keeps the last failure even after later
                // successful calls.
                _ErrorMessage = ex.Message;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
        }

        public string LogFilePath
        {
            get
            {
                return _LogFilePath;
            }
        }
    }
}
