/*
 * Hides its own console window, reads an installation event code plus an optional result and
 * extra-data string from the command line, and reports that event through SelnorenBaseAnalytics.
 * GetArgs fills three out-parameters, and Main wraps the two optional strings into a
 * BaseAnalyticsEventData only when at least one was given. The process exit code is 0 on success,
 * 1 when the arguments can't be mapped to an event, and 2 when ReportEvent returns false.
 */
using System;

using System.Runtime.InteropServices;

using ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics;

namespace ReportAnalytcsTool
{
    class Program
    {
        // blocking cmd
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        /// <summary>
        /// Win32 imports used to find this process's console window and hide it.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr GetConsoleWindow();

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Process exit codes returned by Main; GetArgs produces the first two.
        /// </summary>
        private static readonly int RETCODE_SUCCESS = 0;
        private static readonly int RETCODE_PARAMS_INVALID = 1;
        private static readonly int RETCODE_COMMON_ERROR = 2;

        // 1.
        private static readonly string INSTALL_STARTED = "IS";
        // 2.
        private static readonly string INSTALL_FINISHED = "IF";
        // 3.
        private static readonly string DEINSTALL_STARTED = "DS";
        // 4.
        private static readonly string DEINSTALL_FINISHED = "DF";

        // return code. int
        // '0' - успех, иначе код ошибки
        static int Main(string[] args)
        {
            // этот код сделает консольное окно невидимым...
            var handle = GetConsoleWindow();
            // Hiding comes before any work, so the console is not left on screen while the report
            // is sent.
            ShowWindow(handle, SW_HIDE);

            EventType eventType = EventType.None;
            string result = null;
            string extraData = null;
            // Nothing is reported unless GetArgs succeeds; on failure retCode 1 goes straight to
            // the output and exit.
            int retCode = GetArgs(args, out eventType, out result, out extraData);
            if (retCode == RETCODE_SUCCESS)
            {
                // сформируем данные для аналитики.....
                BaseAnalyticsEventData evData = null;
                // evData stays null when neither optional argument was given, and ReportEvent then
                // sends only its mandatory values.
                if (result!= null || extraData!= null)
                {
                    evData = new BaseAnalyticsEventData();
                    evData.Result = result;
                    evData.ExtraData = extraData;
                }

                SelnorenBaseAnalytics selnorenBaseAnalytics = new SelnorenBaseAnalytics();
                // ReportEvent returns false only for event types outside the four install and
                // deinstall ones; a failed send is caught inside it and does not make it return
                // false.
                bool qRet= selnorenBaseAnalytics.ReportEvent(eventType, evData);
                if (!qRet)
                {
                    retCode = RETCODE_COMMON_ERROR;
                }
            }

            if (retCode == RETCODE_SUCCESS)
            {
                Console.WriteLine("УСПЭХ");
            }
            else
            {
                Console.WriteLine("АШИПКА {0}", retCode);
            }

            return retCode; 
        }

        /// <summary>
        /// Maps args[0] to an EventType by comparing it, ignoring case, with IS, IF, DS and DF;
        /// args[1] becomes result and args[2] addData, and further arguments are ignored. Example:
        /// "if Y x" yields InstallationFinished, "Y", "x".
        /// </summary>
        private static int GetArgs(string[] args,
                              out EventType eventType,
                              out string result,
                              out string addData)
        {
            eventType = EventType.None;
            result = null;
            addData = null;

            // An empty argument list is rejected before args[0] is read.
            if (args.Length == 0)
            {
                return RETCODE_PARAMS_INVALID;
            }
            if (args.Length > 0)
            {
                string et = args[0];
                if (et.Equals(INSTALL_STARTED, StringComparison.OrdinalIgnoreCase))
                {
                    eventType = EventType.InstallationStarted;
                }
                else
                if (et.Equals(INSTALL_FINISHED, StringComparison.OrdinalIgnoreCase))
                {
                    eventType = EventType.InstallationFinished;
                }
                else
                if (et.Equals(DEINSTALL_STARTED, StringComparison.OrdinalIgnoreCase))
                {
                    eventType = EventType.DeinstallationStarted;
                }
                else
                if (et.Equals(DEINSTALL_FINISHED, StringComparison.OrdinalIgnoreCase))
                {
                    eventType = EventType.DeinstallationFinished;
                }
            }
            // An unknown code leaves eventType at None and returns before the optional arguments
            // are read, so result and addData stay null.
            if (eventType == EventType.None)
            {
                return RETCODE_PARAMS_INVALID;
            }
            if (args.Length >= 2)
            {
                result = args[1];
            }
            if (args.Length >= 3)
            {
                addData = args[2];
            }
            return RETCODE_SUCCESS;
        }
       
    }
}
