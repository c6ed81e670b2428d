namespace CalroRia.UI.MFIC
{
    partial class CardPanel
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
            this.exitButton = new System.Windows.Forms.Button();
            this.clickLabel = new System.Windows.Forms.Label();
            this.supportLabel = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.statusHeaderLabel = new System.Windows.Forms.Label();
            this.portStateLabel = new System.Windows.Forms.Label();
            this.mifareModeLabel = new System.Windows.Forms.Label();
            this.IcodeModeLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.icodeModeButton = new System.Windows.Forms.Button();
            this.mifareButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(248, 434);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(128, 30);
            this.exitButton.TabIndex = 32;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // clickLabel
            // 
            this.clickLabel.AutoSize = true;
            this.clickLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clickLabel.Location = new System.Drawing.Point(190, 108);
            this.clickLabel.Name = "clickLabel";
            this.clickLabel.Size = new System.Drawing.Size(244, 16);
            this.clickLabel.TabIndex = 31;
            this.clickLabel.Text = "Click the appropriate image to configure";
            this.clickLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // supportLabel
            // 
            this.supportLabel.AutoSize = true;
            this.supportLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.supportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.supportLabel.ForeColor = System.Drawing.Color.Red;
            this.supportLabel.Location = new System.Drawing.Point(89, 51);
            this.supportLabel.Name = "supportLabel";
            this.supportLabel.Size = new System.Drawing.Size(432, 50);
            this.supportLabel.TabIndex = 30;
            this.supportLabel.Text = "Supports Mifare (1K, 4K and Ultralight) and ICODE \r\nSLI transponder/tag" +
                " types";
            this.supportLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(145, 20);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(334, 24);
            this.headerLabel.TabIndex = 29;
            this.headerLabel.Text = "CalroRia MFIC RFID Reader Module";
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusHeaderLabel
            // 
            this.statusHeaderLabel.AutoSize = true;
            this.statusHeaderLabel.Location = new System.Drawing.Point(425, 351);
            this.statusHeaderLabel.Name = "statusHeaderLabel";
            this.statusHeaderLabel.Size = new System.Drawing.Size(96, 13);
            this.statusHeaderLabel.TabIndex = 36;
            this.statusHeaderLabel.Text = "CalroRia Status:";
            this.statusHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // portStateLabel
            // 
            this.portStateLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.portStateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portStateLabel.ForeColor = System.Drawing.Color.Red;
            this.portStateLabel.Location = new System.Drawing.Point(428, 367);
            this.portStateLabel.Name = "portStateLabel";
            this.portStateLabel.Size = new System.Drawing.Size(148, 17);
            this.portStateLabel.TabIndex = 35;
            this.portStateLabel.Text = "COM PORT NOT OPEN";
            this.portStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mifareModeLabel
            // 
            this.mifareModeLabel.AutoSize = true;
            this.mifareModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mifareModeLabel.Location = new System.Drawing.Point(79, 287);
            this.mifareModeLabel.Name = "mifareModeLabel";
            this.mifareModeLabel.Size = new System.Drawing.Size(94, 16);
            this.mifareModeLabel.TabIndex = 38;
            this.mifareModeLabel.Text = "Mifare Mode";
            // 
            // IcodeModeLabel
            // 
            this.IcodeModeLabel.AutoSize = true;
            this.IcodeModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IcodeModeLabel.Location = new System.Drawing.Point(450, 287);
            this.IcodeModeLabel.Name = "IcodeModeLabel";
            this.IcodeModeLabel.Size = new System.Drawing.Size(97, 16);
            this.IcodeModeLabel.TabIndex = 39;
            this.IcodeModeLabel.Text = "ICODE Mode";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CalroRia.UI.MFIC.Properties.Resources.CalroRiaCardPanel;
            this.pictureBox1.Location = new System.Drawing.Point(241, 315);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(143, 93);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // icodeModeButton
            // 
            this.icodeModeButton.Image = global::CalroRia.UI.MFIC.Properties.Resources.icodeCardButton;
            this.icodeModeButton.Location = new System.Drawing.Point(410, 170);
            this.icodeModeButton.Name = "icodeModeButton";
            this.icodeModeButton.Size = new System.Drawing.Size(176, 110);
            this.icodeModeButton.TabIndex = 34;
            this.icodeModeButton.UseVisualStyleBackColor = true;
            this.icodeModeButton.Click += new System.EventHandler(this.icodeButton_Click);
            // 
            // mifareButton
            // 
            this.mifareButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mifareButton.Image = global::CalroRia.UI.MFIC.Properties.Resources.mifareCardButton;
            this.mifareButton.Location = new System.Drawing.Point(38, 170);
            this.mifareButton.Name = "mifareButton";
            this.mifareButton.Size = new System.Drawing.Size(176, 110);
            this.mifareButton.TabIndex = 33;
            this.mifareButton.UseVisualStyleBackColor = true;
            this.mifareButton.Click += new System.EventHandler(this.mifareButton_Click);
            // 
            // CardPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CalroRia.UI.MFIC.Properties.Resources.cardPanelLines;
            this.Controls.Add(this.IcodeModeLabel);
            this.Controls.Add(this.mifareModeLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.statusHeaderLabel);
            this.Controls.Add(this.portStateLabel);
            this.Controls.Add(this.icodeModeButton);
            this.Controls.Add(this.mifareButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.clickLabel);
            this.Controls.Add(this.supportLabel);
            this.Controls.Add(this.headerLabel);
            this.Name = "CardPanel";
            this.Size = new System.Drawing.Size(624, 483);
            this.Load += new System.EventHandler(this.CardPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Label clickLabel;
        private System.Windows.Forms.Label supportLabel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Button mifareButton;
        private System.Windows.Forms.Button icodeModeButton;
        private System.Windows.Forms.Label statusHeaderLabel;
        private System.Windows.Forms.Label portStateLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label mifareModeLabel;
        private System.Windows.Forms.Label IcodeModeLabel;

    }
}
