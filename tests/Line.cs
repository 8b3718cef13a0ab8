using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialTunnel.Tests
{
	/// <summary>
	/// A pseudo-terminal pair made with socat: the program's end at a path that
	/// SerialPort.GetPortNames() lists, and the master's end for the tests.
	/// </summary>
	public class LinePair : IDisposable
	{
		public const string ProgramEnd = "/dev/ttyUSB8";
		public const string MasterEnd = "/tmp/serialtunnel-test-master";
		private Process socat;

		public LinePair()
		{
			ProcessStartInfo start = new ProcessStartInfo("socat", "PTY,link=" + ProgramEnd + ",raw,echo=0 PTY,link=" + MasterEnd + ",raw,echo=0");
			start.UseShellExecute = false;
			this.socat = Process.Start(start);
			for (int i = 0; i < 100 && !(File.Exists(ProgramEnd) && File.Exists(MasterEnd)); i++)
			{
				Thread.Sleep(50);
			}
		}

		public void Dispose()
		{
			this.socat.Kill();
			this.socat.WaitForExit();
			// Killed, socat leaves its links behind.
			File.Delete(ProgramEnd);
			File.Delete(MasterEnd);
		}
	}

	[CollectionDefinition("line")]
	public class LineCollection : ICollectionFixture<LinePair>
	{
	}

	/// <summary>
	/// The SPA-bus master's end of the line.
	/// </summary>
	public class Master : IDisposable
	{
		private System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(LinePair.MasterEnd);

		public Master()
		{
			this.port.Open();
		}

		public void Send(string text)
		{
			this.port.Write(text);
		}

		/// <summary>
		/// What arrives until a line ends in CR LF or the time runs out; pump runs while waiting.
		/// </summary>
		public string Receive(int milliseconds, Action pump = null)
		{
			string text = "";
			Stopwatch clock = Stopwatch.StartNew();
			while (!text.EndsWith("\r\n") && clock.ElapsedMilliseconds < milliseconds)
			{
				if (this.port.BytesToRead > 0)
				{
					text += this.port.ReadExisting();
				}
				pump?.Invoke();
				Thread.Sleep(10);
			}
			return text;
		}

		public string Ask(string frame, Action pump = null)
		{
			this.Send(frame + "\r");
			return this.Receive(3000, pump);
		}

		public void Dispose()
		{
			this.port.Close();
		}
	}
}
