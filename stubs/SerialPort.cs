// Stand-in for the DataReceived event of System.IO.Ports.SerialPort, which Mono never raises:
// the bytes wait in the port and no event comes. This SerialPort raises its own DataReceived
// from a background thread while the port is open and bytes wait. SpabusSlaveDriver's
// `SerialPort` resolves to this class, a type of its own namespace.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace SerialTunnel
{
	public class SerialPort : System.IO.Ports.SerialPort
	{
		public new event SerialDataReceivedEventHandler DataReceived;

		private SerialDataReceivedEventArgs charsEventArgs = (SerialDataReceivedEventArgs)Activator.CreateInstance(
				typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
				new object[] { SerialData.Chars }, null);

		public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
			: base(portName, baudRate, parity, dataBits, stopBits)
		{
			Thread watcher = new Thread(new ThreadStart(this.watchBytes));
			watcher.IsBackground = true;
			watcher.Start();
		}

		private void watchBytes()
		{
			while(true)
			{
				Thread.Sleep(10);
				try
				{
					if(!this.IsOpen || this.BytesToRead == 0)
					{
						continue;
					}
				}
				catch(Exception)
				{
					// The port was closed while it was being checked.
					continue;
				}
				SerialDataReceivedEventHandler dataReceived = this.DataReceived;
				if(dataReceived != null)
				{
					dataReceived(this, this.charsEventArgs);
				}
			}
		}
	}
}
