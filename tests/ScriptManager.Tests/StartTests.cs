using System.Globalization;
using System.Threading;
using ScriptManager.Helpers;
using ScriptManagerServer;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>MainForm's first steps: the interface language read from (and stored on) the server.</summary>
	[Collection("GUI against the server")]
	public class StartTests
	{
		[Fact]
		public void FirstStartStoresTheLanguageItRunsIn()
		{
			CultureInfo before = Thread.CurrentThread.CurrentUICulture;
			try
			{
				string error = "";
				Assert.True(Program.SetCurrentUILanguage(ref error), error);
				LanguageCode stored = Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage();
				Assert.NotEqual(LanguageCode.Unknown, stored);
				Assert.Equal(stored == LanguageCode.Russian ? "ru-RU" : "en-US", Thread.CurrentThread.CurrentUICulture.Name);
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = before;
			}
		}
	}
}
