/*
 * Collects a start and an end address in two text boxes. Each text change goes through
 * acceptAddress, which keeps the last number from 1 to 999999 in startAddr or endAddr and writes
 * it back over refused text. StartAddr and EndAddr read those kept values. Ok has no click handler
 * in this class and is public; Cancel closes the form.
 */
using System;
using System.Windows.Forms;

namespace SerialTunnel
{
	public class AddRangeDialog: Form
	{
		private TableLayoutPanel tableLayoutPanel1;
		private Label startAddrLabel;
		private TextBox startAddrTextBox;
		private Label endAddrLabel;
		private TextBox endAddrTextBox;
		public Button addRangeOkButton;
		public Button cancelButton;
		/// <summary>
		/// Hold the last accepted addresses, 1 to 999999 (the six digits a frame carries).
		/// </summary>
		private uint startAddr = 1;
		private uint endAddr = 1;
		public uint StartAddr
		{
			get
			{
				return this.startAddr;
			}
		}
		public uint EndAddr
		{
			get
			{
				return this.endAddr;
			}
		}

		#region Control Initialization

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.startAddrLabel = new System.Windows.Forms.Label();
			this.startAddrTextBox = new System.Windows.Forms.TextBox();
			this.endAddrLabel = new System.Windows.Forms.Label();
			this.endAddrTextBox = new System.Windows.Forms.TextBox();
			this.addRangeOkButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.startAddrLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.startAddrTextBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.endAddrLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.endAddrTextBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.addRangeOkButton, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.cancelButton, 1, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 102);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// startAddrLabel
			// 
			this.startAddrLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.startAddrLabel.AutoSize = true;
			this.startAddrLabel.Name = "startAddrLabel";
			this.startAddrLabel.TabIndex = 0;
			this.startAddrLabel.Text = "Direccion inicial";
			// 
			// startAddrTextBox
			// 
			this.startAddrTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.startAddrTextBox.Name = "startAddrTextBox";
			this.startAddrTextBox.Size = new System.Drawing.Size(57, 20);
			this.startAddrTextBox.TabIndex = 1;
			this.startAddrTextBox.Text = "1";
			this.startAddrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.startAddrTextBox.TextChanged += new System.EventHandler(this.startAddrTextBox_TextChanged);
			// 
			// endAddrLabel
			// 
			this.endAddrLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.endAddrLabel.AutoSize = true;
			this.endAddrLabel.Name = "endAddrLabel";
			this.endAddrLabel.TabIndex = 2;
			this.endAddrLabel.Text = "Direccion final";
			// 
			// endAddrTextBox
			// 
			this.endAddrTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.endAddrTextBox.Name = "endAddrTextBox";
			this.endAddrTextBox.Size = new System.Drawing.Size(57, 20);
			this.endAddrTextBox.TabIndex = 3;
			this.endAddrTextBox.Text = "1";
			this.endAddrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.endAddrTextBox.TextChanged += new System.EventHandler(this.endAddrTextBox_TextChanged);
			// 
			// addRangeOkButton
			// 
			this.addRangeOkButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.addRangeOkButton.Name = "addRangeOkButton";
			this.addRangeOkButton.Size = new System.Drawing.Size(57, 28);
			this.addRangeOkButton.TabIndex = 4;
			this.addRangeOkButton.Text = "Ok";
			this.addRangeOkButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(57, 28);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancelar";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += delegate { this.Close(); };
			// 
			// AddRangeDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(244, 126);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AddRangeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		public AddRangeDialog(string title)
		{
			this.InitializeComponent();
			// The caption comes only from the caller's title, since InitializeComponent sets no
			// Text for this form.
			this.Text = title;
		}
		#endregion
		#region Event Handlers
		/// <summary>
		/// Returns the address in the box when it is a number from 1 to 999999; otherwise puts
		/// back the last accepted address, which raises TextChanged again with a valid number.
		/// </summary>
		private uint acceptAddress(TextBox addrTextBox, uint lastAccepted)
		{
			try
			{
				// An empty or non-numeric string, a negative number or one past the uint range
				// throws here, so the catch takes that input.
				uint addr = System.Convert.ToUInt32(addrTextBox.Text);
				if (addr >= 1 && addr <= 999999)
				{
					return addr;
				}
			}
			catch (Exception)
			{
			}
			// For example, typing 1000000 over 999999 parses but fails the range check, so the
			// text goes back to 999999 and the nested call accepts it.
			addrTextBox.Text = lastAccepted.ToString();
			return lastAccepted;
		}

		private void startAddrTextBox_TextChanged(object sender, EventArgs e)
		{
			this.startAddr = this.acceptAddress(this.startAddrTextBox, this.startAddr);
		}

		private void endAddrTextBox_TextChanged(object sender, EventArgs e)
		{
			this.endAddr = this.acceptAddress(this.endAddrTextBox, this.endAddr);
		}

		#endregion
	}
}
