/*
 * Checks a remote update folder for a newer product version and, in the background, announces one.
 * CheckUpdate reads the installed version from the registry, downloads the folder's version file
 * through the configured proxy with a 30-second request timeout, and compares the two versions.
 * Failures are reported as SmError codes. StartCheckThread runs CheckAndNotify on a task; it calls
 * CheckUpdate and, only on success with a newer version, fires a notification and schedules an
 * e-mail.
 */
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Notifications;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Looks for a newer product version in the update folder named by the registry's UpdateUrl.
    /// The folder holds VERSION_FILE_NAME:
    /// &lt;SelnorenUpdate&gt;&lt;Version&gt;3.1.0.5&lt;/Version&gt;&lt;Setup&gt;setup.exe&lt;/Setup&gt;&lt;Changes&gt;(HTML)&lt;/Changes&gt;&lt;/SelnorenUpdate&gt;
    /// Setup is the installer's address, absolute or relative to the folder; Changes is the change
    /// list the console shows as HTML.
    /// </summary>
    class UpdateChecker : Singleton<UpdateChecker>
    {
        public const string VERSION_FILE_NAME = "version.xml";
        private const int REQUEST_TIMEOUT_MS = 30000;

        private readonly Logger _log;
        /// <summary>
        /// Makes background checks run one after another, so two quick StartCheckThread calls never
        /// check in parallel, though each may still notify.
        /// </summary>
        private readonly object _checkLock = new object();

        public UpdateChecker()
        {
            _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);
        }

        /// <summary>
        /// newVer, changeList and urlToSetup stay null when the installed version is the newest.
        /// GetLocalVersionError: the installed version is not in the registry;
        /// GetVersionFromServerError: the update folder gave no usable answer.
        /// </summary>
        public SmError CheckUpdate(out string newVer, out string changeList, out string urlToSetup)
        {
            // Set first so that every early return leaves all three null.
            newVer = changeList = urlToSetup = null;

            Version localVersion;
            string strLocalVersion = RegistryConfigReader.GetProductVersionKey();
            // A null registry value becomes "" so TryParse simply fails. "3.1" parses, but "abc"
            // gives GetLocalVersionError.
            if (!Version.TryParse(strLocalVersion ?? "", out localVersion))
            {
                _log.Warn("Installed version is unknown: '{0}'", strLocalVersion);
                return SmError.GetLocalVersionError;
            }

            try
            {
                string folderUrl = RegistryConfigReader.GetUpdateFolderUrl();
                if (string.IsNullOrEmpty(folderUrl))
                {
                    _log.Warn("Update folder is not set");
                    return SmError.GetVersionFromServerError;
                }

                var folderUri = new Uri(folderUrl.Trim().TrimEnd('/') + "/");
                string answer;
                using (var client = new UpdateWebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Proxy = SelnorenHttp.GetProxy();
                    answer = client.DownloadString(new Uri(folderUri, VERSION_FILE_NAME));
                }

                var doc = new XmlDocument();
                doc.LoadXml(answer);
                XmlElement root = doc.DocumentElement;
                // A missing Version element or a malformed version string throws here. The catch
                // below turns that into GetVersionFromServerError.
                var serverVersion = new Version(root["Version"].InnerText.Trim());
                _log.Info("Installed version {0}, version on server {1}", localVersion, serverVersion);

                if (serverVersion > localVersion)
                {
                    newVer = serverVersion.ToString();
                    // Changes is optional, but a missing Setup element throws on the next line.
                    changeList = root["Changes"] == null ? null : root["Changes"].InnerText;
                    urlToSetup = new Uri(folderUri, root["Setup"].InnerText.Trim()).AbsoluteUri;
                }
            }
            catch (Exception ex)
            {
                _log.Warn("Cannot get version from server: {0}", ex.Message);
                // Cleared again because newVer and changeList may already be set when resolving
                // Setup throws.
                newVer = changeList = urlToSetup = null;
                return SmError.GetVersionFromServerError;
            }

            return SmError.Success;
        }

        /// <summary>
        /// The UpdateChecker job: checks in the background and, when a newer version is out, tells
        /// the agent and queues one e-mail for it.
        /// </summary>
        public void StartCheckThread()
        {
            Task.Factory.StartNew(CheckAndNotify);
        }

        private void CheckAndNotify()
        {
            lock (_checkLock)
            {
                try
                {
                    string newVer, changeList, urlToSetup;
                    SmError err = CheckUpdate(out newVer, out changeList, out urlToSetup);
                    // When the check failed or the installed version is current, nothing is
                    // announced.
                    if (err != SmError.Success || string.IsNullOrEmpty(newVer))
                        return;

                    NotificationsManager.Instance.FireNotification(NotificationType.NewSelnorenVersionReleased,
                                                                   newVer, changeList ?? "");
                    string subject = HelpersFunc.GetString("NOTIF_NEW_VERSION_FOUND",
                                                           HelpersFunc.GetString("SHORT_APP_NAME"), newVer);
                    Singleton<EmailNotifier.EMailNotifier>.Instance.ScheduleNewVersionNotification(newVer, subject,
                                                                                                   changeList ?? "", _log);
                }
                catch (Exception ex)
                {
                    _log.Warn("Update check failed: {0}", ex);
                }
            }
        }

        private class UpdateWebClient : WebClient
        {
            protected override WebRequest GetWebRequest(Uri address)
            {
                WebRequest request = base.GetWebRequest(address);
                if (request != null)
                {
                    // Bounds the synchronous request made by DownloadString, so an unresponsive
                    // server gives up after 30 seconds and ends in the error path.
                    request.Timeout = REQUEST_TIMEOUT_MS;
                }
                return request;
            }
        }
    }
}
