/*
 * Turns an installation or deinstallation event into an HTTP GET request and sends it. ReportEvent
 * filters the event type and fills a SelnorenAnalyticsEventInfo, SendToServer asks
 * FormServerRequest for the URL, and FormServerRequest adds the event code, program version,
 * machine id, Windows version and any optional fields as short query parameters. The request then
 * goes through MyWebClient with a short timeout and the system proxy; the response is ignored. Any
 * exception from building or sending is caught and printed in ReportEvent.
 */
using System;
using System.Text;
using System.Net;
using Microsoft.Win32;
using ScriptManagerServer.Core;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics
{
    /// <summary>
    /// The numeric values are sent as ints in the query (InstallationFinished goes out as a=1), so
    /// renumbering changes what the server receives. None marks an unset type and blocks sending.
    /// </summary>
    enum EventType
    {
        None = -1,
        InstallationStarted = 0,
        InstallationFinished = 1,
        DeinstallationStarted = 2,
        DeinstallationFinished = 3,
        ServerRegistered = 4,
        TrialExpired = 5,
        LicenceActivated = 6,
        LicenceDeactivated = 7
    }

    /// <summary>
    /// Optional payload that ReportEvent receives as a plain object.
    /// </summary>
    class BaseAnalyticsEventData
    {
        public string Result;
        public string ExtraData;
    }

    class SelnorenBaseAnalytics
    {
        internal static readonly string RESULT_SUCCESS = "Y";
        internal static readonly string RESULT_FAILED = "N";

        /// <summary>
        /// Format for every parameter after the first one, which is written without the leading
        /// ampersand.
        /// </summary>
        private static readonly string URL_PARAM_FORMAT = "&{0}={1}";

        /// <summary>
        /// Returns false for any event type other than the four install and deinstall ones, without
        /// sending anything. For those four it returns true even if sending fails, because
        /// exceptions are only printed.
        /// </summary>
        public virtual bool ReportEvent(EventType eventType, object param)
        {
            bool ret = false;
            if (eventType == EventType.InstallationStarted ||
                eventType == EventType.InstallationFinished ||
                eventType == EventType.DeinstallationStarted ||
                eventType == EventType.DeinstallationFinished)
            {
                try
                {
                    ret = true;
                    SelnorenAnalyticsEventInfo ai = new SelnorenAnalyticsEventInfo();
                    ai.EventType = eventType;
                    // Result and ExtraData are attached only to the two finished events; for the
                    // started events param is ignored.
                    if (eventType == EventType.InstallationFinished ||
                        eventType == EventType.DeinstallationFinished)
                    {
                        if (param != null)
                        {
                            // A param of any other type yields null here and is skipped without
                            // error.
                            BaseAnalyticsEventData d = param as BaseAnalyticsEventData;
                            if (d != null)
                            {
                                ai.Result = d.Result;
                                ai.ExtraData = d.ExtraData;
                            }
                        }
                    }
                    SendToServer(ai);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            return ret;
        }

        // данные для аналитики 
        protected class SelnorenAnalyticsEventInfo
        {
            /// <summary>
            /// Single-letter query parameter names read by the server; each must stay distinct, or
            /// one value would overwrite another.
            /// </summary>
            internal static readonly string TYPE_LITERAL = "a";
            internal static readonly string SELNOREN_VER_LITERAL = "k";
            internal static readonly string SELNOREN_ID_LITERAL = "b";
            internal static readonly string SELNOREN_OS_VER_LITERAL = "l";
            internal static readonly string SRV_ID_LITERAL = "c";
            internal static readonly string SQL_VER_LITERAL = "d";
            internal static readonly string ENG_EDITION_LITERAL = "e";
            internal static readonly string LIC_TYPE_LITERAL = "f";
            internal static readonly string RESULT_LITERAL = "n";
            internal static readonly string EXTRA_DATA_LITERAL = "m";

            // ОБЯЗАТЕЛЬНЫЕ ЗНАЧЕНИЯ:
            // - EventType, обязательное значение
            internal EventType EventType;

            // НЕобязательные данные в зависимости от решаемой задачи:
            internal string ServerId;                // - идентификатор сервера
            /// <summary>
            /// ReportEvent leaves ServerId, SqlVersion, EngineEdition and LicenceType unset, so
            /// they reach the URL only if set elsewhere.
            /// </summary>
            internal string SqlVersion;              // - версия SQL
            internal int EngineEdition;              // - редакция, чтобы не смотреть ID
            internal int LicenceType;

            // нужны и только при InstallationFinished или DeinstallationFinished :
            internal string Result;                  // - результат (string)
            internal string ExtraData;               // - расширенные данные (что угодно в виде строки)

            /// <summary>
            /// EngineEdition -1 and LicenceType 0 fail FormServerRequest's greater-than-zero tests,
            /// so unset numbers are left out of the URL.
            /// </summary>
            public SelnorenAnalyticsEventInfo()
            {
                this.EventType = EventType.None;
                this.EngineEdition = -1;
                this.LicenceType = 0;
            }
        }
        
        // добавлен7 таймаут к базовому WebClient
        private class MyWebClient : WebClient
        {
            // в миллисекундах
            private const int Timeout = 3000;

            // по умолчанию таймаут 100 секунд :(
            protected override WebRequest GetWebRequest(Uri uri)
            {
                // Every request this client creates gets the 3000 ms timeout, including the one
                // made by DownloadString in SendToServer.
                WebRequest w = base.GetWebRequest(uri);
                w.Timeout = Timeout;
                return w;
            }
        } 

        // вытаскивает необходимую информацию, которую бросает в аналитику при операциях
        private class SelnorenOsVersionInfo
        {
            /// <summary>
            /// Reads two values from the CurrentVersion key, prefixes the first with "Microsoft "
            /// unless it already starts with that, appends the second after a space when it is
            /// non-empty, then adds the bitness in brackets. Example: "Windows 10 Pro" with an
            /// empty second value in a 64-bit process gives "Microsoft Windows 10 Pro (64)". If the
            /// first value is empty, the result is an empty string.
            /// </summary>
            public static string GetVersion()
            {
                string retVer = string.Empty;

                string csdVersion = HKLM_GetString("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName");
                string productName = HKLM_GetString("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "CSDVersion");
                
                if (csdVersion != "")
                {
                    retVer = (csdVersion.StartsWith("Microsoft") ? "" : "Microsoft ") +
                             csdVersion + (productName != "" ? " " + productName : "");
                    retVer = string.Format("{0} ({1})", retVer, GetProcessorBitsCount());
                }
                return retVer;
            }

            private static string GetProcessorBitsCount()
            {
                string ret = "32";
                // IntPtr.Size reflects the running process, so a 32-bit process on 64-bit Windows
                // reports 32.
                if (IntPtr.Size == 8)
                {
                    ret = "64";
                }
                return ret;
            }

            /// <summary>
            /// Returns an empty string for a missing key or value and for any exception, including
            /// a value that is not a string, so GetVersion compares with "" and needs no null
            /// checks.
            /// </summary>
            private static string HKLM_GetString(String path, String key)
            {
                try
                {
                    RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path);

                    if (rk == null)
                    {
                        return "";
                    }
                    return (String) rk.GetValue(key) ?? "";
                }
                catch
                {
                    return "";
                }
            }
        }

        // возвращает строчку, которую надо запустить для отправки данных на сервер
        private string FormServerRequest(SelnorenAnalyticsEventInfo ai)
        {
            StringBuilder strUrl = null;

            // 1. проверим корректность объекта перед преобразованием...
            if (CheckAnalyticsInfoStructure(ai))
            {
                // 2. зададим базовый адрес....
                strUrl = new StringBuilder(WebSiteLinks.ANALYTICS_PAGE + "?");

                // 2.1. установим ОБЯЗАТЕЛЬНЫЕ ЗНАЧЕНИЯ:

                // передаем как int
                strUrl.AppendFormat("{0}={1}", SelnorenAnalyticsEventInfo.TYPE_LITERAL, (int)ai.EventType);

                // версия нашей програмы
                strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SELNOREN_VER_LITERAL, SelnorenVersion.VERSION);

                // идентификатор машины где работает наша программа
                strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SELNOREN_ID_LITERAL, HelpersFunc.GetSelnorenMachineId());

                // версия windows для учета
                strUrl.AppendFormat("&{0}={1}", SelnorenAnalyticsEventInfo.SELNOREN_OS_VER_LITERAL, SelnorenOsVersionInfo.GetVersion());

                // 2.2. установим необязательные (их может не быть) значения....
                if (!string.IsNullOrEmpty(ai.ServerId))
                {
                    // Optional string fields are added only when non-empty, so the server sees no
                    // empty parameters.
                    strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SRV_ID_LITERAL, ai.ServerId);
                }
                if (!String.IsNullOrEmpty(ai.SqlVersion))
                {
                    strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SQL_VER_LITERAL, ai.SqlVersion);
                }
                // The default -1 is left out, so a value appears in the URL only when set to a
                // positive number.
                if (ai.EngineEdition > 0) // передаем EngineEdition, если он задан
                {
                    strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.ENG_EDITION_LITERAL, ai.EngineEdition);
                }
                if (ai.LicenceType > 0) // передаем его тоже как int
                {
                    strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.LIC_TYPE_LITERAL, ai.LicenceType);
                }
                // идем дальше, добавим ДОПОЛНИТЕЛЬНЫЕ ЗНАЧЕНИЯ...
                if (!String.IsNullOrEmpty(ai.Result))
                {
                    // For the arguments "if Y x", the query ends in "&n=Y&m=x" after the a, k, b
                    // and l parameters.
                    strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.RESULT_LITERAL, ai.Result);
                }

                // Extra data is collected in its own builder and added as parameter m only when
                // something was collected.
                StringBuilder strExtraData = new StringBuilder();
                if (!string.IsNullOrEmpty(ai.ExtraData))
                {
                    if (strExtraData.Length > 0)
                    {
                        strExtraData.Append(",");
                    }
                    strExtraData.Append(ai.ExtraData);
                }
                if (strExtraData.Length > 0)
                {
                    strUrl.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.EXTRA_DATA_LITERAL, strExtraData);
                }
            }
            return strUrl.ToString();
        }


        // отправляет строку на сайт и получает то, что там вернулось
        protected void SendToServer(SelnorenAnalyticsEventInfo ai)
        {
            // An empty URL skips sending. Timeout and network exceptions from DownloadString
            // propagate up to ReportEvent's catch.
            string sUrl = FormServerRequest(ai);
            if (!string.IsNullOrEmpty(sUrl))
            {
                var wc = new MyWebClient();
                // A null proxy from GetProxy makes the client connect directly.
                wc.Proxy = GetProxy();
                // запустим
                wc.DownloadString(sUrl);
            }
        }

        // проверка правильности структуры данных перед отправкой
        // 1.параметры, которые обязательно надо анализировать
        private bool CheckAnalyticsInfoStructure(SelnorenAnalyticsEventInfo analyticsEventInfo)
        {
            // Only EventType is validated; an info object left at None is rejected.
            bool ret = analyticsEventInfo.EventType != EventType.None;
            return ret;
        }

        // ниже стандартный алгоритм определения данных, для HTTP запросов (работает и для https)
        protected virtual WebProxy GetProxy()
        {
            // Returns null when no system proxy applies or when anything fails, such as an invalid
            // proxy URI. The true argument makes local addresses bypass the proxy.
            WebProxy wc = null;
            try
            {
                // возможно пользователь использует прокси для отсылки, весь негалтив прочитаем из объекта WebClient 
                string sProxy = GetSystemProxyString();
                if (!string.IsNullOrEmpty(sProxy))
                {
                    Uri addr = new Uri(sProxy);
                    // true - чтобы не использовать прокси для локального сервера....
                    wc = new WebProxy(addr, true);
                }
            }
            catch (Exception)
            {
            }
            return wc;
        }

        // типовый алгоритм. просто взять его и использовать
        private static string GetSystemProxyString()
        {
            string result = string.Empty;
            // The system proxy settings are asked for the proxy they would use for the English
            // site address.
            IWebProxy wc = WebRequest.GetSystemWebProxy();
            // получаем что за прокси в системе, если есть
            Uri uri = wc.GetProxy(new Uri(WebSiteLinks.WWW_ENG));
            // When no proxy applies, the returned URI is the destination itself, so a result
            // containing the site address is treated as "no proxy" and the empty string is
            // returned.
            if (uri != null && uri.AbsoluteUri!= null )
            {
                if (!uri.AbsoluteUri.Contains(WebSiteLinks.WWW_ENG))
                {
                    result = uri.AbsoluteUri;
                }
            }
            return result;
        }
    }
}
