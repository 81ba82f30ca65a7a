/*
 * Supplies the Google-specific steps and texts for the device-code sign-in that DeviceCodeAuthForm
 * runs. RequestDeviceCode posts to the device endpoint and returns the device code, the user code
 * and timing values, filling in defaults where the reply omits them. PollToken makes one request
 * to the token endpoint with that device code and passes the status and body to ParsePollResponse.
 * ParsePollResponse maps each reply to a DevicePollResult and accepts success only when a refresh
 * token is present. All HTTP posting and JSON parsing go through OAuthHttp.
 */
using ScriptManagerServer.Core;
using ScriptManagerServerCore = ScriptManagerServer.Core.ScriptManagerServerCore;
using System;
using System.Collections.Generic;
using ScriptManager.Properties;

// Device Authorization Grant Google OAuth2 (RFC 8628) для входа в Google Drive:
// пользователь вводит код подтверждения в браузере, приложение получает пару
// токенов доступа и обновления.
namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    public class GoogleOAuthClient : IDeviceCodeAuthClient
    {
        #region Константы
        /// <summary>
        /// This fallback is used as the verification address when the device-code reply carries
        /// none.
        /// </summary>
        public const string DEFAULT_VERIFICATION_URL = "https://www.google.com/device";
        #endregion

        #region Реализация IDeviceCodeAuthClient
        public string Title { get { return strings.GoogleAuth_Title; } }

        public string Step1Text { get { return strings.GoogleAuth_Step1; } }

        public string RequestingText { get { return strings.GoogleAuth_Requesting; } }

        public string RequestErrorFormat { get { return strings.GoogleAuth_Error; } }

        public string DefaultVerificationUrl { get { return DEFAULT_VERIFICATION_URL; } }

        public DeviceCodeInfo RequestDeviceCode()
        {
            // Throws before any network call if the OAuth app is not configured. After the post, a
            // non-200 status or a reply missing either code throws with OAuthHttp's error text.
            if (!ScriptManagerServerCore.GoogleOAuthApp.IsConfigured)
                throw new InvalidOperationException(strings.GoogleAuth_NotConfigured);
            var form = new Dictionary<string, string>
            {
                { "client_id", "YOUR_CLIENT_ID.apps.googleusercontent.com" },
                { "scope", "https://www.googleapis.com/auth/drive.file" },
            };
            string body;
            int status = OAuthHttp.PostForm("https://oauth2.googleapis.com/device/code", form, out body);
            var dto = OAuthHttp.Parse<OAuthDeviceCodeDto>(body);
            if (status != 200 || dto == null || string.IsNullOrEmpty(dto.DeviceCode) || string.IsNullOrEmpty(dto.UserCode))
                throw new Exception(OAuthHttp.GetErrorText(body, status));
            return new DeviceCodeInfo
            {
                DeviceCode = dto.DeviceCode,
                UserCode = dto.UserCode,
                VerificationUrl = string.IsNullOrEmpty(dto.VerificationUrl) ? DEFAULT_VERIFICATION_URL : dto.VerificationUrl,
                Interval = dto.Interval > 0 ? dto.Interval : 5,
                ExpiresIn = dto.ExpiresIn > 0 ? dto.ExpiresIn : 1800,
            };
        }

        public DevicePollResult PollToken(string deviceCode, out DeviceTokenInfo tokens, out string error)
        {
            tokens = null;
            error = null;
            // Unlike the device-code request, the token request also sends the app's client secret
            // and the device-code grant type.
            var form = new Dictionary<string, string>
            {
                { "client_id", "YOUR_CLIENT_ID.apps.googleusercontent.com" },
                { "client_secret", ScriptManagerServerCore.GoogleOAuthApp.ClientSecret },
                { "device_code", deviceCode },
                { "grant_type", "urn:ietf:params:oauth:grant-type:device_code" },
            };
            string body;
            int status;
            // Only the post is guarded here. A transport exception becomes DevicePollResult.Error
            // carrying the exception message, so the caller receives a result rather than an
            // exception.
            try
            {
                status = OAuthHttp.PostForm("https://oauth2.googleapis.com/token", form, out body);
            }
            catch (Exception e)
            {
                error = e.Message;
                return DevicePollResult.Error;
            }
            return ParsePollResponse(status, body, out tokens, out error);
        }
        #endregion

        #region Внутренние методы
        // Разбор ответа точки получения токена Google; вынесен отдельно от
        // сетевого вызова, чтобы логику можно было проверить модульными тестами.
        internal static DevicePollResult ParsePollResponse(int status, string body, out DeviceTokenInfo tokens, out string error)
        {
            tokens = null;
            error = null;
            var dto = OAuthHttp.Parse<OAuthTokenDto>(body);
            // Success requires status 200, a parsed body and a non-empty access token.
            if (status == 200 && dto != null && !string.IsNullOrEmpty(dto.AccessToken))
            {
                // Каждый новый вход должен сохранять длительный refresh_token.
                // Если его нет, пользователь видел бы успешный вход, но через
                // час Google пришлось бы проходить авторизацию снова.
                if (string.IsNullOrEmpty(dto.RefreshToken))
                {
                    error = strings.GoogleAuth_NoRefreshToken;
                    return DevicePollResult.Denied;
                }
                tokens = new DeviceTokenInfo
                {
                    AccessToken = dto.AccessToken,
                    RefreshToken = dto.RefreshToken,
                    ExpiresIn = dto.ExpiresIn,
                };
                return DevicePollResult.Success;
            }
            // If the body could not be parsed, err is empty, none of the named codes match, and
            // the result falls through to Error. desc prefers error_description and falls back to
            // the error code.
            string err = dto == null ? "" : (dto.Error ?? "");
            string desc = dto != null && !string.IsNullOrEmpty(dto.ErrorDescription) ? dto.ErrorDescription : err;
            // Pending and SlowDown return with error left null.
            if (err == "authorization_pending")
                return DevicePollResult.Pending;
            if (err == "slow_down")
                return DevicePollResult.SlowDown;
            // invalid_grant is grouped with expired_token, so either code maps to Expired whatever
            // the HTTP status.
            if (err == "expired_token" || err == "invalid_grant")
            {
                error = desc;
                return DevicePollResult.Expired;
            }
            // Отказ пользователя и любой другой отказ сервера OAuth с кодом ошибки.
            // Ответ 429 обрабатывается как техническая ошибка.
            if (err.Length > 0 && status >= 400 && status < 500 && status != 429)
            {
                // Example: a 400 reply with access_denied gives Denied with its description. A 429
                // with an error code, or any 5xx reply, falls through to Error.
                error = desc;
                return DevicePollResult.Denied;
            }
            // Everything else ends here, including a 200 reply with no access token and no
            // recognized error code.
            error = OAuthHttp.GetErrorText(body, status);
            return DevicePollResult.Error;
        }
        #endregion
    }
}
