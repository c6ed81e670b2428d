namespace CalroRia.UI.MFIC
{
    partial class ReadMifareCardMemory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadMifareCardMemory));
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
            this.keyNumTextBox = new System.Windows.Forms.TextBox();
            this.keyNumPrevButton = new System.Windows.Forms.Button();
            this.keyNumNextButton = new System.Windows.Forms.Button();
            this.keyNumLabel = new System.Windows.Forms.Label();
            this.keyARadioButton = new System.Windows.Forms.RadioButton();
            this.keyBRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // startAddrLabel
            // 
            this.startAddrLabel.AutoSize = true;
            this.startAddrLabel.Location = new System.Drawing.Point(265, 28);
            this.startAddrLabel.Name = "startAddrLabel";
            this.startAddrLabel.Size = new System.Drawing.Size(73, 13);
            this.startAddrLabel.TabIndex = 2;
            this.startAddrLabel.Text = "Start Address:";
            // 
            // startAddrHexLabel
            // 
            this.startAddrHexLabel.AutoSize = true;
            this.startAddrHexLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startAddrHexLabel.Location = new System.Drawing.Point(360, 6);
            this.startAddrHexLabel.Name = "startAddrHexLabel";
            this.startAddrHexLabel.Size = new System.Drawing.Size(32, 16);
            this.startAddrHexLabel.TabIndex = 0;
            this.startAddrHexLabel.Text = "Hex";
            // 
            // startAddrDecLabel
            // 
            this.startAddrDecLabel.AutoSize = true;
            this.startAddrDecLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startAddrDecLabel.Location = new System.Drawing.Point(406, 6);
            this.startAddrDecLabel.Name = "startAddrDecLabel";
            this.startAddrDecLabel.Size = new System.Drawing.Size(33, 16);
            this.startAddrDecLabel.TabIndex = 1;
            this.startAddrDecLabel.Text = "Dec";
            // 
            // startAddrHexTextBox
            // 
            this.startAddrHexTextBox.Location = new System.Drawing.Point(360, 25);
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
            this.startAddrPrevButton.Location = new System.Drawing.Point(458, 37);
            this.startAddrPrevButton.Name = "startAddrPrevButton";
            this.startAddrPrevButton.Size = new System.Drawing.Size(42, 24);
            this.startAddrPrevButton.TabIndex = 6;
            this.startAddrPrevButton.UseVisualStyleBackColor = true;
            this.startAddrPrevButton.Click += new System.EventHandler(this.startAddrPrevButton_Click);
            // 
            // startAddrNextButton
            // 
            this.startAddrNextButton.Image = ((System.Drawing.Image)(resources.GetObject("startAddrNextButton.Image")));
            this.startAddrNextButton.Location = new System.Drawing.Point(458, 12);
            this.startAddrNextButton.Name = "startAddrNextButton";
            this.startAddrNextButton.Size = new System.Drawing.Size(42, 24);
            this.startAddrNextButton.TabIndex = 5;
            this.startAddrNextButton.UseVisualStyleBackColor = true;
            this.startAddrNextButton.Click += new System.EventHandler(this.startAddrNextButton_Click);
            // 
            // startAddrDecTextBox
            // 
            this.startAddrDecTextBox.Location = new System.Drawing.Point(406, 25);
            this.startAddrDecTextBox.MaxLength = 3;
            this.startAddrDecTextBox.Name = "startAddrDecTextBox";
            this.startAddrDecTextBox.Size = new System.Drawing.Size(43, 20);
            this.startAddrDecTextBox.TabIndex = 4;
            this.startAddrDecTextBox.Text = "0";
            this.startAddrDecTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.startAddrDecTextBox_KeyDown);
            this.startAddrDecTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.startAddrDecTextBox_KeyPress);
            // 
            // endAddrDecTextBox
            // 
            this.endAddrDecTextBox.Location = new System.Drawing.Point(406, 82);
            this.endAddrDecTextBox.MaxLength = 3;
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
            this.endAddrPrevButton.Location = new System.Drawing.Point(458, 94);
            this.endAddrPrevButton.Name = "endAddrPrevButton";
            this.endAddrPrevButton.Size = new System.Drawing.Size(42, 24);
            this.endAddrPrevButton.TabIndex = 13;
            this.endAddrPrevButton.UseVisualStyleBackColor = true;
            this.endAddrPrevButton.Click += new System.EventHandler(this.endAddrPrevButton_Click);
            // 
            // endAddrNextButton
            // 
            this.endAddrNextButton.Image = ((System.Drawing.Image)(resources.GetObject("endAddrNextButton.Image")));
            this.endAddrNextButton.Location = new System.Drawing.Point(458, 69);
            this.endAddrNextButton.Name = "endAddrNextButton";
            this.endAddrNextButton.Size = new System.Drawing.Size(42, 24);
            this.endAddrNextButton.TabIndex = 12;
            this.endAddrNextButton.UseVisualStyleBackColor = true;
            this.endAddrNextButton.Click += new System.EventHandler(this.endAddrNextButton_Click);
            // 
            // endAddrHexTextBox
            // 
            this.endAddrHexTextBox.Location = new System.Drawing.Point(360, 82);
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
            this.endAddrDecLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endAddrDecLabel.Location = new System.Drawing.Point(406, 63);
            this.endAddrDecLabel.Name = "endAddrDecLabel";
            this.endAddrDecLabel.Size = new System.Drawing.Size(33, 16);
            this.endAddrDecLabel.TabIndex = 8;
            this.endAddrDecLabel.Text = "Dec";
            // 
            // endAddrHexLabel
            // 
            this.endAddrHexLabel.AutoSize = true;
            this.endAddrHexLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.endAddrHexLabel.Location = new System.Drawing.Point(360, 63);
            this.endAddrHexLabel.Name = "endAddrHexLabel";
            this.endAddrHexLabel.Size = new System.Drawing.Size(32, 16);
            this.endAddrHexLabel.TabIndex = 7;
            this.endAddrHexLabel.Text = "Hex";
            // 
            // endAddrLabel
            // 
            this.endAddrLabel.AutoSize = true;
            this.endAddrLabel.Location = new System.Drawing.Point(265, 85);
            this.endAddrLabel.Name = "endAddrLabel";
            this.endAddrLabel.Size = new System.Drawing.Size(70, 13);
            this.endAddrLabel.TabIndex = 9;
            this.endAddrLabel.Text = "End Address:";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(123, 130);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(127, 30);
            this.closeButton.TabIndex = 14;
            this.closeButton.Text = "&Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // readCardButton
            // 
            this.readCardButton.Location = new System.Drawing.Point(256, 130);
            this.readCardButton.Name = "readCardButton";
            this.readCardButton.Size = new System.Drawing.Size(127, 30);
            this.readCardButton.TabIndex = 15;
            this.readCardButton.Text = "&Read Card";
            this.readCardButton.UseVisualStyleBackColor = true;
            this.readCardButton.Click += new System.EventHandler(this.readCardButton_Click);
            // 
            // keyNumTextBox
            // 
            this.keyNumTextBox.Location = new System.Drawing.Point(162, 25);
            this.keyNumTextBox.MaxLength = 2;
            this.keyNumTextBox.Name = "keyNumTextBox";
            this.keyNumTextBox.Size = new System.Drawing.Size(43, 20);
            this.keyNumTextBox.TabIndex = 20;
            this.keyNumTextBox.Text = "0";
            this.keyNumTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyNumTextBox_KeyDown);
            this.keyNumTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyNumTextBox_KeyPress);
            // 
            // keyNumPrevButton
            // 
            this.keyNumPrevButton.Image = ((System.Drawing.Image)(resources.GetObject("keyNumPrevButton.Image")));
            this.keyNumPrevButton.Location = new System.Drawing.Point(211, 37);
            this.keyNumPrevButton.Name = "keyNumPrevButton";
            this.keyNumPrevButton.Size = new System.Drawing.Size(42, 24);
            this.keyNumPrevButton.TabIndex = 22;
            this.keyNumPrevButton.UseVisualStyleBackColor = true;
            this.keyNumPrevButton.Click += new System.EventHandler(this.keyNumPrevButton_Click);
            // 
            // keyNumNextButton
            // 
            this.keyNumNextButton.Image = ((System.Drawing.Image)(resources.GetObject("keyNumNextButton.Image")));
            this.keyNumNextButton.Location = new System.Drawing.Point(211, 12);
            this.keyNumNextButton.Name = "keyNumNextButton";
            this.keyNumNextButton.Size = new System.Drawing.Size(42, 24);
            this.keyNumNextButton.TabIndex = 21;
            this.keyNumNextButton.UseVisualStyleBackColor = true;
            this.keyNumNextButton.Click += new System.EventHandler(this.keyNumNextButton_Click);
            // 
            // keyNumLabel
            // 
            this.keyNumLabel.AutoSize = true;
            this.keyNumLabel.Location = new System.Drawing.Point(9, 28);
            this.keyNumLabel.Name = "keyNumLabel";
            this.keyNumLabel.Size = new System.Drawing.Size(120, 13);
            this.keyNumLabel.TabIndex = 18;
            this.keyNumLabel.Text = "Use RWD Key Number:";
            // 
            // keyARadioButton
            // 
            this.keyARadioButton.AutoSize = true;
            this.keyARadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.keyARadioButton.Location = new System.Drawing.Point(12, 83);
            this.keyARadioButton.Name = "keyARadioButton";
            this.keyARadioButton.Size = new System.Drawing.Size(89, 17);
            this.keyARadioButton.TabIndex = 24;
            this.keyARadioButton.TabStop = true;
            this.keyARadioButton.Text = "Use as Key A";
            this.keyARadioButton.UseVisualStyleBackColor = true;
            this.keyARadioButton.CheckedChanged += new System.EventHandler(this.keyARadioButton_CheckedChanged);
            // 
            // keyBRadioButton
            // 
            this.keyBRadioButton.AutoSize = true;
            this.keyBRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.keyBRadioButton.Location = new System.Drawing.Point(125, 83);
            this.keyBRadioButton.Name = "keyBRadioButton";
            this.keyBRadioButton.Size = new System.Drawing.Size(77, 17);
            this.keyBRadioButton.TabIndex = 25;
            this.keyBRadioButton.TabStop = true;
            this.keyBRadioButton.Text = "- or - Key B";
            this.keyBRadioButton.UseVisualStyleBackColor = true;
            this.keyBRadioButton.CheckedChanged += new System.EventHandler(this.keyBRadioButton_CheckedChanged);
            // 
            // ReadMifareCardMemory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 175);
            this.Controls.Add(this.keyBRadioButton);
            this.Controls.Add(this.keyARadioButton);
            this.Controls.Add(this.keyNumTextBox);
            this.Controls.Add(this.keyNumPrevButton);
            this.Controls.Add(this.keyNumNextButton);
            this.Controls.Add(this.keyNumLabel);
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
            this.Name = "ReadMifareCardMemory";
            this.Text = "Read Card Memory";
            this.Load += new System.EventHandler(this.ReadMifareCardMemory_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private System.Windows.Forms.TextBox keyNumTextBox;
        private System.Windows.Forms.Button keyNumPrevButton;
        private System.Windows.Forms.Button keyNumNextButton;
        private System.Windows.Forms.Label keyNumLabel;
        private System.Windows.Forms.RadioButton keyARadioButton;
        private System.Windows.Forms.RadioButton keyBRadioButton;
    }
}
