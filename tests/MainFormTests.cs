/*
 * Drives the main window as a user would, through reflection: each test shows a fresh form,
 * reaches its non-public controls by field name with Field, and fakes a right click on a tree node
 * before pressing a context menu item. addSniffer, addSlave, addChannel and addInputs chain these
 * steps, fill the matching dialog's text boxes and press OK, so nested nodes are then found by
 * index. Driver reads the form's current driver field, which follows the node last right-clicked,
 * so it must be read after that click. Tests share the "line" collection with the driver tests, so
 * xUnit never runs them alongside each other on the serial line.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SerialTunnel.Tests
{
	/// <summary>
	/// The jobs as a user does them: a right click on a node, a menu item, the dialog's OK.
	/// </summary>
	[Collection("line")]
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test method, so each test starts from an empty
		/// tree.
		/// </summary>
		private mainForm form = new mainForm();
		private TreeView tree;

		public MainFormTests()
		{
			// Shown before anything else so the controls exist when handlers run.
			this.form.Show();
			this.tree = Field<TreeView>(this.form, "arthasTreeView");
		}

		public void Dispose()
		{
			// Closes the port of whichever driver the form holds last, so the next test in the
			// collection can open the same port; then every open form, dialogs included, is
			// disposed, counting down so removals from the collection do not skip entries.
			SpabusSlaveDriver driver = Field<SpabusSlaveDriver>(this.form, "spaSlaveDriver");
			if (driver != null)
			{
				driver.serialPort.Close();
			}
			for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
			{
				Application.OpenForms[i].Dispose();
			}
		}

		/// <summary>
		/// Finds an instance field, public or not, by its exact name; a wrong name makes GetField
		/// return null and the call throw, and a wrong T throws InvalidCastException.
		/// </summary>
		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		private TreeNode Root
		{
			// The root is the tree's first top-level node; every sniffer is added below it.
			get { return this.tree.Nodes[0]; }
		}

		private SpabusSlaveDriver Driver
		{
			get { return Field<SpabusSlaveDriver>(this.form, "spaSlaveDriver"); }
		}

		private void rightClick(TreeNode node)
		{
			// Calls the protected OnNodeMouseClick directly with the right button, so the form's
			// node click handler runs as after a real click; the position given is zero.
			typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(this.tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0) });
		}

		private void menu(TreeNode node, string item)
		{
			// The right click comes first so the form knows which node the item acts on;
			// PerformClick runs the item's Click handler even though no menu is shown.
			this.rightClick(node);
			Field<ToolStripMenuItem>(this.form, item).PerformClick();
		}

		private TreeNode addSniffer()
		{
			this.menu(this.Root, "addComMenuItem");
			// Takes the root's last child as the new sniffer, which holds as long as adding
			// appends.
			return this.Root.Nodes[this.Root.Nodes.Count - 1];
		}

		private void addSlave(TreeNode sniffer, int id)
		{
			this.menu(sniffer, "addSpabusSlaveMenuItem");
			// The form keeps the dialog as a field, so its text box is filled after the menu click
			// and before OK.
			AddSlaveDialog dialog = Field<AddSlaveDialog>(this.form, "addSlaveDialog");
			Field<TextBox>(dialog, "newSpabusSlaveTextBox").Text = id.ToString();
			dialog.addSlaveDialogOkButton.PerformClick();
		}

		private void addChannel(TreeNode slave, int number)
		{
			this.menu(slave, "addChannelMenuItem");
			AddChannelDialog dialog = Field<AddChannelDialog>(this.form, "addChannelDialog");
			Field<TextBox>(dialog, "newSpabusChannelTextBox").Text = number.ToString();
			dialog.addChannelDialogOkButton.PerformClick();
		}

		private void addInputs(TreeNode channel, uint first, uint last)
		{
			this.menu(channel, "addInputMenuItem");
			AddRangeDialog dialog = Field<AddRangeDialog>(this.form, "addRangeDialog");
			Field<TextBox>(dialog, "startAddrTextBox").Text = first.ToString();
			Field<TextBox>(dialog, "endAddrTextBox").Text = last.ToString();
			dialog.addRangeOkButton.PerformClick();
		}

		private string errorShown()
		{
			// Reads the message the form put on its error dialog's label, used to check a refused
			// add.
			return Field<Label>(Field<ErrorDialog>(this.form, "errorDialog"), "messageLabel").Text;
		}

		/// <summary>
		/// A COM Sniffer with slave 1, its channel 5 and inputs 1 to 3.
		/// </summary>
		private TreeNode addChannelWithInputs()
		{
			// Nodes are reached by position: the sniffer's first child is slave 1 and that slave's
			// first child is channel 5.
			TreeNode sniffer = this.addSniffer();
			this.addSlave(sniffer, 1);
			this.addChannel(sniffer.Nodes[0], 5);
			this.addInputs(sniffer.Nodes[0].Nodes[0], 1, 3);
			return sniffer.Nodes[0].Nodes[0];
		}

		private SpabusChannel channel(int slave, int channel)
		{
			// Both arguments are list indexes, not the slave id or channel number: channel(0, 0)
			// is the first slave's first channel.
			return (SpabusChannel)((SpabusSlave)this.Driver.slaves[slave]).channels[channel];
		}

		private TabPage Propiedades
		{
			get { return Field<TabPage>(this.form, "properiesTabPage"); }
		}

		[Fact]
		public void StartShowsTheTreeThePropertiesAndTheGrid()
		{
			Assert.Equal("Arthas -  Analizador de Protocolos", this.form.Text);
			Assert.Equal("Arthas", this.Root.Text);
			Assert.Equal(8, Field<ImageList>(this.form, "arthasTreeImageList").Images.Count);
			Assert.Equal("Propiedades", this.Propiedades.Text);
			DataGridView grid = Field<DataGridView>(this.form, "dataGridView1");
			// The three headers are compared as one array so a failure shows all of them.
			Assert.Equal(new[] { "Point", "State", "Quality" }, new[] { grid.Columns[0].HeaderText, grid.Columns[1].HeaderText, grid.Columns[2].HeaderText });
		}

		[Fact]
		public void AddComSnifferMakesADriverAndShowsItsPanels()
		{
			TreeNode channelNode = this.addChannelWithInputs();
			// Kept to show that a second sniffer gets its own driver and that clicking a node of
			// the first brings this one back.
			SpabusSlaveDriver first = this.Driver;
			TreeNode sniffer = this.addSniffer();
			// Right-clicking the new sniffer makes it current, which puts its properties control
			// and line monitor in view.
			this.rightClick(sniffer);

			Assert.Equal("COM Sniffer", sniffer.Text);
			Assert.NotSame(first, this.Driver);
			Assert.IsType<SpabusDriverPropertiesControl>(this.Propiedades.Controls[0].Controls[0]);
			Assert.IsType<LineMonitorControl>(Field<SplitContainer>(this.form, "mainSplitContainer").Panel2.Controls[0]);

			this.addSlave(sniffer, 9);
			Assert.Equal("Esclavo 9", sniffer.Nodes[0].Text);
			// channelNode.Parent.Parent is the first sniffer; its slave count staying at one shows
			// slave 9 went only to the second.
			Assert.Equal(1, channelNode.Parent.Parent.Nodes.Count);
			Assert.Equal(9, ((SpabusSlave)this.Driver.slaves[0]).Id);

			this.rightClick(channelNode);
			Assert.Same(first, this.Driver);
			Assert.Equal("5", Field<SpabusChannelPropertiesControl>(this.form, "spabusChannelPropertiesControl").channelNumberTextBox.Text);
		}

		[Fact]
		public void DeleteComSnifferRemovesTheOneRightClicked()
		{
			TreeNode first = this.addSniffer();
			TreeNode second = this.addSniffer();
			this.rightClick(first);
			// Opens the first sniffer's line so its removal can be seen to close the port.
			Field<SpabusDriverPropertiesControl>(this.form, "spabusSlaveDriverPropertiesControl").portNameComboBox.SelectedItem = LinePair.ProgramEnd;
			SpabusSlaveDriver driver = this.Driver;

			this.menu(first, "removeComItem");

			// Comparing one-element arrays checks the remaining node is the very object of the
			// second sniffer.
			Assert.Equal(new[] { second }, new[] { this.Root.Nodes[0] });
			Assert.Equal(1, this.Root.Nodes.Count);
			Assert.False(driver.serialPort.IsOpen);
		}

		[Fact]
		public void AddSlaveListsItAndRefusesADuplicate()
		{
			TreeNode sniffer = this.addSniffer();
			this.addSlave(sniffer, 1);
			this.addSlave(sniffer, 2);
			// The third add repeats id 1: the error names it and neither the tree nor the driver
			// list grows past two.
			this.addSlave(sniffer, 1);

			Assert.Equal("El esclavo 1 ya existe", this.errorShown());
			Assert.Equal(2, sniffer.Nodes.Count);
			Assert.Equal("Esclavo 2", sniffer.Nodes[1].Text);
			Assert.Equal(2, this.Driver.slaves.Count);
		}

		[Fact]
		public void AddChannelGoesToTheSlaveRightClicked()
		{
			TreeNode sniffer = this.addSniffer();
			this.addSlave(sniffer, 1);
			this.addSlave(sniffer, 2);

			// Both adds target the second slave node; the repeated 5 is refused, and the first
			// slave gets no channel in the tree or the driver. channel(1, 0) is the second slave's
			// first channel.
			this.addChannel(sniffer.Nodes[1], 5);
			this.addChannel(sniffer.Nodes[1], 5);

			Assert.Equal("El canal 5 ya existe", this.errorShown());
			Assert.Equal("Channel 5", sniffer.Nodes[1].Nodes[0].Text);
			Assert.Equal(0, sniffer.Nodes[0].Nodes.Count);
			Assert.Equal(5, this.channel(1, 0).number);
			Assert.Equal(0, ((SpabusSlave)this.Driver.slaves[0]).channels.Count);
		}

		[Fact]
		public void AddInputsListsTheRangeAndRefusesAClash()
		{
			TreeNode channelNode = this.addChannelWithInputs();

			// Range 3 to 4 overlaps input 3, so the whole range is refused: input 4 is not added
			// either, leaving three nodes and three inputs.
			this.addInputs(channelNode, 3, 4);

			Assert.Equal("Algunas de las variables dentro del rango seleccionado ya existen dentro de este canal", this.errorShown());
			Assert.Equal(new[] { "1", "2", "3" }, new[] { channelNode.Nodes[0].Text, channelNode.Nodes[1].Text, channelNode.Nodes[2].Text });
			Assert.Equal(3, channelNode.Nodes.Count);
			Assert.Equal(3, this.channel(0, 0).inputs.Count);
		}

		[Fact]
		public void RenumberChannelThroughItsProperties()
		{
			TreeNode channelNode = this.addChannelWithInputs();
			this.rightClick(channelNode);
			TextBox number = Field<SpabusChannelPropertiesControl>(this.form, "spabusChannelPropertiesControl").channelNumberTextBox;

			Assert.Equal("5", number.Text);
			// Changing the text alone is enough: the channel number follows the box without
			// leaving it.
			number.Text = "7";
			Assert.Equal(7, this.channel(0, 0).number);

			// A number too big for int leaves the last accepted number, 7, in place.
			number.Text = "99999999999";
			Assert.Equal(7, this.channel(0, 0).number);
		}

		[Fact]
		public void EditInputSetsTheSelectedInput()
		{
			TreeNode channelNode = this.addChannelWithInputs();
			((Input)this.channel(0, 0).inputs[1]).Value = 1.5;
			this.rightClick(channelNode.Nodes[1]);
			InputPropertiesControl properties = Field<InputPropertiesControl>(this.form, "inputPropertiesControl");
			// The box reads 2, not the 1.5 set before the click, and the click leaves the value at
			// 1.5.
			Assert.Equal("2", properties.currentValueTextBox.Text);
			Assert.Equal(1.5, ((Input)this.channel(0, 0).inputs[1]).Value);

			properties.currentValueTextBox.Text = "12.5";

			// Typing 12.5 changes only index 1, index 0 stays 0, and the same control stays on the
			// properties tab.
			Assert.Same(properties, this.Propiedades.Controls[0]);
			Assert.Equal(12.5, ((Input)this.channel(0, 0).inputs[1]).Value);
			Assert.Equal(0, ((Input)this.channel(0, 0).inputs[0]).Value);

			TextBox period = Field<TextBox>(properties, "autoSimPeriodTextBox");
			period.Text = "-1";
			// Leave is raised by calling the protected OnLeave; a period of -1 ends as 1 in both
			// the input and the box.
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(period, new object[] { EventArgs.Empty });
			Assert.Equal(1u, ((Input)this.channel(0, 0).inputs[1]).autoSimPeriod);
			Assert.Equal("1", period.Text);
		}

		[Fact]
		public void ClosedWindowNoLongerHearsTheInputItShowed()
		{
			TreeNode channelNode = this.addChannelWithInputs();
			this.rightClick(channelNode.Nodes[0]);
			Input input = (Input)this.channel(0, 0).inputs[0];
			// Disposes the window before changing the value from another thread; any exception is
			// caught inside that thread and checked after Join.
			this.form.Dispose();

			Exception raised = null;
			Thread simulation = new Thread(delegate() { try { input.Value = 3; } catch (Exception e) { raised = e; } });
			simulation.Start();
			simulation.Join();

			Assert.Null(raised);
		}

		[Fact]
		public void ChoosingThePortOpensTheLineAndTheBaudRateSetsIt()
		{
			this.rightClick(this.addSniffer());
			SpabusDriverPropertiesControl properties = Field<SpabusDriverPropertiesControl>(this.form, "spabusSlaveDriverPropertiesControl");

			// Choosing the port opens the line at once; the baud rate chosen after is applied to
			// the open port.
			properties.portNameComboBox.SelectedItem = LinePair.ProgramEnd;
			properties.baudComboBox.SelectedItem = "19200";

			Assert.True(this.Driver.serialPort.IsOpen);
			Assert.Equal(LinePair.ProgramEnd, this.Driver.serialPort.PortName);
			Assert.Equal(19200, this.Driver.serialPort.BaudRate);
		}

		[Fact]
		public void LineMonitorShowsTheTextReceivedAndSent()
		{
			TreeNode sniffer = this.addChannelWithInputs().Parent.Parent;
			this.rightClick(sniffer);
			Field<SpabusDriverPropertiesControl>(this.form, "spabusSlaveDriverPropertiesControl").portNameComboBox.SelectedItem = LinePair.ProgramEnd;

			using (Master master = new Master())
			{
				// Master is the other end of the line; the delegate passed to Ask runs DoEvents so
				// the window's queued messages are handled on this thread.
				string answer = master.Ask(">1R5I1:XX", delegate { Application.DoEvents(); });
				Assert.StartsWith("\n<1D:0:", answer);
				// The sniffer node's Tag holds its MySerialPortController, whose panel owns the
				// monitor box.
				TextBox monitor = ((MySerialPortController)sniffer.Tag).mainPanel.monitorTextBox;
				// The monitor may update after the answer arrives, so messages are pumped up to
				// 100 times with 10 ms pauses, about one second, until the answer shows.
				for (int i = 0; i < 100 && !monitor.Text.Contains(answer); i++)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}
				// The sent frame appears with its trailing carriage return.
				Assert.Contains(">1R5I1:XX\r", monitor.Text);
				Assert.Contains(answer, monitor.Text);
			}
		}
	}
}
