using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace InstallerClass
{
	public class CustomInstallerTests
	{
		private string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

		// Writes a companion setup that sleeps a second, then writes its arguments to a file.
		private string WriteSetup()
		{
			string script = Path.Combine(dir, "setup.sh");
			File.WriteAllText(script, "#!/bin/sh\nsleep 1\necho \"$@\" > \"" + dir + "/args\"\n");
			Process.Start("chmod", "+x " + script).WaitForExit();
			return script;
		}

		// Does the host's part: fill Context.Parameters, then Install and Commit on one state.
		private void RunInstaller(string st, string yt)
		{
			CustomInstaller installer = new CustomInstaller();
			installer.Context = new InstallContext();
			installer.Context.Parameters["ST"] = st;
			installer.Context.Parameters["YT"] = yt;
			Hashtable state = new Hashtable();
			installer.Install(state);
			installer.Commit(state);
		}

		[Fact]
		public void StOneStartsTheSetupSilentlyAndWaits()
		{
			RunInstaller("1", WriteSetup());
			Assert.Equal("/S", File.ReadAllText(Path.Combine(dir, "args")).Trim());
		}

		[Fact]
		public void OtherStSkipsTheSetup()
		{
			RunInstaller("true", WriteSetup());
			Assert.False(File.Exists(Path.Combine(dir, "args")));
		}

		[Fact]
		public void MissingSetupIsSwallowed()
		{
			RunInstaller("1", Path.Combine(dir, "no-such-file"));
		}
	}
}
