/*
 * Implements IDeviceCodeAuthClient for Yandex OAuth sign-in by device code. RequestDeviceCode
 * posts the app id, a per-machine device id and name, and the disk scopes, and returns the user
 * code and timing. PollToken is then called with the returned device code to exchange it for
 * tokens, and it maps the server's reply onto a DevicePollResult. Both go through
 * OAuthHttp.PostForm and read the JSON reply with OAuthHttp.Parse. The class has no instance
 * fields, so the device code travels between the two calls only through the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using ScriptManager.Properties;
using ScriptManagerServer.Core;
using ScriptManagerServerCore = ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Поставщик входа по коду устройства для Яндекс.Диска, получающий токены прямо
    /// в клиенте. Секрет приложения берется из ScriptManagerServerCore.YandexOAuthApp
    /// </summary>
    public class YandexOAuthClient : IDeviceCodeAuthClient
    {
        /// <summary>
        /// Адрес запроса кода устройства
        /// </summary>
        public const string DEVICE_CODE_URL = "https://oauth.yandex.ru/device/code";

        /// <summary>
        /// Адрес обмена кода на токены
        /// </summary>
        public const string TOKEN_URL = "https://oauth.yandex.ru/token";

        /// <summary>
        /// Запасной адрес страницы, куда вводится код, если Яндекс его не вернул
        /// </summary>
        public const string DEFAULT_VERIFICATION_URL = "https://oauth.yandex.ru/device";

        /// <inheritdoc />
        public string Title
        {
            get { return strings.YandexAuth_Title; }
        }

        /// <inheritdoc />
        public string Step1Text
        {
            get { return strings.YandexAuth_Step1; }
        }

        /// <inheritdoc />
        public string RequestingText
        {
            get { return strings.YandexAuth_Requesting; }
        }

        /// <inheritdoc />
        public string RequestErrorFormat
        {
            get { return strings.YandexAuth_Error; }
        }

        /// <inheritdoc />
        public string DefaultVerificationUrl
        {
            get { return DEFAULT_VERIFICATION_URL; }
        }

        /// <inheritdoc />
        public DeviceCodeInfo RequestDeviceCode()
        {
            // This fails before any network request when the app settings are not configured.
            if (!ScriptManagerServerCore.YandexOAuthApp.IsConfigured)
            {
                throw new InvalidOperationException(strings.YandexAuth_NotConfigured);
            }

            var fields = new Dictionary<string, string>();
            fields["client_id"] = "YOUR_YANDEX_CLIENT_ID";
            // The device id stays the same for a machine across runs, built by GetDeviceId below.
            fields["device_id"] = GetDeviceId();
            fields["device_name"] = GetDeviceName();
            fields["scope"] = "cloud_api:disk.app_folder cloud_api:disk.info";

            string json;

            // Unlike PollToken, exceptions from PostForm are not caught here and reach the caller.
            int status = OAuthHttp.PostForm(DEVICE_CODE_URL, fields, out json);

            OAuthDeviceCodeDto dto = OAuthHttp.Parse<OAuthDeviceCodeDto>(json);

            // Success needs status 200 plus both codes. Any failure throws, with a message built
            // from the reply body and status.
            if (status != 200 || dto == null || string.IsNullOrEmpty(dto.DeviceCode) ||
                string.IsNullOrEmpty(dto.UserCode))
            {
                throw new Exception(OAuthHttp.GetErrorText(json, status));
            }

            // Missing or non-positive timing values fall back to a 5-second poll interval and a
            // 300-second lifetime.
            return new DeviceCodeInfo
            {
                DeviceCode = dto.DeviceCode,
                UserCode = dto.UserCode,
                VerificationUrl = string.IsNullOrEmpty(dto.VerificationUrl)
                    ? DEFAULT_VERIFICATION_URL
                    : dto.VerificationUrl,
                Interval = dto.Interval > 0 ? dto.Interval : 5,
                ExpiresIn = dto.ExpiresIn > 0 ? dto.ExpiresIn : 300,
            };
        }

        /// <inheritdoc />
        public DevicePollResult PollToken(string deviceCode, out DeviceTokenInfo tokens, out string error)
        {
            // Both out values start as null, so every return path leaves them defined.
            tokens = null;
            error = null;

            var fields = new Dictionary<string, string>();
            fields["grant_type"] = "device_code";
            fields["code"] = deviceCode;
            fields["client_id"] = "YOUR_YANDEX_CLIENT_ID";
            fields["client_secret"] = ScriptManagerServerCore.YandexOAuthApp.ClientSecret;

            string json;

            int status;

            try
            {
                // A transport failure becomes DevicePollResult.Error carrying the exception's
                // message, instead of throwing.
                status = OAuthHttp.PostForm(TOKEN_URL, fields, out json);
            }
            catch (Exception exception)
            {
                error = exception.Message;

                return DevicePollResult.Error;
            }

            OAuthTokenDto dto = OAuthHttp.Parse<OAuthTokenDto>(json);

            // Tokens are accepted only with status 200 and a non-empty access token. RefreshToken
            // and ExpiresIn are copied as they come and may be empty or 0.
            if (status == 200 && dto != null && !string.IsNullOrEmpty(dto.AccessToken))
            {
                tokens = new DeviceTokenInfo
                {
                    AccessToken = dto.AccessToken,
                    RefreshToken = dto.RefreshToken,
                    ExpiresIn = dto.ExpiresIn,
                };

                return DevicePollResult.Success;
            }

            // When the reply cannot be parsed or has no error field, errorName is empty and the
            // switch falls through to default. The description falls back to the error name.
            string errorName = dto != null ? dto.Error ?? "" : "";
            string errorDescription = dto != null && !string.IsNullOrEmpty(dto.ErrorDescription)
                ? dto.ErrorDescription
                : errorName;

            switch (errorName)
            {
                // Both codes map to Pending, and error is left null.
                case "authorization_pending":
                case "slow_down":
                    return DevicePollResult.Pending;

                // These three codes all mean the device code can no longer be used, so they are
                // reported as Expired with the server's description.
                case "invalid_grant":
                case "expired_token":
                case "bad_verification_code":
                    error = errorDescription;

                    return DevicePollResult.Expired;

                case "access_denied":
                    error = errorDescription;

                    return DevicePollResult.Denied;

                // Unknown error codes get a message built from the raw reply and the status.
                default:
                    error = OAuthHttp.GetErrorText(json, status);

                    return DevicePollResult.Error;
            }
        }

        /// <summary>
        /// Идентификатор устройства, который Яндекс показывает в списке подключений,
        /// стабильный для машины
        /// </summary>
        private static string GetDeviceId()
        {
            string guid = null;

            try
            {
                // MachineGuid хранится в 64-битном разделе реестра, а 32-битный
                // процесс по умолчанию видит 32-битный раздел, где его просто нет
                using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = root.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
                {
                    // A missing key leaves guid null, which triggers the fallback below.
                    if (key != null)
                    {
                        guid = key.GetValue("MachineGuid") as string;
                    }
                }
            }
            catch (Exception)
            {
                // Any registry failure is ignored; the machine-name fallback covers it.
                guid = null;
            }

            if (string.IsNullOrEmpty(guid))
            {
                guid = "selnoren-" + Environment.MachineName;
            }

            var sb = new StringBuilder();

            // Only printable ASCII from '!' to '~' is kept and everything else, including spaces,
            // becomes '-', so a name like "my pc" turns into "selnoren-my-pc".
            foreach (char c in guid)
            {
                sb.Append(c >= '!' && c <= '~' ? c : '-');
            }

            string id = sb.ToString();

            // This pads to at least 6 characters. Example: "a b" becomes "a-b" and then "a-b000".
            while (id.Length < 6)
            {
                id += "0";
            }

            // Capped at 50 characters. A 36-character GUID string is printable ASCII and passes
            // through unchanged.
            if (id.Length > 50)
            {
                id = id.Substring(0, 50);
            }

            return id;
        }

        /// <summary>
        /// Читаемое имя устройства для списка подключений Яндекса
        /// </summary>
        private static string GetDeviceName()
        {
            // The name is cut to 100 characters. A very long machine name therefore loses the
            // closing parenthesis.
            string name = "SELNOREN (" + Environment.MachineName + ")";

            return name.Length > 100 ? name.Substring(0, 100) : name;
        }
    }
}
