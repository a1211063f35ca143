/*
 * Helpers that start or attach to a top6 process through COM, append timestamped lines to a log in
 * the temp folder, and call ShowWindowAsync from user32.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace NORVARIX
{
	internal static class Util
	{
		[DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
		public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

		public static TopSolid.Application GetTopSolidApplication(XSettings inSettings)
		{
			TopSolid.Application result = null;
			bool noTopProcessRunning = !System.Diagnostics.Process.GetProcesses().ToList().Exists(x => x.ProcessName.StartsWith("top6"));
			if (noTopProcessRunning)
			{
				// The executable is TOPHOME\bin\top plus TOPVERSION without its first character,
				// so a TOPVERSION of "x123" gives top123.exe.
				System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo
				{
					FileName = Path.Combine(inSettings.TOPHOME, "bin", "top" + inSettings.TOPVERSION.Substring(1) + ".exe"),
					Arguments = "-s \"$TOPHOME/l/l/resetlip\"",
					CreateNoWindow = true
				};
				System.Diagnostics.Process.Start(startInfo);
				System.Threading.Thread.Sleep(1000);
			}
			System.Diagnostics.Process process = System.Diagnostics.Process.GetProcesses().ToList().Find(x => x.ProcessName.StartsWith("top6"));
			int memoProcessId = process.Id;
			// Each of up to 15 passes creates the COM object, waits a second, and kills one top6
			// process other than the remembered one; the loop stops on the first pass that finds
			// no such process.
			for (int i = 0; i < 15; i++)
			{
				result = (TopSolid.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("96DAB3E1-B2C2-4F2A-A175-91AA0275A714")));
				System.Threading.Thread.Sleep(1000);
				bool memoProcessExited = !System.Diagnostics.Process.GetProcesses().Any(x => x.Id == memoProcessId);
				if (memoProcessExited)
				{
					// Once the remembered process has exited, the top6 process that activation left
					// running is remembered instead, so that it is not killed as an extra.
					process = System.Diagnostics.Process.GetProcesses().ToList().Find(x => x.ProcessName.StartsWith("top6"));
					memoProcessId = (process == null) ? -1 : process.Id;
				}
				System.Diagnostics.Process extraProcess = System.Diagnostics.Process.GetProcesses().ToList().Find(x => x.ProcessName.StartsWith("top6") && x.Id != memoProcessId);
				if (extraProcess == null)
				{
					break;
				}
				extraProcess.Kill();
				System.Threading.Thread.Sleep(1000);
			}
			// After 15 passes the last created instance is returned, even if an extra process was
			// still found.
			return result;
		}

		public static void Log(string inText)
		{
			string filename = Path.Combine(Path.GetTempPath(), "NORVARIX.log");
			// AppendAllText creates the file if it is missing; each entry is one line stamped down
			// to four fractional-second digits.
			File.AppendAllText(filename, $"{DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss ffff")} - {inText}\r\n");
		}

		/// <summary>
		/// Show commands passed as nCmdShow to ShowWindowAsync.
		/// </summary>
		public static int SW_SHOWNORMAL = 1;

		public static int SW_SHOWMINIMIZED = 2;

		public static int SW_SHOWMAXIMIZED = 3;
	}
}
