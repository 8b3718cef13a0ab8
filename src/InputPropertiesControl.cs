/*
 * Edits one bound Input at a time. updateComponents copies the Input's value, limits, decimal
 * places and auto-simulation settings into the controls and subscribes to its InputChanged event.
 * Edits flow back to the Input: the value on every keystroke, the limits and period when their box
 * loses focus, and decimal places and auto-simulation at once. The handlers dereference the bound
 * Input, so updateComponents must run before the user edits anything.
 */
using System;
using System.Windows.Forms;

namespace SerialTunnel
{
	public class InputPropertiesControl : UserControl
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label valueLabel;
		public TextBox currentValueTextBox;
		private Label maxValueLabel;
		public TextBox maxValueTextBox;
		public TextBox minValueTextBox;
		private Label minValueLabel;
		private Label autoSimLabel;
		private Label label2;
		private NumericUpDown decimalPointsUpDown;
		private CheckBox autoSimCheckBox;
		private Label autoSimPeriodLabel;
		private TextBox autoSimPeriodTextBox;
		/// <summary>
		/// Null until updateComponents binds an Input.
		/// </summary>
		private Input inputReference = null;
		private delegate void InputChangedDelegate();
		/// <summary>
		/// Kept in a field so the same delegate instance can be removed on rebind and on disposal.
		/// </summary>
		private Input.InputChangedEventHandler inputChangedEventHandler;
		// Set while the value box shows the input's rounded value, so TextChanged keeps the input's
		// own value.
		private bool showingValue;

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The input outlives this control, so its InputChanged must no longer reach it.
			if (disposing && this.inputReference != null)
			{
				this.inputReference.InputChanged -= this.inputChangedEventHandler;
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Control Initialization

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.valueLabel = new System.Windows.Forms.Label();
			this.currentValueTextBox = new System.Windows.Forms.TextBox();
			this.maxValueLabel = new System.Windows.Forms.Label();
			this.maxValueTextBox = new System.Windows.Forms.TextBox();
			this.minValueLabel = new System.Windows.Forms.Label();
			this.minValueTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.decimalPointsUpDown = new System.Windows.Forms.NumericUpDown();
			this.autoSimPeriodLabel = new System.Windows.Forms.Label();
			this.autoSimLabel = new System.Windows.Forms.Label();
			this.autoSimCheckBox = new System.Windows.Forms.CheckBox();
			this.autoSimPeriodTextBox = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.decimalPointsUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.45933F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.54067F));
			this.tableLayoutPanel1.Controls.Add(this.valueLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.currentValueTextBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.maxValueLabel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.maxValueTextBox, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.minValueLabel, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.minValueTextBox, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.decimalPointsUpDown, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.autoSimPeriodLabel, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.autoSimLabel, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.autoSimCheckBox, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.autoSimPeriodTextBox, 1, 7);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.50328F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 227);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// valueLabel
			// 
			this.valueLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.valueLabel.AutoSize = true;
			this.valueLabel.Location = new System.Drawing.Point(27, 7);
			this.valueLabel.Name = "valueLabel";
			this.valueLabel.Size = new System.Drawing.Size(64, 13);
			this.valueLabel.TabIndex = 0;
			this.valueLabel.Text = "Valor Actual";
			// 
			// currentValueTextBox
			// 
			this.currentValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.currentValueTextBox.Location = new System.Drawing.Point(121, 4);
			this.currentValueTextBox.Name = "currentValueTextBox";
			this.currentValueTextBox.Size = new System.Drawing.Size(85, 20);
			this.currentValueTextBox.TabIndex = 1;
			this.currentValueTextBox.Text = "0";
			this.currentValueTextBox.TextChanged += new System.EventHandler(this.currentValueTextBox_TextChanged);
			// 
			// maxValueLabel
			// 
			this.maxValueLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.maxValueLabel.AutoSize = true;
			this.maxValueLabel.Location = new System.Drawing.Point(24, 63);
			this.maxValueLabel.Name = "maxValueLabel";
			this.maxValueLabel.Size = new System.Drawing.Size(70, 13);
			this.maxValueLabel.TabIndex = 2;
			this.maxValueLabel.Text = "Valor Maximo";
			// 
			// maxValueTextBox
			// 
			this.maxValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.maxValueTextBox.Location = new System.Drawing.Point(121, 60);
			this.maxValueTextBox.Name = "maxValueTextBox";
			this.maxValueTextBox.Size = new System.Drawing.Size(85, 20);
			this.maxValueTextBox.TabIndex = 3;
			this.maxValueTextBox.Text = "0";
			this.maxValueTextBox.Leave += new System.EventHandler(this.maxValueTextBox_Leave);
			// 
			// minValueLabel
			// 
			this.minValueLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.minValueLabel.AutoSize = true;
			this.minValueLabel.Location = new System.Drawing.Point(25, 91);
			this.minValueLabel.Name = "minValueLabel";
			this.minValueLabel.Size = new System.Drawing.Size(67, 13);
			this.minValueLabel.TabIndex = 4;
			this.minValueLabel.Text = "Valor Minimo";
			// 
			// minValueTextBox
			// 
			this.minValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.minValueTextBox.Location = new System.Drawing.Point(121, 88);
			this.minValueTextBox.Name = "minValueTextBox";
			this.minValueTextBox.Size = new System.Drawing.Size(85, 20);
			this.minValueTextBox.TabIndex = 5;
			this.minValueTextBox.Text = "0";
			this.minValueTextBox.Leave += new System.EventHandler(this.minValueTextBox_Leave);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 119);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Puntos Decimales";
			// 
			// decimalPointsUpDown
			// 
			this.decimalPointsUpDown.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.decimalPointsUpDown.Location = new System.Drawing.Point(121, 116);
			this.decimalPointsUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.decimalPointsUpDown.Name = "decimalPointsUpDown";
			this.decimalPointsUpDown.Size = new System.Drawing.Size(85, 20);
			this.decimalPointsUpDown.TabIndex = 11;
			this.decimalPointsUpDown.ValueChanged += new System.EventHandler(this.decimalPointsUpDown_ValueChanged);
			// 
			// autoSimPeriodLabel
			// 
			this.autoSimPeriodLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.autoSimPeriodLabel.AutoSize = true;
			this.autoSimPeriodLabel.Location = new System.Drawing.Point(4, 205);
			this.autoSimPeriodLabel.Name = "autoSimPeriodLabel";
			this.autoSimPeriodLabel.Size = new System.Drawing.Size(110, 13);
			this.autoSimPeriodLabel.TabIndex = 13;
			this.autoSimPeriodLabel.Text = "Periodo de simulacion";
			// 
			// autoSimLabel
			// 
			this.autoSimLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.autoSimLabel.AutoSize = true;
			this.autoSimLabel.Location = new System.Drawing.Point(27, 175);
			this.autoSimLabel.Name = "autoSimLabel";
			this.autoSimLabel.Size = new System.Drawing.Size(63, 13);
			this.autoSimLabel.TabIndex = 10;
			this.autoSimLabel.Text = "AutoSimular";
			// 
			// autoSimCheckBox
			// 
			this.autoSimCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.autoSimCheckBox.AutoSize = true;
			this.autoSimCheckBox.Location = new System.Drawing.Point(156, 175);
			this.autoSimCheckBox.Name = "autoSimCheckBox";
			this.autoSimCheckBox.Size = new System.Drawing.Size(15, 14);
			this.autoSimCheckBox.TabIndex = 12;
			this.autoSimCheckBox.UseVisualStyleBackColor = true;
			this.autoSimCheckBox.CheckedChanged += new System.EventHandler(this.autoSimCheckBox_CheckedChanged);
			// 
			// autoSimPeriodTextBox
			// 
			this.autoSimPeriodTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.autoSimPeriodTextBox.Location = new System.Drawing.Point(121, 201);
			this.autoSimPeriodTextBox.Name = "autoSimPeriodTextBox";
			this.autoSimPeriodTextBox.Size = new System.Drawing.Size(85, 20);
			this.autoSimPeriodTextBox.TabIndex = 14;
			this.autoSimPeriodTextBox.Text = "1";
			this.autoSimPeriodTextBox.Leave += new System.EventHandler(this.autoSimPeriodTextBox_Leave);
			// 
			// InputPropertiesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "InputPropertiesControl";
			this.Size = new System.Drawing.Size(215, 233);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.decimalPointsUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		public InputPropertiesControl()
		{
			this.InitializeComponent();
			this.inputChangedEventHandler = new Input.InputChangedEventHandler(inputReference_InputChanged);
		}

		#endregion
		#region Textbox & Numeric Up/Down event handlers
		public void updateComponents(Input input)
		{
			// Detaches from the previous Input so its changes stop refreshing this control.
			if (this.inputReference != null)
			{
				this.inputReference.InputChanged -= this.inputChangedEventHandler;
			}

			this.inputReference = input;
			this.inputReference.InputChanged += this.inputChangedEventHandler;

			// With decPoints 2 the format is "0.##", so 3.14159 shows as 3.14 and 5.0 as 5. With
			// decPoints 0 it is "0.", so 3.7 shows as 4.
			string decimalsFormat = "0.";
			for (int i = 0; i < this.inputReference.decPoints; i++)
			{
				decimalsFormat += '#';
			}

			this.showingValue = true;
			this.currentValueTextBox.Text = this.inputReference.Value.ToString(decimalsFormat);
			this.showingValue = false;
			this.maxValueTextBox.Text = this.inputReference.maxValue.ToString(decimalsFormat);
			this.minValueTextBox.Text = this.inputReference.minValue.ToString(decimalsFormat);
			// These assignments raise ValueChanged and CheckedChanged when the values differ. The
			// handlers write the same settings back to the Input and match the controls' enabled
			// state to autoSimEnabled.
			this.decimalPointsUpDown.Value = this.inputReference.decPoints;
			this.autoSimCheckBox.Checked = this.inputReference.autoSimEnabled;
			this.autoSimPeriodTextBox.Text = this.inputReference.autoSimPeriod.ToString();
			//this will prevent last position painting artifacts produced by the visiblity issue of any textbox on top of it
			this.autoSimCheckBox.Refresh();
		}

		private void refreshCurrentValueTextBox()
		{
			string decimalsFormat = "0.";
			for (int i = 0; i < this.inputReference.decPoints; i++)
			{
				decimalsFormat += '#';
			}

			this.showingValue = true;
			this.currentValueTextBox.Text = this.inputReference.Value.ToString(decimalsFormat);
			this.showingValue = false;
		}
		/// <summary>
		/// InputChanged may be raised off the UI thread, so the text box update is marshalled
		/// through Invoke. On the UI thread the change comes from the text box itself, which
		/// already shows it; reformatting it there would drop a decimal point being typed.
		/// </summary>
		void inputReference_InputChanged(object sender, EventArgs e)
		{
			// Invoke blocks the raising thread until the UI thread has reformatted the box.
			if (this.InvokeRequired)
			{
				this.Invoke(new InputChangedDelegate(refreshCurrentValueTextBox));
			}
		}

		private void currentValueTextBox_TextChanged(object sender, EventArgs e)
		{
			if (this.showingValue)
			{
				return;
			}
			// Clearing the box or typing unparsable text such as "-" puts back the stored value,
			// unrounded. That assignment raises TextChanged again and writes the same value back
			// to the Input.
			try
			{
				double value = System.Convert.ToDouble(this.currentValueTextBox.Text);
				this.inputReference.Value = value;
			}
			catch (Exception)
			{
				this.currentValueTextBox.Text = this.inputReference.Value.ToString();
			}
		}

		private void autoSimCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.inputReference.autoSimEnabled = this.autoSimCheckBox.Checked;
			// The checkbox itself stays enabled so that auto-simulation can be turned off again.
			if (this.autoSimCheckBox.Checked == true)
			{
				this.currentValueTextBox.Enabled = false;
				this.maxValueTextBox.Enabled = false;
				this.minValueTextBox.Enabled = false;
				this.decimalPointsUpDown.Enabled = false;
				this.autoSimPeriodTextBox.Enabled = false;

			}
			else
			{
				this.currentValueTextBox.Enabled = true;
				this.maxValueTextBox.Enabled = true;
				this.minValueTextBox.Enabled = true;
				this.decimalPointsUpDown.Enabled = true;
				this.autoSimPeriodTextBox.Enabled = true;
			}
		}

		private void decimalPointsUpDown_ValueChanged(object sender, EventArgs e)
		{
			// The Maximum of 10 and the default Minimum of 0 keep the cast to uint in range.
			this.inputReference.decPoints = (uint)this.decimalPointsUpDown.Value;
		}

		private void autoSimPeriodTextBox_Leave(object sender, EventArgs e)
		{
			try
			{
				// A negative number throws as unparsable text does, and restores the stored
				// period.
				uint value = System.Convert.ToUInt32(this.autoSimPeriodTextBox.Text);
				this.inputReference.autoSimPeriod = value;
			}
			catch (Exception)
			{
				this.autoSimPeriodTextBox.Text = this.inputReference.autoSimPeriod.ToString();
			}
		}

		private void maxValueTextBox_Leave(object sender, EventArgs e)
		{
			string decimalsFormat = "0.";
			for (int i = 0; i < this.inputReference.decPoints; i++)
			{
				decimalsFormat += '#';
			}

			try
			{
				double value = System.Convert.ToDouble(this.maxValueTextBox.Text);
				// A maximum equal to the minimum is allowed. With a minimum of 10, entering 5
				// restores the old maximum.
				if (value >= this.inputReference.minValue)
				{
					this.inputReference.maxValue = value;
				}
				else
					this.maxValueTextBox.Text = this.inputReference.maxValue.ToString(decimalsFormat);
			}
			catch (Exception)
			{
				this.maxValueTextBox.Text = this.inputReference.maxValue.ToString(decimalsFormat);
			}
		}

		private void minValueTextBox_Leave(object sender, EventArgs e)
		{
			string decimalsFormat = "0.";
			for (int i = 0; i < this.inputReference.decPoints; i++)
			{
				decimalsFormat += '#';
			}

			try
			{
				double value = System.Convert.ToDouble(this.minValueTextBox.Text);
				// Mirrors the maximum check: a minimum above the stored maximum restores the old
				// minimum.
				if (value <= this.inputReference.maxValue)
				{
					this.inputReference.minValue = value;
				}
				else
					this.minValueTextBox.Text = this.inputReference.minValue.ToString(decimalsFormat);
			}
			catch (Exception)
			{
				this.minValueTextBox.Text = this.inputReference.minValue.ToString(decimalsFormat);
			}
		}

		#endregion
	}
}
