/*
 * Shows an About box whose first label holds Application.ProductName and whose bordered second
 * label holds whatever the caller puts in ID_Text; OK returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace CalroRia.UI
{
	/// <summary>
	/// Help > About of both programs: the program's name and the reader's identification message.
	/// </summary>
	public class HelpAboutForm : Form
	{
		private Label productLabel;
		private Label idLabel;
		private Button okButton;

		public HelpAboutForm()
		{
			InitializeComponent();
			productLabel.Text = Application.ProductName;
		}

		/// <summary>
		/// The reader's reply to its message command; empty when the reader did not answer.
		/// </summary>
		public string ID_Text
		{
			get { return idLabel.Text; }
			set { idLabel.Text = value; }
		}

		private void InitializeComponent()
		{
			this.productLabel = new System.Windows.Forms.Label();
			this.idLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// productLabel
			// 
			this.productLabel.Location = new System.Drawing.Point(12, 12);
			this.productLabel.Name = "productLabel";
			this.productLabel.Size = new System.Drawing.Size(320, 20);
			this.productLabel.TabIndex = 0;
			// 
			// idLabel
			// 
			this.idLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.idLabel.Location = new System.Drawing.Point(12, 40);
			this.idLabel.Name = "idLabel";
			this.idLabel.Size = new System.Drawing.Size(320, 40);
			this.idLabel.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(108, 92);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(128, 30);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// HelpAboutForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 134);
			this.Controls.Add(this.productLabel);
			this.Controls.Add(this.idLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HelpAboutForm";
			this.ShowIcon = false;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
