/*
 * Fills its parent with two tabs. The first holds a read-only, multiline, vertically scrolling
 * text box exposed as monitorTextBox. The second tab is left empty.
 */
using System.Windows.Forms;

namespace SerialTunnel
{
	class LineMonitorControl : TabControl
	{
		public TextBox monitorTextBox = new TextBox();

		public LineMonitorControl()
		{
			this.Dock = DockStyle.Fill;
			this.Controls.Add(new TabPage("Line Monitor"));
			this.Controls.Add(new TabPage("DNP3 Slave 5"));

			// The line traffic view shows every text received and sent.
			this.monitorTextBox.Dock = DockStyle.Fill;
			this.monitorTextBox.Multiline = true;
			this.monitorTextBox.ReadOnly = true;
			this.monitorTextBox.ScrollBars = ScrollBars.Vertical;
			this.TabPages[0].Controls.Add(this.monitorTextBox);
		}
	}
}
