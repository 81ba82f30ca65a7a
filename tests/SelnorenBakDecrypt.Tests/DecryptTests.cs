/*
 * Runs the decrypt program as a separate mono process on files made by the openssl command line,
 * then checks its exit code, console output and the files it leaves. xUnit creates a new instance
 * for each test, so each test gets its own temp folder with an in/sub tree from the constructor,
 * and Dispose deletes it. The program's path is resolved from the build folder of this test's
 * configuration.
 */
using System;
using System.Diagnostics;
using System.IO;
using Selnoren.Tests;
using Xunit;

namespace SelnorenBakDecrypt.Tests
{
	public class DecryptTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "bakdecrypt-" + Guid.NewGuid().ToString("N"));
		private readonly string _exe = ProgramRunner.ExePath("006_SelnorenBakDecrypt", "SelnorenBakDecrypt.exe");

		public DecryptTests()
		{
			Directory.CreateDirectory(Path.Combine(_dir, "in", "sub"));
		}

		public void Dispose()
		{
			Directory.Delete(_dir, true);
		}

		// The file is made by OpenSSL itself with the parameters the usage text names.
		private string OpenSslEncrypt(string relative, string content, string password)
		{
			// plain.tmp is overwritten on each call and stays outside the in folder the program
			// reads.
			string plain = Path.Combine(_dir, "plain.tmp");
			File.WriteAllText(plain, content);
			string target = Path.Combine(_dir, "in", relative);
			var info = new ProcessStartInfo("openssl",
				"enc -aes-256-cbc -pbkdf2 -iter 100000 -md sha256 -salt -in \"" + plain + "\" -out \"" + target + "\" -pass pass:" + password)
			{ UseShellExecute = false };
			using (Process p = Process.Start(info))
			{
				p.WaitForExit();
				// A failed openssl run fails the test here instead of showing up later as a
				// decrypt error.
				Assert.Equal(0, p.ExitCode);
			}
			return target;
		}

		[Fact]
		public void DecryptsAnOpenSslFile()
		{
			string source = OpenSslEncrypt("db.bak.enc", "TAPE backup body", "secret");
			string output;
			int code = ProgramRunner.Run(_exe, "-in \"" + source + "\" -p secret -lang en", out output);
			Assert.True(code == 0, output);
			// The result goes beside the source, with .enc removed from the name.
			Assert.Equal("TAPE backup body", File.ReadAllText(Path.Combine(_dir, "in", "db.bak")));
		}

		[Fact]
		public void DeleteKeepsTheSourceWhenTheResultIsNoSqlBackup()
		{
			string source = OpenSslEncrypt("db.bak.enc", "not a backup", "secret");
			string output;
			ProgramRunner.Run(_exe, "-in \"" + source + "\" -p secret -delete -lang en", out output);
			// The exit code is not asserted here, only the warning and that the source survives
			// -delete.
			Assert.Contains("WARNING", output);
			Assert.True(File.Exists(source), output);
		}

		[Fact]
		public void RefusesAWrongPassword()
		{
			string source = OpenSslEncrypt("db.bak.enc", new string('x', 1000), "secret");
			string output;
			int code = ProgramRunner.Run(_exe, "-in \"" + source + "\" -p wrong -lang en", out output);
			Assert.Equal(1, code);
			Assert.Contains("wrong password", output);
			// A failed decrypt must leave no partial output file behind.
			Assert.False(File.Exists(Path.Combine(_dir, "in", "db.bak")));
		}

		[Fact]
		public void KeepsTheFolderStructureUnderTheOutputFolder()
		{
			OpenSslEncrypt(Path.Combine("sub", "log.trn.enc"), "TAPE log", "secret");
			string output;
			string outFolder = Path.Combine(_dir, "out");
			// -r walks the whole in folder, and the output must mirror its sub folder under out.
			int code = ProgramRunner.Run(_exe, "-in \"" + Path.Combine(_dir, "in") + "\" -r -out \"" + outFolder + "\" -p secret -lang en", out output);
			Assert.True(code == 0, output);
			Assert.Equal("TAPE log", File.ReadAllText(Path.Combine(outFolder, "sub", "log.trn")));
		}

		[Fact]
		public void RejectsAFileWithoutTheFormatHeader()
		{
			// A plain text file with an .enc name, written directly and not made by openssl.
			File.WriteAllText(Path.Combine(_dir, "in", "plain.bak.enc"), "not encrypted at all");
			string output;
			int code = ProgramRunner.Run(_exe, "-in \"" + Path.Combine(_dir, "in", "plain.bak.enc") + "\" -p secret -lang en", out output);
			Assert.Equal(1, code);
			Assert.Contains("not an encrypted file", output);
		}
	}
}
