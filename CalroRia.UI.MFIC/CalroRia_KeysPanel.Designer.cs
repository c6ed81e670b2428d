namespace CalroRia.UI.MFIC
{
    partial class CalroRia_KeysPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalroRia_KeysPanel));
            this.keysGroupBox = new System.Windows.Forms.GroupBox();
            this.imageLabel = new System.Windows.Forms.Label();
            this.asciiTextBox = new System.Windows.Forms.TextBox();
            this.hexTextBox = new System.Windows.Forms.TextBox();
            this.asciiLabel = new System.Windows.Forms.Label();
            this.hexLabel = new System.Windows.Forms.Label();
            this.keyNumTextBox = new System.Windows.Forms.TextBox();
            this.keyNumPrevButton = new System.Windows.Forms.Button();
            this.keyNumNextButton = new System.Windows.Forms.Button();
            this.keyNumLabel = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.writeButton = new System.Windows.Forms.Button();
            this.keysGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // keysGroupBox
            // 
            this.keysGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.keysGroupBox.Controls.Add(this.imageLabel);
            this.keysGroupBox.Controls.Add(this.asciiTextBox);
            this.keysGroupBox.Controls.Add(this.hexTextBox);
            this.keysGroupBox.Controls.Add(this.asciiLabel);
            this.keysGroupBox.Controls.Add(this.hexLabel);
            this.keysGroupBox.Controls.Add(this.keyNumTextBox);
            this.keysGroupBox.Controls.Add(this.keyNumPrevButton);
            this.keysGroupBox.Controls.Add(this.keyNumNextButton);
            this.keysGroupBox.Controls.Add(this.keyNumLabel);
            this.keysGroupBox.Controls.Add(this.warningLabel);
            this.keysGroupBox.Controls.Add(this.writeButton);
            this.keysGroupBox.Location = new System.Drawing.Point(3, 3);
            this.keysGroupBox.Name = "keysGroupBox";
            this.keysGroupBox.Size = new System.Drawing.Size(370, 286);
            this.keysGroupBox.TabIndex = 0;
            this.keysGroupBox.TabStop = false;
            // 
            // imageLabel
            // 
            this.imageLabel.Image = global::CalroRia.UI.MFIC.Properties.Resources.message_warning;
            this.imageLabel.Location = new System.Drawing.Point(20, 16);
            this.imageLabel.Name = "imageLabel";
            this.imageLabel.Size = new System.Drawing.Size(56, 56);
            this.imageLabel.TabIndex = 20;
            // 
            // asciiTextBox
            // 
            this.asciiTextBox.Location = new System.Drawing.Point(153, 195);
            this.asciiTextBox.MaxLength = 32;
            this.asciiTextBox.Name = "asciiTextBox";
            this.asciiTextBox.Size = new System.Drawing.Size(151, 20);
            this.asciiTextBox.TabIndex = 9;
            this.asciiTextBox.Text = ". . . . . .";
            this.asciiTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.asciiTextBox_KeyPress);
            // 
            // hexTextBox
            // 
            this.hexTextBox.Location = new System.Drawing.Point(153, 159);
            this.hexTextBox.MaxLength = 48;
            this.hexTextBox.Name = "hexTextBox";
            this.hexTextBox.Size = new System.Drawing.Size(151, 20);
            this.hexTextBox.TabIndex = 7;
            this.hexTextBox.Text = "XX XX XX XX XX XX";
            this.hexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hexTextBox_KeyPress);
            // 
            // asciiLabel
            // 
            this.asciiLabel.AutoSize = true;
            this.asciiLabel.Location = new System.Drawing.Point(66, 196);
            this.asciiLabel.Name = "asciiLabel";
            this.asciiLabel.Size = new System.Drawing.Size(66, 13);
            this.asciiLabel.TabIndex = 8;
            this.asciiLabel.Text = "Data (ASCII)";
            // 
            // hexLabel
            // 
            this.hexLabel.AutoSize = true;
            this.hexLabel.Location = new System.Drawing.Point(75, 160);
            this.hexLabel.Name = "hexLabel";
            this.hexLabel.Size = new System.Drawing.Size(58, 13);
            this.hexLabel.TabIndex = 6;
            this.hexLabel.Text = "Data (Hex)";
            // 
            // keyNumTextBox
            // 
            this.keyNumTextBox.Location = new System.Drawing.Point(213, 108);
            this.keyNumTextBox.MaxLength = 2;
            this.keyNumTextBox.Name = "keyNumTextBox";
            this.keyNumTextBox.Size = new System.Drawing.Size(43, 20);
            this.keyNumTextBox.TabIndex = 3;
            this.keyNumTextBox.Text = "0";
            this.keyNumTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyNumTextBox_KeyDown);
            this.keyNumTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyNumTextBox_KeyPress);
            // 
            // keyNumPrevButton
            // 
            this.keyNumPrevButton.Image = ((System.Drawing.Image)(resources.GetObject("keyNumPrevButton.Image")));
            this.keyNumPrevButton.Location = new System.Drawing.Point(262, 120);
            this.keyNumPrevButton.Name = "keyNumPrevButton";
            this.keyNumPrevButton.Size = new System.Drawing.Size(42, 24);
            this.keyNumPrevButton.TabIndex = 5;
            this.keyNumPrevButton.UseVisualStyleBackColor = true;
            this.keyNumPrevButton.Click += new System.EventHandler(this.keyNumPrevButton_Click);
            // 
            // keyNumNextButton
            // 
            this.keyNumNextButton.Image = ((System.Drawing.Image)(resources.GetObject("keyNumNextButton.Image")));
            this.keyNumNextButton.Location = new System.Drawing.Point(262, 95);
            this.keyNumNextButton.Name = "keyNumNextButton";
            this.keyNumNextButton.Size = new System.Drawing.Size(42, 24);
            this.keyNumNextButton.TabIndex = 4;
            this.keyNumNextButton.UseVisualStyleBackColor = true;
            this.keyNumNextButton.Click += new System.EventHandler(this.keyNumNextButton_Click);
            // 
            // keyNumLabel
            // 
            this.keyNumLabel.AutoSize = true;
            this.keyNumLabel.Location = new System.Drawing.Point(86, 111);
            this.keyNumLabel.Name = "keyNumLabel";
            this.keyNumLabel.Size = new System.Drawing.Size(98, 13);
            this.keyNumLabel.TabIndex = 2;
            this.keyNumLabel.Text = "RWD Key Number:";
            // 
            // warningLabel
            // 
            this.warningLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.warningLabel.AutoSize = true;
            this.warningLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningLabel.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(82, 16);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(274, 66);
            this.warningLabel.TabIndex = 1;
            this.warningLabel.Text = "WARNING: \nChanging key codes stored in the \nRWD may render the system \ntemporarily inoperable";
            this.warningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // writeButton
            // 
            this.writeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.writeButton.Location = new System.Drawing.Point(112, 245);
            this.writeButton.Name = "writeButton";
            this.writeButton.Size = new System.Drawing.Size(147, 30);
            this.writeButton.TabIndex = 10;
            this.writeButton.Text = "Write Key to &CalroRia";
            this.writeButton.UseVisualStyleBackColor = true;
            this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // CalroRia_KeysPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.keysGroupBox);
            this.Name = "CalroRia_KeysPanel";
            this.Size = new System.Drawing.Size(376, 292);
            this.Load += new System.EventHandler(this.CalroRia_KeysPanel_Load);
            this.keysGroupBox.ResumeLayout(false);
            this.keysGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox keysGroupBox;
        private System.Windows.Forms.Button writeButton;
        private System.Windows.Forms.TextBox asciiTextBox;
        private System.Windows.Forms.TextBox hexTextBox;
        private System.Windows.Forms.Label asciiLabel;
        private System.Windows.Forms.Label hexLabel;
        private System.Windows.Forms.TextBox keyNumTextBox;
        private System.Windows.Forms.Button keyNumPrevButton;
        private System.Windows.Forms.Button keyNumNextButton;
        private System.Windows.Forms.Label keyNumLabel;
        private System.Windows.Forms.Label imageLabel;
        private System.Windows.Forms.Label warningLabel;
    }
}
