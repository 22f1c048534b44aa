using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;

namespace InstallerClass
{
	/// <summary>
	/// Summary description for Installer1.
	/// </summary>
	[RunInstaller(true)]
	public class CustomInstaller:Installer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		[DllImport("mscoree.dll")]
		static extern int GetCORSystemDirectory([MarshalAs(UnmanagedType.LPWStr)] StringBuilder pbuffer, int cchBuffer, ref int dwlength);


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		public CustomInstaller()
		{
			// This call is required by the Component Designer.
			InitializeComponent();
		}

		//getting the framework installation directory
		private String getFrameworkInstallDirectory()
		{
			StringBuilder sb = new StringBuilder(1024);
			int length = 0;
			//the return value is a HRESULT, which we don't care about
			GetCORSystemDirectory(sb,sb.Capacity, ref length );
			return sb.ToString();
		}

		public override void Commit(IDictionary savedState)
		{
			//first call the parent method
			base.Commit(savedState);
			return;
		}

		public override void Install(IDictionary stateSaver)
		{
			//call the parent
			base.Install (stateSaver);
			// Any failure here, such as a missing or bad path or a failed start, is swallowed so
			// the main installation still completes.
			try 
			{
				// Context.Parameters gives null for a key the installer did not pass.
				string yt_args = Context.Parameters["Args"];
				string yt_path= Context.Parameters["YT"];
				string st_flag = Context.Parameters["ST"];

				// Only the exact string "1" launches the program; a missing or different flag
				// skips it.
				if ("1".Equals(st_flag))
				{

					//start YTgui 
					ProcessStartInfo processInfo = new ProcessStartInfo(yt_path);
					// "/S" asks the companion setup to run silently.
					processInfo.Arguments = "/S";
					processInfo.UseShellExecute = true;
					// Start the process with the info we specified.
					Process install = Process.Start(processInfo);
					
					// The installer blocks here until the companion setup exits.
					install.WaitForExit();
					install.Dispose();
				}
				
			} 
			catch (Exception)
			{
			}
		}

	}
}
