using CalroRia.MFIC;
namespace CalroRia.UI.MFIC
{
    partial class MifareTabPanel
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
            this.mifareTabControl = new System.Windows.Forms.TabControl();
            this.cardTabPage = new System.Windows.Forms.TabPage();
            this.mifare_MemoryPanel1 = new Mifare_MemoryPanel();
            this.rwdKeysTabPage = new System.Windows.Forms.TabPage();
            this.calroRia_KeysPanel1 = new CalroRia_KeysPanel();
            this.rwdParamsTabPage = new System.Windows.Forms.TabPage();
            this.calroRia_MemoryPanel1 = new CalroRia_MemoryPanel();
            this.mifareTabControl.SuspendLayout();
            this.cardTabPage.SuspendLayout();
            this.rwdKeysTabPage.SuspendLayout();
            this.rwdParamsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mifareTabControl
            // 
            this.mifareTabControl.Controls.Add(this.cardTabPage);
            this.mifareTabControl.Controls.Add(this.rwdKeysTabPage);
            this.mifareTabControl.Controls.Add(this.rwdParamsTabPage);
            this.mifareTabControl.Location = new System.Drawing.Point(4, 5);
            this.mifareTabControl.Name = "mifareTabControl";
            this.mifareTabControl.SelectedIndex = 0;
            this.mifareTabControl.Size = new System.Drawing.Size(392, 477);
            this.mifareTabControl.TabIndex = 1;
            this.mifareTabControl.SelectedIndexChanged += new System.EventHandler(this.mifareTabControl_SelectedIndexChanged);
            // 
            // cardTabPage
            // 
            this.cardTabPage.Controls.Add(this.mifare_MemoryPanel1);
            this.cardTabPage.Location = new System.Drawing.Point(4, 22);
            this.cardTabPage.Name = "cardTabPage";
            this.cardTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.cardTabPage.Size = new System.Drawing.Size(384, 451);
            this.cardTabPage.TabIndex = 0;
            this.cardTabPage.Text = "Card";
            this.cardTabPage.UseVisualStyleBackColor = true;
            // 
            // mifare_MemoryPanel1
            // 
            this.mifare_MemoryPanel1.Location = new System.Drawing.Point(3, 3);
            this.mifare_MemoryPanel1.Name = "mifare_MemoryPanel1";
            this.mifare_MemoryPanel1.Size = new System.Drawing.Size(376, 442);
            this.mifare_MemoryPanel1.TabIndex = 0;
            // 
            // rwdKeysTabPage
            // 
            this.rwdKeysTabPage.Controls.Add(this.calroRia_KeysPanel1);
            this.rwdKeysTabPage.Location = new System.Drawing.Point(4, 22);
            this.rwdKeysTabPage.Name = "rwdKeysTabPage";
            this.rwdKeysTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.rwdKeysTabPage.Size = new System.Drawing.Size(384, 451);
            this.rwdKeysTabPage.TabIndex = 2;
            this.rwdKeysTabPage.Text = "RWD Keys";
            this.rwdKeysTabPage.UseVisualStyleBackColor = true;
            // 
            // calroRia_KeysPanel1
            // 
            this.calroRia_KeysPanel1.Location = new System.Drawing.Point(3, 6);
            this.calroRia_KeysPanel1.Name = "calroRia_KeysPanel1";
            this.calroRia_KeysPanel1.Size = new System.Drawing.Size(378, 439);
            this.calroRia_KeysPanel1.TabIndex = 0;
            // 
            // rwdParamsTabPage
            // 
            this.rwdParamsTabPage.Controls.Add(this.calroRia_MemoryPanel1);
            this.rwdParamsTabPage.Location = new System.Drawing.Point(4, 22);
            this.rwdParamsTabPage.Name = "rwdParamsTabPage";
            this.rwdParamsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.rwdParamsTabPage.Size = new System.Drawing.Size(384, 451);
            this.rwdParamsTabPage.TabIndex = 1;
            this.rwdParamsTabPage.Text = "RWD Parameters";
            this.rwdParamsTabPage.UseVisualStyleBackColor = true;
            // 
            // calroRia_MemoryPanel1
            // 
            this.calroRia_MemoryPanel1.Location = new System.Drawing.Point(6, 6);
            this.calroRia_MemoryPanel1.Name = "calroRia_MemoryPanel1";
            this.calroRia_MemoryPanel1.Size = new System.Drawing.Size(372, 439);
            this.calroRia_MemoryPanel1.TabIndex = 0;
            // 
            // MifareTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mifareTabControl);
            this.Name = "MifareTabPanel";
            this.Size = new System.Drawing.Size(399, 485);
            this.mifareTabControl.ResumeLayout(false);
            this.cardTabPage.ResumeLayout(false);
            this.rwdKeysTabPage.ResumeLayout(false);
            this.rwdParamsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl mifareTabControl;
        private System.Windows.Forms.TabPage cardTabPage;
        private System.Windows.Forms.TabPage rwdKeysTabPage;
        private System.Windows.Forms.TabPage rwdParamsTabPage;
        private CalroRia_MemoryPanel calroRia_MemoryPanel1;
        private Mifare_MemoryPanel mifare_MemoryPanel1;
        private CalroRia_KeysPanel calroRia_KeysPanel1;
        private DataPanel parent;
        private ViewMode tab;
    }
}
