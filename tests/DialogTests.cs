/*
 * Checks that both number dialogs keep their last accepted value. assertPutsBack sets a valid
 * number, then writes an out-of-range, an empty and a non-numeric text, and expects each one to be
 * replaced by that number.
 */
using System.Windows.Forms;
using Xunit;

namespace SerialTunnel.Tests
{
	public class DialogTests
	{
		private static void assertPutsBack(TextBox box, string accepted, string outOfRange)
		{
			box.Text = accepted;
			foreach (string refused in new[] { outOfRange, "", "x" })
			{
				box.Text = refused;
				Assert.Equal(accepted, box.Text);
			}
		}

		[Fact]
		public void RefusedTextPutsBackTheLastAcceptedNumber()
		{
			AddSlaveDialog slave = new AddSlaveDialog();
			AddRangeDialog range = new AddRangeDialog("Agregar Inputs");

			assertPutsBack(MainFormTests.Field<TextBox>(slave, "newSpabusSlaveTextBox"), "999", "1000");
			assertPutsBack(MainFormTests.Field<TextBox>(range, "startAddrTextBox"), "999999", "1000000");
			// A value of 0 is below the minimum of 1, so the end box falls back to 12.
			assertPutsBack(MainFormTests.Field<TextBox>(range, "endAddrTextBox"), "12", "0");

			// The properties must agree with the boxes after the refusals: 999 is kept even though
			// 1000 was typed.
			Assert.Equal(999, slave.NewSlaveId);
			Assert.Equal(999999u, range.StartAddr);
			Assert.Equal(12u, range.EndAddr);
			Assert.Equal("Agregar Inputs", range.Text);
		}
	}
}
