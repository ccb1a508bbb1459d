// Stand-in for WMI (System.Management), called members only. It answers
// "SELECT * FROM Win32_OperatingSystem" with this machine's OS name (Caption) and kernel
// version (Version); any other query fails with ManagementException, as WMI does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        // Only this machine is answered, so the path is not kept.
        public ManagementScope(string path, ConnectionOptions options)
        {
        }
    }

    public class ObjectQuery
    {
        private string _QueryString;

        public ObjectQuery(string query)
        {
            this._QueryString = query;
        }

        public string QueryString
        {
            get { return this._QueryString; }
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObject
    {
        private Dictionary<string, object> _Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get
            {
                if (!this._Properties.ContainsKey(propertyName))
                    throw new ManagementException("Not found");
                return this._Properties[propertyName];
            }
            set { this._Properties[propertyName] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> _Items = new List<ManagementObject>();

        internal void Add(ManagementObject item)
        {
            this._Items.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return this._Items.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private ObjectQuery _Query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this._Query = query;
        }

        public ManagementObjectCollection Get()
        {
            string[] words = this._Query.QueryString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Only exactly four words pass, so a WHERE clause or a property list throws here,
            // while WMI accepts such WQL queries. The stub also runs the query at once inside Get
            // and returns a single object.
            if (words.Length != 4 || words[0].ToUpper() != "SELECT" || words[1] != "*" || words[2].ToUpper() != "FROM")
                throw new ManagementException("Invalid query");
            if (words[3].ToLower() != "win32_operatingsystem")
                throw new ManagementException("Invalid class");

            ManagementObject os = new ManagementObject();
            os["Caption"] = ReadOsRelease("PRETTY_NAME");
            os["Version"] = File.ReadAllText("/proc/sys/kernel/osrelease").Trim();
            ManagementObjectCollection result = new ManagementObjectCollection();
            result.Add(os);
            return result;
        }

        /// <summary>
        /// A value of /etc/os-release, without its quotes.
        /// </summary>
        private static string ReadOsRelease(string key)
        {
            foreach (string line in File.ReadAllLines("/etc/os-release"))
            {
                if (line.StartsWith(key + "="))
                    return line.Substring(key.Length + 1).Trim('"');
            }
            return Environment.OSVersion.ToString();
        }
    }
}
