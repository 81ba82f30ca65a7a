using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceProcess;

using NLog;
using ScriptManager.Helpers;
using SmCore = ScriptManagerServer.Core.ScriptManagerServerCore.CoreClass.ScriptManagerServerCore;

namespace ScriptManagerServer
{
    /// <summary>
    /// The Windows service: starting it starts the core (its constructor does the whole startup) and
    /// opens the WCF host that ScriptManagerServer.exe.config describes; stopping it shuts the core
    /// down and closes the host.
    /// </summary>
    class ScriptManagerWindowsService : ServiceBase
    {
        public const string SERVICE_NAME = "ScriptManagerServer";

        private ServiceHost _host;

        public ScriptManagerWindowsService()
        {
            ServiceName = SERVICE_NAME;
        }

        /// <summary>
        /// The console mode: the same OnStart and OnStop, in the foreground, until Enter (or the end of
        /// the input).
        /// </summary>
        internal void RunInConsole(string[] args)
        {
            OnStart(args);
            Console.WriteLine("{0} is running at {1}. Press Enter to stop.", SERVICE_NAME, string.Join(", ", _host.BaseAddresses));
            Console.ReadLine();
            OnStop();
        }

        protected override void OnStart(string[] args)
        {
            SmCore core = SmCore.Instance;

            _host = new ServiceHost(typeof(ScriptManagerServerService));
            // Mono opens one TCP listener for each binding object; given the main endpoint's binding,
            // the /notify endpoint is served by the same listener on the one port.
            Binding binding = _host.Description.Endpoints[0].Binding;
            foreach (ServiceEndpoint endpoint in _host.Description.Endpoints)
            {
                endpoint.Binding = binding;
            }
            _host.Open();
            GetLog().Info("Service host is open: {0}", string.Join(", ", _host.BaseAddresses));
        }

        protected override void OnStop()
        {
            SmCore.Instance.Shutdown();

            if (_host != null)
            {
                try
                {
                    _host.Close();
                }
                catch (Exception)
                {
                    _host.Abort();
                }
                _host = null;
            }
            GetLog().Info("Service host is closed");
        }

        private static Logger GetLog()
        {
            return Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);
        }
    }
}
