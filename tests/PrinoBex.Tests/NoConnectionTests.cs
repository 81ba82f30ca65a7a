/*
 * Runs PrinoBex.exe under mono from a temporary copy of the build output. The copy's config points
 * the service address at a port with no listener, and a shell script named SelnorenConfig.exe
 * writes its arguments to args.txt. The test expects the agent to exit with code 0 within 60 s,
 * after starting that script with "/log /portcfg=ua_PrinoBex.exe".
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace PrinoBex.Tests
{
    public class NoConnectionTests
    {
        /// <summary>
        /// PrinoBex.exe run from a folder whose .config names a port nobody listens on, with a
        /// SelnorenConfig.exe there that writes down its arguments.
        /// </summary>
        [Fact]
        public void WithoutServiceItStartsSelnorenConfigAndExits()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "PrinoBexNoConnection" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(bin, "*.dll").Concat(new[] {Path.Combine(bin, "PrinoBex.exe")}))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }

            // Binding to port 0 lets the OS choose a free port. Stopping the listener again leaves
            // nothing answering there. The ":8733/" in the copied config is then replaced with
            // that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int freePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            File.WriteAllText(Path.Combine(dir, "PrinoBex.exe.config"),
                              File.ReadAllText(Path.Combine(bin, "PrinoBex.exe.config")).Replace(":8733/", ":" + freePort + "/"));

            string argsFile = Path.Combine(dir, "args.txt");
            string config = Path.Combine(dir, "SelnorenConfig.exe");
            File.WriteAllText(config, "#!/bin/sh\necho \"$@\" > \"" + argsFile + "\"\n");
            // The script must be executable for the agent to start it.
            Process.Start("chmod", "+x " + config).WaitForExit();

            using (Process agent = Process.Start(new ProcessStartInfo("mono", "PrinoBex.exe") {WorkingDirectory = dir, UseShellExecute = false}))
            {
                bool exited = agent.WaitForExit(60000);
                if (!exited)
                {
                    agent.Kill();
                }
                Assert.True(exited);
                Assert.Equal(0, agent.ExitCode);
            }

            // The script may still be running after the agent exits. The loop waits up to 100 × 50
            // ms = 5 s for the file to appear, then 100 ms more so echo has finished writing it.
            for (int i = 0; i < 100 && !File.Exists(argsFile); i++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(100);
            Assert.Equal("/log /portcfg=ua_PrinoBex.exe", File.ReadAllText(argsFile).Trim());
            Directory.Delete(dir, true);
        }
    }
}
