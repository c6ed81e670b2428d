namespace CalroRia.UI.MFIC
{
    partial class StatusPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.cardTypeGroupBoxPlus = new CalroRia.UI.MFIC.GroupBoxPlus();
            this.oneKRadioButton = new System.Windows.Forms.RadioButton();
            this.ultralightRadioButton = new System.Windows.Forms.RadioButton();
            this.fourKRadioButton = new System.Windows.Forms.RadioButton();
            this.mfrcErrorCheckBox = new System.Windows.Forms.CheckBox();
            this.rs232ErrorCheckBox = new System.Windows.Forms.CheckBox();
            this.rxOK_CheckBox = new System.Windows.Forms.CheckBox();
            this.CardOkCheckBox = new System.Windows.Forms.CheckBox();
            this.eepromErrorCheckBox = new System.Windows.Forms.CheckBox();
            this.hexStatusLabel = new System.Windows.Forms.Label();
            this.binaryStatusLabel = new System.Windows.Forms.Label();
            this.hexLabel = new System.Windows.Forms.Label();
            this.binaryLabel = new System.Windows.Forms.Label();
            this.continuousPollCheckBox = new System.Windows.Forms.CheckBox();
            this.pollNowButton = new System.Windows.Forms.Button();
            this.statusGroupBox.SuspendLayout();
            this.cardTypeGroupBoxPlus.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.cardTypeGroupBoxPlus);
            this.statusGroupBox.Controls.Add(this.mfrcErrorCheckBox);
            this.statusGroupBox.Controls.Add(this.rs232ErrorCheckBox);
            this.statusGroupBox.Controls.Add(this.rxOK_CheckBox);
            this.statusGroupBox.Controls.Add(this.CardOkCheckBox);
            this.statusGroupBox.Controls.Add(this.eepromErrorCheckBox);
            this.statusGroupBox.Controls.Add(this.hexStatusLabel);
            this.statusGroupBox.Controls.Add(this.binaryStatusLabel);
            this.statusGroupBox.Controls.Add(this.hexLabel);
            this.statusGroupBox.Controls.Add(this.binaryLabel);
            this.statusGroupBox.Controls.Add(this.continuousPollCheckBox);
            this.statusGroupBox.Controls.Add(this.pollNowButton);
            this.statusGroupBox.Location = new System.Drawing.Point(3, 3);
            this.statusGroupBox.Name = "statusGroupBox";
            this.statusGroupBox.Size = new System.Drawing.Size(265, 228);
            this.statusGroupBox.TabIndex = 12;
            this.statusGroupBox.TabStop = false;
            this.statusGroupBox.Text = "RWD Status";
            // 
            // cardTypeGroupBoxPlus
            // 
            this.cardTypeGroupBoxPlus.BorderColor = System.Drawing.Color.Black;
            this.cardTypeGroupBoxPlus.Controls.Add(this.oneKRadioButton);
            this.cardTypeGroupBoxPlus.Controls.Add(this.ultralightRadioButton);
            this.cardTypeGroupBoxPlus.Controls.Add(this.fourKRadioButton);
            this.cardTypeGroupBoxPlus.Location = new System.Drawing.Point(168, 165);
            this.cardTypeGroupBoxPlus.Name = "cardTypeGroupBoxPlus";
            this.cardTypeGroupBoxPlus.Size = new System.Drawing.Size(89, 56);
            this.cardTypeGroupBoxPlus.TabIndex = 33;
            this.cardTypeGroupBoxPlus.TabStop = false;
            this.cardTypeGroupBoxPlus.Text = " Card Type ";
            // 
            // oneKRadioButton
            // 
            this.oneKRadioButton.AutoSize = true;
            this.oneKRadioButton.Location = new System.Drawing.Point(6, 16);
            this.oneKRadioButton.Name = "oneKRadioButton";
            this.oneKRadioButton.Size = new System.Drawing.Size(38, 17);
            this.oneKRadioButton.TabIndex = 29;
            this.oneKRadioButton.TabStop = true;
            this.oneKRadioButton.Text = "1K";
            this.oneKRadioButton.UseVisualStyleBackColor = true;
            // 
            // ultralightRadioButton
            // 
            this.ultralightRadioButton.AutoSize = true;
            this.ultralightRadioButton.Location = new System.Drawing.Point(6, 36);
            this.ultralightRadioButton.Name = "ultralightRadioButton";
            this.ultralightRadioButton.Size = new System.Drawing.Size(66, 17);
            this.ultralightRadioButton.TabIndex = 31;
            this.ultralightRadioButton.TabStop = true;
            this.ultralightRadioButton.Text = "Ultralight";
            this.ultralightRadioButton.UseVisualStyleBackColor = true;
            // 
            // fourKRadioButton
            // 
            this.fourKRadioButton.AutoSize = true;
            this.fourKRadioButton.Location = new System.Drawing.Point(50, 16);
            this.fourKRadioButton.Name = "fourKRadioButton";
            this.fourKRadioButton.Size = new System.Drawing.Size(38, 17);
            this.fourKRadioButton.TabIndex = 30;
            this.fourKRadioButton.TabStop = true;
            this.fourKRadioButton.Text = "4K";
            this.fourKRadioButton.UseVisualStyleBackColor = true;
            // 
            // mfrcErrorCheckBox
            // 
            this.mfrcErrorCheckBox.AutoCheck = false;
            this.mfrcErrorCheckBox.AutoSize = true;
            this.mfrcErrorCheckBox.Location = new System.Drawing.Point(29, 205);
            this.mfrcErrorCheckBox.Name = "mfrcErrorCheckBox";
            this.mfrcErrorCheckBox.Size = new System.Drawing.Size(80, 17);
            this.mfrcErrorCheckBox.TabIndex = 28;
            this.mfrcErrorCheckBox.Text = "MFRC error";
            this.mfrcErrorCheckBox.UseVisualStyleBackColor = true;
            // 
            // rs232ErrorCheckBox
            // 
            this.rs232ErrorCheckBox.AutoCheck = false;
            this.rs232ErrorCheckBox.AutoSize = true;
            this.rs232ErrorCheckBox.Location = new System.Drawing.Point(88, 151);
            this.rs232ErrorCheckBox.Name = "rs232ErrorCheckBox";
            this.rs232ErrorCheckBox.Size = new System.Drawing.Size(84, 17);
            this.rs232ErrorCheckBox.TabIndex = 25;
            this.rs232ErrorCheckBox.Text = "RS232 Error";
            this.rs232ErrorCheckBox.UseVisualStyleBackColor = true;
            // 
            // rxOK_CheckBox
            // 
            this.rxOK_CheckBox.AutoCheck = false;
            this.rxOK_CheckBox.AutoSize = true;
            this.rxOK_CheckBox.Location = new System.Drawing.Point(108, 134);
            this.rxOK_CheckBox.Name = "rxOK_CheckBox";
            this.rxOK_CheckBox.Size = new System.Drawing.Size(57, 17);
            this.rxOK_CheckBox.TabIndex = 24;
            this.rxOK_CheckBox.Text = "Rx OK";
            this.rxOK_CheckBox.UseVisualStyleBackColor = true;
            // 
            // CardOkCheckBox
            // 
            this.CardOkCheckBox.AutoCheck = false;
            this.CardOkCheckBox.AutoSize = true;
            this.CardOkCheckBox.Location = new System.Drawing.Point(127, 117);
            this.CardOkCheckBox.Name = "CardOkCheckBox";
            this.CardOkCheckBox.Size = new System.Drawing.Size(66, 17);
            this.CardOkCheckBox.TabIndex = 23;
            this.CardOkCheckBox.Text = "Card OK";
            this.CardOkCheckBox.UseVisualStyleBackColor = true;
            // 
            // eepromErrorCheckBox
            // 
            this.eepromErrorCheckBox.AutoCheck = false;
            this.eepromErrorCheckBox.AutoSize = true;
            this.eepromErrorCheckBox.Location = new System.Drawing.Point(148, 100);
            this.eepromErrorCheckBox.Name = "eepromErrorCheckBox";
            this.eepromErrorCheckBox.Size = new System.Drawing.Size(96, 17);
            this.eepromErrorCheckBox.TabIndex = 22;
            this.eepromErrorCheckBox.Text = "EEPROM error";
            this.eepromErrorCheckBox.UseVisualStyleBackColor = true;
            // 
            // hexStatusLabel
            // 
            this.hexStatusLabel.AutoSize = true;
            this.hexStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexStatusLabel.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexStatusLabel.Location = new System.Drawing.Point(172, 70);
            this.hexStatusLabel.Name = "hexStatusLabel";
            this.hexStatusLabel.Size = new System.Drawing.Size(30, 20);
            this.hexStatusLabel.TabIndex = 15;
            this.hexStatusLabel.Text = "00";
            // 
            // binaryStatusLabel
            // 
            this.binaryStatusLabel.AutoSize = true;
            this.binaryStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.binaryStatusLabel.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.binaryStatusLabel.Location = new System.Drawing.Point(6, 70);
            this.binaryStatusLabel.Name = "binaryStatusLabel";
            this.binaryStatusLabel.Size = new System.Drawing.Size(160, 20);
            this.binaryStatusLabel.TabIndex = 14;
            this.binaryStatusLabel.Text = "1 0 0 0 0 0 0 0";
            this.binaryStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hexLabel
            // 
            this.hexLabel.AutoSize = true;
            this.hexLabel.Location = new System.Drawing.Point(169, 54);
            this.hexLabel.Name = "hexLabel";
            this.hexLabel.Size = new System.Drawing.Size(26, 13);
            this.hexLabel.TabIndex = 13;
            this.hexLabel.Text = "Hex";
            // 
            // binaryLabel
            // 
            this.binaryLabel.AutoSize = true;
            this.binaryLabel.Location = new System.Drawing.Point(6, 54);
            this.binaryLabel.Name = "binaryLabel";
            this.binaryLabel.Size = new System.Drawing.Size(72, 13);
            this.binaryLabel.TabIndex = 12;
            this.binaryLabel.Text = "Status: Binary";
            // 
            // continuousPollCheckBox
            // 
            this.continuousPollCheckBox.AutoSize = true;
            this.continuousPollCheckBox.Checked = true;
            this.continuousPollCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.continuousPollCheckBox.Location = new System.Drawing.Point(6, 26);
            this.continuousPollCheckBox.Name = "continuousPollCheckBox";
            this.continuousPollCheckBox.Size = new System.Drawing.Size(99, 17);
            this.continuousPollCheckBox.TabIndex = 0;
            this.continuousPollCheckBox.Text = "&Continuous Poll";
            this.continuousPollCheckBox.UseVisualStyleBackColor = true;
            this.continuousPollCheckBox.CheckedChanged += new System.EventHandler(this.continuousPollCheckBox_CheckedChanged);
            // 
            // pollNowButton
            // 
            this.pollNowButton.Enabled = false;
            this.pollNowButton.Location = new System.Drawing.Point(131, 21);
            this.pollNowButton.Name = "pollNowButton";
            this.pollNowButton.Size = new System.Drawing.Size(128, 30);
            this.pollNowButton.TabIndex = 1;
            this.pollNowButton.Text = "&Poll Now";
            this.pollNowButton.UseVisualStyleBackColor = true;
            this.pollNowButton.Click += new System.EventHandler(this.pollNowButton_Click);
            // 
            // StatusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CalroRia.UI.MFIC.Properties.Resources.StatusBg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.statusGroupBox);
            this.Name = "StatusPanel";
            this.Size = new System.Drawing.Size(273, 238);
            this.Load += new System.EventHandler(this.StatusPanel_Load);
            this.VisibleChanged += new System.EventHandler(this.StatusPanel_VisibleChanged);
            this.statusGroupBox.ResumeLayout(false);
            this.statusGroupBox.PerformLayout();
            this.cardTypeGroupBoxPlus.ResumeLayout(false);
            this.cardTypeGroupBoxPlus.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox continuousPollCheckBox;
        private System.Windows.Forms.Button pollNowButton;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.Label hexStatusLabel;
        private System.Windows.Forms.Label binaryStatusLabel;
        private System.Windows.Forms.Label hexLabel;
        private System.Windows.Forms.Label binaryLabel;
        private System.Windows.Forms.CheckBox rs232ErrorCheckBox;
        private System.Windows.Forms.CheckBox rxOK_CheckBox;
        private System.Windows.Forms.CheckBox CardOkCheckBox;
        private System.Windows.Forms.CheckBox eepromErrorCheckBox;
        private System.Windows.Forms.CheckBox mfrcErrorCheckBox;
        private System.Windows.Forms.RadioButton ultralightRadioButton;
        private System.Windows.Forms.RadioButton fourKRadioButton;
        private System.Windows.Forms.RadioButton oneKRadioButton;
        private GroupBoxPlus cardTypeGroupBoxPlus;
    }
}
