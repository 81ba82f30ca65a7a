/*
 * Finds what holds the files of a file infobase folder and releases them. GetLocalHolders opens a
 * Restart Manager session, registers the files directly in the folder, lists the processes using
 * them, and ends the session once it has started. GetOpenNetworkFiles lists the files under a path
 * that are opened over the network. CloseNetworkFile takes the ids from that list, and KillProcess
 * takes a process id such as the ones GetLocalHolders returns. The public calls keep no shared
 * state and report a failure as text or a false result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Who holds a file infobase: processes of this machine (Windows Restart Manager) and files
	/// opened over the network (NetFileEnum); closing such files and killing processes.
	/// Where these Windows calls are missing, the query returns its error text.
	/// </summary>
	internal static class OneCFileInfobaseUsers
	{
		/// <summary>
		/// KillProcess waits this long after killing a process and returns null even if the process
		/// is still running when the wait ends.
		/// </summary>
		private const int KILL_WAIT_MS = 10000;
		/// <summary>
		/// RmGetList returns this code when the array is too small, and it then sets needed to the
		/// required count.
		/// </summary>
		private const int ERROR_MORE_DATA = 234;
		/// <summary>
		/// NetFileClose returns this code when the id is no longer open, and CloseNetworkFile does
		/// not treat it as an error.
		/// </summary>
		private const int NERR_FILE_ID_NOT_FOUND = 2314;
		/// <summary>
		/// With this value NetFileEnum allocates as much as it needs, so one call returns every
		/// entry.
		/// </summary>
		private const int MAX_PREFERRED_LENGTH = -1;

		public static bool IsAdministrator()
		{
			try
			{
				using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
				{
					return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
				}
			}
			catch (Exception)
			{
				// If the identity can't be read, the caller is treated as not being an
				// administrator.
				return false;
			}
		}

		/// <summary>Processes of this machine that hold files of the infobase folder.</summary>
		public static List<OneCFileHolder> GetLocalHolders(string folder, out string error)
		{
			error = null;
			var holders = new List<OneCFileHolder>();
			uint session;
			try
			{
				// The buffer has room for the session key string and its terminator.
				int rc = RmStartSession(out session, 0, new StringBuilder(33));
				if (rc != 0)
				{
					error = new Win32Exception(rc).Message;
					return holders;
				}
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return holders;
			}
			try
			{
				// Only files directly in the folder are checked, not files in subfolders.
				string[] files = Directory.GetFiles(folder);
				int rc = RmRegisterResources(session, (uint)files.Length, files, 0, null, 0, null);
				uint needed, count = 0, reasons = 0;
				RM_PROCESS_INFO[] found = null;
				// The first call passes count 0 and a null array to learn the size. For example,
				// with 3 holders it returns 234 and needed 3, so the second call fills an array of
				// 3. With no holders the first call returns 0 and count 0.
				while (rc == 0)
				{
					rc = RmGetList(session, out needed, ref count, found, ref reasons);
					if (rc != ERROR_MORE_DATA)
						break;
					// The list grew between the calls: ask again with room for it.
					found = new RM_PROCESS_INFO[needed];
					count = needed;
					rc = 0;
				}
				if (rc != 0)
				{
					error = new Win32Exception(rc).Message;
					return holders;
				}
				// RmGetList sets count to the number of entries it filled.
				for (int i = 0; i < count; i++)
				{
					holders.Add(new OneCFileHolder { ProcessId = found[i].Process.dwProcessId, Name = GetProcessName(found[i]) });
				}
			}
			catch (Exception ex)
			{
				error = ex.Message;
			}
			finally
			{
				// The session is released even when registering or listing throws.
				RmEndSession(session);
			}
			return holders;
		}

		/// <summary>Files under the local path that are opened over the network.</summary>
		public static List<OneCOpenFile> GetOpenNetworkFiles(string localPath, out string error)
		{
			error = null;
			var files = new List<OneCOpenFile>();
			IntPtr buffer = IntPtr.Zero;
			try
			{
				int read, total;
				// Level 3 gives FILE_INFO_3 entries, and basepath limits them to paths under
				// localPath. A null server name means this machine.
				int rc = NetFileEnum(null, localPath, null, 3, out buffer, MAX_PREFERRED_LENGTH, out read, out total, IntPtr.Zero);
				if (rc != 0)
				{
					error = new Win32Exception(rc).Message;
					return files;
				}
				int size = Marshal.SizeOf(typeof(FILE_INFO_3));
				for (int i = 0; i < read; i++)
				{
					// The entries lie back to back, so entry i starts at buffer plus i times the
					// entry size.
					var info = (FILE_INFO_3)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(FILE_INFO_3));
					files.Add(new OneCOpenFile { FileId = info.fi3_id, Path = info.fi3_pathname, UserName = info.fi3_username, Locks = info.fi3_num_locks });
				}
			}
			catch (Exception ex)
			{
				error = ex.Message;
			}
			finally
			{
				// The buffer is freed only after all its entries have been read.
				if (buffer != IntPtr.Zero)
					NetApiBufferFree(buffer);
			}
			return files;
		}

		/// <summary>False with no error when the file was closed already.</summary>
		public static bool CloseNetworkFile(int fileId, out string error)
		{
			error = null;
			try
			{
				int rc = NetFileClose(null, fileId);
				if (rc != 0 && rc != NERR_FILE_ID_NOT_FOUND)
					error = new Win32Exception(rc).Message;
				// The result is true only when this call actually closed the file.
				return rc == 0;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return false;
			}
		}

		/// <summary>Kills the process and waits for it to end; the error text, or null.</summary>
		public static string KillProcess(int processId)
		{
			try
			{
				using (Process process = Process.GetProcessById(processId))
				{
					process.Kill();
					process.WaitForExit(KILL_WAIT_MS);
				}
				return null;
			}
			catch (ArgumentException)
			{
				return null;   /* the process has ended already */
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		private static string GetProcessName(RM_PROCESS_INFO info)
		{
			try
			{
				// If the process has ended or can't be opened, the name comes from Restart Manager
				// instead.
				using (Process process = Process.GetProcessById(info.Process.dwProcessId))
				{
					return process.ProcessName;
				}
			}
			catch (Exception)
			{
				return info.strAppName;
			}
		}

		#region Windows API

		[StructLayout(LayoutKind.Sequential)]
		private struct RM_UNIQUE_PROCESS
		{
			public int dwProcessId;
			public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
		}

		/// <summary>
		/// The field order and the fixed string sizes must match the native layout that RmGetList
		/// fills.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct RM_PROCESS_INFO
		{
			public RM_UNIQUE_PROCESS Process;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string strAppName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
			public string strServiceShortName;
			public int ApplicationType;
			public uint AppStatus;
			public uint TSSessionId;
			[MarshalAs(UnmanagedType.Bool)]
			public bool bRestartable;
		}

		/// <summary>
		/// The string fields are read from pointers into the buffer that NetFileEnum returns.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct FILE_INFO_3
		{
			public int fi3_id;
			public int fi3_permissions;
			public int fi3_num_locks;
			public string fi3_pathname;
			public string fi3_username;
		}

		[DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
		private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, StringBuilder strSessionKey);

		[DllImport("rstrtmgr.dll")]
		private static extern int RmEndSession(uint pSessionHandle);

		[DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
		private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames,
			uint nApplications, RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

		/// <summary>
		/// [In, Out] makes the filled entries get copied back into the managed array.
		/// </summary>
		[DllImport("rstrtmgr.dll")]
		private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo,
			[In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		private static extern int NetFileEnum(string servername, string basepath, string username, int level,
			out IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, IntPtr resume_handle);

		[DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
		private static extern int NetFileClose(string servername, int fileid);

		[DllImport("netapi32.dll")]
		private static extern int NetApiBufferFree(IntPtr buffer);

		#endregion
	}
}
