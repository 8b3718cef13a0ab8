using System.Windows.Forms;

namespace SerialTunnel
{
	class LineMonitorControl : TabControl
	{
		/// <summary>
		/// Fills its parent and opens with two fixed tabs: the line traffic view and the slave
		/// device.
		/// </summary>
		public LineMonitorControl()
		{
			this.Dock = DockStyle.Fill;
			this.Controls.Add(new TabPage("Line Monitor"));
			this.Controls.Add(new TabPage("DNP3 Slave 5"));
		}
	}
}
