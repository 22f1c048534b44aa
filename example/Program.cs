using System;
using System.Collections;
using System.Configuration.Install;

namespace InstallerClass
{
	public class Program
	{
		public static void Main(string[] args)
		{
			CustomInstaller installer = new CustomInstaller();
			installer.Context = new InstallContext();
			// Mono's InstallContext keeps the '/' in each key and turns "1" into "true", so the host fills Parameters itself.
			foreach (string arg in args)
			{
				string[] pair = arg.TrimStart('/').Split(new char[] {'='}, 2);
				installer.Context.Parameters[pair[0]] = pair.Length > 1 ? pair[1] : "";
			}
			Hashtable state = new Hashtable();
			installer.Install(state);
			installer.Commit(state);
			Console.WriteLine("The installation was committed.");
		}
	}
}
