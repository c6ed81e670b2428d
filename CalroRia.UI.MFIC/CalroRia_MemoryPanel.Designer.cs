namespace CalroRia.UI.MFIC
{
    partial class CalroRia_MemoryPanel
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
            this.calroRia_GroupBox = new System.Windows.Forms.GroupBox();
            this.calroRia_ListView = new System.Windows.Forms.ListView();
            this.pageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.writeToCalroRia_Button = new System.Windows.Forms.Button();
            this.addressDescriptionLabel = new System.Windows.Forms.Label();
            this.calroRia_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // calroRia_GroupBox
            // 
            this.calroRia_GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calroRia_GroupBox.Controls.Add(this.calroRia_ListView);
            this.calroRia_GroupBox.Controls.Add(this.writeToCalroRia_Button);
            this.calroRia_GroupBox.Controls.Add(this.addressDescriptionLabel);
            this.calroRia_GroupBox.Location = new System.Drawing.Point(3, 3);
            this.calroRia_GroupBox.Name = "calroRia_GroupBox";
            this.calroRia_GroupBox.Size = new System.Drawing.Size(312, 312);
            this.calroRia_GroupBox.TabIndex = 0;
            this.calroRia_GroupBox.TabStop = false;
            this.calroRia_GroupBox.Text = "CalroRia Memory";
            // 
            // calroRia_ListView
            // 
            this.calroRia_ListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calroRia_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.pageColumnHeader,
            this.descriptionColumnHeader});
            this.calroRia_ListView.FullRowSelect = true;
            this.calroRia_ListView.GridLines = true;
            this.calroRia_ListView.HideSelection = false;
            this.calroRia_ListView.Location = new System.Drawing.Point(6, 37);
            this.calroRia_ListView.MultiSelect = false;
            this.calroRia_ListView.Name = "calroRia_ListView";
            this.calroRia_ListView.Size = new System.Drawing.Size(300, 233);
            this.calroRia_ListView.TabIndex = 4;
            this.calroRia_ListView.UseCompatibleStateImageBehavior = false;
            this.calroRia_ListView.View = System.Windows.Forms.View.Details;
            this.calroRia_ListView.SelectedIndexChanged += new System.EventHandler(this.calroRia_ListView_SelectedIndexChanged);
            this.calroRia_ListView.DoubleClick += new System.EventHandler(this.calroRia_ListView_DoubleClick);
            // 
            // pageColumnHeader
            // 
            this.pageColumnHeader.Text = "Page";
            this.pageColumnHeader.Width = 40;
            // 
            // descriptionColumnHeader
            // 
            this.descriptionColumnHeader.Text = "Description";
            this.descriptionColumnHeader.Width = 240;
            // 
            // writeToCalroRia_Button
            // 
            this.writeToCalroRia_Button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.writeToCalroRia_Button.Location = new System.Drawing.Point(92, 276);
            this.writeToCalroRia_Button.Name = "writeToCalroRia_Button";
            this.writeToCalroRia_Button.Size = new System.Drawing.Size(128, 30);
            this.writeToCalroRia_Button.TabIndex = 3;
            this.writeToCalroRia_Button.Text = "Write to &CalroRia";
            this.writeToCalroRia_Button.UseVisualStyleBackColor = true;
            this.writeToCalroRia_Button.Click += new System.EventHandler(this.writeToCalroRia_Button_Click);
            // 
            // addressDescriptionLabel
            // 
            this.addressDescriptionLabel.AutoSize = true;
            this.addressDescriptionLabel.Location = new System.Drawing.Point(6, 21);
            this.addressDescriptionLabel.Name = "addressDescriptionLabel";
            this.addressDescriptionLabel.Size = new System.Drawing.Size(103, 13);
            this.addressDescriptionLabel.TabIndex = 1;
            this.addressDescriptionLabel.Text = "Address/Description";
            // 
            // CalroRia_MemoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.calroRia_GroupBox);
            this.Name = "CalroRia_MemoryPanel";
            this.Size = new System.Drawing.Size(320, 320);
            this.calroRia_GroupBox.ResumeLayout(false);
            this.calroRia_GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox calroRia_GroupBox;
        private System.Windows.Forms.Label addressDescriptionLabel;
        private System.Windows.Forms.Button writeToCalroRia_Button;
        private System.Windows.Forms.ListView calroRia_ListView;
        private System.Windows.Forms.ColumnHeader pageColumnHeader;
        private System.Windows.Forms.ColumnHeader descriptionColumnHeader;

    }
}
