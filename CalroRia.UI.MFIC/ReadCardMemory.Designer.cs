namespace CalroRia.UI.MFIC
{
    partial class ReadCardMemory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadCardMemory));
            this.startAddrLabel = new System.Windows.Forms.Label();
            this.startAddrHexLabel = new System.Windows.Forms.Label();
            this.startAddrDecLabel = new System.Windows.Forms.Label();
            this.startAddrHexTextBox = new System.Windows.Forms.TextBox();
            this.startAddrPrevButton = new System.Windows.Forms.Button();
            this.startAddrNextButton = new System.Windows.Forms.Button();
            this.startAddrDecTextBox = new System.Windows.Forms.TextBox();
            this.endAddrDecTextBox = new System.Windows.Forms.TextBox();
            this.endAddrPrevButton = new System.Windows.Forms.Button();
            this.endAddrNextButton = new System.Windows.Forms.Button();
            this.endAddrHexTextBox = new System.Windows.Forms.TextBox();
            this.endAddrDecLabel = new System.Windows.Forms.Label();
            this.endAddrHexLabel = new System.Windows.Forms.Label();
            this.endAddrLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.readCardButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // startAddrLabel
            // 
            this.startAddrLabel.AutoSize = true;
            this.startAddrLabel.Location = new System.Drawing.Point(24, 39);
            this.startAddrLabel.Name = "startAddrLabel";
            this.startAddrLabel.Size = new System.Drawing.Size(73, 13);
            this.startAddrLabel.TabIndex = 2;
            this.startAddrLabel.Text = "Start Address:";
            // 
            // startAddrHexLabel
            // 
            this.startAddrHexLabel.AutoSize = true;
            this.startAddrHexLabel.Location = new System.Drawing.Point(119, 17);
            this.startAddrHexLabel.Name = "startAddrHexLabel";
            this.startAddrHexLabel.Size = new System.Drawing.Size(26, 13);
            this.startAddrHexLabel.TabIndex = 0;
            this.startAddrHexLabel.Text = "Hex";
            // 
            // startAddrDecLabel
            // 
            this.startAddrDecLabel.AutoSize = true;
            this.startAddrDecLabel.Location = new System.Drawing.Point(165, 17);
            this.startAddrDecLabel.Name = "startAddrDecLabel";
            this.startAddrDecLabel.Size = new System.Drawing.Size(27, 13);
            this.startAddrDecLabel.TabIndex = 1;
            this.startAddrDecLabel.Text = "Dec";
            // 
            // startAddrHexTextBox
            // 
            this.startAddrHexTextBox.Location = new System.Drawing.Point(119, 36);
            this.startAddrHexTextBox.MaxLength = 2;
            this.startAddrHexTextBox.Name = "startAddrHexTextBox";
            this.startAddrHexTextBox.Size = new System.Drawing.Size(43, 20);
            this.startAddrHexTextBox.TabIndex = 3;
            this.startAddrHexTextBox.Text = "00";
            this.startAddrHexTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startAddrHexTextBox_KeyDown);
            this.startAddrHexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.startAddrHexTextBox_KeyPress);
            // 
            // startAddrPrevButton
            // 
            this.startAddrPrevButton.Image = ((System.Drawing.Image)(resources.GetObject("startAddrPrevButton.Image")));
            this.startAddrPrevButton.Location = new System.Drawing.Point(217, 48);
            this.startAddrPrevButton.Name = "startAddrPrevButton";
            this.startAddrPrevButton.Size = new System.Drawing.Size(42, 24);
            this.startAddrPrevButton.TabIndex = 6;
            this.startAddrPrevButton.UseVisualStyleBackColor = true;
            this.startAddrPrevButton.Click += new System.EventHandler(this.startAddrPrevButton_Click);
            // 
            // startAddrNextButton
            // 
            this.startAddrNextButton.Image = ((System.Drawing.Image)(resources.GetObject("startAddrNextButton.Image")));
            this.startAddrNextButton.Location = new System.Drawing.Point(217, 23);
            this.startAddrNextButton.Name = "startAddrNextButton";
            this.startAddrNextButton.Size = new System.Drawing.Size(42, 24);
            this.startAddrNextButton.TabIndex = 5;
            this.startAddrNextButton.UseVisualStyleBackColor = true;
            this.startAddrNextButton.Click += new System.EventHandler(this.startAddrNextButton_Click);
            // 
            // startAddrDecTextBox
            // 
            this.startAddrDecTextBox.Location = new System.Drawing.Point(165, 36);
            this.startAddrDecTextBox.MaxLength = 2;
            this.startAddrDecTextBox.Name = "startAddrDecTextBox";
            this.startAddrDecTextBox.Size = new System.Drawing.Size(43, 20);
            this.startAddrDecTextBox.TabIndex = 4;
            this.startAddrDecTextBox.Text = "0";
            this.startAddrDecTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startAddrDecTextBox_KeyDown);
            this.startAddrDecTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.startAddrDecTextBox_KeyPress);
            // 
            // endAddrDecTextBox
            // 
            this.endAddrDecTextBox.Location = new System.Drawing.Point(165, 93);
            this.endAddrDecTextBox.MaxLength = 2;
            this.endAddrDecTextBox.Name = "endAddrDecTextBox";
            this.endAddrDecTextBox.Size = new System.Drawing.Size(43, 20);
            this.endAddrDecTextBox.TabIndex = 11;
            this.endAddrDecTextBox.Text = "0";
            this.endAddrDecTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.endAddrDecTextBox_KeyDown);
            this.endAddrDecTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.endAddrDecTextBox_KeyPress);
            // 
            // endAddrPrevButton
            // 
            this.endAddrPrevButton.Image = ((System.Drawing.Image)(resources.GetObject("endAddrPrevButton.Image")));
            this.endAddrPrevButton.Location = new System.Drawing.Point(217, 105);
            this.endAddrPrevButton.Name = "endAddrPrevButton";
            this.endAddrPrevButton.Size = new System.Drawing.Size(42, 24);
            this.endAddrPrevButton.TabIndex = 13;
            this.endAddrPrevButton.UseVisualStyleBackColor = true;
            this.endAddrPrevButton.Click += new System.EventHandler(this.endAddrPrevButton_Click);
            // 
            // endAddrNextButton
            // 
            this.endAddrNextButton.Image = ((System.Drawing.Image)(resources.GetObject("endAddrNextButton.Image")));
            this.endAddrNextButton.Location = new System.Drawing.Point(217, 80);
            this.endAddrNextButton.Name = "endAddrNextButton";
            this.endAddrNextButton.Size = new System.Drawing.Size(42, 24);
            this.endAddrNextButton.TabIndex = 12;
            this.endAddrNextButton.UseVisualStyleBackColor = true;
            this.endAddrNextButton.Click += new System.EventHandler(this.endAddrNextButton_Click);
            // 
            // endAddrHexTextBox
            // 
            this.endAddrHexTextBox.Location = new System.Drawing.Point(119, 93);
            this.endAddrHexTextBox.MaxLength = 2;
            this.endAddrHexTextBox.Name = "endAddrHexTextBox";
            this.endAddrHexTextBox.Size = new System.Drawing.Size(43, 20);
            this.endAddrHexTextBox.TabIndex = 10;
            this.endAddrHexTextBox.Text = "00";
            this.endAddrHexTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.endAddrHexTextBox_KeyDown);
            this.endAddrHexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.endAddrHexTextBox_KeyPress);
            // 
            // endAddrDecLabel
            // 
            this.endAddrDecLabel.AutoSize = true;
            this.endAddrDecLabel.Location = new System.Drawing.Point(165, 74);
            this.endAddrDecLabel.Name = "endAddrDecLabel";
            this.endAddrDecLabel.Size = new System.Drawing.Size(27, 13);
            this.endAddrDecLabel.TabIndex = 8;
            this.endAddrDecLabel.Text = "Dec";
            // 
            // endAddrHexLabel
            // 
            this.endAddrHexLabel.AutoSize = true;
            this.endAddrHexLabel.Location = new System.Drawing.Point(119, 74);
            this.endAddrHexLabel.Name = "endAddrHexLabel";
            this.endAddrHexLabel.Size = new System.Drawing.Size(26, 13);
            this.endAddrHexLabel.TabIndex = 7;
            this.endAddrHexLabel.Text = "Hex";
            // 
            // endAddrLabel
            // 
            this.endAddrLabel.AutoSize = true;
            this.endAddrLabel.Location = new System.Drawing.Point(24, 96);
            this.endAddrLabel.Name = "endAddrLabel";
            this.endAddrLabel.Size = new System.Drawing.Size(70, 13);
            this.endAddrLabel.TabIndex = 9;
            this.endAddrLabel.Text = "End Address:";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(28, 148);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(127, 30);
            this.closeButton.TabIndex = 14;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // readCardButton
            // 
            this.readCardButton.Location = new System.Drawing.Point(161, 148);
            this.readCardButton.Name = "readCardButton";
            this.readCardButton.Size = new System.Drawing.Size(127, 30);
            this.readCardButton.TabIndex = 15;
            this.readCardButton.Text = "&Read Card";
            this.readCardButton.UseVisualStyleBackColor = true;
            this.readCardButton.Click += new System.EventHandler(this.readCardButton_Click);
            // 
            // ReadCardMemory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 188);
            this.Controls.Add(this.readCardButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.endAddrDecTextBox);
            this.Controls.Add(this.endAddrPrevButton);
            this.Controls.Add(this.endAddrNextButton);
            this.Controls.Add(this.endAddrHexTextBox);
            this.Controls.Add(this.endAddrDecLabel);
            this.Controls.Add(this.endAddrHexLabel);
            this.Controls.Add(this.endAddrLabel);
            this.Controls.Add(this.startAddrDecTextBox);
            this.Controls.Add(this.startAddrPrevButton);
            this.Controls.Add(this.startAddrNextButton);
            this.Controls.Add(this.startAddrHexTextBox);
            this.Controls.Add(this.startAddrDecLabel);
            this.Controls.Add(this.startAddrHexLabel);
            this.Controls.Add(this.startAddrLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ReadCardMemory";
            this.Text = "Read Card Memory";
            this.Load += new System.EventHandler(this.ReadCardMemory_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label startAddrLabel;
        private System.Windows.Forms.Label startAddrHexLabel;
        private System.Windows.Forms.Label startAddrDecLabel;
        private System.Windows.Forms.TextBox startAddrHexTextBox;
        private System.Windows.Forms.Button startAddrPrevButton;
        private System.Windows.Forms.Button startAddrNextButton;
        private System.Windows.Forms.TextBox startAddrDecTextBox;
        private System.Windows.Forms.TextBox endAddrDecTextBox;
        private System.Windows.Forms.Button endAddrPrevButton;
        private System.Windows.Forms.Button endAddrNextButton;
        private System.Windows.Forms.TextBox endAddrHexTextBox;
        private System.Windows.Forms.Label endAddrDecLabel;
        private System.Windows.Forms.Label endAddrHexLabel;
        private System.Windows.Forms.Label endAddrLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button readCardButton;
    }
}
