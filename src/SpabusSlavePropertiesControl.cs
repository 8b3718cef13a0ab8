/*
 * Declares a user control with no controls or members of its own.
 */
using System.Windows.Forms;

namespace SerialTunnel
{
	public class SpabusSlavePropertiesControl : UserControl
	{
	}
}
