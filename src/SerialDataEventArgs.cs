/*
 * Carries the text of one received or transmitted serial chunk to the DataReceived and
 * DataTransmitted handlers of SpabusSlaveDriver.
 */
using System;

namespace SerialTunnel
{
	/// <summary>
	/// Summary description for SerialDataEventArg.
	/// </summary>
	public class SerialDataEventArgs : EventArgs
	{
		private string receivedData;

		public string ReceivedData
		{
			get
			{
				return receivedData;
			}
		}

		public SerialDataEventArgs(string data)
		{
			this.receivedData = data;
		}
	}
}
