/*
 * A fixed tool window without a control box, holding a progress bar and a Cancel button; pressing
 * Cancel stops nothing by itself, it only raises a flag and disables the button.
 */
using System;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
	/// <summary>
	/// Progress dialog of a card read: the read thread sets Value (0-100) and reads Cancel between
	/// blocks; the memory panel closes it when the read ends.
	/// </summary>
	public class ReadCardProgress : Form
	{
		private ProgressBar progressBar;
		private Button cancelButton;
		/// <summary>
		/// Volatile because the UI thread sets this flag while another thread polls it.
		/// </summary>
		private volatile bool cancel;

		public ReadCardProgress()
		{
			InitializeComponent();
		}

		public int Value
		{
			get { return progressBar.Value; }
			set { progressBar.Value = value; }
		}

		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Cancel = true;
			cancelButton.Enabled = false;
		}

		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 12);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(270, 23);
			this.progressBar.TabIndex = 0;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(83, 45);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(128, 30);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ReadCardProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 85);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ReadCardProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reading Card";
			this.ResumeLayout(false);
		}
	}
}
