/*
 * Declares a form type with no controls or behaviour of its own.
 */
using System.Windows.Forms;

namespace SerialTunnel
{
	public class ConfigurationDialog: Form
	{
	}
}
