using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
    public partial class Controller : Form
    {
        private  System.ComponentModel.IContainer                   components = null;
        private  System.Windows.Forms.MenuStrip                     menuStrip;
        private  System.Windows.Forms.ToolStripMenuItem             fileToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             exitToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             configureToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             comPortToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             commandTimeoutToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct20msToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct40msToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct80msToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct160msToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct320msToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct540msToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct1sToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct2sToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct4sToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             ct8sToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             windowToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             cardTypeToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             helpToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             manualToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             websiteToolStripMenuItem;
        private  System.Windows.Forms.ToolStripSeparator            toolStripSeparator1;
        private  System.Windows.Forms.ToolStripMenuItem             aboutToolStripMenuItem;
        private  CardPanel                                          cardPanel;
        private  DataPanel                                          dataPanel;
        private  System.Windows.Forms.ToolStripMenuItem             cardToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             rwdKeysToolStripMenuItem;
        private  System.Windows.Forms.ToolStripMenuItem             rwdParamsToolStripMenuItem;
        private  System.Windows.Forms.ToolStripSeparator            toolStripSeparator2;

        /// <summary>
        /// Frees designer components; the reader is disposed on FormClosing instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Each timeout item's Tag is the timeout in milliseconds and is
        /// parsed as an int at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Controller));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandTimeoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct20msToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct40msToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct80msToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct160msToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct320msToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct540msToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct1sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct2sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct4sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct8sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rwdKeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rwdParamsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cardTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardPanel = new CalroRia.UI.MFIC.CardPanel();
            this.dataPanel = new CalroRia.UI.MFIC.DataPanel();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.configureToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(678, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comPortToolStripMenuItem,
            this.commandTimeoutToolStripMenuItem});
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.configureToolStripMenuItem.Text = "Configure";
            // 
            // comPortToolStripMenuItem
            // 
            this.comPortToolStripMenuItem.Name = "comPortToolStripMenuItem";
            this.comPortToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.comPortToolStripMenuItem.Text = "COM port...";
            this.comPortToolStripMenuItem.Click += new System.EventHandler(this.comPortToolStripMenuItem_Click);
            // 
            // commandTimeoutToolStripMenuItem
            // 
            this.commandTimeoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ct20msToolStripMenuItem,
            this.ct40msToolStripMenuItem,
            this.ct80msToolStripMenuItem,
            this.ct160msToolStripMenuItem,
            this.ct320msToolStripMenuItem,
            this.ct540msToolStripMenuItem,
            this.ct1sToolStripMenuItem,
            this.ct2sToolStripMenuItem,
            this.ct4sToolStripMenuItem,
            this.ct8sToolStripMenuItem});
            this.commandTimeoutToolStripMenuItem.Name = "commandTimeoutToolStripMenuItem";
            this.commandTimeoutToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.commandTimeoutToolStripMenuItem.Text = "Command Timeout";
            // 
            // ct20msToolStripMenuItem
            // 
            this.ct20msToolStripMenuItem.CheckOnClick = true;
            this.ct20msToolStripMenuItem.Name = "ct20msToolStripMenuItem";
            this.ct20msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct20msToolStripMenuItem.Tag = "20";
            this.ct20msToolStripMenuItem.Text = "20ms";
            this.ct20msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct40msToolStripMenuItem
            // 
            this.ct40msToolStripMenuItem.CheckOnClick = true;
            this.ct40msToolStripMenuItem.Name = "ct40msToolStripMenuItem";
            this.ct40msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct40msToolStripMenuItem.Tag = "40";
            this.ct40msToolStripMenuItem.Text = "40ms";
            this.ct40msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct80msToolStripMenuItem
            // 
            this.ct80msToolStripMenuItem.CheckOnClick = true;
            this.ct80msToolStripMenuItem.Name = "ct80msToolStripMenuItem";
            this.ct80msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct80msToolStripMenuItem.Tag = "80";
            this.ct80msToolStripMenuItem.Text = "80ms";
            this.ct80msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct160msToolStripMenuItem
            // 
            this.ct160msToolStripMenuItem.CheckOnClick = true;
            this.ct160msToolStripMenuItem.Name = "ct160msToolStripMenuItem";
            this.ct160msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct160msToolStripMenuItem.Tag = "160";
            this.ct160msToolStripMenuItem.Text = "160ms";
            this.ct160msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct320msToolStripMenuItem
            // 
            this.ct320msToolStripMenuItem.CheckOnClick = true;
            this.ct320msToolStripMenuItem.Name = "ct320msToolStripMenuItem";
            this.ct320msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct320msToolStripMenuItem.Tag = "320";
            this.ct320msToolStripMenuItem.Text = "320ms";
            this.ct320msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct540msToolStripMenuItem
            // 
            this.ct540msToolStripMenuItem.CheckOnClick = true;
            this.ct540msToolStripMenuItem.Name = "ct540msToolStripMenuItem";
            this.ct540msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct540msToolStripMenuItem.Tag = "540";
            this.ct540msToolStripMenuItem.Text = "540ms";
            this.ct540msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct1sToolStripMenuItem
            // 
            this.ct1sToolStripMenuItem.Checked = true;
            this.ct1sToolStripMenuItem.CheckOnClick = true;
            this.ct1sToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ct1sToolStripMenuItem.Name = "ct1sToolStripMenuItem";
            this.ct1sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct1sToolStripMenuItem.Tag = "1000";
            this.ct1sToolStripMenuItem.Text = "1 second";
            this.ct1sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct2sToolStripMenuItem
            // 
            this.ct2sToolStripMenuItem.CheckOnClick = true;
            this.ct2sToolStripMenuItem.Name = "ct2sToolStripMenuItem";
            this.ct2sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct2sToolStripMenuItem.Tag = "2000";
            this.ct2sToolStripMenuItem.Text = "2 seconds";
            this.ct2sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct4sToolStripMenuItem
            // 
            this.ct4sToolStripMenuItem.CheckOnClick = true;
            this.ct4sToolStripMenuItem.Name = "ct4sToolStripMenuItem";
            this.ct4sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct4sToolStripMenuItem.Tag = "4000";
            this.ct4sToolStripMenuItem.Text = "4 seconds";
            this.ct4sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // ct8sToolStripMenuItem
            // 
            this.ct8sToolStripMenuItem.CheckOnClick = true;
            this.ct8sToolStripMenuItem.Name = "ct8sToolStripMenuItem";
            this.ct8sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ct8sToolStripMenuItem.Tag = "8000";
            this.ct8sToolStripMenuItem.Text = "8 seconds";
            this.ct8sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cardToolStripMenuItem,
            this.rwdKeysToolStripMenuItem,
            this.rwdParamsToolStripMenuItem,
            this.toolStripSeparator2,
            this.cardTypeToolStripMenuItem});
            this.windowToolStripMenuItem.Enabled = false;
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            // 
            // cardToolStripMenuItem
            // 
            this.cardToolStripMenuItem.Name = "cardToolStripMenuItem";
            this.cardToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.cardToolStripMenuItem.Text = "Card";
            this.cardToolStripMenuItem.Click += new System.EventHandler(this.cardToolStripMenuItem_Click);
            // 
            // rwdKeysToolStripMenuItem
            // 
            this.rwdKeysToolStripMenuItem.Name = "rwdKeysToolStripMenuItem";
            this.rwdKeysToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.rwdKeysToolStripMenuItem.Text = "RWD Keys";
            this.rwdKeysToolStripMenuItem.Click += new System.EventHandler(this.rwdKeysToolStripMenuItem_Click);
            // 
            // rwdParamsToolStripMenuItem
            // 
            this.rwdParamsToolStripMenuItem.Name = "rwdParamsToolStripMenuItem";
            this.rwdParamsToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.rwdParamsToolStripMenuItem.Text = "RWD Parameters";
            this.rwdParamsToolStripMenuItem.Click += new System.EventHandler(this.rwdParamsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // cardTypeToolStripMenuItem
            // 
            this.cardTypeToolStripMenuItem.Name = "cardTypeToolStripMenuItem";
            this.cardTypeToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.cardTypeToolStripMenuItem.Text = "Card Type";
            this.cardTypeToolStripMenuItem.Click += new System.EventHandler(this.cardTypeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.websiteToolStripMenuItem.Text = "IB Technology Website";
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(192, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // cardPanel
            // 
            this.cardPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cardPanel.BackgroundImage")));
            this.cardPanel.Location = new System.Drawing.Point(27, 27);
            this.cardPanel.Name = "cardPanel";
            this.cardPanel.Size = new System.Drawing.Size(624, 483);
            this.cardPanel.TabIndex = 2;
            // 
            // dataPanel
            // 
            this.dataPanel.Location = new System.Drawing.Point(0, 27);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new System.Drawing.Size(678, 488);
            this.dataPanel.TabIndex = 3;
            // 
            // Controller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 521);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.cardPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Controller";
            this.Text = "CalroRia ICODE/Mifare Combination Reader";
            this.Load += new System.EventHandler(this.Controller_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Controller_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
