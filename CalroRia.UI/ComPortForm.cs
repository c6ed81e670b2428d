/*
 * Lets the user pick a serial port from those the system reports, preselecting the name passed to
 * the constructor when it is listed and otherwise the first name in sorted order. PortName keeps
 * the constructor's value until OK is clicked with a port selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalroRia.UI
{
	public class ComPortForm : Form
	{
		private IContainer components;
		private Button okButton;
		private Button cancelButton;
		private Label comPortLabel;
		private ComboBox comPortComboBox;

		/// <summary>
		/// UI Selected port name.
		/// </summary>
		public string PortName { get; private set; }

		public ComPortForm(string portName)
		{
			InitializeComponent();

			PortName = portName;
		}

		private void ComPortForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				if (Program.Controller != null)
				{
					// Grab out available port names and display
					var portNames = new System.Collections.Generic.List<string>(System.IO.Ports.SerialPort.GetPortNames());

					if (portNames.Count > 0)
					{
						// Sorting compares strings, so COM10 comes before COM2.
						portNames.Sort();
						foreach (var p in portNames)
							comPortComboBox.Items.Add(p);

						// Do we have a port selected, if so select it
						if (portNames.Contains(PortName))
							comPortComboBox.SelectedItem = PortName;
						else
							comPortComboBox.SelectedItem = comPortComboBox.Items[0];
					}
				}
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// With no ports listed SelectedItem is null, so PortName stays as passed in.
			if (!string.IsNullOrEmpty((string)comPortComboBox.SelectedItem))
			{
				PortName = (string)comPortComboBox.SelectedItem;
				this.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			okButton = new Button();
			cancelButton = new Button();
			comPortLabel = new Label();
			comPortComboBox = new ComboBox();
			SuspendLayout();
			// 
			// okButton
			// 
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(12, 117);
			okButton.Name = "okButton";
			okButton.Size = new Size(128, 30);
			okButton.TabIndex = 0;
			okButton.Text = "OK";
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new EventHandler(okButton_Click);
			// 
			// cancelButton
			// 
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(146, 117);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(128, 30);
			cancelButton.TabIndex = 1;
			cancelButton.Text = "Cancel";
			cancelButton.UseVisualStyleBackColor = true;
			// 
			// comPortLabel
			// 
			comPortLabel.AutoSize = true;
			comPortLabel.Location = new Point(12, 53);
			comPortLabel.Name = "comPortLabel";
			comPortLabel.Size = new Size(53, 13);
			comPortLabel.TabIndex = 2;
			comPortLabel.Text = "COM Port";
			// 
			// comPortComboBox
			// 
			comPortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comPortComboBox.FormattingEnabled = true;
			comPortComboBox.Location = new Point(71, 50);
			comPortComboBox.Name = "comPortComboBox";
			comPortComboBox.Size = new Size(201, 21);
			comPortComboBox.TabIndex = 3;
			// 
			// ComPortForm
			// 
			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new Size(284, 152);
			Controls.Add(comPortComboBox);
			Controls.Add(comPortLabel);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ComPortForm";
			ShowIcon = false;
			Text = "Configure COM Port";
			Load += new EventHandler(ComPortForm_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
