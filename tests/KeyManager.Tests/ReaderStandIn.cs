/*
 * Starts a bash script as a child process, waits for its first output line to announce readiness,
 * then copies each later line into Output on a background thread while Type writes commands to its
 * input; Dispose sends quit and kills the process if it is still running after three seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace KeyManager.Tests
{
	/// <summary>
	/// Starts the key reader stand-in (stubs/KeyReader) on /dev/ttyUSB&lt;n&gt; and types commands
	/// to it. The test process runs with the stand-in's library in LD_PRELOAD, as .ci/run sets it.
	/// </summary>
	sealed class ReaderStandIn : IDisposable
	{
		static int next = 40;
		readonly Process process;

		public ReaderStandIn()
		{
			// Interlocked.Increment gives each instance its own number, the first being 41, so no
			// two instances share a port.
			var n = Interlocked.Increment(ref next);
			Port = "/dev/ttyUSB" + n;
			var script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/KeyReader/start-reader.sh"));
			process = Process.Start(new ProcessStartInfo("bash", $"\"{script}\" {n}")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true
			});
			var ready = process.StandardOutput.ReadLine();
			if (ready == null || !ready.StartsWith("reader ready")) throw new InvalidOperationException("The reader stand-in did not start.");
			new Thread(() =>
			{
				string line;
				while ((line = process.StandardOutput.ReadLine()) != null) lock (Output) Output.Add(line);
			}) { IsBackground = true }.Start();
		}

		public string Port { get; }
		/// <summary>
		/// Output is filled from the reading thread, so code that reads it should lock on it as
		/// that thread does.
		/// </summary>
		public System.Collections.Generic.List<string> Output { get; } = new System.Collections.Generic.List<string>();

		public void Type(string command)
		{
			process.StandardInput.WriteLine(command);
			process.StandardInput.Flush();
		}

		public void Dispose()
		{
			Type("quit");
			if (!process.WaitForExit(3000)) process.Kill();
			process.Dispose();
		}
	}
}
