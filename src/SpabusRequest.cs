/*
 * Holds the fields of one parsed request frame; SpabusSlaveDriver fills a single instance field by
 * field as characters arrive and reads it to build the reply.
 */
using System.Collections;

namespace SerialTunnel
{
	/// <summary>
	/// Summary description for SpabusRequest.
	/// </summary>
	public class SpabusRequest
	{
		public enum DataRange
		{
			/// <summary>
			/// Stored in firstData and lastData when the frame names no data address, meaning every
			/// point of the channel.
			/// </summary>
			AllData = -1
		}
		
		public uint slaveId;
		public char messageType;
		public uint firstChannel;
		public uint lastChannel;
		public char dataType;
		public int firstData;
		public int lastData;
		public ArrayList dataItems = new ArrayList();
		public char[] checkSum = new char[2];

		public SpabusRequest(
			uint SlaveId, 
			char MessageType, 
			uint FirstChannel, 
			uint LastChannel, 
			char DataType, 
			int FirstData, 
			int LastData, 
			object[] DataItems)
		{
			this.slaveId = SlaveId;
			this.messageType = MessageType;
			this.firstChannel = FirstChannel;
			this.lastChannel = LastChannel;
			this.dataType = DataType;
			this.firstData = FirstData;
			this.lastData = LastData;
			foreach(object d in DataItems)
			{
				this.dataItems.Add(d);
			}
		}		
	}
}
