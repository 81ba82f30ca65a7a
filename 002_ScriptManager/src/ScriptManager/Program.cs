/*
 * Entry point of the desktop client: lets only one instance run, sets up TLS, the UI theme,
 * clipboard shortcuts, logging and the main form, and picks the UI culture from the server's
 * stored GUI language. A named mutex owned by the first instance decides which path Main takes; a
 * later instance only broadcasts a registered window message asking the running one to show its
 * main form. GetAppCultureInfo also writes the chosen language back to the server and sets Russian
 * localization for the Telerik wizard and message boxes, while Log relies on the logger Main
 * creates.
 */
using System;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ScriptManager.GUI;
using ScriptManager.GUI.Wizzard;
using ScriptManager.Helpers;
using ScriptManagerServer.Core;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ScriptManager.Tests")]

namespace ScriptManager
{
    static class Program
    {
        internal static Form MainForm;
        /// <summary>
        /// Created owned at type initialization and held in a static field for the whole process,
        /// so the name stays taken until the first instance exits.
        /// </summary>
        static Mutex mutex = new Mutex(true, "{AD9D6E9B-7700-4FDF-A0E7-CDD7CD79D9F7}");

        [STAThread]
        static void Main()
        {
            // The handler and TLS flags are set before any form exists, so both cover everything
            // that follows.
            InstallExceptionHandler();
            EnableModernTls();

            // A zero timeout tests the mutex without blocking; the instance that created it
            // already owns it and passes.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                ThemeResolutionService.ApplicationThemeName = "TelerikMetroBlue";

                // Global ctrl-insert/shift-insert/shift-delete shortcuts for copy, paste and cut in text boxes.
                ClipboardShortcutsFilter.Install();

                // Created before the main form, because Log calls the logger without a null check.
                _logger = new SimpleSelnorenLogger("Selnoren UI");

                MainForm = new MainForm();
                Application.Run(MainForm);
            }
            else
            {
                // WM_SHOW_MAINFORM is a registered message, so both processes share the same id
                // and the running instance can recognize the request.
                SelnorenNativeMethods.PostMessage(
                    (IntPtr)SelnorenNativeMethods.HWND_BROADCAST,
                    SelnorenNativeMethods.WM_SHOW_MAINFORM,
                    IntPtr.Zero,
                    IntPtr.Zero);
            }
        }

        /// <summary>
        /// Writes unhandled exceptions from any thread through ErrorReporter; it only logs and does
        /// not stop the process from terminating.
        /// </summary>
        private static void ApplicationThreadException(object sender, System.UnhandledExceptionEventArgs une)
        {
            var errReprtr = new ErrorReporter();
            errReprtr.LogError((Exception)une.ExceptionObject, false);
        }

        /// <summary>
        /// По умолчанию .NET Framework 4.0 работает только с устаревшими протоколами (SSL3/TLS1.0),
        /// а современные CDN и API (Telegram Bot API) отдают только TLS 1.1/1.2 с SNI, из-за чего
        /// HTTPS-запросы падают с IOException. Включаем современные протоколы.
        /// </summary>
        private static void EnableModernTls()
        {
            try
            {
                // The OR keeps the protocols already enabled and adds TLS 1.1 and 1.2.
                ServicePointManager.SecurityProtocol |=
                    SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch (Exception)
            {
                // На старых ОС без поддержки флагов — оставляем значение по умолчанию.
            }
        }

        private static void InstallExceptionHandler()
        {
            // Add the event handler for handling UI thread exceptions to the event.
            AppDomain.CurrentDomain.UnhandledException += ApplicationThreadException;
        }

        private static SimpleSelnorenLogger _logger;

        /// <summary>
        /// Applies the culture from GetAppCultureInfo to the current thread; returns false when
        /// none was obtained, with errorMessage set by the failure.
        /// </summary>
        public static bool SetCurrentUILanguage(ref string errorMessage)
        {
            CultureInfo ci = GetAppCultureInfo(ref errorMessage);
            if (ci != null)
            {
                Thread.CurrentThread.CurrentUICulture = ci;
            }

            return ci != null;
        }

        /// <summary>
        /// Verbose only when a logger exists and its level is 2 or higher.
        /// </summary>
        public static bool IsVerboseLog => _logger != null && (_logger.Level >= 2);

        public static void Log(string format, params object[] args)
        {
            _logger.Write(format, args);
        }

        /// <summary>
        /// Reads the GUI language from the server, falling back to the thread's UI culture when the
        /// server reports Unknown: exactly ru-RU selects Russian, anything else English. An
        /// exception records its message in errorMessage, and resCi is returned as it stood, so a
        /// failure after the culture was picked still yields a culture.
        /// </summary>
        public static CultureInfo GetAppCultureInfo(ref string errorMessage)
        {
            CultureInfo resCi = null;

            CultureInfo ciRU = new CultureInfo("ru-RU");
            CultureInfo ciEN = new CultureInfo("en-US");

            try
            {
                ScriptManagerServer.LanguageCode languageCode = Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage();
                // Switched off after the first server call, so later calls in this process run
                // with exceptions disabled.
                Singleton<ServerWrapper>.Instance.ThrowExceptionOnError = false;

                // Следующий код нужен для первого запуска, когда SelnorenLocal создаётся впервые. В этот момент никакого
                // обращения к SelnorenLocal не проходило и мы не знаем в каком языке запускать.
                if (languageCode == ScriptManagerServer.LanguageCode.Unknown)
                {
                    CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
                    if (ci.Equals(ciRU))
                    {
                        languageCode = ScriptManagerServer.LanguageCode.Russian;
                    }
                    else
                    {
                        languageCode = ScriptManagerServer.LanguageCode.English;
                    }
                }

                if (languageCode == ScriptManagerServer.LanguageCode.Russian)
                {
                    resCi = ciRU;

                    LocalizationProvider<RadWizardLocalizationProvider>.CurrentProvider =
                        new RadWizardLocalizationProvider_Rus();
                    LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                        new RadMessageLocalizationProvider_Rus();
                }
                else
                {
                    // Any non-Russian code is normalized to English so the server stores one of
                    // the two supported languages.
                    languageCode = ScriptManagerServer.LanguageCode.English;
                    resCi = ciEN;
                }

                Singleton<ServerWrapper>.Instance.Server.SetGuiLanguage(languageCode);

                // The lambda queries the server each time, so the help language follows later
                // changes to the GUI language.
                SelnorenShowHelp.Instance.SetHelpLanguage(() => Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage());
            }
            catch (Exception exc)
            {
                errorMessage = exc.Message;
            }

            return resCi;
        }
    }

    class SelnorenNativeMethods
    {
        // See http://msdn.microsoft.com/en-us/library/ms644950.aspx
        public const int HWND_BROADCAST = 0xffff;

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);

        public static readonly int WM_SHOW_MAINFORM = RegisterWindowMessage("SELNOREN-SHOW-MAIN-FORM");
    }
}
