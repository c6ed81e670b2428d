namespace CalroRia.UI.MFIC
{
    partial class WriteToCardMemoryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WriteToMemoryPanel writeToMemoryPanel;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.writeToMemoryPanel = new CalroRia.UI.MFIC.WriteToMemoryPanel();
            this.SuspendLayout();
            // 
            // writeToMemoryPanel
            // 
            this.writeToMemoryPanel.Address = ((byte)(0));
            this.writeToMemoryPanel.Count = 4;
            this.writeToMemoryPanel.Data = null;
            this.writeToMemoryPanel.DescriptionSubItem = 1;
            this.writeToMemoryPanel.ListView = null;
            this.writeToMemoryPanel.Location = new System.Drawing.Point(2, 6);
            this.writeToMemoryPanel.Modified = false;
            this.writeToMemoryPanel.Name = "writeToMemoryPanel";
            this.writeToMemoryPanel.Size = new System.Drawing.Size(491, 117);
            this.writeToMemoryPanel.TabIndex = 26;
            this.writeToMemoryPanel.Click_WriteButton += new System.EventHandler(this.writeToMemoryPanel_Click_WriteButton);
            this.writeToMemoryPanel.Address_Changed += new System.EventHandler(this.writeToMemoryPanel_Address_Changed);
            this.writeToMemoryPanel.Click_CloseButton += new System.EventHandler(this.writeToMemoryPanel_Click_CloseButton);
            // 
            // WriteToCardMemoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 128);
            this.Controls.Add(this.writeToMemoryPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WriteToCardMemoryForm";
            this.Text = "Write to Card";
            this.ResumeLayout(false);
        }


        #endregion

    }
}
