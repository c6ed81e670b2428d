using CalroRia.MFIC;
namespace CalroRia.UI.MFIC
{
    partial class ICODETabPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.icodeTabControl = new System.Windows.Forms.TabControl();
            this.cardTabPage = new System.Windows.Forms.TabPage();
            this.icode_MemoryPanel1 = new ICODE_MemoryPanel();
            this.rwdParamsTabPage = new System.Windows.Forms.TabPage();
            this.calroRia_MemoryPanel1 = new CalroRia_MemoryPanel();
            this.icodeTabControl.SuspendLayout();
            this.cardTabPage.SuspendLayout();
            this.rwdParamsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // icodeTabControl
            // 
            this.icodeTabControl.Controls.Add(this.cardTabPage);
            this.icodeTabControl.Controls.Add(this.rwdParamsTabPage);
            this.icodeTabControl.Location = new System.Drawing.Point(4, 5);
            this.icodeTabControl.Name = "icodeTabControl";
            this.icodeTabControl.SelectedIndex = 0;
            this.icodeTabControl.Size = new System.Drawing.Size(392, 477);
            this.icodeTabControl.TabIndex = 1;
            this.icodeTabControl.SelectedIndexChanged += new System.EventHandler(this.icodeTabControl_SelectedIndexChanged);
            // 
            // cardTabPage
            // 
            this.cardTabPage.Controls.Add(this.icode_MemoryPanel1);
            this.cardTabPage.Location = new System.Drawing.Point(4, 22);
            this.cardTabPage.Name = "cardTabPage";
            this.cardTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.cardTabPage.Size = new System.Drawing.Size(384, 451);
            this.cardTabPage.TabIndex = 0;
            this.cardTabPage.Text = "Card";
            this.cardTabPage.UseVisualStyleBackColor = true;
            // 
            // icode_MemoryPanel1
            // 
            this.icode_MemoryPanel1.Location = new System.Drawing.Point(3, 3);
            this.icode_MemoryPanel1.Name = "icode_MemoryPanel1";
            this.icode_MemoryPanel1.Size = new System.Drawing.Size(376, 442);
            this.icode_MemoryPanel1.TabIndex = 0;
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
            // ICODETabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.icodeTabControl);
            this.Name = "ICODETabPanel";
            this.Size = new System.Drawing.Size(399, 485);
            this.icodeTabControl.ResumeLayout(false);
            this.cardTabPage.ResumeLayout(false);
            this.rwdParamsTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl icodeTabControl;
        private System.Windows.Forms.TabPage cardTabPage;
        private System.Windows.Forms.TabPage rwdParamsTabPage;
        private CalroRia_MemoryPanel calroRia_MemoryPanel1;
        private ICODE_MemoryPanel icode_MemoryPanel1;
        private DataPanel parent;
        private ViewMode tab;
    }
}
