using System;
using System.IO;
using Microsoft.Win32;

namespace ScriptManager
{
    /// <summary>
    /// Logging is on only when HKLM Software\Privador\SELNOREN exists and LogLevel is 0 or above. The
    /// file is InstallPath\Logs\&lt;name without spaces&gt;.log.
    /// </summary>
    class SimpleSelnorenLogger
    {
        public const int LEVEL_OFF = -1;
        public const int LEVEL_VERBOSE = 2;

        #region Members
        string _path;
        int _level;
        bool _enable;
        #endregion

        #region Public
        public SimpleSelnorenLogger( string name )
        {
            _enable = false;
            _level = LEVEL_OFF;
            _path = null;

            InitLogger(name);
        }

        public void Write(string format, params object[] args)
        {
            if (!_enable)
            {
                return;
            }

            DateTime now = DateTime.Now;
            // The ID written here is the OS thread ID, not the managed thread ID.
            string thrid = now.ToString("G") + "\t" + "TID: " + AppDomain.GetCurrentThreadId();

            // format: date TID string
            format = thrid + "\t" + format + Environment.NewLine;
            // The message is spliced into the format string, so any braces in it must match args.
            string s = string.Format(format, args);

            // This lock serializes appends only within this instance.
            lock (this)
            {
                // if file does not exist - will be created
                File.AppendAllText(_path, s);
            }
        }
        #endregion

        #region Privat
        void InitLogger(string name)
        {
            RegistryView rview = Environment.Is64BitOperatingSystem
                                   ? RegistryView.Registry64
                                   : RegistryView.Registry32;

            RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, rview);

            RegistryKey key = hklm.OpenSubKey(@"Software\Privador\SELNOREN", false);
            if (key != null)
            {
                Object o = key.GetValue("LogLevel");
                // Convert.ToInt16(null) returns 0, so a missing LogLevel value turns logging on.
                _level = Convert.ToInt16(o); 

                if (_level >= 0)
                {
                    string path = (string)key.GetValue("InstallPath");
                    path = Path.Combine(path, "Logs");

                    // create Logs\ directory if it does not exist. If has - nothing is happen!
                    Directory.CreateDirectory(path);
                    // logger file name = given name without spaces
                    string fileName = name.Replace(" ", "");
                    _path = Path.Combine(path, fileName + ".log");
                }
            }

            _enable = !String.IsNullOrEmpty(_path);

            // This writes only when the path was set above.
            Write(name + " starting ...");
        }
        #endregion

        public int Level
        {
            get
            {
                if ( !_enable )
                {
                    return LEVEL_OFF;
                }

                return _level;
            }
        }
    }
}
