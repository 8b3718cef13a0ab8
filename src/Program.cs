/*
 * Enables visual styles, then runs mainForm as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace SerialTunnel
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new mainForm());
		}
	}
}
