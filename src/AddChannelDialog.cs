/*
 * Shows a small, fixed tool window that asks for a channel number from 1 to 999. Each edit is
 * checked as it is typed, and the last accepted number is exposed through NewChannelNumber. The
 * cancel button closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SerialTunnel
{
	public class AddChannelDialog: Form
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label channelIdLabel;
		private TextBox newSpabusChannelTextBox;
		public Button addChannelDialogOkButton;
		public Button button2;
		/// <summary>
		/// Holds the last accepted number and starts at 1, matching the text box's initial text.
		/// </summary>
		private int newChannelNumber = 1;
		public int NewChannelNumber
		{
			get
			{
				return this.newChannelNumber;
			}
		}

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Control Initialization

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.channelIdLabel = new System.Windows.Forms.Label();
			this.newSpabusChannelTextBox = new System.Windows.Forms.TextBox();
			this.addChannelDialogOkButton = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Controls.Add(this.channelIdLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.newSpabusChannelTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.addChannelDialogOkButton, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.button2, 1, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 102);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// channelIdLabel
			// 
			this.channelIdLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.channelIdLabel.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.channelIdLabel, 2);
			this.channelIdLabel.Location = new System.Drawing.Point(49, 10);
			this.channelIdLabel.Name = "channelIdLabel";
			this.channelIdLabel.Size = new System.Drawing.Size(122, 13);
			this.channelIdLabel.TabIndex = 0;
			this.channelIdLabel.Text = "Numero de nuevo Canal";
			// 
			// newSpabusChannelTextBox
			// 
			this.newSpabusChannelTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableLayoutPanel1.SetColumnSpan(this.newSpabusChannelTextBox, 2);
			this.newSpabusChannelTextBox.Location = new System.Drawing.Point(81, 41);
			this.newSpabusChannelTextBox.Name = "newSpabusChannelTextBox";
			this.newSpabusChannelTextBox.Size = new System.Drawing.Size(57, 20);
			this.newSpabusChannelTextBox.TabIndex = 1;
			this.newSpabusChannelTextBox.Text = "1";
			this.newSpabusChannelTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.newSpabusChannelTextBox.TextChanged += new System.EventHandler(this.newSpabusChannelTextBox_TextChanged);
			// 
			// addChannelDialogOkButton
			// 
			this.addChannelDialogOkButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.addChannelDialogOkButton.Location = new System.Drawing.Point(26, 71);
			this.addChannelDialogOkButton.Name = "addChannelDialogOkButton";
			this.addChannelDialogOkButton.Size = new System.Drawing.Size(57, 28);
			this.addChannelDialogOkButton.TabIndex = 2;
			this.addChannelDialogOkButton.Text = "Ok";
			this.addChannelDialogOkButton.UseVisualStyleBackColor = true;
			// 
			// button2
			// 
			this.button2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button2.Location = new System.Drawing.Point(136, 71);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(57, 28);
			this.button2.TabIndex = 3;
			this.button2.Text = "Cancelar";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += delegate { this.Close(); };
			// 
			// AddChannelDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(244, 126);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AddChannelDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Agregar Canal SPABUS";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		public AddChannelDialog()
		{
			this.InitializeComponent();
		}
		#endregion
		#region Event Handlers
		private void newSpabusChannelTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int number = System.Convert.ToInt32(this.newSpabusChannelTextBox.Text);
				// Text that is empty, does not parse, or falls outside 1..999 is replaced by the
				// last accepted number. For example, typing 1000 after 100 puts 100 back. Setting
				// Text raises TextChanged again, which then parses the restored value and stops
				// there.
				if (number >= 1 && number <= 999)
				{
					this.newChannelNumber = number;
				}
				else
					this.newSpabusChannelTextBox.Text = this.newChannelNumber.ToString();
			}
			catch (Exception)
			{
				this.newSpabusChannelTextBox.Text = this.newChannelNumber.ToString();
			}
		}

		#endregion
	}
}
