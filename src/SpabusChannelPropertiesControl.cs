/*
 * Lays out a labelled text box for a channel number. The box is public, and nothing in this
 * control reads or checks its text.
 */
using System.Windows.Forms;

namespace SerialTunnel
{
	public class SpabusChannelPropertiesControl : UserControl
	{
		private TableLayoutPanel tableLayoutPanel1;
		private Label channelNumberLabel;
		public TextBox channelNumberTextBox;

		#region Control Initialization

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.channelNumberLabel = new System.Windows.Forms.Label();
			this.channelNumberTextBox = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.45933F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.54067F));
			this.tableLayoutPanel1.Controls.Add(this.channelNumberLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.channelNumberTextBox, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 28);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// channelNumberLabel
			// 
			this.channelNumberLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.channelNumberLabel.AutoSize = true;
			this.channelNumberLabel.Name = "channelNumberLabel";
			this.channelNumberLabel.TabIndex = 0;
			this.channelNumberLabel.Text = "Numero de Canal";
			// 
			// channelNumberTextBox
			// 
			this.channelNumberTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.channelNumberTextBox.Name = "channelNumberTextBox";
			this.channelNumberTextBox.Size = new System.Drawing.Size(85, 20);
			this.channelNumberTextBox.TabIndex = 1;
			// 
			// SpabusChannelPropertiesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SpabusChannelPropertiesControl";
			this.Size = new System.Drawing.Size(215, 34);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		public SpabusChannelPropertiesControl()
		{
			this.InitializeComponent();
		}
		#endregion
	}
}
