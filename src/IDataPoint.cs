namespace SerialTunnel
{
	/// <summary>
	/// A point that SPA-bus reads and writes address: an input, output, setting or variable.
	/// </summary>
	interface IDataPoint
	{
		uint Address
		{
			get;
		}

		double Value
		{
			get;
			set;
		}
	}
}
