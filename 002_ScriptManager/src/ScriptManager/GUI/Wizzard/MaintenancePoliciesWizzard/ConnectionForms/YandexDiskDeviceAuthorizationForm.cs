/*
 * Supports an OAuth device authorization with Yandex ID over plain HTTP form posts.
 * OAuthHttp.PostForm sends URL-encoded fields and returns the status code with the body, even for
 * HTTP error replies. Parse turns a body into one of the DataContract DTOs, whose member names
 * match the JSON keys, and GetErrorText turns a failed reply into a message. DeviceCodeInfo and
 * DeviceTokenInfo hold the same values as public fields without serialization attributes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Custom;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    #region Device flow

    /// <summary>Код устройства Yandex ID.</summary>
    public class DeviceCodeInfo
    {
        /// <summary>
        /// In the device flow, the client polls with DeviceCode while the user enters UserCode at
        /// VerificationUrl; Interval is the polling pause and ExpiresIn the code's lifetime, both
        /// in seconds.
        /// </summary>
        public string DeviceCode;
        public string UserCode;
        public string VerificationUrl;
        public int Interval;
        public int ExpiresIn;
    }

    /// <summary>Токены после обмена device code / refresh.</summary>
    public class DeviceTokenInfo
    {
        /// <summary>
        /// AccessToken authorizes calls until ExpiresIn seconds pass; RefreshToken is then used to
        /// obtain new tokens.
        /// </summary>
        public string AccessToken;
        public string RefreshToken;
        public long ExpiresIn;
    }

    internal static class OAuthHttp
    {
        /// <summary>Возвращает HTTP-статус, тело ответа выдаётся через out.</summary>
        public static int PostForm(string url, IDictionary<string, string> form, out string body)
        {
            // Keys and values are escaped with Uri.EscapeDataString, a null value is sent as
            // empty, and pairs are joined in enumeration order. For example, client_id abc and
            // code "a b" give client_id=abc&code=a%20b.
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in form)
            {
                if (sb.Length > 0)
                    sb.Append('&');

                sb.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? ""));
            }

            byte[] data = Encoding.UTF8.GetBytes(sb.ToString());

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            // Timeout limits getting the request stream and the response, and ReadWriteTimeout
            // limits each read or write on them; both are 30 seconds.
            request.Timeout = 30000;
            request.ReadWriteTimeout = 30000;
            request.UserAgent = "SELNOREN/" + SelnorenVersion.VERSION;
            // Asks for JSON, which Parse expects.
            request.Accept = "application/json";

            try
            {
                using (System.IO.Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    body = ReadBody(response);
                    return (int)response.StatusCode;
                }
            }
            catch (WebException exception)
            {
                // An HTTP error status throws WebException but still carries a response, whose
                // status and body are returned as for success, so a 400 with a JSON error reaches
                // the caller. Without a response, as on a timeout or a refused connection, the
                // failure is rethrown as a plain Exception that keeps the original as its inner
                // exception.
                HttpWebResponse response = exception.Response as HttpWebResponse;
                if (response == null)
                    throw new Exception(exception.Message, exception);

                using (response)
                {
                    body = ReadBody(response);
                    return (int)response.StatusCode;
                }
            }
        }

        private static string ReadBody(HttpWebResponse response)
        {
            // A missing stream or any read failure gives an empty body, so the status code is
            // still returned.
            try
            {
                using (System.IO.Stream stream = response.GetResponseStream())
                {
                    if (stream == null)
                        return "";

                    using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, Encoding.UTF8))
                        return reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>JSON через DataContractJsonSerializer.</summary>
        public static T Parse<T>(string json) where T : class
        {
            // Empty input, malformed JSON or a shape the serializer rejects all give null, so a
            // null result does not tell these cases apart. JSON keys without a matching DataMember
            // are ignored, and absent keys leave default values.
            if (string.IsNullOrEmpty(json))
                return null;

            try
            {
                System.Runtime.Serialization.Json.DataContractJsonSerializer serializer =
                    new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));

                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(json)))
                    return serializer.ReadObject(stream) as T;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string GetErrorText(string body, int status)
        {
            // Uses error_description first, then error, then a raw fallback. For example, status
            // 502 with a 1000-character HTML page gives "HTTP 502 " plus its first 200 characters,
            // and a null body gives "HTTP 502 " alone.
            OAuthTokenDto error = Parse<OAuthTokenDto>(body);
            if (error != null && !string.IsNullOrEmpty(error.ErrorDescription))
                return error.ErrorDescription;

            if (error != null && !string.IsNullOrEmpty(error.Error))
                return error.Error;

            string text = body ?? "";
            if (text.Length > 200)
                text = text.Substring(0, 200);

            return "HTTP " + status + " " + text;
        }
    }

    /// <summary>
    /// Only members marked DataMember are read, under the JSON names given.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal class OAuthDeviceCodeDto
    {
        [System.Runtime.Serialization.DataMember(Name = "device_code")] public string DeviceCode { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "user_code")] public string UserCode { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "verification_url")] public string VerificationUrl { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "interval")] public int Interval { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "expires_in")] public int ExpiresIn { get; set; }
    }

    /// <summary>
    /// Parsed from both token replies and error replies, so a result may have only its error fields
    /// set, with the token fields null or zero.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal class OAuthTokenDto
    {
        [System.Runtime.Serialization.DataMember(Name = "access_token")] public string AccessToken { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "refresh_token")] public string RefreshToken { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "expires_in")] public long ExpiresIn { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "error")] public string Error { get; set; }
        [System.Runtime.Serialization.DataMember(Name = "error_description")] public string ErrorDescription { get; set; }
    }

    #endregion Device flow
}
