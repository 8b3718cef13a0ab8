/*
 * Shows a fixed-size window titled Error, with a centered message and an Ok button that closes it.
 */
using System.Windows.Forms;

namespace SerialTunnel
{
	public class ErrorDialog: Form
	{
		private Label messageLabel;
		private Button okButton;

		#region Control Initialization

		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(260, 40);
			this.messageLabel.TabIndex = 0;
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(113, 60);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(57, 28);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += delegate { this.Close(); };
			// 
			// ErrorDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 100);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ErrorDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Error";
			this.ResumeLayout(false);

		}

		#endregion
		#region Constructors
		/// <summary>
		/// Its callers only construct it, so the dialog shows itself with the message.
		/// </summary>
		public ErrorDialog(string message)
		{
			this.InitializeComponent();
			// InitializeComponent leaves the label without text, so the message is set after it.
			this.messageLabel.Text = message;
			this.Show();
		}
		#endregion
	}
}
