/*
 * Drives the rac console utility against one ras address to find a cluster and an infobase, read,
 * set and restore the session lock, and list or terminate sessions. FindCluster must run first
 * because every later command passes ClusterId. FindInfobase then sets InfobaseId, which the lock
 * methods and ListSessions also pass. All commands go through Run, which puts the ras address
 * first, rejects arguments that are not ANSI-representable, and stores a password-masked copy in
 * LastCommand. It maps cancellation, timeout and non-zero exit codes to RacException, or to
 * RacAuthException for access errors. Run's output is split by RacOutput into RacBlock key/value
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
    /// <summary>
    /// Управление кластером через консольную утилиту rac.exe: поиск кластера и информационной
    /// базы, чтение и установка запрета на сеансы, завершение сеансов пользователей.
    /// </summary>
    internal class RacClusterAdmin
    {
        /// <summary>
        /// Applies to each rac call separately and is also quoted in the timeout error text.
        /// </summary>
        private const int CALL_TIMEOUT_SECONDS = 120;

        private readonly string _racExePath;
        private readonly string _rasAddress;
        private readonly string _clusterUser, _clusterPassword;
        private readonly string _infobaseUser, _infobasePassword;
        /// <summary>
        /// Handed to every rac run; a run reported as canceled becomes a RacException.
        /// </summary>
        private readonly Func<bool> _isCanceled;

        /// <summary>Имя поля rac -> то, что увидит пользователь в окне задачи.</summary>
        private static readonly Dictionary<string, string> ArgumentFields = new Dictionary<string, string>
        {
            { "--cluster-user", "поля «Администратор кластера»" },
            { "--cluster-pwd", "пароля администратора кластера" },
            { "--infobase-user", "поля «Пользователь 1С»" },
            { "--infobase-pwd", "пароля пользователя 1С" },
            { "--permission-code", "поля «Код разрешения»" },
            { "--denied-message", "поля «Сообщение пользователям»" },
            { "--error-message", "поля «Сообщение пользователям»" }
        };

        /// <summary>Признаки ошибки доступа в ответе rac; два следующих выражения уточняют,
        /// к чему она относится: к информационной базе или к кластеру.</summary>
        private static readonly Regex AuthErrorRegex = new Regex(
            "недостаточно прав|неверн|не аутентифиц|не прошёл|не прошел|пароль|insufficient right|invalid|not authenticated|password|access denied|доступ запрещ",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Only consulted after AuthErrorRegex matched, and before ClusterErrorRegex, so a reply
        /// mentioning both an infobase and a cluster is attributed to the infobase.
        /// </summary>
        private static readonly Regex InfobaseErrorRegex = new Regex(
            "информационн|infobase",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex ClusterErrorRegex = new Regex(
            "кластер|центральн|cluster|central server",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public RacClusterAdmin(
            string racExePath, string rasAddress,
            string clusterUser, string clusterPassword,
            string infobaseUser, string infobasePassword,
            Func<bool> isCanceled)
        {
            _racExePath = racExePath;
            _rasAddress = rasAddress;
            _clusterUser = clusterUser;
            _clusterPassword = clusterPassword;
            _infobaseUser = infobaseUser;
            _infobasePassword = infobasePassword;
            _isCanceled = isCanceled;
        }

        /// <summary>
        /// Null until FindCluster runs; empty if the chosen block has no "cluster" field, because
        /// RacBlock.Get returns an empty string for missing keys.
        /// </summary>
        public string ClusterId { get; private set; }
        public string ClusterName { get; private set; }
        /// <summary>
        /// Null until FindInfobase runs; passed by ReadLockState, SetLock, RestoreLock and
        /// ListSessions.
        /// </summary>
        public string InfobaseId { get; private set; }

        /// <summary>Последняя команда rac (без паролей) -- для журнала.</summary>
        public string LastCommand { get; private set; }

        /// <summary>
        /// Picks a cluster by port, then by host. Example: clusters on ports 1541 and 1641 with
        /// managerPort 1541 give the first one. A single cluster on 1641 is taken anyway, and
        /// GetPortMismatchText can then report the difference. Two or more clusters with no port
        /// match throw.
        /// </summary>
        public RacBlock FindCluster(int managerPort, string host)
        {
            var clusters = RacOutput.Parse(Run(new[] { "cluster", "list" }));
            if (clusters.Count == 0)
            {
                throw new RacException("rac cluster list не вернул ни одного кластера");
            }
            // The port is compared as invariant-culture text, so it must equal rac's printed value
            // exactly.
            var match = clusters.Where(c => c.Get("port") == managerPort.ToString(CultureInfo.InvariantCulture)).ToList();
            if (match.Count == 0)
            {
                // Если кластер один, берём его, даже когда порт не совпал.
                if (clusters.Count == 1)
                {
                    match = clusters;
                }
                else
                {
                    throw new RacException($"Кластер с портом {managerPort} не найден");
                }
            }
            // The host only narrows a tie on port; if no cluster has that host, all port matches
            // are kept.
            if (match.Count > 1 && !string.IsNullOrEmpty(host))
            {
                var byHost = match.Where(c => string.Equals(c.Get("host"), host, StringComparison.OrdinalIgnoreCase)).ToList();
                if (byHost.Count > 0)
                {
                    match = byHost;
                }
            }
            // The first remaining block in rac's output order wins.
            var cluster = match[0];
            ClusterId = cluster.Get("cluster");
            ClusterName = cluster.Get("name");
            return cluster;
        }

        public static int GetClusterPort(RacBlock cluster)
        {
            // Returns 0 when the port field is missing or not an integer; GetPortMismatchText
            // treats 0 as unknown.
            return int.TryParse(cluster.Get("port"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var port) ? port : 0;
        }

        /// <summary>Если порт найденного кластера не совпал с портом задачи, возвращает текст
        /// ошибки о подключении к чужому кластеру; иначе null.</summary>
        public static string GetPortMismatchText(RacBlock cluster, int taskPort, string serverName, string rasDescription)
        {
            int foundPort = GetClusterPort(cluster);
            // Example: task port 1541 and found port 1641 produce the message; either port being 0
            // or less is treated as unknown and yields null.
            if (taskPort <= 0 || foundPort <= 0 || foundPort == taskPort)
            {
                return null;
            }
            string host = cluster.Get("host");
            // When the cluster block has no host, the task's server name is shown instead.
            return $"Подключение к чужому кластеру: в подключении к ИБ указан кластер {serverName}:{taskPort}, в то время как " +
                   $"{rasDescription}, обслуживает другой кластер {(string.IsNullOrEmpty(host) ? serverName : host)}:{foundPort}";
        }

        /// <summary>Описание источника ras для журнала и для сообщений об ошибках.</summary>
        public static string DescribeRas(Task1CDtUploadParams taskParams, string rasAddress, string agentAddress)
        {
            // Any mode other than Existing is described as a ras started for the agent.
            return taskParams.RasMode == OneCRasMode.Existing
                ? $"RAS {rasAddress}, указанный для отключения пользователей"
                : $"RAS, поднятый для агента кластера {agentAddress}";
        }

        /// <summary>
        /// Needs ClusterId from FindCluster. Names are compared case-insensitively and the first
        /// match wins; the error reports how many bases rac listed.
        /// </summary>
        public RacBlock FindInfobase(string name)
        {
            var args = new List<string> { "infobase", "summary", "list", "--cluster=" + ClusterId };
            // ClusterAuth adds nothing when no cluster user is configured, so rac runs without
            // cluster credentials.
            args.AddRange(ClusterAuth());
            var bases = RacOutput.Parse(Run(args));
            var found = bases.FirstOrDefault(b => string.Equals(b.Get("name"), name, StringComparison.OrdinalIgnoreCase));
            if (found == null)
            {
                throw new RacException($"Информационная база «{name}» в кластере не найдена (всего баз: {bases.Count})");
            }
            InfobaseId = found.Get("infobase");
            return found;
        }

        /// <summary>
        /// Only the first block is used. Missing fields become empty strings and missing flags read
        /// as off. The snapshot returned here is what RestoreLock later writes back.
        /// </summary>
        public OneCInfobaseLockState ReadLockState()
        {
            var args = new List<string> { "infobase", "info", "--cluster=" + ClusterId, "--infobase=" + InfobaseId };
            args.AddRange(InfobaseAuth());
            args.AddRange(ClusterAuth());
            var blocks = RacOutput.Parse(Run(args));
            if (blocks.Count == 0)
            {
                throw new RacException("rac infobase info не вернул данных");
            }
            var info = blocks[0];
            return new OneCInfobaseLockState
            {
                SessionsDeny = info.IsOn("sessions-deny"),
                ScheduledJobsDeny = info.IsOn("scheduled-jobs-deny"),
                DeniedFrom = info.Get("denied-from"),
                DeniedTo = info.Get("denied-to"),
                DeniedMessage = info.Get("denied-message"),
                PermissionCode = info.Get("permission-code")
            };
        }

        /// <param name="denyScheduledJobs">Запрещать ли вместе с сеансами и регламентные задания.</param>
        public void SetLock(DateTime deniedFrom, DateTime deniedTo, string message, string permissionCode, bool denyScheduledJobs)
        {
            // Sessions are always denied. A null permission code is sent as an empty value, and
            // dates go through FormatDate.
            var fields = new List<string>
            {
                "--sessions-deny=on",
                "--denied-from=" + FormatDate(deniedFrom),
                "--denied-to=" + FormatDate(deniedTo),
                "--permission-code=" + (permissionCode ?? string.Empty)
            };
            // A null message is not sent at all, while an empty string is sent as an empty value.
            if (message != null)
            {
                fields.Add("--denied-message=" + message);
            }
            // When false, no scheduled-jobs-deny argument is sent.
            if (denyScheduledJobs)
            {
                fields.Add("--scheduled-jobs-deny=on");
            }
            Update(fields);
        }

        /// <summary>Возвращает запрет в состояние, прочитанное до блокировки.</summary>
        public void RestoreLock(OneCInfobaseLockState state)
        {
            // Unlike SetLock, both flags are sent explicitly with their saved values.
            var fields = new List<string>
            {
                "--sessions-deny=" + OnOff(state.SessionsDeny),
                "--scheduled-jobs-deny=" + OnOff(state.ScheduledJobsDeny),
                "--permission-code=" + (state.PermissionCode ?? string.Empty)
            };
            // Сообщение, не представимое в ANSI, rac передать не может: его не трогаем.
            if (OneCProcessRunner.IsAnsiSafe(state.DeniedMessage))
            {
                // A null saved message is sent as an empty value.
                fields.Add("--denied-message=" + (state.DeniedMessage ?? string.Empty));
            }
            // Copies fields and appends the saved dates, so fields itself stays date-free for the
            // fallback below; null dates become empty values.
            var scheduled = new List<string>(fields)
            {
                "--denied-from=" + (state.DeniedFrom ?? string.Empty),
                "--denied-to=" + (state.DeniedTo ?? string.Empty)
            };
            // Если прежние даты запрета пусты, сначала передаём пустые даты, а если rac их
            // не принял -- повторяем без дат.
            bool clearsDates = string.IsNullOrEmpty(state.DeniedFrom) && string.IsNullOrEmpty(state.DeniedTo);
            // With saved dates present there is exactly one attempt, and any error propagates to
            // the caller.
            if (!clearsDates)
            {
                Update(scheduled);
                return;
            }
            try
            {
                // Empty dates are tried first; only a RacException triggers the retry.
                Update(scheduled);
            }
            catch (RacException)
            {
                // The retry sends only the flags, the permission code and possibly the message,
                // with no date arguments.
                Update(fields);
            }
        }

        /// <summary>
        /// Returns one block per session in rac's order, in the form DescribeSession expects.
        /// </summary>
        public List<RacBlock> ListSessions()
        {
            var args = new List<string> { "session", "list", "--cluster=" + ClusterId, "--infobase=" + InfobaseId };
            args.AddRange(ClusterAuth());
            return RacOutput.Parse(Run(args));
        }

        public void TerminateSession(string sessionId, string message)
        {
            // Only the cluster and session ids identify the session; InfobaseId is not needed
            // here.
            var args = new List<string> { "session", "terminate", "--cluster=" + ClusterId, "--session=" + sessionId };
            args.AddRange(ClusterAuth());
            // Сообщение передаётся, только если оно представимо в ANSI.
            if (!string.IsNullOrEmpty(message) && OneCProcessRunner.IsAnsiSafe(message))
            {
                // A separate list, so the fallback call below runs with args that still lack the
                // message.
                var withMessage = new List<string>(args) { "--error-message=" + message };
                try
                {
                    Run(withMessage);
                    return;
                }
                catch (RacException)
                {
                    // rac не принял команду с сообщением: завершаем сеанс без него.
                }
            }
            // Reached when there is no usable message, or when the call with the message threw a
            // RacException.
            Run(args);
        }

        public static string DescribeSession(RacBlock session)
        {
            // Missing fields show up as empty text between the separators.
            return $"{session.Get("user-name")} ({session.Get("host")}, {session.Get("app-id")}, начат {session.Get("started-at")})";
        }

        private void Update(List<string> fields)
        {
            // Arguments go in this order: the command, infobase credentials, cluster credentials,
            // then the changed fields.
            var args = new List<string> { "infobase", "update", "--cluster=" + ClusterId, "--infobase=" + InfobaseId };
            args.AddRange(InfobaseAuth());
            args.AddRange(ClusterAuth());
            args.AddRange(fields);
            Run(args);
        }

        /// <summary>
        /// Lazily yields the pair only when a user name is set; a null password is sent as an empty
        /// value.
        /// </summary>
        private IEnumerable<string> ClusterAuth()
        {
            if (!string.IsNullOrEmpty(_clusterUser))
            {
                yield return "--cluster-user=" + _clusterUser;
                yield return "--cluster-pwd=" + (_clusterPassword ?? string.Empty);
            }
        }

        private IEnumerable<string> InfobaseAuth()
        {
            if (!string.IsNullOrEmpty(_infobaseUser))
            {
                yield return "--infobase-user=" + _infobaseUser;
                yield return "--infobase-pwd=" + (_infobasePassword ?? string.Empty);
            }
        }

        /// <summary>
        /// Returns rac's standard output on exit code 0; every failure becomes an exception.
        /// </summary>
        private string Run(IEnumerable<string> racArgs)
        {
            // Checked on every call, before LastCommand is touched.
            if (!File.Exists(_racExePath))
            {
                throw new RacException(
                    $"Не найден {_racExePath}. Нужен компонент «Администрирование сервера 1С:Предприятия» той же версии: в клиентской установке платформы ras и rac отсутствуют.");
            }

            // The ras address is the first positional argument, ahead of the command words.
            var args = new List<string> { _rasAddress };
            args.AddRange(racArgs);
            string arguments = OneCProcessRunner.BuildArguments(args);
            // Set before validation, so a command rejected below is still available, masked, for
            // the log.
            LastCommand = OneCProcessRunner.MaskSecrets(arguments, Secrets());

            // Checks every argument, including the ras address; the first non-ANSI one is named
            // through DescribeArgument.
            foreach (var arg in args)
            {
                if (!OneCProcessRunner.IsAnsiSafe(arg))
                {
                    throw new RacArgumentException(OneCProcessRunner.GetAnsiErrorText(DescribeArgument(arg)));
                }
            }
            var result = new OneCProcessRunner().RunConsoleUtility(_racExePath, arguments, CALL_TIMEOUT_SECONDS, _isCanceled);
            // Cancellation is checked before timeout, so a run that was both is reported as
            // canceled.
            if (result.Canceled)
            {
                throw new RacException("выполнение сценария отменено");
            }
            if (result.TimedOut)
            {
                throw new RacException($"rac не ответил за {CALL_TIMEOUT_SECONDS} с: {LastCommand}");
            }
            if (result.ExitCode != 0)
            {
                // Standard error comes first, then standard output. Passwords are masked before
                // the text can reach any message.
                string text = OneCProcessRunner.MaskSecrets((result.StdErr + " " + result.StdOut).Trim(), Secrets());
                // Access errors get a dedicated exception type with an explanation of whose
                // credentials failed.
                string authText = GetAuthErrorText(text, _infobaseUser, _clusterUser);
                if (authText != null)
                {
                    throw new RacAuthException(authText);
                }
                throw new RacException($"rac завершился с кодом {result.ExitCode}: {text}");
            }
            return result.StdOut;
        }

        /// <summary>Если ответ rac говорит об ошибке доступа, возвращает понятное объяснение,
        /// чья учётная запись не подошла: к ИБ или к кластеру; иначе null.</summary>
        public static string GetAuthErrorText(string racOutput, string infobaseUser, string clusterUser)
        {
            // Three-step classification. Example: "Insufficient rights for cluster" matches
            // "insufficient right", does not match the infobase pattern, but matches "cluster", so
            // the cluster-administrator text is returned.
            if (string.IsNullOrEmpty(racOutput) || !AuthErrorRegex.IsMatch(racOutput))
            {
                return null;
            }
            if (InfobaseErrorRegex.IsMatch(racOutput))
            {
                return $"Не удалось подключиться к ИБ под {DescribeUser(infobaseUser)}: неверное имя или пароль, " +
                       $"либо нет прав администратора информационной базы. Ответ rac: {racOutput}";
            }
            if (ClusterErrorRegex.IsMatch(racOutput))
            {
                return $"Кластер не принял администратора {DescribeUser(clusterUser)}: неверное имя или пароль, " +
                       $"либо нет прав администратора кластера. Ответ rac: {racOutput}";
            }
            // An access error that mentions neither an infobase nor a cluster.
            return $"Учётные данные не приняты. Ответ rac: {racOutput}";
        }

        /// <summary>Переводит параметр командной строки rac в описание поля задачи для
        /// сообщения об ошибке.</summary>
        private static string DescribeArgument(string arg)
        {
            // Any argument without "--" is assumed to be the ras address, the only positional
            // argument that carries user text.
            if (!arg.StartsWith("--", StringComparison.Ordinal))
            {
                return $"адреса ras «{arg}» (поле «Использовать работающий ras»)";
            }
            int delimiter = arg.IndexOf('=');
            // Example: "--cluster-pwd=x" gives the name "--cluster-pwd" and the password
            // description; "--infobase=..." is not in the table and becomes "параметра
            // --infobase".
            string name = delimiter > 0 ? arg.Substring(0, delimiter) : arg;
            return ArgumentFields.TryGetValue(name, out var field) ? field : $"параметра {name}";
        }

        private static string DescribeUser(string user)
        {
            return string.IsNullOrEmpty(user) ? "(не задан)" : $"«{user}»";
        }

        /// <summary>
        /// Yields both passwords in a fixed order, even when they are null or empty.
        /// </summary>
        private IEnumerable<string> Secrets()
        {
            yield return _clusterPassword;
            yield return _infobasePassword;
        }

        public static string FormatDate(DateTime value)
        {
            // Local time with no zone or fractional seconds: year-month-day, a literal T, then
            // hour:minute:second.
            return value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static string OnOff(bool value)
        {
            return value ? "on" : "off";
        }

        /// <summary>Проверяет, что коды разрешения представимы в ANSI, и сообщает, можно ли
        /// передать rac новое и прежнее сообщения пользователям.</summary>
        public static bool CanChangeLockMessage(OneCInfobaseLockState previous, string message, string permissionCode)
        {
            // Non-ANSI permission codes cause a throw instead of a false result, because neither
            // code can be passed to rac. The return value covers only the new and the saved
            // messages, and it is true only when both are ANSI-representable.
            if (!OneCProcessRunner.IsAnsiSafe(permissionCode))
            {
                throw new RacArgumentException(OneCProcessRunner.GetAnsiErrorText("поля «Код разрешения»"));
            }
            if (!OneCProcessRunner.IsAnsiSafe(previous.PermissionCode))
            {
                throw new RacArgumentException(OneCProcessRunner.GetAnsiErrorText("кода разрешения, с которым базу заблокировал администратор (задача не смогла бы его вернуть),"));
            }
            return OneCProcessRunner.IsAnsiSafe(message) && OneCProcessRunner.IsAnsiSafe(previous.DeniedMessage);
        }
    }
}
