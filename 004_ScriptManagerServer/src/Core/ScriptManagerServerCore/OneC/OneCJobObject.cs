// Stand-in for a Windows job object (CreateJobObject / AssignProcessToJobObject / TerminateJobObject with
// kill-on-close), which can't be had here. It does what is possible without one: it keeps the processes
// assigned to it, and Terminate or Dispose kills each of them that still runs together with the descendants
// it can see (read from /proc where there is one; elsewhere only the process itself). A process is not bound
// to the service's lifetime: if the service dies, it keeps running.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	internal class OneCJobObject : IDisposable
	{
		readonly List<Process> _processes = new List<Process>();

		/// <summary>Why the last Assign failed.</summary>
		public string Error { get; private set; }

		public static OneCJobObject Create()
		{
			return new OneCJobObject();
		}

		/// <summary>A process that has already ended needs no binding.</summary>
		public bool Assign(Process process)
		{
			try
			{
				if (!process.HasExited)
				{
					lock (_processes)
					{
						_processes.Add(process);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Error = ex.Message;
				return false;
			}
		}

		/// <summary>Kills the assigned processes that still run and their descendants.</summary>
		public void Terminate()
		{
			List<Process> processes;
			lock (_processes)
			{
				processes = new List<Process>(_processes);
			}
			foreach (Process process in processes)
			{
				try
				{
					// An exited process is skipped: its id may already belong to another process.
					if (process.HasExited)
						continue;
					foreach (int id in GetTree(process.Id))
					{
						Kill(id);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>Closing the job kills what is left in it, as kill-on-close does.</summary>
		public void Dispose()
		{
			Terminate();
			lock (_processes)
			{
				_processes.Clear();
			}
		}

		/// <summary>The process first, then its descendants, so it can start no new ones meanwhile.</summary>
		static List<int> GetTree(int rootId)
		{
			var tree = new List<int> { rootId };
			if (!Directory.Exists("/proc"))
				return tree;
			var parents = new Dictionary<int, int>();
			foreach (string dir in Directory.GetDirectories("/proc"))
			{
				int id;
				if (!int.TryParse(Path.GetFileName(dir), out id))
					continue;
				try
				{
					// "pid (name) state ppid ...": the name may hold spaces and brackets, so fields
					// are counted after its last ')'.
					string stat = File.ReadAllText(Path.Combine(dir, "stat"));
					string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
					parents[id] = int.Parse(fields[1]);
				}
				catch (Exception)
				{
				}
			}
			for (int i = 0; i < tree.Count; i++)
			{
				foreach (KeyValuePair<int, int> pair in parents)
				{
					if (pair.Value == tree[i] && !tree.Contains(pair.Key))
						tree.Add(pair.Key);
				}
			}
			return tree;
		}

		static void Kill(int id)
		{
			try
			{
				using (Process process = Process.GetProcessById(id))
				{
					process.Kill();
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
