namespace CalroRia.UI.MFIC
{
    partial class DataPanel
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataPanel));
            this.exitButton = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.mifareTabPanel1 = new MifareTabPanel();
            this.statusPanel1 = new StatusPanel();
            this.icodeTabPanel1 = new ICODETabPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(474, 445);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(128, 30);
            this.exitButton.TabIndex = 5;
            this.exitButton.Text = "&Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(406, 24);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(265, 174);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 6;
            this.pictureBox.TabStop = false;
            // 
            // mifareTabPanel1
            // 
            this.mifareTabPanel1.Location = new System.Drawing.Point(3, 3);
            this.mifareTabPanel1.Name = "mifareTabPanel1";
            this.mifareTabPanel1.ParentPanel = null;
            this.mifareTabPanel1.Size = new System.Drawing.Size(399, 485);
            this.mifareTabPanel1.Tab = CalroRia.MFIC.ViewMode.NONE;
            this.mifareTabPanel1.TabIndex = 9;
            // 
            // statusPanel1
            // 
            this.statusPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusPanel1.BackgroundImage")));
            this.statusPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusPanel1.Location = new System.Drawing.Point(403, 204);
            this.statusPanel1.Name = "statusPanel1";
            this.statusPanel1.Size = new System.Drawing.Size(273, 238);
            this.statusPanel1.TabIndex = 7;
            // 
            // icodeTabPanel1
            // 
            this.icodeTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.icodeTabPanel1.Name = "icodeTabPanel1";
            this.icodeTabPanel1.Size = new System.Drawing.Size(399, 485);
            this.icodeTabPanel1.Tab = CalroRia.MFIC.ViewMode.NONE;
            this.icodeTabPanel1.TabIndex = 8;
            // 
            // DataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusPanel1);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.mifareTabPanel1);
            this.Controls.Add(this.icodeTabPanel1);
            this.Name = "DataPanel";
            this.Size = new System.Drawing.Size(679, 485);
            this.Load += new System.EventHandler(this.DataPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.PictureBox pictureBox;
        private StatusPanel statusPanel1;
        private ICODETabPanel icodeTabPanel1;
        private MifareTabPanel mifareTabPanel1;
    }
}
