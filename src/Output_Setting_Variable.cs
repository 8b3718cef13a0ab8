/*
 * Output, Setting and Variable are three identically shaped data points: an address fixed at
 * construction and a double value with plain get and set, raising no event as Input does.
 */
using System;

namespace SerialTunnel
{
	class Output : IDataPoint
	{
		private uint address;

		/// <summary>
		/// Public field behind Value; writing it directly has the same effect as the setter.
		/// </summary>
		public double currentValue;

		public uint Address
		{
			get{
				return this.address;
			}
		}

		public double Value
		{
			get{
				return this.currentValue;
			}
			set{
				this.currentValue = value;
			}
		}

		public Output(uint address)
		{
			this.address = address;
			this.currentValue = 0;
		}
		
		/// <summary>
		/// The float value is widened to double when stored.
		/// </summary>
		public Output(uint address, float value)
		{
			this.address = address;
			this.currentValue = value;
		}		
	}

	class Setting : IDataPoint
	{
		private uint address;
		public double currentValue;

		public uint Address
		{
			get{
				return this.address;
			}
		}

		public double Value
		{
			get{
				return this.currentValue;
			}
			set{
				this.currentValue = value;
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
	class Variable : IDataPoint
	{
		private uint address;
		public double currentValue;

		public uint Address
		{
			get{
				return this.address;
			}
		}

		public double Value
		{
			get{
				return this.currentValue;
			}
			set{
				this.currentValue = value;
			}
		}

		public Variable(uint address)
		{
			this.address = address;
			this.currentValue = 0;
		}

		/// <summary>
		/// Single is float; the value is widened to double when stored.
		/// </summary>
		public Variable(uint address, Single value)
		{
			this.address = address;
			this.currentValue = value;
		}		
	}
}
