using System;
using System.Text;

namespace INILIB
{
    /// <summary>
    /// Wraps one INI file path. Every Read and Write uses the file named by ConfigurationFile at
    /// the moment of the call.
    /// </summary>
    public class IniConfig
    {
        #region private members

        /// <summary>
        /// Stays null until the constructor or the property sets it. Read and Write throw
        /// ArgumentException while it is null.
        /// </summary>
        private string m_ConfigurationFile;
        #endregion

        #region public members
        /// <summary>
        /// Constructor
        /// </summary>
        internal IniConfig()
        { }
        internal IniConfig(string configurationFile)
        {
            m_ConfigurationFile = configurationFile;
        }
        /// <summary>
        /// Access property that include Getter and Setter functionality.
        /// </summary>
        public string ConfigurationFile
        {
            get
            {
                return m_ConfigurationFile;
            }
            set
            {
                // Only the path changes here. No file is checked or opened, and later reads and
                // writes simply go to the new path.
                m_ConfigurationFile = value;
            }
        }
        /// <summary>
        /// <para>
        /// Write an entry to the configuration file.
        /// </para>
        /// <example>
        /// i.e.
        /// <code>
        /// <para>
        ///     MyConfigFile.Write("Section", "Key", "Variable");
        /// </para>
        /// </code>
        /// </example>
        /// </summary>
        public void Write(string section, string key, string value)
        {
            try
            {
                #region Exception Handling
                // Each null argument raises ArgumentException with no parameter name, so the
                // caller cannot tell which one was missing.
                if (section == null)
                {
                    throw new ArgumentException();
                }
                if (key == null)
                {
                    throw new ArgumentException();
                }
                if (value == null)
                {
                    throw new ArgumentException();
                }
                if (m_ConfigurationFile == null)
                {
                    throw new ArgumentException();
                }
                #endregion
                // The Windows profile API creates the section and key if they do not exist yet, so
                // a first write needs no setup.
                Kernel.WritePrivateProfileString(section, key, value, m_ConfigurationFile);

            }// End try
            catch
            {
                throw; // Rethrow
            }// End catch
        }// END WRITEINI
        /// <summary>
        /// <para>
        /// Read the configuration file for the given section a value for the prescribed keyword.
        /// </para>
        /// </summary>
        /// 
        public string Read(string section, string key)
        {
            StringBuilder temp = new StringBuilder(255);

            try
            {
                #region Exception Handling
                if (section == null)
                {
                    throw new ArgumentException();
                }
                if (key == null)
                {
                    throw new ArgumentException();
                }
                if (m_ConfigurationFile == null)
                {
                    throw new ArgumentException();
                }
                #endregion
                // The empty default makes a missing section or key read back as "" rather than
                // null, and values longer than the buffer come back cut short.
                Kernel.GetPrivateProfileString(section, key, String.Empty, temp, 256, m_ConfigurationFile);
                if (null != temp)
                {
                    return temp.ToString();
                }
                else
                {
                    return String.Empty;
                }
            }// End try
            catch
            {
                throw; // Rethrow
            }// End catch
        }
        #endregion
    }// End Class
}// End Namespaces
