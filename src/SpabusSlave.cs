/*
 * One emulated slave: an Id and its list of SpabusChannel objects.
 */
using System.Collections;

namespace SerialTunnel
{
	/// <summary>
	/// Summary description for SpabusSlave.
	/// </summary>
	public class SpabusSlave
	{
		private int id;
		public ArrayList channels;

		public int Id
		{
			get
			{
				return id;
			}
		}

		public SpabusSlave(int id)
		{
			this.id = id;
			this.channels = new ArrayList();
		}

		/// <summary>
		/// Returns true and adds nothing when a channel with this number exists; otherwise adds an
		/// empty channel and returns false.
		/// </summary>
		public bool addChannel(int newChannelNumber)
		{
			foreach(SpabusChannel c in this.channels)
			{
				if(newChannelNumber == c.Number)
				{
					return true;
				}
			}
			this.channels.Add(new SpabusChannel(newChannelNumber));
			return false;
		}
	}
}
