/*
 * Writes a crash report for an exception to a text file and can post that file to a remote
 * endpoint. Each instance fixes one directory and one file name when it is built. LogError writes
 * sections on the application, the environment, the exception and the loaded modules, and returns
 * the file's path. When asked, it passes the file to SendToServer, which reads it back,
 * form-encodes it with its name and posts it through HttpPost.
 */
namespace ScriptManagerServer.Core
{
	using System;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using System.Net;
	using System.Reflection;
	using System.Text;

	/// <summary>
	/// Writing crash log and sending its to server
	/// </summary>
	internal sealed class ErrorReporter
	{
		private static readonly string _PostURI = "http://crash-reports.example/?q=soft_crash";

		private string _logPath;
		private string _logFileName;

		/// <summary>
		/// Joins the directory and file name that both constructors set through FormLogPath before
		/// anything else can run.
		/// </summary>
		public string LogFullPath { get { return Path.Combine(_logPath, _logFileName); } }

		/// <summary>
		/// Default constructor
		/// </summary>
		public ErrorReporter()
		{
			// Sets both the directory and a timestamped file name; the other constructor then
			// replaces the directory with the given one.
			FormLogPath();

			bool isLogDirExists = Directory.Exists(_logPath);
			if (!isLogDirExists)
				Directory.CreateDirectory(_logPath);

			Directory.CreateDirectory(_logPath);
		}

		public ErrorReporter(string logPath)
		{
			FormLogPath();
			_logPath = logPath;

			if (!Directory.Exists(_logPath))
				Directory.CreateDirectory(_logPath);
		}

		public string LogError(Exception exception, bool needSendToServer = false)
		{
			Assembly entryAssembly = Assembly.GetEntryAssembly();
			Process currentProcess = Process.GetCurrentProcess();

			// Opening the writer on the path truncates any existing file, so repeated calls on one
			// instance replace the report. The using block closes the file before SendToServer
			// reads it back.
			using (StreamWriter sw = new StreamWriter(LogFullPath))
			{
				sw.WriteLine(new string('=', 78));
				sw.WriteLine("{0}", entryAssembly.FullName);
				sw.WriteLine(new string('-', 78));
				sw.WriteLine("Application Information");
				sw.WriteLine(new string('-', 78));
				sw.WriteLine("Program      : {0}", entryAssembly.Location);
				sw.WriteLine("Time         : {0}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
				sw.WriteLine("User         : {0}", Environment.UserName);
				sw.WriteLine("Computer     : {0}", Environment.MachineName);
				sw.WriteLine("OS           : {0}", Environment.OSVersion);
				sw.WriteLine("Culture      : {0}", CultureInfo.CurrentCulture.Name);
				sw.WriteLine("Processors   : {0}", Environment.ProcessorCount);
				sw.WriteLine("Working Set  : {0}", Environment.WorkingSet);
				sw.WriteLine("Framework    : {0}", Environment.Version);
				// The span from process start to now, in TimeSpan text form, e.g.
				// 01:02:03.4567890.
				sw.WriteLine("Run Time     : {0}",
									(DateTime.Now - Process.GetCurrentProcess().StartTime).ToString());
				sw.WriteLine(new string('-', 78));
				sw.WriteLine("Exception Information");
				sw.WriteLine(new string('-', 78));
				sw.WriteLine("Source       : {0}", exception.Source);
				sw.WriteLine("Method       : {0}", exception.TargetSite.Name);
				sw.WriteLine("Type         : {0}", exception.GetType());
				// GetExceptionStack puts the message of this exception and of each inner exception
				// on separate lines.
				sw.WriteLine("Error        : {0}", GetExceptionStack(exception));
				sw.WriteLine("Stack Trace  : {0}", exception.StackTrace.Trim());
				sw.WriteLine(new string('-', 78));
				sw.WriteLine("Loaded Modules");
				sw.WriteLine(new string('-', 78));
				foreach (ProcessModule module in currentProcess.Modules)
				{
					// The catch sits inside the loop, so a module whose file or version data
					// cannot be read gets a not-found line or is skipped without ending the
					// report.
					try
					{
						sw.WriteLine("{0} | {1} | {2}", module.FileName,
							module.FileVersionInfo.FileVersion, module.ModuleMemorySize);
					}
					catch (FileNotFoundException)
					{
						sw.WriteLine("File Not Found: {0}", module);
					}
					catch (Exception)
					{
						//ignore if it is inaccessible
					}
				}
				sw.WriteLine(new string('-', 78));
				sw.WriteLine(_logFileName);
				sw.WriteLine(new string('=', 78));
			}

			if (needSendToServer)
				SendToServer(LogFullPath);

			return LogFullPath;
		}

		#region Helpers
		private void FormLogPath()
		{
			// Gives LocalApplicationData\Privador\ScriptManager.
			_logPath = Path.Combine(Path.Combine(Environment.GetFolderPath(
									Environment.SpecialFolder.LocalApplicationData), "Privador"), "ScriptManager");

			// On a 64-bit OS whose major version is above 5, any part of the path equal to the
			// System folder is swapped for the SystemX86 folder. Replace leaves a path that does
			// not contain it unchanged.
			if (Environment.Is64BitOperatingSystem && Environment.OSVersion.Version.Major > 5)
			{
				string system32DirPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
				string syswow64DirPath = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
				//replace system32 to syswow64
				_logPath = _logPath.Replace(system32DirPath, syswow64DirPath);
			}

			// The name has the form MACHINE_USER_yyyy-MM-dd_HH.mm.ss.ffff.txt, down to
			// ten-thousandths of a second, so instances built at different moments write different
			// files.
			_logFileName = DateTime.Now.ToString("yyyy-MM-dd_HH.mm.ss.ffff") + ".txt";
			_logFileName = Environment.MachineName + "_" + Environment.UserName + "_" + _logFileName;
		}

		private string GetExceptionStack(Exception e)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(e.Message);
			// Walks InnerException until null and adds each message on a new line; one wrapped
			// inner exception gives two lines.
			while (e.InnerException != null)
			{
				e = e.InnerException;
				sb.Append(Environment.NewLine);
				sb.Append(e.Message);
			}

			return sb.ToString();
		}

		private static void SendToServer(string fileNameToSend)
		{
			string postData = FormPostData(fileNameToSend);
			// The response text returned by HttpPost is discarded.
			HttpPost(_PostURI, postData);
		}

		private static string FormPostData(string fileNameToSend)
		{
			string data;
			using (StreamReader sr = File.OpenText(fileNameToSend))
			{
				data = sr.ReadToEnd();
			}

			string fileName = Path.GetFileName(fileNameToSend);
			// Percent-encoding both values yields valid form-urlencoded text that is pure ASCII,
			// which the ASCII encoding in HttpPost relies on.
			string postData = "filename=" + Uri.EscapeDataString(fileName) + "&data=" + Uri.EscapeDataString(data);

			return postData;
		}

		private static string HttpPost(string uri, string parameters)
		{
			WebRequest webRequest = WebRequest.Create(uri);
			webRequest.ContentType = "application/x-www-form-urlencoded";
			webRequest.Method = "POST";
			byte[] bytes = Encoding.ASCII.GetBytes(parameters);
			Stream os = null;
			try
			{ // send the Post
				webRequest.ContentLength = bytes.Length; //Count bytes to send
				os = webRequest.GetRequestStream();
				os.Write(bytes, 0, bytes.Length);         //Send it
			}
			catch (WebException) { }
			finally
			{
				if (os != null)
				{
					os.Close();
				}
			}

			// A WebException while reading the response is printed to the console and the method
			// returns null. For protocol errors, the HTTP status code and description are printed
			// too.
			try
			{ // get the response
				WebResponse webResponse = webRequest.GetResponse();
				if (webResponse.GetResponseStream() == null)
					return null;

				StreamReader sr = new StreamReader(webResponse.GetResponseStream());
				return sr.ReadToEnd().Trim();
			}
			catch (WebException wex)
			{
				Console.WriteLine("Exception Message :" + wex.Message);
				if (wex.Status == WebExceptionStatus.ProtocolError)
				{
					Console.WriteLine("Status Code : {0}", ((HttpWebResponse)wex.Response).StatusCode);
					Console.WriteLine("Status Description : {0}", ((HttpWebResponse)wex.Response).StatusDescription);
				}
			}

			return null;
		}
		#endregion
	}
}
