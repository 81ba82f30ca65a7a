/*
 * Starts ras in cluster mode on a free local port, pointed at an agent address, and blocks until
 * that port accepts connections. It then exposes "localhost:port" as Address for rac to use. The
 * process is placed in a job object, and its stdout and stderr are gathered into one buffer that
 * explains an early exit. Dispose stops the process through the job, falling back to Kill, and
 * then releases both.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
    /// <summary>
    /// Временный экземпляр ras.exe на свободном локальном порту, через который rac обращается
    /// к агенту кластера.
    /// </summary>
    internal class RasHost : IDisposable
    {
        /// <summary>
        /// Startup waits up to 30 s, polling every 300 ms, and each connection attempt waits up to
        /// 500 ms.
        /// </summary>
        private const int START_TIMEOUT_SECONDS = 30;
        private const int POLL_INTERVAL_MS = 300;
        private const int CONNECT_TIMEOUT_MS = 500;

        private Process _process;
        private OneCJobObject _job;
        private StringBuilder _output;

        public string Start(string rasExePath, string agentAddress)
        {
            if (!File.Exists(rasExePath))
            {
                throw new InvalidOperationException(
                    $"Не найден {rasExePath}. Нужен компонент «Администрирование сервера 1С:Предприятия» той же версии: в клиентской установке платформы ras и rac отсутствуют.");
            }
            // Checked before any process starts, so a bad address fails without a port being
            // taken.
            if (!OneCProcessRunner.IsAnsiSafe(agentAddress))
            {
                throw new RacArgumentException(OneCProcessRunner.GetAnsiErrorText($"адреса агента кластера «{agentAddress}» (поле «Адрес агента кластера» или «Сервер 1С»)"));
            }
            // The port is found by briefly binding port 0 and is released again before ras is
            // started on it.
            int port = GetFreeTcpPort();
            string arguments = OneCProcessRunner.BuildArguments(new[] { "cluster", "--port=" + port, agentAddress });
            var start = OneCProcessRunner.CreateConsoleUtilityStartInfo(rasExePath, arguments);
            _output = new StringBuilder();
            _job = OneCJobObject.Create();
            _process = new Process { StartInfo = start };
            // Output handlers run on other threads while WaitForPort reads the buffer, so every
            // access locks _output.
            _process.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null)
                {
                    lock (_output)
                    {
                        _output.AppendLine(e.Data);
                    }
                }
            };
            _process.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null)
                {
                    lock (_output)
                    {
                        _output.AppendLine(e.Data);
                    }
                }
            };
            _process.Start();
            // A failed assignment does not stop startup; the error is only kept for the caller in
            // JobAssignError.
            JobAssignError = _job.Assign(_process) ? null : _job.Error;
            OneCProcessRunner.ReleaseConsoleUtility(_process);
            // Asynchronous reading starts only after Start, which BeginOutputReadLine requires;
            // without it the buffer used in WaitForPort would stay empty.
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // Throws if ras exits or the port stays closed. Address is then still unset, and the
            // caller must still dispose the instance to stop the process.
            WaitForPort(port);
            Address = "localhost:" + port;
            AgentAddress = agentAddress;
            return Address;
        }

        public string Address { get; private set; }
        public string AgentAddress { get; private set; }

        /// <summary>
        /// Текст ошибки, если процесс ras не удалось привязать к объекту задания; иначе null.
        /// </summary>
        public string JobAssignError { get; private set; }

        /// <summary>
        /// Завершает процесс ras (через объект задания, а при необходимости принудительно)
        /// и освобождает ресурсы.
        /// </summary>
        public void Dispose()
        {
            // A second call returns here because _process was cleared at the end of the first one.
            if (_process == null)
            {
                return;
            }
            try
            {
                // Exceptions are swallowed, for example when the process ends between the checks.
                if (!_process.HasExited)
                {
                    if (_job != null)
                    {
                        _job.Terminate();
                    }
                    // Checked again because terminating the job may already have ended ras.
                    if (!_process.HasExited)
                    {
                        _process.Kill();
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                _process.Dispose();
            }
            catch (Exception)
            {
            }
            if (_job != null)
            {
                _job.Dispose();
                _job = null;
            }
            _process = null;
        }

        private void WaitForPort(int port)
        {
            var deadline = DateTime.Now.AddSeconds(START_TIMEOUT_SECONDS);
            // The exit check comes before the deadline check, so a crash is reported with ras's
            // own output rather than as a timeout.
            while (!IsPortOpen(port))
            {
                if (_process.HasExited)
                {
                    string text;
                    lock (_output)
                    {
                        text = _output.ToString().Trim();
                    }
                    string hint = string.Empty;
                    // The installation hint is appended only when the output contains one of these
                    // substrings.
                    if (text.IndexOf("компонент", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        text.IndexOf("component", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        text.IndexOf("126", StringComparison.Ordinal) >= 0)
                    {
                        hint = " Похоже, ras скопирован без остальных файлов платформы: ras и rac зависят от библиотек серверного компонента. Поставьте на машине службы компонент «Администрирование сервера 1С:Предприятия» той же версии.";
                    }
                    throw new InvalidOperationException($"ras завершился сразу: {text}.{hint}");
                }
                if (DateTime.Now > deadline)
                {
                    throw new InvalidOperationException($"ras не открыл порт {port} за {START_TIMEOUT_SECONDS} с");
                }
                Thread.Sleep(POLL_INTERVAL_MS);
            }
        }

        private static bool IsPortOpen(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    var done = client.BeginConnect("127.0.0.1", port, null, null);
                    // A timed-out connection attempt counts as closed; a refused one throws in
                    // EndConnect and also returns false.
                    if (!done.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT_MS))
                    {
                        return false;
                    }
                    client.EndConnect(done);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static int GetFreeTcpPort()
        {
            // Port 0 lets the operating system choose; the finally block stops the listener even
            // if reading the endpoint fails.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
