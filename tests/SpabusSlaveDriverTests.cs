/*
 * Tests the driver alone over the line pair: each test opens it on LinePair.ProgramEnd, gives it
 * slave 1 with channel 1, and a Master on the other end sends frames and reads what comes back.
 * Answers are compared as whole strings, so any change in reply framing or its two-character
 * trailer breaks them. The "line" collection keeps these tests from running beside the form tests
 * on the same port.
 */
using System.Collections;
using System.Threading;
using Xunit;

namespace SerialTunnel.Tests
{
	[Collection("line")]
	public class SpabusSlaveDriverTests : System.IDisposable
	{
		private SpabusSlaveDriver driver = new SpabusSlaveDriver();
		private Master master = new Master();
		private SpabusChannel channel;

		public SpabusSlaveDriverTests()
		{
			this.driver.serialPort.PortName = LinePair.ProgramEnd;
			this.driver.serialPort.Open();
			this.driver.addSlave(1);
			((SpabusSlave)this.driver.slaves[0]).addChannel(1);
			this.channel = (SpabusChannel)((SpabusSlave)this.driver.slaves[0]).channels[0];
		}

		public void Dispose()
		{
			// Closing the port lets the next test open it again.
			this.driver.serialPort.Close();
			this.master.Dispose();
		}

		/// <summary>
		/// Sets value and decimal places by list index, not by address.
		/// </summary>
		private void setInput(int index, double value, uint decPoints)
		{
			((Input)this.channel.inputs[index]).Value = value;
			((Input)this.channel.inputs[index]).decPoints = decPoints;
		}

		[Fact]
		public void ReadOfInputsAnswersTheirValuesWithTheirDecimalPlaces()
		{
			this.channel.addInputRange(1, 3);
			this.setInput(0, 1.5, 1);
			this.setInput(1, 2, 0);
			this.setInput(2, 3.25, 2);

			// Each value is written with its own decimal places: 1.5 with 1, 2 with 0, 3.25 with
			// 2.
			Assert.Equal("\n<1D:1.5/2/3.25:4B\r\n", this.master.Ask(">1R1I1/3:XX"));
		}

		[Theory]
		[InlineData(">1R1F:XX", "\n<1D:Arthas v01:23\r\n")]
		[InlineData(">1R1F:10", "\n<1D:Arthas v01:23\r\n")]
		[InlineData(">1R3/1I1:XX", "\n<1N:5:76\r\n")]
		[InlineData(">1R1/3I1:XX", "\n<1N:3:XX\r\n")]
		[InlineData(">1R9I1:XX", "\n<1N:6:XX\r\n")]
		[InlineData(">1R1I2/4:XX", "\n<1N:6:75\r\n")]
		public void DeviceNameAndRefusalsAnswerAsTheRulesSay(string frame, string answer)
		{
			// Every case sees inputs 1 to 3 on slave 1, channel 1; the frames differ only in what
			// they ask and the trailer they give.
			this.channel.addInputRange(1, 3);

			Assert.Equal(answer, this.master.Ask(frame));
		}

		[Theory]
		[InlineData('O')]
		[InlineData('S')]
		[InlineData('V')]
		public void ReadOfOutputsSettingsAndVariablesAnswersTheRequestedList(char dataType)
		{
			this.channel.addOutputRange(1, 2);
			this.channel.addSettingRange(1, 2);
			this.channel.addVariablesRange(1, 2);
			// Picks the list the letter under test reads from.
			ArrayList points = dataType == 'O' ? this.channel.outputs : dataType == 'S' ? this.channel.settings : this.channel.variables;
			((IDataPoint)points[0]).Value = 4.5;
			((IDataPoint)points[1]).Value = 7;

			Assert.Equal("\n<1D:4.5/7:7E\r\n", this.master.Ask(">1R1" + dataType + "1/2:XX"));
		}

		[Fact]
		public void WriteStoresItsItemsInOrderAndIsAcknowledged()
		{
			this.channel.addSettingRange(1, 2);

			Assert.Equal("\n<1A:76\r\n", this.master.Ask(">1W1S1/2:4.5/7:XX"));
			Assert.Equal(4.5, ((Setting)this.channel.settings[0]).currentValue);
			Assert.Equal("\n<1D:4.5/7:7E\r\n", this.master.Ask(">1R1S1/2:XX"));
		}

		[Fact]
		public void WriteToAMissingAddressStoresNothing()
		{
			this.channel.addSettingRange(1, 2);

			// Address 3 is missing, so the write is refused and address 2 keeps 0 as well: nothing
			// is stored unless every address exists.
			Assert.Equal("\n<1N:6:75\r\n", this.master.Ask(">1W1S2/3:4.5/7:XX"));
			Assert.Equal(0, ((Setting)this.channel.settings[1]).currentValue);
		}

		[Fact]
		public void WriteItemWithTwoDecimalPointsDropsTheFrameAndTheNextStartsClean()
		{
			this.channel.addSettingRange(1, 1);

			// Two frames in one send; neither is answered and the setting stays 0.
			this.master.Send(">1W1S1:1..5:XX\r>1W1S1:.5:XX\r");

			Assert.Equal("", this.master.Receive(1000));
			Assert.Equal(0, ((Setting)this.channel.settings[0]).currentValue);
		}

		[Fact]
		public void ReadWithNoAddressAnswersEveryPointInAddressOrder()
		{
			// Address 7 is added before 1 to 3, so list order differs from address order; each
			// value equals its address so the reply shows the order used.
			this.channel.addInputRange(7, 7);
			this.channel.addInputRange(1, 3);
			for (int i = 0; i < 4; i++)
			{
				this.setInput(i, ((Input)this.channel.inputs[i]).Address, 0);
			}

			Assert.Equal("\n<1D:1/2/3/7:61\r\n", this.master.Ask(">1R1I:XX"));
		}

		[Fact]
		public void StalledFrameIsDroppedAfterCharTimeout()
		{
			this.channel.addInputRange(1, 1);
			// With a timeout of 200, the 600 ms pause leaves the half frame stale, so the next
			// frame is read on its own.
			this.driver.charTimeout = 200;

			this.master.Send(">1R1I1/");
			Thread.Sleep(600);

			Assert.Equal("\n<1D:0:79\r\n", this.master.Ask(">1R1I1:XX"));
		}

		[Theory]
		[InlineData(">2R1I1:XX\r")]
		[InlineData(">1R1I1:00\r")]
		public void FrameForAnotherSlaveOrWithAWrongChecksumGetsNoAnswer(string frame)
		{
			this.channel.addInputRange(1, 1);

			this.master.Send(frame);

			// Receive(1000) returns an empty string when nothing arrives within its wait.
			Assert.Equal("", this.master.Receive(1000));
		}

		[Fact]
		public void AutoSimulationDrawsAValueWithinMinAndMax()
		{
			this.channel.addInputRange(1, 1);
			Input input = (Input)this.channel.inputs[0];
			input.minValue = 10;
			input.maxValue = 20;
			input.autoSimEnabled = true;

			// Polls up to 300 times, 10 ms apart, until simulation draws a non-zero value.
			for (int i = 0; i < 300 && input.Value == 0; i++)
			{
				Thread.Sleep(10);
			}

			Assert.True(input.Value >= 10 && input.Value < 20, input.Value.ToString());
		}

		[Fact]
		public void AutoSimulationGoesOnWhenTheListsGrowMeanwhile()
		{
			this.channel.addInputRange(1, 1);
			Input input = (Input)this.channel.inputs[0];
			// The handler grows the slave and input lists while autoSim is running; calling
			// autoSim directly makes that happen inside its pass.
			input.InputChanged += delegate { this.driver.addSlave(2); this.channel.addInputRange(2, 2); };
			input.autoSimEnabled = true;

			this.driver.autoSim(null);

			Assert.Equal(2, this.driver.slaves.Count);
			Assert.Equal(2, this.channel.inputs.Count);
		}
	}
}
