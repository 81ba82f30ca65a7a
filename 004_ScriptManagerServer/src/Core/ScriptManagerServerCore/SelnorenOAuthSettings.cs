namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
	using DbFieldsEncryptor;

	/// <summary>
	/// OAuth 2.0 application of Yandex ID used for Yandex.Disk access.
	/// Only the client secret is encrypted (SELNORENEncryptor).
	/// </summary>
	internal static class YandexOAuthApp
	{
		/// <summary>
		/// Client id is not encrypted; only the secret below is.
		/// </summary>
		public const string CLIENT_ID = "YOUR_YANDEX_CLIENT_ID";

		public static string ClientId
		{
			get { return CLIENT_ID; }
		}

		// scope: application folder access + disk info
		public const string SCOPE = "cloud_api:disk.app_folder cloud_api:disk.info";

		// Client secret, encrypted with SELNORENEncryptor.Encrypt
		private const string CLIENT_SECRET_ENCRYPTED = "" /* the application's secret is not part of these sources: not configured */;

		/// <summary>
		/// True while the application credentials are configured in the code.
		/// </summary>
		public static bool IsConfigured
		{
			// Only the secret is checked; an empty CLIENT_ID still counts as configured.
			get { return !string.IsNullOrEmpty(CLIENT_SECRET_ENCRYPTED); }
		}

		public static string ClientSecret
		{
			get
			{
				if (!IsConfigured)
				{
					return string.Empty;
				}

				// Decrypted on every read; the plain secret is not cached.
				return SELNORENEncryptor.Decrypt(CLIENT_SECRET_ENCRYPTED);
			}
		}
	}

	/// <summary>
	/// OAuth 2.0 application of Google used for Google Drive access.
	/// Only the client secret is encrypted (SELNORENEncryptor).
	/// The Device authorization grant (RFC 8628) is used: the local client polls the token
	/// endpoint itself, therefore the client secret is required. Scope "drive.file" lets the
	/// application see and manage only the files it creates itself.
	/// </summary>
	internal static class GoogleOAuthApp
	{
		public const string CLIENT_ID = "YOUR_GOOGLE_CLIENT_ID";

		public const string SCOPE = "https://www.googleapis.com/auth/drive.file";

		public const string DEVICE_CODE_URL = "https://oauth2.googleapis.com/device/code";

		public const string TOKEN_URL = "https://oauth2.googleapis.com/token";

		public const string DEVICE_CODE_GRANT_TYPE = "urn:ietf:params:oauth:grant-type:device_code";

		// Client secret, encrypted with SELNORENEncryptor.Encrypt
		private const string CLIENT_SECRET_ENCRYPTED = "" /* the application's secret is not part of these sources: not configured */;

		/// <summary>
		/// True while the application credentials are configured in the code.
		/// </summary>
		public static bool IsConfigured
		{
			// Both id and secret must be set, unlike YandexOAuthApp.
			get { return !string.IsNullOrEmpty(CLIENT_ID) && !string.IsNullOrEmpty(CLIENT_SECRET_ENCRYPTED); }
		}

		public static string ClientSecret
		{
			get
			{
				if (!IsConfigured)
				{
					return string.Empty;
				}

				return SELNORENEncryptor.Decrypt(CLIENT_SECRET_ENCRYPTED);
			}
		}

		// Token revocation endpoint
		public const string REVOKE_URL = "https://oauth2.googleapis.com/revoke";
	}
}
