/*
 * Exceptions for rac and ras failures. The two subclasses add nothing beyond the message, so a
 * catch for RacException also takes both of them.
 */
using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
	internal class RacException : Exception
	{
		public RacException(string message) : base(message)
		{
		}
	}

	internal class RacAuthException : RacException
	{
		public RacAuthException(string message) : base(message)
		{
		}
	}

	internal class RacArgumentException : RacException
	{
		public RacArgumentException(string message) : base(message)
		{
		}
	}
}
