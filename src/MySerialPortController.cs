using System.Windows.Forms;

namespace SerialTunnel
{
	/// <summary>
	/// The panels of one line analyzer: its properties, and the line monitor shown at the right;
	/// a COM Sniffer's controller also holds its driver.
	/// </summary>
	class MySerialPortController
	{
		public Panel propertiesPanel = new Panel();
		public LineMonitorControl mainPanel = new LineMonitorControl();
		public SpabusSlaveDriver spaSlaveDriver;

		public MySerialPortController()
		{
			this.propertiesPanel.Dock = DockStyle.Fill;
		}
	}
}
