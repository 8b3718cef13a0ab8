namespace SerialTunnel
{
    partial class mainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Arthas");
            this.arthasPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addComMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spabusDriverPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addSpabusSlaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDriverMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.connectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.arthasTreeView = new System.Windows.Forms.TreeView();
            this.arthasTreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.propertiesTab = new System.Windows.Forms.TabControl();
            this.properiesTabPage = new System.Windows.Forms.TabPage();
            this.spabusSlavePopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addChannelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomStatusStrip = new System.Windows.Forms.StatusStrip();
            this.bottomStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.channelPopUpMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addInputMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addOutputsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addVariablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeArthasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dnp3DriverPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDnp3SlaveOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.comSnifferPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDnp3AnalyzerItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeComItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.arthasPopUpMenuStrip.SuspendLayout();
            this.spabusDriverPopUpMenuStrip.SuspendLayout();
            this.propertiesTab.SuspendLayout();
            this.spabusSlavePopUpMenuStrip.SuspendLayout();
            this.bottomStatusStrip.SuspendLayout();
            this.channelPopUpMenuStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.dnp3DriverPopUp.SuspendLayout();
            this.comSnifferPopUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // arthasPopUpMenuStrip
            // 
            this.arthasPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addComMenuItem});
            this.arthasPopUpMenuStrip.Name = "comPopUpMenuStrip";
            this.arthasPopUpMenuStrip.Size = new System.Drawing.Size(166, 26);
            // 
            // addComMenuItem
            // 
            this.addComMenuItem.Image = global::SerialTunnel.Properties.Resources.com;
            this.addComMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addComMenuItem.Name = "addComMenuItem";
            this.addComMenuItem.Size = new System.Drawing.Size(165, 22);
            this.addComMenuItem.Text = "Add COM Sniffer";
            this.addComMenuItem.Click += new System.EventHandler(this.addComMenuItem_Click);
            // 
            // spabusDriverPopUpMenuStrip
            // 
            this.spabusDriverPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteDriverMenuItem});
            this.spabusDriverPopUpMenuStrip.Name = "contextMenuStripArthas";
            this.spabusDriverPopUpMenuStrip.Size = new System.Drawing.Size(205, 48);
            this.spabusDriverPopUpMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripArthas_Opening);
            // 
            // addSpabusSlaveMenuItem
            // 
            this.addSpabusSlaveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addSpabusSlaveMenuItem.Image")));
            this.addSpabusSlaveMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addSpabusSlaveMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addSpabusSlaveMenuItem.Name = "addSpabusSlaveMenuItem";
            this.addSpabusSlaveMenuItem.Size = new System.Drawing.Size(204, 22);
            this.addSpabusSlaveMenuItem.Text = "Agregar Esclavo SPABUS";
            this.addSpabusSlaveMenuItem.Click += new System.EventHandler(this.addSlaveMenuItem_Click);
            // 
            // deleteDriverMenuItem
            // 
            this.deleteDriverMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.deleteDriverMenuItem.Name = "deleteDriverMenuItem";
            this.deleteDriverMenuItem.Size = new System.Drawing.Size(204, 22);
            this.deleteDriverMenuItem.Text = "Eliminar Driver";
            this.deleteDriverMenuItem.Click += new System.EventHandler(this.utilizarCOMTCPIPToolStripMenuItem_Click);
            // 
            // connectionStatus
            // 
            this.connectionStatus.Name = "connectionStatus";
            this.connectionStatus.Size = new System.Drawing.Size(75, 17);
            this.connectionStatus.Text = "Desconectado";
            // 
            // arthasTreeView
            // 
            this.arthasTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arthasTreeView.ImageIndex = 0;
            this.arthasTreeView.ImageList = this.arthasTreeImageList;
            this.arthasTreeView.Location = new System.Drawing.Point(3, 3);
            this.arthasTreeView.Name = "arthasTreeView";
            treeNode1.ContextMenuStrip = this.arthasPopUpMenuStrip;
            treeNode1.Name = "";
            treeNode1.Text = "Arthas";
            this.arthasTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.arthasTreeView.SelectedImageIndex = 0;
            this.arthasTreeView.Size = new System.Drawing.Size(224, 238);
            this.arthasTreeView.TabIndex = 4;
            this.arthasTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.arthasTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.arthasTreeView_NodeMouseClick);
            this.arthasTreeView.Click += new System.EventHandler(this.treeView1_Click);
            // 
            // arthasTreeImageList
            // 
            this.arthasTreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("arthasTreeImageList.ImageStream")));
            this.arthasTreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.arthasTreeImageList.Images.SetKeyName(0, "pc.bmp");
            this.arthasTreeImageList.Images.SetKeyName(1, "com.bmp");
            this.arthasTreeImageList.Images.SetKeyName(2, "tcpcom.bmp");
            this.arthasTreeImageList.Images.SetKeyName(3, "");
            this.arthasTreeImageList.Images.SetKeyName(4, "input.bmp");
            this.arthasTreeImageList.Images.SetKeyName(5, "output.bmp");
            this.arthasTreeImageList.Images.SetKeyName(6, "setting.bmp");
            this.arthasTreeImageList.Images.SetKeyName(7, "variable.bmp");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "connect.bmp");
            this.imageList2.Images.SetKeyName(1, "disconnect.bmp");
            // 
            // propertiesTab
            // 
            this.propertiesTab.Controls.Add(this.properiesTabPage);
            this.propertiesTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesTab.Location = new System.Drawing.Point(3, 247);
            this.propertiesTab.Name = "propertiesTab";
            this.propertiesTab.SelectedIndex = 0;
            this.propertiesTab.Size = new System.Drawing.Size(224, 270);
            this.propertiesTab.TabIndex = 6;
            // 
            // properiesTabPage
            // 
            this.properiesTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.properiesTabPage.Location = new System.Drawing.Point(4, 22);
            this.properiesTabPage.Name = "properiesTabPage";
            this.properiesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.properiesTabPage.Size = new System.Drawing.Size(216, 244);
            this.properiesTabPage.TabIndex = 0;
            this.properiesTabPage.Text = "Propiedades";
            // 
            // spabusSlavePopUpMenuStrip
            // 
            this.spabusSlavePopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addChannelMenuItem,
            this.toolStripMenuItem2});
            this.spabusSlavePopUpMenuStrip.Name = "comPopUpMenuStrip";
            this.spabusSlavePopUpMenuStrip.Size = new System.Drawing.Size(167, 48);
            // 
            // addChannelMenuItem
            // 
            this.addChannelMenuItem.Image = global::SerialTunnel.Properties.Resources.channel3;
            this.addChannelMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.addChannelMenuItem.Name = "addChannelMenuItem";
            this.addChannelMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addChannelMenuItem.Text = "Agregar Channel";
            this.addChannelMenuItem.Click += new System.EventHandler(this.addChannelMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem2.Text = "Eliminar Esclavo";
            // 
            // bottomStatusStrip
            // 
            this.bottomStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bottomStatusLabel});
            this.bottomStatusStrip.Location = new System.Drawing.Point(0, 544);
            this.bottomStatusStrip.Name = "bottomStatusStrip";
            this.bottomStatusStrip.Size = new System.Drawing.Size(792, 22);
            this.bottomStatusStrip.TabIndex = 10;
            this.bottomStatusStrip.Text = "statusStrip1";
            // 
            // bottomStatusLabel
            // 
            this.bottomStatusLabel.Name = "bottomStatusLabel";
            this.bottomStatusLabel.Size = new System.Drawing.Size(37, 17);
            this.bottomStatusLabel.Text = "status";
            // 
            // channelPopUpMenuStrip
            // 
            this.channelPopUpMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addInputMenuItem,
            this.addOutputsMenuItem,
            this.addSettingsMenuItem,
            this.addVariablesMenuItem});
            this.channelPopUpMenuStrip.Name = "comPopUpMenuStrip";
            this.channelPopUpMenuStrip.Size = new System.Drawing.Size(183, 92);
            // 
            // addInputMenuItem
            // 
            this.addInputMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addInputMenuItem.Image")));
            this.addInputMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addInputMenuItem.Name = "addInputMenuItem";
            this.addInputMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addInputMenuItem.Text = "Agregar Inputs...";
            this.addInputMenuItem.Click += new System.EventHandler(this.addInputMenuItem_Click);
            // 
            // addOutputsMenuItem
            // 
            this.addOutputsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addOutputsMenuItem.Image")));
            this.addOutputsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addOutputsMenuItem.Name = "addOutputsMenuItem";
            this.addOutputsMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addOutputsMenuItem.Text = "Agregar Outputs...";
            this.addOutputsMenuItem.Click += new System.EventHandler(this.addOutputsMenuItem_Click);
            // 
            // addSettingsMenuItem
            // 
            this.addSettingsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addSettingsMenuItem.Image")));
            this.addSettingsMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addSettingsMenuItem.Name = "addSettingsMenuItem";
            this.addSettingsMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addSettingsMenuItem.Text = "Agregar Settings...";
            this.addSettingsMenuItem.Click += new System.EventHandler(this.addSettingsMenuItem_Click);
            // 
            // addVariablesMenuItem
            // 
            this.addVariablesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addVariablesMenuItem.Image")));
            this.addVariablesMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addVariablesMenuItem.Name = "addVariablesMenuItem";
            this.addVariablesMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addVariablesMenuItem.Text = "Agregar Variables...";
            this.addVariablesMenuItem.Click += new System.EventHandler(this.addVariablesMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(792, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeArthasToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(50, 20);
            this.toolStripMenuItem1.Text = "Ayuda";
            // 
            // acercaDeArthasToolStripMenuItem
            // 
            this.acercaDeArthasToolStripMenuItem.Name = "acercaDeArthasToolStripMenuItem";
            this.acercaDeArthasToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.acercaDeArthasToolStripMenuItem.Text = "Acerca de Arthas...";
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 24);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.mainSplitContainer.Panel1MinSize = 230;
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.dataGridView1);
            this.mainSplitContainer.Size = new System.Drawing.Size(792, 520);
            this.mainSplitContainer.SplitterDistance = 230;
            this.mainSplitContainer.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.arthasTreeView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.propertiesTab, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(230, 520);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dnp3DriverPopUp
            // 
            this.dnp3DriverPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDnp3SlaveOption,
            this.toolStripMenuItem5});
            this.dnp3DriverPopUp.Name = "contextMenuStripArthas";
            this.dnp3DriverPopUp.Size = new System.Drawing.Size(163, 48);
            // 
            // addDnp3SlaveOption
            // 
            this.addDnp3SlaveOption.Image = ((System.Drawing.Image)(resources.GetObject("addDnp3SlaveOption.Image")));
            this.addDnp3SlaveOption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addDnp3SlaveOption.ImageTransparentColor = System.Drawing.Color.White;
            this.addDnp3SlaveOption.Name = "addDnp3SlaveOption";
            this.addDnp3SlaveOption.Size = new System.Drawing.Size(162, 22);
            this.addDnp3SlaveOption.Text = "Add DNP3 Slave";
            this.addDnp3SlaveOption.Click += new System.EventHandler(this.addDnp3SlaveOption_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItem5.Text = "Remove Driver";
            // 
            // comSnifferPopUp
            // 
            this.comSnifferPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSpabusSlaveMenuItem,
            this.addDnp3AnalyzerItem,
            this.removeComItem});
            this.comSnifferPopUp.Name = "contextMenuStripArthas";
            this.comSnifferPopUp.Size = new System.Drawing.Size(187, 48);
            // 
            // addDnp3AnalyzerItem
            // 
            this.addDnp3AnalyzerItem.Image = global::SerialTunnel.Properties.Resources.tcpcom;
            this.addDnp3AnalyzerItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addDnp3AnalyzerItem.ImageTransparentColor = System.Drawing.Color.White;
            this.addDnp3AnalyzerItem.Name = "addDnp3AnalyzerItem";
            this.addDnp3AnalyzerItem.Size = new System.Drawing.Size(186, 22);
            this.addDnp3AnalyzerItem.Text = "Add \"DNP3\" Analyzer";
            this.addDnp3AnalyzerItem.Click += new System.EventHandler(this.addDnp3AnalyzerItem_Click);
            // 
            // removeComItem
            // 
            this.removeComItem.ImageTransparentColor = System.Drawing.Color.White;
            this.removeComItem.Name = "removeComItem";
            this.removeComItem.Size = new System.Drawing.Size(186, 22);
            this.removeComItem.Text = "Delete COM Sniffer";
            this.removeComItem.Click += new System.EventHandler(this.removeComItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Point,
            this.State,
            this.Column3});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(558, 520);
            this.dataGridView1.TabIndex = 0;
            // 
            // Point
            // 
            this.Point.HeaderText = "Point";
            this.Point.Name = "Point";
            this.Point.ReadOnly = true;
            // 
            // State
            // 
            this.State.HeaderText = "State";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Quality";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.bottomStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "Arthas -  Analizador de Protocolos";
            this.arthasPopUpMenuStrip.ResumeLayout(false);
            this.spabusDriverPopUpMenuStrip.ResumeLayout(false);
            this.propertiesTab.ResumeLayout(false);
            this.spabusSlavePopUpMenuStrip.ResumeLayout(false);
            this.bottomStatusStrip.ResumeLayout(false);
            this.bottomStatusStrip.PerformLayout();
            this.channelPopUpMenuStrip.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.dnp3DriverPopUp.ResumeLayout(false);
            this.comSnifferPopUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripStatusLabel connectionStatus;
        private System.Windows.Forms.TreeView arthasTreeView;
        private System.Windows.Forms.TreeNode treeArthas;
        private System.Windows.Forms.ImageList arthasTreeImageList;
        private System.Windows.Forms.ContextMenuStrip spabusDriverPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addSpabusSlaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDriverMenuItem;
        private System.Windows.Forms.TabControl propertiesTab;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TabPage properiesTabPage;
        private System.Windows.Forms.ContextMenuStrip arthasPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addComMenuItem;
        private System.Windows.Forms.ContextMenuStrip spabusSlavePopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addChannelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.StatusStrip bottomStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel bottomStatusLabel;
        private System.Windows.Forms.ContextMenuStrip channelPopUpMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addInputMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addOutputsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addVariablesMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem acercaDeArthasToolStripMenuItem;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip dnp3DriverPopUp;
        private System.Windows.Forms.ToolStripMenuItem addDnp3SlaveOption;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ContextMenuStrip comSnifferPopUp;
        private System.Windows.Forms.ToolStripMenuItem addDnp3AnalyzerItem;
        private System.Windows.Forms.ToolStripMenuItem removeComItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Point;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
