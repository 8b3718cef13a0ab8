/*
 * Holds one input point: a fixed address, a value whose setter raises InputChanged, and the range,
 * precision and timing that SpabusSlaveDriver.autoSim and its read replies use.
 */
using System;

namespace SerialTunnel
{
	/// <summary>
	/// Summary description for Input.
	/// </summary>
	public class Input : IDataPoint
	{		
		private uint address;
		private double currentValue;

		public uint Address
		{
			get
			{
				return this.address;
			}
		}

		public double Value
		{
			get
			{
				return this.currentValue;
			}
			set
			{
				// The value is stored before handlers run, so they read the new one; the event
				// fires even when the value does not change.
				this.currentValue = value;
				// Copy to a temporary variable to be thread-safe.
				InputChangedEventHandler inputChangedEventHandler = this.InputChanged;
				if(inputChangedEventHandler != null)
				{
					inputChangedEventHandler(this, new EventArgs());
				}
			}
		}

		public double minValue;
		public double maxValue = 100;
		/// <summary>
		/// Number of optional fraction digits shown when a read reply formats this input.
		/// </summary>
		public uint decPoints;
		public uint autoSimPeriod = 1;
		public uint autoSimCountdown = 1;
		public bool autoSimEnabled;

		public Input(uint address)
		{
			this.address = address;
			this.currentValue = 0;
		}

		public Input(uint address, double value)
		{
			this.address = address;
			this.currentValue = value;
		}
	
		//events
		public delegate void InputChangedEventHandler(object sender, EventArgs e);
		public event InputChangedEventHandler InputChanged;
	}
}
