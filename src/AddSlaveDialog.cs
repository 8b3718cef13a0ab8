/*
 * Asks for one slave id. Every text change is checked by the TextChanged handler, which keeps the
 * last id from 1 to 999 in newSlaveId and writes it back over refused text; NewSlaveId reads it.
 * Ok has no click handler in this class; Cancel closes the form.
 */
using System;
using System.Windows.Forms;

namespace SerialTunnel
{
	public class AddSlaveDialog: Form
	{
		private TableLayoutPanel tableLayoutPanel1;
		private Label slaveIdLabel;
		private TextBox newSpabusSlaveTextBox;
		public Button addSlaveDialogOkButton;
		public Button cancelButton;
		/// <summary>
		/// Holds the last accepted slave id, 1 to 999 (the three digits a frame carries).
		/// </summary>
		private int newSlaveId = 1;
		public int NewSlaveId
		{
			get
			{
				return this.newSlaveId;
			}
		}

		#region Control Initialization

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.slaveIdLabel = new System.Windows.Forms.Label();
			this.newSpabusSlaveTextBox = new System.Windows.Forms.TextBox();
			this.addSlaveDialogOkButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.slaveIdLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.newSpabusSlaveTextBox, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.addSlaveDialogOkButton, 0, 2);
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
			// slaveIdLabel
			// 
			this.slaveIdLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.slaveIdLabel.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.slaveIdLabel, 2);
			this.slaveIdLabel.Name = "slaveIdLabel";
			this.slaveIdLabel.TabIndex = 0;
			this.slaveIdLabel.Text = "Numero de nuevo Esclavo";
			// 
			// newSpabusSlaveTextBox
			// 
			this.newSpabusSlaveTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableLayoutPanel1.SetColumnSpan(this.newSpabusSlaveTextBox, 2);
			this.newSpabusSlaveTextBox.Name = "newSpabusSlaveTextBox";
			this.newSpabusSlaveTextBox.Size = new System.Drawing.Size(57, 20);
			this.newSpabusSlaveTextBox.TabIndex = 1;
			this.newSpabusSlaveTextBox.Text = "1";
			this.newSpabusSlaveTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.newSpabusSlaveTextBox.TextChanged += new System.EventHandler(this.newSpabusSlaveTextBox_TextChanged);
			// 
			// addSlaveDialogOkButton
			// 
			this.addSlaveDialogOkButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.addSlaveDialogOkButton.Name = "addSlaveDialogOkButton";
			this.addSlaveDialogOkButton.Size = new System.Drawing.Size(57, 28);
			this.addSlaveDialogOkButton.TabIndex = 2;
			this.addSlaveDialogOkButton.Text = "Ok";
			this.addSlaveDialogOkButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(57, 28);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancelar";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += delegate { this.Close(); };
			// 
			// AddSlaveDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(244, 126);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AddSlaveDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Agregar Esclavo SPABUS";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		public AddSlaveDialog()
		{
			this.InitializeComponent();
		}
		#endregion
		#region Event Handlers
		private void newSpabusSlaveTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Empty, non-numeric and out-of-range text puts back the last accepted id.
				int id = System.Convert.ToInt32(this.newSpabusSlaveTextBox.Text);
				if (id >= 1 && id <= 999)
				{
					this.newSlaveId = id;
				}
				else
					this.newSpabusSlaveTextBox.Text = this.newSlaveId.ToString();
			}
			catch (Exception)
			{
				// Rewriting the text raises TextChanged again; that nested call parses the kept
				// id, stores it unchanged and stops.
				this.newSpabusSlaveTextBox.Text = this.newSlaveId.ToString();
			}
		}

		#endregion
	}
}
