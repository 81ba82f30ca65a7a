using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	/// <summary>
	/// Outcome of one run of a 1C program or console utility.
	/// </summary>
	internal class OneCProcessResult
	{
		public int ExitCode { get; set; }

		/// <summary>The time limit ran out and the process was killed.</summary>
		public bool TimedOut { get; set; }

		/// <summary>The run was canceled (scenario canceled or Kill called) and the process was killed.</summary>
		public bool Canceled { get; set; }

		public TimeSpan Duration { get; set; }

		public string StdOut { get; set; }
		public string StdErr { get; set; }
	}
}
