using System;

namespace SerialTunnel
{
	class Output
	{
		private uint address;

		public double currentValue;

		public uint Address
		{
			get{
				return this.address;
			}
		}

		public Output(uint address)
		{
			this.address = address;
			this.currentValue = 0;
		}
		
		/// <summary>
		/// The value widens from float to double, so the stored double can differ from the decimal
		/// written in source.
		/// </summary>
		public Output(uint address, float value)
		{
			this.address = address;
			this.currentValue = value;
		}		
	}

	class Setting
	{
		private uint address;
		public double currentValue;

		public uint Address
		{
			get{
				return this.address;
			}
		}

		public Setting(uint address)
		{
			this.address = address;
			this.currentValue = 0;
		}

		public Setting(uint address, float value)
		{
			this.address = address;
			this.currentValue = value;
		}		
	}

	/// <summary>
	/// Summary description for SpabusVariable.
	/// </summary>
	class Variable
	{
		private uint address;
		public double currentValue;

		public uint Address
		{
			get{
				return this.address;
			}
		}

		public Variable(uint address)
		{
			this.address = address;
			this.currentValue = 0;
		}

		public Variable(uint address, Single value)
		{
			this.address = address;
			this.currentValue = value;
		}		
	}
}
