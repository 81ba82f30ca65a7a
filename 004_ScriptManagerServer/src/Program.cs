using System;
using System.Runtime.CompilerServices;
using System.ServiceProcess;

[assembly: InternalsVisibleTo("ScriptManagerServer.Tests")]

namespace ScriptManagerServer
{
    static class Program
    {
        /// <summary>
        /// Started by the service manager it runs as a Windows service; with /console the same start
        /// and stop run in the foreground.
        /// </summary>
        static void Main(string[] args)
        {
            var service = new ScriptManagerWindowsService();

            if (Array.Exists(args, arg => string.Equals(arg, "/console", StringComparison.OrdinalIgnoreCase)))
            {
                service.RunInConsole(args);
            }
            else
            {
                ServiceBase.Run(service);
            }
        }
    }
}
