using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ScriptManager;

[assembly: InternalsVisibleTo("PrinoBex.Tests")]

namespace PrinoBex
{
    /// <summary>
    /// The agent's start. The service wrapper and the notification list are made on this (UI)
    /// thread, as their code expects; the list is shown at start and user closes only hide it, so
    /// the agent then lives in the tray until Application.Exit.
    /// </summary>
    static class Program
    {
        internal static MainForm MainForm;

        private static readonly SimpleSelnorenLogger _logger = new SimpleSelnorenLogger("PrinoBex");

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // First use of the wrapper: its hidden marshalling form is made here. The service is
            // first called when the list is shown; without a connection the wrapper starts
            // SelnorenConfig and ends the process.
            DorvaFenWrapper.Instance.OnError += (sender, args) =>
                Log("Notification service error: {0}", args == null ? null : args.Exception);

            MainForm = new MainForm();
            Application.Run(MainForm);

            Log("PrinoBex exits");
        }

        public static void Log(string format, params object[] args)
        {
            _logger.Write(format, args);
        }
    }
}
