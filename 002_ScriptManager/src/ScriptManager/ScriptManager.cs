/*
 * Provides a file logger configured from the local machine registry and a set of web page
 * addresses whose host depends on the server's GUI language. The logger reads a log level and
 * install folder once, at construction, and writes timestamped, thread-tagged lines only when a
 * log path was resolved.
 */
using Microsoft.Win32;
using ScriptManager.Helpers;
using ScriptManagerServer;
using System;
using System.IO;

namespace ScriptManager
{
  internal class SimpleSelnorenLogger
  {
    public const int LEVEL_OFF = -1;
    public const int LEVEL_VERBOSE = 2;
    private string _path;
    private int _level;
    private bool _enable;

    public SimpleSelnorenLogger(string name)
    {
      this._enable = false;
      this._level = -1;
      this._path = (string) null;
      this.InitLogger(name);
    }

    public void Write(string format, params object[] args)
    {
      if (!this._enable)
        return;
      DateTime now = DateTime.Now;
      // The date and thread id are prepended before string.Format runs, so the caller's
      // placeholders still bind to args and each entry ends with a newline.
      format = now.ToString("G") + "\tTID: " + AppDomain.GetCurrentThreadId().ToString() + "\t" + format + Environment.NewLine;
      string contents = string.Format(format, args);
      // Locking on the instance serializes appends from concurrent threads so whole lines are
      // written one at a time.
      lock (this)
        File.AppendAllText(this._path, contents);
    }

    private void InitLogger(string name)
    {
      // Choosing the view by OS bitness makes a 64-bit machine read the 64-bit hive even from a
      // 32-bit process.
      RegistryKey registryKey1 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
      RegistryKey registryKey2 = registryKey1.OpenSubKey("Software\\Privador\\SELNOREN", false);
      if (registryKey2 != null)
      {
        object value = registryKey2.GetValue("LogLevel");
        // A missing LogLevel value converts to 0, which still enables logging.
        this._level = Convert.ToInt16(value);
        if (this._level >= 0)
        {
          string path = Path.Combine(registryKey2.GetValue("InstallPath") as string, "Logs");
          Directory.CreateDirectory(path);
          this._path = Path.Combine(path, name.Replace(" ", "") + ".log");
        }
      }
      // Logging is on only if the key exists and the level is at least 0, so the starting line is
      // skipped otherwise.
      this._enable = !string.IsNullOrEmpty(this._path);
      this.Write(name + " starting ...");
    }

    public int Level
    {
      get
      {
        // A disabled logger reports -1 even if a level was read.
        if (!this._enable)
          return -1;
        return this._level;
      }
    }
  }
}

namespace ScriptManager
{
  internal class WebSiteLinks
  {
    /// <summary>
    /// These fields are computed once at type initialization, so a later language change does not
    /// alter them, unlike MAIL_SUPPORT.
    /// </summary>
    internal static readonly string WWW = "https://" + WebSiteLinks.DOMAIN;
    internal static readonly string BUY_PAGE = WebSiteLinks.WWW + "/buy";
    internal static readonly string ACTIVATION_PAGE = WebSiteLinks.WWW + "/support/offline-activation";
    internal static readonly string ACTIVATION_KEYS = WebSiteLinks.WWW + "/my-activation-keys";
    internal static readonly string DEACTIVATION_PAGE = WebSiteLinks.WWW + "/support/offline-deactivation";
    internal static readonly string DOWNLOAD_PAGE = WebSiteLinks.WWW + "/download";
    internal static readonly string HISTORY_PAGE = WebSiteLinks.WWW + "/selnoren-version-history";

    internal static string DOMAIN
    {
      get
      {
        string str1 = "vendor.example";
        // A Russian GUI language selects the alternate host; every other language uses the default
        // one.
        string str2 = Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage() == LanguageCode.Russian ? "vendor-ru.example" : str1;
        return str2;
      }
    }

    internal static string MAIL_SUPPORT
    {
      get
      {
        return "support@" + WebSiteLinks.DOMAIN;
      }
    }
  }
}
