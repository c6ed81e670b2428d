namespace CalroRia.UI.MFIC
{
    partial class ICODE_MemoryPanel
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
            this.writeToCardButton = new System.Windows.Forms.Button();
            this.readCardButton = new System.Windows.Forms.Button();
            this.cardGroupBox = new System.Windows.Forms.GroupBox();
            this.serialNumberValueLabel = new System.Windows.Forms.Label();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.cardListView = new System.Windows.Forms.ListView();
            this.blockHeader = new System.Windows.Forms.ColumnHeader();
            this.dataHeader = new System.Windows.Forms.ColumnHeader();
            this.asciiHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionHeader = new System.Windows.Forms.ColumnHeader();
            this.cardGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // writeToCardButton
            // 
            this.writeToCardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.writeToCardButton.Location = new System.Drawing.Point(180, 278);
            this.writeToCardButton.Name = "writeToCardButton";
            this.writeToCardButton.Size = new System.Drawing.Size(128, 30);
            this.writeToCardButton.TabIndex = 4;
            this.writeToCardButton.Text = "Write to Car&d";
            this.writeToCardButton.UseVisualStyleBackColor = true;
            this.writeToCardButton.Click += new System.EventHandler(this.writeToCardButton_Click);
            // 
            // readCardButton
            // 
            this.readCardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.readCardButton.Location = new System.Drawing.Point(6, 278);
            this.readCardButton.Name = "readCardButton";
            this.readCardButton.Size = new System.Drawing.Size(128, 30);
            this.readCardButton.TabIndex = 5;
            this.readCardButton.Text = "&Read Card";
            this.readCardButton.UseVisualStyleBackColor = true;
            this.readCardButton.Click += new System.EventHandler(this.readCardButton_Click);
            // 
            // cardGroupBox
            // 
            this.cardGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cardGroupBox.Controls.Add(this.serialNumberValueLabel);
            this.cardGroupBox.Controls.Add(this.serialNumberLabel);
            this.cardGroupBox.Controls.Add(this.cardListView);
            this.cardGroupBox.Controls.Add(this.readCardButton);
            this.cardGroupBox.Controls.Add(this.writeToCardButton);
            this.cardGroupBox.Location = new System.Drawing.Point(3, 3);
            this.cardGroupBox.Name = "cardGroupBox";
            this.cardGroupBox.Size = new System.Drawing.Size(314, 314);
            this.cardGroupBox.TabIndex = 6;
            this.cardGroupBox.TabStop = false;
            this.cardGroupBox.Text = "ICODE Memory";
            // 
            // serialNumberValueLabel
            // 
            this.serialNumberValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.serialNumberValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.serialNumberValueLabel.Location = new System.Drawing.Point(89, 254);
            this.serialNumberValueLabel.Name = "serialNumberValueLabel";
            this.serialNumberValueLabel.Size = new System.Drawing.Size(219, 15);
            this.serialNumberValueLabel.TabIndex = 15;
            this.serialNumberValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(7, 254);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(76, 13);
            this.serialNumberLabel.TabIndex = 7;
            this.serialNumberLabel.Text = "Serial Number:";
            // 
            // cardListView
            // 
            this.cardListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cardListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.blockHeader,
            this.dataHeader,
            this.asciiHeader,
            this.descriptionHeader});
            this.cardListView.FullRowSelect = true;
            this.cardListView.GridLines = true;
            this.cardListView.HideSelection = false;
            this.cardListView.Location = new System.Drawing.Point(6, 19);
            this.cardListView.MultiSelect = false;
            this.cardListView.Name = "cardListView";
            this.cardListView.Size = new System.Drawing.Size(302, 222);
            this.cardListView.TabIndex = 6;
            this.cardListView.UseCompatibleStateImageBehavior = false;
            this.cardListView.View = System.Windows.Forms.View.Details;
            this.cardListView.DoubleClick += new System.EventHandler(this.cardListView_DoubleClick);
            // 
            // blockHeader
            // 
            this.blockHeader.Text = "Block";
            this.blockHeader.Width = 45;
            // 
            // dataHeader
            // 
            this.dataHeader.Text = "Data (HEX)";
            this.dataHeader.Width = 85;
            // 
            // asciiHeader
            // 
            this.asciiHeader.Text = "ASCII";
            // 
            // descriptionHeader
            // 
            this.descriptionHeader.Text = "Description";
            this.descriptionHeader.Width = 100;
            // 
            // ICODE_MemoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cardGroupBox);
            this.Name = "ICODE_MemoryPanel";
            this.Size = new System.Drawing.Size(320, 320);
            this.Load += new System.EventHandler(this.ICODE_MemoryPanel_Load);
            this.cardGroupBox.ResumeLayout(false);
            this.cardGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button writeToCardButton;
        private System.Windows.Forms.Button readCardButton;
        private System.Windows.Forms.GroupBox cardGroupBox;
        private System.Windows.Forms.ListView cardListView;
        private System.Windows.Forms.ColumnHeader blockHeader;
        private System.Windows.Forms.ColumnHeader dataHeader;
        private System.Windows.Forms.ColumnHeader asciiHeader;
        private System.Windows.Forms.ColumnHeader descriptionHeader;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.Label serialNumberValueLabel;
    }
}
