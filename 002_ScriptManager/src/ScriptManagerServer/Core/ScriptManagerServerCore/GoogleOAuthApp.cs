using System;

/// <summary>
/// OAuth-параметры приложения Google Cloud Console (тип «Приложение Smart Device»).
/// </summary>
namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Holds the OAuth client settings for the device-code flow. The client secret is kept only in
    /// encrypted form and is decrypted on each read.
    /// </summary>
    static class GoogleOAuthApp
    {
        public const string CLIENT_ID = "GOOGLE_CLIENT_ID_PLACEHOLDER";

        private const string CLIENT_SECRET_ENCRYPTED = "" /* the application's secret is not part of these sources: not configured */;

        /// <summary>
        /// drive.file — только файлы, созданные приложением.
        /// </summary>
        public const string SCOPE = "https://www.googleapis.com/auth/drive.file";

        /// <summary>
        /// Both the client ID and the encrypted secret must be non-empty. ClientSecret relies on
        /// this check before it decrypts.
        /// </summary>
        public static bool IsConfigured
        {
            get
            {
                return !string.IsNullOrEmpty(CLIENT_ID) && !string.IsNullOrEmpty(CLIENT_SECRET_ENCRYPTED);
            }
        }

        public static string ClientSecret
        {
            get
            {
                if (!IsConfigured)
                {
                    return string.Empty;
                }

                // Uses the same static key as the rest of SELNORENEncryptor, so the constant must have
                // been produced by SELNORENEncryptor.Encrypt.
                return DbFieldsEncryptor.SELNORENEncryptor.Decrypt(CLIENT_SECRET_ENCRYPTED);
            }
        }

        public const string DEVICE_CODE_URL = "https://oauth2.googleapis.com/device/code";
        public const string TOKEN_URL = "https://oauth2.googleapis.com/token";
        public const string DEVICE_CODE_GRANT_TYPE = "urn:ietf:params:oauth:grant-type:device_code";
        public const string REVOKE_URL = "https://oauth2.googleapis.com/revoke";
    }
}
