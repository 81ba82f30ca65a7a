/// <summary>
/// OAuth-параметры приложения Яндекс.OAuth (Password для Яндекс.Диска с правом записи в папку приложения).
/// </summary>
namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Unlike the Google settings, IsConfigured here checks only the encrypted secret and ignores
    /// CLIENT_ID.
    /// </summary>
    static class YandexOAuthApp
    {
        public const string CLIENT_ID = "YANDEX_CLIENT_ID_PLACEHOLDER";

        private const string CLIENT_SECRET_ENCRYPTED = "" /* the application's secret is not part of these sources: not configured */;

        public const string SCOPE = "cloud_api:disk.app_folder cloud_api:disk.info";

        public static bool IsConfigured
        {
            get
            {
                return !string.IsNullOrEmpty(CLIENT_SECRET_ENCRYPTED);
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

                // The constant must have been produced by SELNORENEncryptor.Encrypt with the same
                // static key.
                return DbFieldsEncryptor.SELNORENEncryptor.Decrypt(CLIENT_SECRET_ENCRYPTED);
            }
        }
    }
}
