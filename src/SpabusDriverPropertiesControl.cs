/*
 * Offers the port names, read once from SerialPort.GetPortNames when the control is built, and
 * fixed baud rates from 1200 to 115200. Both are public lists from which only the listed items can
 * be picked.
 */
using System.Windows.Forms;

namespace SerialTunnel
{
	public class SpabusDriverPropertiesControl : UserControl
	{
		private TableLayoutPanel tableLayoutPanel1;
		private Label portNameLabel;
		public ComboBox portNameComboBox;
		private Label baudLabel;
		public ComboBox baudComboBox;

		#region Control Initialization

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.portNameLabel = new System.Windows.Forms.Label();
			this.portNameComboBox = new System.Windows.Forms.ComboBox();
			this.baudLabel = new System.Windows.Forms.Label();
			this.baudComboBox = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.tableLayoutPanel1.Controls.Add(this.portNameLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.portNameComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.baudLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.baudComboBox, 1, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 56);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// portNameLabel
			// 
			this.portNameLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.portNameLabel.AutoSize = true;
			this.portNameLabel.Name = "portNameLabel";
			this.portNameLabel.TabIndex = 0;
			this.portNameLabel.Text = "Puerto";
			// 
			// portNameComboBox
			// 
			this.portNameComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.portNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.portNameComboBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
			this.portNameComboBox.Name = "portNameComboBox";
			this.portNameComboBox.Size = new System.Drawing.Size(110, 21);
			this.portNameComboBox.TabIndex = 1;
			// 
			// baudLabel
			// 
			this.baudLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.baudLabel.AutoSize = true;
			this.baudLabel.Name = "baudLabel";
			this.baudLabel.TabIndex = 2;
			this.baudLabel.Text = "Baudios";
			// 
			// baudComboBox
			// 
			this.baudComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.baudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baudComboBox.Items.AddRange(new object[] {
			"1200",
			"2400",
			"4800",
			"9600",
			"19200",
			"38400",
			"57600",
			"115200"});
			this.baudComboBox.Name = "baudComboBox";
			this.baudComboBox.Size = new System.Drawing.Size(110, 21);
			this.baudComboBox.TabIndex = 3;
			// 
			// SpabusDriverPropertiesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SpabusDriverPropertiesControl";
			this.Size = new System.Drawing.Size(215, 62);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		public SpabusDriverPropertiesControl()
		{
			this.InitializeComponent();
		}
		#endregion
	}
}
