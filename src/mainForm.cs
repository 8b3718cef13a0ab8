/*
 * Builds the protocol-analyzer window around a tree rooted at "Arthas". Each COM Sniffer node
 * carries a MySerialPortController with its own SpabusSlaveDriver, and the slave, channel and
 * data-point nodes below it mirror that driver's slaves, channels and address ranges by position.
 * Selecting a node records its level and the sibling indices along its path, and makes its
 * sniffer's driver the current one. The context-menu and dialog handlers then use those indices to
 * edit both the model and the tree, so node order and list order must stay equal. Driver traffic
 * events are marshalled to the UI thread and appended to the owning sniffer's monitor, while one
 * set of property controls is shared and moved between panels.
 */
#region USING
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SerialTunnel.Properties;
using System.IO.Ports;
using System.Collections;
#endregion

namespace SerialTunnel
{
    public partial class mainForm : Form
    {

        #region REFERENCES
        /// <summary>
        /// One dialog instance, kept for the form's life and shown again on each click by
        /// toolStripMenuItem1_Click; configuracionToolStripMenuItem_Click builds a fresh dialog
        /// instead.
        /// </summary>
        private ConfigurationDialog serialPortConfigurationDialog = new ConfigurationDialog();
        /// <summary>
        /// Controllers of the COM Sniffer nodes in creation order, the same objects as those nodes'
        /// Tags; printToMonitor scans this list to find which sniffer owns a driver that raised
        /// traffic.
        /// </summary>
        private ArrayList arthasComList = new ArrayList();
        /// <summary>
        /// The driver that the slave, channel, range and property handlers all act on. It is set to
        /// a new driver when a COM Sniffer is added, and replaced by the level-1 ancestor's driver
        /// whenever a node below the root is selected.
        /// </summary>
        private SpabusSlaveDriver spaSlaveDriver;
        SerialComItem serialComItem;
        private AddSlaveDialog addSlaveDialog;
        private AddChannelDialog addChannelDialog;
        private AddRangeDialog addRangeDialog;
        private ErrorDialog errorDialog;
        /// <summary>
        /// Last node passed through AfterSelect; it lets a reselection be skipped, and it is the
        /// node removeComItem_Click deletes.
        /// </summary>
        private TreeNode currentTreeNode;

        /// <summary>
        /// Single instances shared by every sniffer and channel. Showing one adds it to the current
        /// panel, which in Windows Forms takes it out of its previous parent. Their change events
        /// are wired once, in the constructor.
        /// </summary>
        SpabusDriverPropertiesControl spabusSlaveDriverPropertiesControl = new SpabusDriverPropertiesControl();
        SpabusSlavePropertiesControl spabusSlavePropertiesControl = new SpabusSlavePropertiesControl();
        SpabusChannelPropertiesControl spabusChannelPropertiesControl = new SpabusChannelPropertiesControl();
        InputPropertiesControl inputPropertiesControl = new InputPropertiesControl();

        /// <summary>
        /// Sibling positions of the selected node and its ancestors. Only the levels on the
        /// selected path are rewritten, so after selecting a slave, clickedChannel and
        /// clickedDataNode still hold values from an earlier selection.
        /// </summary>
        private int clickedNodeLevel;
        private int currentArthasNodeLevel;
        private int currentArthasNodeIndex;
        private int clickedSlave;
        private int clickedChannel;
        private int clickedDataNode;
        /// <summary>
        /// Range kind for the shared range dialog: 1 inputs, 2 outputs, 3 settings, 4 variables. It
        /// is set by the menu handler before the dialog is shown and read when its OK button is
        /// clicked.
        /// </summary>
        private int addRangeSelected;

        #endregion

        #region EXPERIMENTAL
        /// <summary>
        /// Matches printToMonitor, so that method can be passed to Control.Invoke with the sender
        /// and the text as its two arguments.
        /// </summary>
        private delegate void Del(object driver, string text);

        private delegate void TreeNode_ClickDelegate();

        private void printToMonitor(object driver, string text)
        {
            // Each driver's traffic shows in the line monitor of the COM Sniffer that holds it.
            foreach (MySerialPortController controller in arthasComList)
            {
                // Drivers are matched by reference, so a driver held by no listed controller
                // prints nowhere; the text is appended as given, with no separator added.
                if (controller.spaSlaveDriver == driver) controller.mainPanel.monitorTextBox.AppendText(text);
            }
        }
        #endregion

        #region EVENTOS
        public mainForm()
        {
            InitializeComponent();
            // Wired here once because the same property controls are reused for every sniffer and
            // channel; the handlers read spaSlaveDriver and the clicked indices as they stand when
            // the event fires.
            spabusChannelPropertiesControl.channelNumberTextBox.TextChanged += new EventHandler(channelNumberTextBox_TextChanged);
            spabusSlaveDriverPropertiesControl.portNameComboBox.SelectedIndexChanged += new EventHandler(spaDriverComComboBox_SelectedIndexChanged);
            spabusSlaveDriverPropertiesControl.baudComboBox.SelectedIndexChanged += new EventHandler(spaDriverBaudComboBox_SelectedIndexChanged);
        }

        // Method occurs when received data
        private void spaSlaveDriver_DataReceived(object sender, SerialDataEventArgs e)
        {
            // Invoke runs printToMonitor on the thread that owns the form and waits for it to
            // finish, so the text box is only touched from that thread whatever thread raises the
            // event. Unlike the transmit handler, an exception from Invoke here is not caught.
            this.Invoke(new Del(printToMonitor), new object[] { sender, e.ReceivedData });
        }

        /// <summary>
        /// Acts on spaSlaveDriver, the driver of the sniffer selected last, which is the one whose
        /// properties panel currently hosts this combo box.
        /// </summary>
        private void spaDriverComComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is the picked item. The port is closed first, since an open port refuses a new
            // name, and then opened there.
            spaSlaveDriver.serialPort.Close();
            spaSlaveDriver.serialPort.PortName = spabusSlaveDriverPropertiesControl.portNameComboBox.Text;
            spaSlaveDriver.serialPort.Open();
        }

        /// <summary>
        /// Unlike the port name, the rate is set without closing the port first.
        /// </summary>
        private void spaDriverBaudComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is the picked item, one of the rates the list offers.
            spaSlaveDriver.serialPort.BaudRate = Convert.ToInt32(spabusSlaveDriverPropertiesControl.baudComboBox.Text);
        }

        private void configuracionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigurationDialog conf = new ConfigurationDialog();
            conf.Activate();
            conf.Show();
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reselecting the node already recorded changes nothing: the indices and panels stay
            // as they are.
            if (e.Node == currentTreeNode) return;
            currentTreeNode = e.Node;

            // The node's place under its COM Sniffer (level 1), whose driver becomes spaSlaveDriver:
            // level 2 a slave, 3 a channel, 4 a data point. The context-menu handlers act on these.
            clickedNodeLevel = e.Node.Level;
            // Walks up from the selected node to its COM Sniffer. Selecting the root (level 0)
            // skips the loop and keeps the previous driver and indices. For example, a level-4
            // data node sets clickedDataNode, then clickedChannel, then clickedSlave, and finally
            // takes the driver from its level-1 ancestor's Tag.
            for (TreeNode node = e.Node; node.Level >= 1; node = node.Parent)
            {
                if (node.Level == 1)
                {
                    currentArthasNodeIndex = node.Index;
                    spaSlaveDriver = ((MySerialPortController)node.Tag).spaSlaveDriver;
                }
                else if (node.Level == 2) clickedSlave = node.Index;
                else if (node.Level == 3) clickedChannel = node.Index;
                else clickedDataNode = node.Index;
            }

            #region Propiedades
            // Both panels are cleared first. A COM Sniffer, a channel and an input show their
            // controls; a slave, an output, a setting or a variable leaves them empty.
            properiesTabPage.Controls.Clear();
            mainSplitContainer.Panel2.Controls.Clear();
            #endregion

            // Only addComMenuItem_Click gives nodes the Name "COM", so this branch matches sniffer
            // nodes; the shared driver control is placed inside that sniffer's own properties
            // panel.
            if (e.Node.Name.Equals("COM"))
            {
                properiesTabPage.Controls.Add(((MySerialPortController)e.Node.Tag).propertiesPanel);
                mainSplitContainer.Panel2.Controls.Add(((MySerialPortController)e.Node.Tag).mainPanel);
                ((MySerialPortController)e.Node.Tag).propertiesPanel.Controls.Add(spabusSlaveDriverPropertiesControl);
            }
            else if (clickedNodeLevel == 3)
            {
                // clickedSlave and clickedChannel were just set by the loop above, so they point
                // at this channel. Assigning Text can raise channelNumberTextBox_TextChanged,
                // which writes the same number back into the channel.
                spabusChannelPropertiesControl.channelNumberTextBox.Text = ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).number.ToString();
                properiesTabPage.Controls.Add(spabusChannelPropertiesControl);
            }
            else if (clickedNodeLevel == 4 && clickedDataNode < ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).inputs.Count)
            {
                // The inputs come first among the channel's child nodes.
                inputPropertiesControl.updateComponents((Input)((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).inputs[clickedDataNode]);
                // Here clickedDataNode indexes the inputs list directly. For example, with inputs
                // 1–3 and outputs 10–11, node index 2 is input 3 and shows this control, while
                // index 3 (output 10) fails the Count check and leaves the tab empty.
                properiesTabPage.Controls.Add(inputPropertiesControl);
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Repeated clicks show the same kept dialog instance rather than a new one.
            serialPortConfigurationDialog.Show();
        }
        #endregion

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void treeView1_Click(object sender, EventArgs e)
        {

        }

        private void contextMenuStripArthas_Opening(object sender, CancelEventArgs e)
        {

        }

        private void baudComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void utilizarCOMTCPIPToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sendButton_Click(object sender, EventArgs e)
        {
        }

        private void monitorTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void addComMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode arthasTreeViewNode = new TreeNode("COM Sniffer");
            arthasTreeViewNode.ContextMenuStrip = comSnifferPopUp;

            // The Name "COM" is what AfterSelect tests to show a sniffer's panels.
            arthasTreeViewNode.Name = "COM";
            arthasTreeViewNode.ImageIndex = 1;
            arthasTreeViewNode.SelectedImageIndex = 1;
           
            // The controller is both the node's Tag and an entry of arthasComList, so tree
            // selection and printToMonitor reach the same object.
            arthasTreeViewNode.Tag = new MySerialPortController();
            arthasComList.Add(arthasTreeViewNode.Tag);

            // Sniffers are children of the root; their Index under it is what
            // currentArthasNodeIndex later stores.
            arthasTreeView.Nodes[0].Nodes.Add(arthasTreeViewNode);
            arthasTreeView.ExpandAll();

            // Each COM sniffer holds its own driver, which selecting one of its nodes makes
            // spaSlaveDriver.
            spaSlaveDriver = new SpabusSlaveDriver();
            ((MySerialPortController)arthasTreeViewNode.Tag).spaSlaveDriver = spaSlaveDriver;
            // Both events of each driver go to the form, and printToMonitor picks the monitor by
            // the driver that sent them.
            this.spaSlaveDriver.DataReceived +=
                    new SpabusSlaveDriver.DataReceivedEventHandler(
                            spaSlaveDriver_DataReceived);
            this.spaSlaveDriver.DataTransmitted +=
                    new SpabusSlaveDriver.DataTransmittedEventHandler(
                            spaSlaveDriver_DataTransmitted);
        }

        private void spaSlaveDriver_DataTransmitted(object sender, SerialDataEventArgs e)
        {
            try
            {
                // Transmitted data takes the same path, using e.ReceivedData as the text. Any
                // exception from Invoke is dropped here, so a failed print never reaches the
                // driver.
                this.Invoke(new Del(printToMonitor), new object[] { sender, e.ReceivedData });
            }catch (Exception)
            {

            }
        }

        private void addSlaveMenuItem_Click(object sender, EventArgs e)
        {
            // A new dialog is built on each click, with the OK handler attached to its button; the
            // field keeps the latest dialog so that handler can read its NewSlaveId.
            addSlaveDialog = new AddSlaveDialog();
            addSlaveDialog.addSlaveDialogOkButton.Click += new EventHandler(addSlaveDialogOkButton_Click);
            addSlaveDialog.Show();
        }

        private void addSlaveDialogOkButton_Click(object sender, EventArgs e)
        {
            TreeNode arthasTreeViewNode;

            // A true result from addSlave is read as a duplicate id: only the error dialog is
            // built and no node is added.
            if (spaSlaveDriver.addSlave(addSlaveDialog.NewSlaveId))
            {
                errorDialog = new ErrorDialog("El esclavo " + addSlaveDialog.NewSlaveId.ToString() + " ya existe");
            }
            else
            {
                arthasTreeViewNode = new TreeNode("Esclavo " + addSlaveDialog.NewSlaveId.ToString());
                arthasTreeViewNode.ContextMenuStrip = spabusSlavePopUpMenuStrip;
                arthasTreeViewNode.ImageIndex = 0;
                arthasTreeViewNode.SelectedImageIndex = 0;
                // New slaves go under the COM Sniffer the menu was opened on.
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes.Add(arthasTreeViewNode);
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Expand();
            }
            // The dialog is disposed on both paths, whether the slave was added or not.
            addSlaveDialog.Dispose();
        }

        private void addChannelMenuItem_Click(object sender, EventArgs e)
        {
            addChannelDialog = new AddChannelDialog();
            addChannelDialog.addChannelDialogOkButton.Click += new EventHandler(addChannelDialogOkButton_Click);
            addChannelDialog.Show();
        }

        private void addChannelDialogOkButton_Click(object sender, EventArgs e)
        {
            TreeNode arthasTreeViewNode;

            // A true result from addChannel is read as "channel already exists". clickedSlave
            // indexes both spaSlaveDriver.slaves and the children of its COM Sniffer's node, so
            // both must keep the same order.
            if (((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).addChannel(addChannelDialog.NewChannelNumber))
            {
                errorDialog = new ErrorDialog("El canal " + addChannelDialog.NewChannelNumber + " ya existe");
            }
            else
            {
                arthasTreeViewNode = new TreeNode("Channel " + addChannelDialog.NewChannelNumber.ToString());
                arthasTreeViewNode.ContextMenuStrip = channelPopUpMenuStrip;
                arthasTreeViewNode.ImageIndex = 3;
                arthasTreeViewNode.SelectedImageIndex = 3;
                // The slave node is reached by position under the clicked node's COM Sniffer.
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Nodes.Add(arthasTreeViewNode);
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Expand();
            }
            addChannelDialog.Dispose();
        }

        private void arthasTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click selects the node too, so its context menu acts on it.
            arthasTreeView.SelectedNode = e.Node;
        }

        private void addInputMenuItem_Click(object sender, EventArgs e)
        {
            // Kind 1 tells addRangeOkButton_Click to add inputs.
            addRangeSelected = 1;
            addRangeDialog = new AddRangeDialog("Agregar Inputs");
            addRangeDialog.addRangeOkButton.Click += new EventHandler(addRangeOkButton_Click);
            addRangeDialog.Show();
        }

        private void addRangeOkButton_Click(object sender, EventArgs e)
        {
            TreeNode arthasTreeViewNode;
            // Each case passes the dialog's start and end addresses to the matching add method of
            // the current channel. A true result is read as "some address already exists" and only
            // builds the error dialog.
            switch (addRangeSelected)
            {
                case 1:
                    if (((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).addInputRange(addRangeDialog.StartAddr, addRangeDialog.EndAddr))
                    {
                        errorDialog = new ErrorDialog("Algunas de las variables dentro del rango seleccionado ya existen dentro de este canal");
                    }
                    break;
                case 2:
                    if (((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).addOutputRange(addRangeDialog.StartAddr, addRangeDialog.EndAddr))
                    {
                        errorDialog = new ErrorDialog("Algunas de las variables dentro del rango seleccionado ya existen dentro de este canal");
                    }
                    break;
                case 3:
                    if (((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).addSettingRange(addRangeDialog.StartAddr, addRangeDialog.EndAddr))
                    {
                        errorDialog = new ErrorDialog("Algunas de las variables dentro del rango seleccionado ya existen dentro de este canal");
                    }
                    break;
                case 4:
                    if (((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).addVariablesRange(addRangeDialog.StartAddr, addRangeDialog.EndAddr))
                    {
                        errorDialog = new ErrorDialog("Algunas de las variables dentro del rango seleccionado ya existen dentro de este canal");
                    }
                    break;
            }
            // The channel's children are rebuilt from the model whether or not the add succeeded,
            // in the order inputs, outputs, settings, variables; AfterSelect relies on this order
            // when it compares clickedDataNode with inputs.Count. Each node's text is its address,
            // and image indices 4 to 7 are the input, output, setting and variable images of the
            // tree's image list.
            arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Nodes[clickedChannel].Nodes.Clear();
            foreach (Input input in ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).inputs)
            {
                arthasTreeViewNode = new TreeNode(input.Address.ToString());
                arthasTreeViewNode.ImageIndex = 4;
                arthasTreeViewNode.SelectedImageIndex = 4;
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Nodes[clickedChannel].Nodes.Add(arthasTreeViewNode);
            }
            foreach (Output output in ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).outputs)
            {
                arthasTreeViewNode = new TreeNode(output.Address.ToString());
                arthasTreeViewNode.ImageIndex = 5;
                arthasTreeViewNode.SelectedImageIndex = 5;
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Nodes[clickedChannel].Nodes.Add(arthasTreeViewNode);
            }
            foreach (Setting setting in ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).settings)
            {
                arthasTreeViewNode = new TreeNode(setting.Address.ToString());
                arthasTreeViewNode.ImageIndex = 6;
                arthasTreeViewNode.SelectedImageIndex = 6;
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Nodes[clickedChannel].Nodes.Add(arthasTreeViewNode);
            }
            foreach (Variable variable in ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).variables)
            {
                arthasTreeViewNode = new TreeNode(variable.Address.ToString());
                arthasTreeViewNode.ImageIndex = 7;
                arthasTreeViewNode.SelectedImageIndex = 7;
                arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Nodes[clickedChannel].Nodes.Add(arthasTreeViewNode);
            }
            arthasTreeView.Nodes[0].Nodes[currentArthasNodeIndex].Nodes[clickedSlave].Nodes[clickedChannel].Expand();
            // The dialog is disposed only after the tree has been rebuilt, since the add calls
            // above read its addresses.
            addRangeDialog.Dispose();
        }

        private void addOutputsMenuItem_Click(object sender, EventArgs e)
        {
            // Kind 2 selects outputs.
            addRangeSelected = 2;
            addRangeDialog = new AddRangeDialog("Agregar Outputs");
            addRangeDialog.addRangeOkButton.Click += new EventHandler(addRangeOkButton_Click);
            addRangeDialog.Show();
        }

        private void addSettingsMenuItem_Click(object sender, EventArgs e)
        {
            // Kind 3 selects settings.
            addRangeSelected = 3;
            addRangeDialog = new AddRangeDialog("Agregar Settings");
            addRangeDialog.addRangeOkButton.Click += new EventHandler(addRangeOkButton_Click);
            addRangeDialog.Show();
        }

        private void addVariablesMenuItem_Click(object sender, EventArgs e)
        {
            // Kind 4 selects variables.
            addRangeSelected = 4;
            addRangeDialog = new AddRangeDialog("Agregar Variables");
            addRangeDialog.addRangeOkButton.Click += new EventHandler(addRangeOkButton_Click);
            addRangeDialog.Show();
        }

        private void channelNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws FormatException on empty or non-numeric text, and
                // OverflowException on a value outside the int range.
                int num = Convert.ToInt32(spabusChannelPropertiesControl.channelNumberTextBox.Text);
                // Numbers outside 1 to 999 stay in the box but are not stored; typing 1000, for
                // example, keeps the channel's previous number.
                if (num >= 1 && num <= 999)
                {
                    ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).number = num;
                }
            }
            catch (OverflowException)
            {
                // A number too large for an int is outside that range too, and is ignored.
            }
            catch (FormatException)
            {
                // Restoring the stored number raises TextChanged again, now with valid text, which
                // stores the same value. So "12a" snaps back to "12", and clearing the box puts
                // the old number back at once.
                spabusChannelPropertiesControl.channelNumberTextBox.Text = ((SpabusChannel)((SpabusSlave)spaSlaveDriver.slaves[clickedSlave]).channels[clickedChannel]).number.ToString();
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        private void AddSlaveDNP3StripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode dnp3DriverNode;

            dnp3DriverNode = new TreeNode("DNP3 Driver");
            dnp3DriverNode.ContextMenuStrip = dnp3DriverPopUp;
            dnp3DriverNode.ImageIndex = 1;
            dnp3DriverNode.Name = "DNP3";
            dnp3DriverNode.SelectedImageIndex = 1;
            // The Tag here is a Dnp3Driver rather than a MySerialPortController; its controller is
            // reached through mySerialPortController.
            dnp3DriverNode.Tag = new Dnp3Driver();
            arthasTreeView.Nodes[0].Nodes.Add(dnp3DriverNode);

            arthasTreeView.ExpandAll();

            // The DNP3 node keeps the SpabusSlaveDriver it builds in its own controller, as a COM
            // Sniffer does, and leaves the one used by slave, channel and range handlers alone.
            SpabusSlaveDriver dnp3SlaveDriver = new SpabusSlaveDriver();
            ((Dnp3Driver)dnp3DriverNode.Tag).mySerialPortController.spaSlaveDriver = dnp3SlaveDriver;
            dnp3SlaveDriver.DataReceived +=
                    new SpabusSlaveDriver.DataReceivedEventHandler(
                            spaSlaveDriver_DataReceived);
            dnp3SlaveDriver.DataTransmitted +=
                    new SpabusSlaveDriver.DataTransmittedEventHandler(
                            spaSlaveDriver_DataTransmitted);
        }

        private void dnp3Node_Click(object clicked)
        {
            properiesTabPage.Controls.Clear();
            // Clears the tab and shows the properties panel of the controller held by the
            // Dnp3Driver passed in.
            properiesTabPage.Controls.Add(((Dnp3Driver)clicked).mySerialPortController.propertiesPanel);
        }

        private void addDnp3SlaveOption_Click(object sender, EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void addDnp3AnalyzerItem_Click(object sender, EventArgs e)
        {
            
        }

        private void removeComItem_Click(object sender, EventArgs e)
        {
            // This removes the node selected through AfterSelect, which the right click that
            // opened this menu selected, closes its port so its slaves stop answering, and takes
            // its panels off the screen.
            ((MySerialPortController)currentTreeNode.Tag).spaSlaveDriver.serialPort.Close();
            // Removing a sniffer shifts the Index of every later sniffer down by one; AfterSelect
            // recomputes currentArthasNodeIndex on the next selection.
            properiesTabPage.Controls.Clear();
            mainSplitContainer.Panel2.Controls.Clear();
            currentTreeNode.Remove();
        }        
    }
}
