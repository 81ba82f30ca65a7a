/*
 * Sends installation and uninstallation events as an HTTP GET to an analytics page. ReportEvent
 * accepts four event types, copies Result and ExtraData from a BaseAnalyticsEventData argument for
 * the two Finished events, and passes the event to SendToServer. SendToServer builds the query
 * with FormServerRequest and fetches it through a WebClient with a three-second timeout and the
 * system proxy. The query carries the event type number, product version, machine id and an OS
 * description read from the registry, plus optional fields when set. Errors while sending go to
 * the console and do not change ReportEvent's result.
 */
using System;
using System.Net;
using System.Text;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;


namespace ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics
{
 internal class SelnorenBaseAnalytics
 {
	/// <summary>
	/// Holder for one event. EngineEdition starts at -1 and LicenceType at 0, so both stay out of
	/// the query unless set above zero.
	/// </summary>
	protected class SelnorenAnalyticsEventInfo
	{
		 /// <summary>
		 /// Query parameter names that FormServerRequest pairs with each field.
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
		 internal EventType EventType;
		 internal string ServerId;
		 internal string SqlVersion;
		 internal int EngineEdition;
		 internal int LicenceType;
		 internal string Result;
		 internal string ExtraData;

	 public SelnorenAnalyticsEventInfo()
	 {
		 this.EventType = EventType.None;
		 EngineEdition = -1;
		 LicenceType = 0;
	 }
	}

 internal static readonly string RESULT_SUCCESS = "Y";
 internal static readonly string RESULT_FAILED = "N";

 private static readonly string URL_PARAM_FORMAT = "&{0}={1}";

 /// <summary>
 /// Returns true for the four install and uninstall events even if sending fails, and false with no
 /// network call for any other type. It is virtual so a subclass can change the filtering.
 /// </summary>
 public virtual bool ReportEvent(EventType eventType, Object param)
 {
 bool doSend = false;
 if( eventType == Core.ScriptManagerServerCore.SelnorenAnalytics.EventType.InstallationStarted
		 || eventType == Core.ScriptManagerServerCore.SelnorenAnalytics.EventType.InstallationFinished ||
		 eventType == Core.ScriptManagerServerCore.SelnorenAnalytics.EventType.DeinstallationStarted ||
		 eventType == Core.ScriptManagerServerCore.SelnorenAnalytics.EventType.DeinstallationFinished )
 {
	try
	{
	 doSend = true;
	 SelnorenAnalyticsEventInfo ai = new SelnorenAnalyticsEventInfo();
	 ai.EventType = eventType;
	 if( eventType == EventType.InstallationFinished ||
		 eventType == EventType.DeinstallationFinished)
	 {
		 if( param != null)
		 {
			 BaseAnalyticsEventData data = param as BaseAnalyticsEventData;
			 if( data != null)
			 {
				 ai.Result = data.Result;
				 ai.ExtraData = data.ExtraData;
			 }
		 }
	 }
	 SendToServer(ai);
	}
	catch(Exception exc)
	{
	 Console.WriteLine(exc);
	}
 }
 return doSend;
 }

 protected void SendToServer( SelnorenAnalyticsEventInfo ai)
 {
	 string requestString = FormServerRequest(ai);
	 if (!String.IsNullOrEmpty(requestString))
	 {
		 using (var client = new MyWebClient())
		 {
			 // When GetProxy returns null, the client's Proxy is null and the request goes out
			 // without a proxy.
			 client.Proxy = GetProxy();
			 // Only the request itself matters; the returned string is discarded.
			 client.DownloadString(requestString);
		 }
	 }
 }

 protected virtual WebProxy GetProxy()
    {
		// Any error while resolving the proxy gives null. The second WebProxy argument bypasses
		// the proxy for local addresses.
		WebProxy proxy = null;

        try
        {
			string proxyString = GetSystemProxyString();
			if (!String.IsNullOrEmpty(proxyString))
                proxy = new WebProxy(new Uri(proxyString), true);
        }
        catch (Exception)
        {
        }

		return proxy;
    }

 private static string GetSystemProxyString()
 {
   string proxyString = string.Empty;
    // Getting default system proxy for the defined Uri
    var defaultWebProxy = WebRequest.GetSystemWebProxy();
    // GetSystemWebProxy returns the destination itself when no proxy applies, so a result
    // containing the site address is treated as no proxy and an empty string comes back.
    var proxyUri = defaultWebProxy.GetProxy(
		new Uri(Core.ScriptManagerServerCore.WebSiteLinks.WWW_ENG)
		);
    if( proxyUri!=null && proxyUri.AbsoluteUri!=null && !(proxyUri.AbsoluteUri.Contains(Core.ScriptManagerServerCore.WebSiteLinks.WWW_ENG)) )
    {
     proxyString = proxyUri.AbsoluteUri;
    }
    return proxyString;
 }

 class MyWebClient : WebClient
 {
	protected override WebRequest GetWebRequest(Uri uri)
	{
		 WebRequest r = base.GetWebRequest(uri);
		 // Limits each request to three seconds, so an unreachable server does not hold the caller
		 // for the default timeout.
		 r.Timeout = 3000; // 3000 ms
		 return r;
	}
 }

 private string FormServerRequest(SelnorenAnalyticsEventInfo ai)
 {
 StringBuilder bulderResult = null;
 if( CheckAnalyticsInfoStructure(ai) )
 {
  bulderResult = new StringBuilder(Core.ScriptManagerServerCore.WebSiteLinks.ANALYTICS_PAGE+"?");
  // The event type is written as its numeric value, and each later field is appended as
  // &name=value; values are inserted as they are.
  bulderResult.AppendFormat("{0}={1}", SelnorenAnalyticsEventInfo.TYPE_LITERAL, (int)ai.EventType);
  bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SELNOREN_VER_LITERAL, SelnorenVersion.VERSION);
  bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SELNOREN_ID_LITERAL, HelpersFunc.GetSelnorenMachineId());
  bulderResult.AppendFormat("&{0}={1}", SelnorenAnalyticsEventInfo.SELNOREN_OS_VER_LITERAL, SelnorenOsVersionInfo.GetVersion());
  if( !String.IsNullOrEmpty(ai.ServerId) )
  {
   bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SRV_ID_LITERAL, ai.ServerId);
  }
  if( !String.IsNullOrEmpty(ai.SqlVersion) )
  {
   bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.SQL_VER_LITERAL, ai.SqlVersion);
  }
  // Only positive values are sent, so the -1 and 0 defaults are left out.
  if( ai.EngineEdition > 0 )
  {
   bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.ENG_EDITION_LITERAL, ai.EngineEdition);
  }
  if( ai.LicenceType > 0 )
  {
   bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.LIC_TYPE_LITERAL, ai.LicenceType);
  }
  if( !String.IsNullOrEmpty(ai.Result) )
  {
   bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.RESULT_LITERAL, ai.Result);
  }
  // ExtraData, when non-empty, is added last under its own parameter.
  StringBuilder addData = new StringBuilder();
  if( !String.IsNullOrEmpty(ai.ExtraData) )
  {
   if( addData.Length>0 ) addData.Append(",");
   addData.Append(ai.ExtraData);
  }
  if( addData.Length>0 ) bulderResult.AppendFormat(URL_PARAM_FORMAT, SelnorenAnalyticsEventInfo.EXTRA_DATA_LITERAL, addData);
 }
 return bulderResult.ToString();
 }

 private bool CheckAnalyticsInfoStructure(SelnorenAnalyticsEventInfo analyticsEventInfo)
 {
  // Only EventType.None is rejected.
  bool result = (analyticsEventInfo.EventType != EventType.None);
  return result;
 }


 protected class SelnorenOsVersionInfo
 {
	 public static string GetVersion()
	 {
		var version = string.Empty;
		// Both values come from the Windows NT CurrentVersion key. A missing key or an exception
		// while reading gives an empty string, and an empty product name leaves the result empty.
		var productName = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
		var csdVersion = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CSDVersion");
		if( productName!="")
		{
			// Example: product name "Windows 10 Pro" with no CSDVersion in a 64-bit process gives
			// "Microsoft Windows 10 Pro (64)".
			version = (productName.StartsWith("Microsoft") ? "" : "Microsoft ") + productName + (csdVersion!= "" ? " " + csdVersion : "");
			version = string.Format("{0} ({1})", version, GetProcessorBitsCount());
		}
		return version;
	 }

	 static string GetProcessorBitsCount()
	 {
		 // Reports the process's pointer size, not the OS: a 32-bit process on 64-bit Windows
		 // returns "32".
		 return IntPtr.Size == 8 ? "64" : "32";
	 }

     static string HKLM_GetString(string path, string key)
     {
       try
        {
           RegistryKey rk = Registry.LocalMachine.OpenSubKey(path);
           if (rk == null) return "";
           return (string)rk.GetValue(key);
        }
        catch { return ""; } 
     }

 }

 }

}
