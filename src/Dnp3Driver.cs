/*
 * Creates one serial port controller per driver and exposes it publicly.
 */
namespace SerialTunnel
{
	class Dnp3Driver
	{
		#region Fields

		public MySerialPortController mySerialPortController;

		#endregion

		#region Constructors

		public Dnp3Driver()
		{
			this.mySerialPortController = new MySerialPortController();
		}

		#endregion
	}
}
