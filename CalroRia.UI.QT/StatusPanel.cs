/*
 * A Windows Forms panel that shows the reader's status byte in binary and hex and as six read-only
 * checkboxes, and lets the user switch continuous polling on or off or ask for one tag status.
 * Load subscribes to the reader's status event, except in the designer or when no controller
 * exists, and Dispose unsubscribes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalroRia.Common;
using CalroRia.QT;

namespace CalroRia.UI.QT
{
	public class StatusPanel : UserControl
	{
		private IContainer components;
		private CheckBox continuousPollCheckBox;
		private Button pollNowButton;
		private GroupBox statusGroupBox;
		private Label hexStatusLabel;
		private Label binaryStatusLabel;
		private Label hexLabel;
		private Label binaryLabel;
		private CheckBox htrcAntennaFaultErrorCheckBox;
		private CheckBox relayEnabledCheckBox;
		private CheckBox rs232ErrorCheckBox;
		private CheckBox rxOK_CheckBox;
		private CheckBox tagOK_CheckBox;
		private CheckBox eepromErrorCheckBox;

		public StatusPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs on whichever thread raises the event, so every control write goes through UIThread.
		/// Formatting the value with X2 gives at least two hex digits, so 5 shows as 05.
		/// </summary>
		private void MyStatusChangedEventHandler(object sender, StatusUpdateEventArgs args)
		{
			// Binary Status
			this.UIThread(() => binaryStatusLabel.Text = args.Status.ToString());

			// Hex Status
			this.UIThread(() => hexStatusLabel.Text = args.Status.GetValue().ToString("X2"));

			// Update checkboxes
			this.UIThread(() => htrcAntennaFaultErrorCheckBox.Checked = args.Status.HTRC_AntennaFaultError);
			this.UIThread(() => relayEnabledCheckBox.Checked = args.Status.RelayEnabled);
			this.UIThread(() => rs232ErrorCheckBox.Checked = args.Status.RS232_Error);
			this.UIThread(() => rxOK_CheckBox.Checked = args.Status.RxOK);
			this.UIThread(() => tagOK_CheckBox.Checked = args.Status.TagOK);
			this.UIThread(() => eepromErrorCheckBox.Checked = args.Status.EEPROM_Error);
		}
		
		private void continuousPollCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Program.Controller.Reader.ContinuousPoll = continuousPollCheckBox.Checked;
			// Poll Now can only be used while continuous polling is off. The designer starts the
			// checkbox checked and the button disabled, which matches this rule.
			this.UIThread(() => pollNowButton.Enabled = !continuousPollCheckBox.Checked);
		}
		
		private void pollNowButton_Click(object sender, EventArgs e)
		{
			Program.Controller.Reader.CmdTagStatus();
		}
		
		private void StatusPanel_Load(object sender, EventArgs e)
		{
			if (!DesignMode && Program.Controller != null)
				Program.Controller.Reader.StatusUpdateEvent += MyStatusChangedEventHandler;
		}
		
		protected override void Dispose(bool disposing)
		{
			// The reader can outlive this panel, so its event must not keep calling a disposed one.
			if (disposing && Program.Controller != null)
				Program.Controller.Reader.StatusUpdateEvent -= MyStatusChangedEventHandler;
			base.Dispose(disposing);
		}
		
		private void StatusPanel_VisibleChanged(object sender, EventArgs e)
		{
			if (!DesignMode && Program.Controller != null)
			{
				// Resyncs the checkbox with the reader each time the panel is shown. If the value
				// differs, CheckedChanged fires, writes it back to the reader and updates the
				// button.
				if (Visible)
					continuousPollCheckBox.Checked = Program.Controller.Reader.ContinuousPoll;
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusPanel));
			statusGroupBox = new GroupBox();
			htrcAntennaFaultErrorCheckBox = new CheckBox();
			relayEnabledCheckBox = new CheckBox();
			rs232ErrorCheckBox = new CheckBox();
			rxOK_CheckBox = new CheckBox();
			tagOK_CheckBox = new CheckBox();
			eepromErrorCheckBox = new CheckBox();
			hexStatusLabel = new Label();
			binaryStatusLabel = new Label();
			hexLabel = new Label();
			binaryLabel = new Label();
			continuousPollCheckBox = new CheckBox();
			pollNowButton = new Button();
			statusGroupBox.SuspendLayout();
			SuspendLayout();
			// 
			// statusGroupBox
			// 
			statusGroupBox.BackgroundImage = (Image)resources.GetObject("statusGroupBox.BackgroundImage");
			statusGroupBox.Controls.Add(htrcAntennaFaultErrorCheckBox);
			statusGroupBox.Controls.Add(relayEnabledCheckBox);
			statusGroupBox.Controls.Add(rs232ErrorCheckBox);
			statusGroupBox.Controls.Add(rxOK_CheckBox);
			statusGroupBox.Controls.Add(tagOK_CheckBox);
			statusGroupBox.Controls.Add(eepromErrorCheckBox);
			statusGroupBox.Controls.Add(hexStatusLabel);
			statusGroupBox.Controls.Add(binaryStatusLabel);
			statusGroupBox.Controls.Add(hexLabel);
			statusGroupBox.Controls.Add(binaryLabel);
			statusGroupBox.Controls.Add(continuousPollCheckBox);
			statusGroupBox.Controls.Add(pollNowButton);
			statusGroupBox.Location = new Point(3, 3);
			statusGroupBox.Name = "statusGroupBox";
			statusGroupBox.Size = new Size(265, 210);
			statusGroupBox.TabIndex = 12;
			statusGroupBox.TabStop = false;
			statusGroupBox.Text = "Tag/RWD Status";
			// 
			// htrcAntennaFaultErrorCheckBox
			// 
			htrcAntennaFaultErrorCheckBox.AutoCheck = false;
			htrcAntennaFaultErrorCheckBox.AutoSize = true;
			htrcAntennaFaultErrorCheckBox.Location = new Point(48, 185);
			htrcAntennaFaultErrorCheckBox.Name = "htrcAntennaFaultErrorCheckBox";
			htrcAntennaFaultErrorCheckBox.Size = new Size(127, 17);
			htrcAntennaFaultErrorCheckBox.TabIndex = 27;
			htrcAntennaFaultErrorCheckBox.Text = "HTRC/Antenna Fault";
			htrcAntennaFaultErrorCheckBox.UseVisualStyleBackColor = true;
			// 
			// relayEnabledCheckBox
			// 
			relayEnabledCheckBox.AutoCheck = false;
			relayEnabledCheckBox.AutoSize = true;
			relayEnabledCheckBox.Location = new Point(68, 168);
			relayEnabledCheckBox.Name = "relayEnabledCheckBox";
			relayEnabledCheckBox.Size = new Size(95, 17);
			relayEnabledCheckBox.TabIndex = 26;
			relayEnabledCheckBox.Text = "Relay Enabled";
			relayEnabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// rs232ErrorCheckBox
			// 
			rs232ErrorCheckBox.AutoCheck = false;
			rs232ErrorCheckBox.AutoSize = true;
			rs232ErrorCheckBox.Location = new Point(88, 151);
			rs232ErrorCheckBox.Name = "rs232ErrorCheckBox";
			rs232ErrorCheckBox.Size = new Size(84, 17);
			rs232ErrorCheckBox.TabIndex = 25;
			rs232ErrorCheckBox.Text = "RS232 Error";
			rs232ErrorCheckBox.UseVisualStyleBackColor = true;
			// 
			// rxOK_CheckBox
			// 
			rxOK_CheckBox.AutoCheck = false;
			rxOK_CheckBox.AutoSize = true;
			rxOK_CheckBox.Location = new Point(108, 134);
			rxOK_CheckBox.Name = "rxOK_CheckBox";
			rxOK_CheckBox.Size = new Size(57, 17);
			rxOK_CheckBox.TabIndex = 24;
			rxOK_CheckBox.Text = "Rx OK";
			rxOK_CheckBox.UseVisualStyleBackColor = true;
			// 
			// tagOK_CheckBox
			// 
			tagOK_CheckBox.AutoCheck = false;
			tagOK_CheckBox.AutoSize = true;
			tagOK_CheckBox.Location = new Point(127, 117);
			tagOK_CheckBox.Name = "tagOK_CheckBox";
			tagOK_CheckBox.Size = new Size(63, 17);
			tagOK_CheckBox.TabIndex = 23;
			tagOK_CheckBox.Text = "Tag OK";
			tagOK_CheckBox.UseVisualStyleBackColor = true;
			// 
			// eepromErrorCheckBox
			// 
			eepromErrorCheckBox.AutoCheck = false;
			eepromErrorCheckBox.AutoSize = true;
			eepromErrorCheckBox.Location = new Point(148, 100);
			eepromErrorCheckBox.Name = "eepromErrorCheckBox";
			eepromErrorCheckBox.Size = new Size(96, 17);
			eepromErrorCheckBox.TabIndex = 22;
			eepromErrorCheckBox.Text = "EEPROM error";
			eepromErrorCheckBox.UseVisualStyleBackColor = true;
			// 
			// hexStatusLabel
			// 
			hexStatusLabel.AutoSize = true;
			hexStatusLabel.BorderStyle = BorderStyle.Fixed3D;
			hexStatusLabel.Font = new Font("Courier New", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			hexStatusLabel.Location = new Point(172, 70);
			hexStatusLabel.Name = "hexStatusLabel";
			hexStatusLabel.Size = new Size(30, 20);
			hexStatusLabel.TabIndex = 15;
			hexStatusLabel.Text = "00";
			// 
			// binaryStatusLabel
			// 
			binaryStatusLabel.AutoSize = true;
			binaryStatusLabel.BorderStyle = BorderStyle.Fixed3D;
			binaryStatusLabel.Font = new Font("Courier New", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			binaryStatusLabel.Location = new Point(6, 70);
			binaryStatusLabel.Name = "binaryStatusLabel";
			binaryStatusLabel.Size = new Size(160, 20);
			binaryStatusLabel.TabIndex = 14;
			binaryStatusLabel.Text = "1 1 0 0 0 0 0 0";
			binaryStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// hexLabel
			// 
			hexLabel.AutoSize = true;
			hexLabel.Location = new Point(169, 54);
			hexLabel.Name = "hexLabel";
			hexLabel.Size = new Size(26, 13);
			hexLabel.TabIndex = 13;
			hexLabel.Text = "Hex";
			// 
			// binaryLabel
			// 
			binaryLabel.AutoSize = true;
			binaryLabel.Location = new Point(6, 54);
			binaryLabel.Name = "binaryLabel";
			binaryLabel.Size = new Size(72, 13);
			binaryLabel.TabIndex = 12;
			binaryLabel.Text = "Status: Binary";
			// 
			// continuousPollCheckBox
			// 
			continuousPollCheckBox.AutoSize = true;
			continuousPollCheckBox.Checked = true;
			continuousPollCheckBox.CheckState = CheckState.Checked;
			continuousPollCheckBox.Location = new Point(6, 26);
			continuousPollCheckBox.Name = "continuousPollCheckBox";
			continuousPollCheckBox.Size = new Size(99, 17);
			continuousPollCheckBox.TabIndex = 0;
			continuousPollCheckBox.Text = "Continuous Poll";
			continuousPollCheckBox.UseVisualStyleBackColor = true;
			continuousPollCheckBox.CheckedChanged += new EventHandler(continuousPollCheckBox_CheckedChanged);
			// 
			// pollNowButton
			// 
			pollNowButton.Enabled = false;
			pollNowButton.Location = new Point(131, 21);
			pollNowButton.Name = "pollNowButton";
			pollNowButton.Size = new Size(128, 30);
			pollNowButton.TabIndex = 1;
			pollNowButton.Text = "Poll Now";
			pollNowButton.UseVisualStyleBackColor = true;
			pollNowButton.Click += new EventHandler(pollNowButton_Click);
			// 
			// StatusPanel
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImageLayout = ImageLayout.None;
			Controls.Add(statusGroupBox);
			Name = "StatusPanel";
			Size = new Size(273, 219);
			Load += new EventHandler(StatusPanel_Load);
			VisibleChanged += new EventHandler(StatusPanel_VisibleChanged);
			statusGroupBox.ResumeLayout(false);
			statusGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
