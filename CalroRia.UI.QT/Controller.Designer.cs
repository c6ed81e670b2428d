namespace CalroRia.UI.QT
{

  using System.Windows.Forms;

  public partial class Controller
  {

    private System.ComponentModel.IContainer components;

    ToolStripMenuItem fileToolStripMenuItem;
    ToolStripMenuItem configureToolStripMenuItem;
    ToolStripMenuItem viewToolStripMenuItem;
    ToolStripMenuItem exitToolStripMenuItem;
    ToolStripMenuItem manualToolStripMenuItem;
    ToolStripMenuItem websiteToolStripMenuItem;
    ToolStripSeparator toolStripSeparator1;
    ToolStripMenuItem comPortToolStripMenuItem;
    ToolStripMenuItem commandTimeoutToolStripMenuItem;
    ToolStripMenuItem aboutToolStripMenuItem;
    ToolStripMenuItem helpToolStripMenuItem;
    MenuStrip menuStrip;
    ToolStripMenuItem ct20msToolStripMenuItem;
    ToolStripMenuItem ct40msToolStripMenuItem;
    ToolStripMenuItem ct80msToolStripMenuItem;
    ToolStripMenuItem ct160msToolStripMenuItem;
    ToolStripMenuItem ct320msToolStripMenuItem;
    ToolStripMenuItem ct540msToolStripMenuItem;
    ToolStripMenuItem ct1sToolStripMenuItem;
    ToolStripMenuItem ct2sToolStripMenuItem;
    ToolStripMenuItem ct4sToolStripMenuItem;
    ToolStripMenuItem ct8sToolStripMenuItem;
    CardPanel cardPanel;
    ToolStripMenuItem cardTypeToolStripMenuItem;
    ToolStripMenuItem dataViewToolStripMenuItem;
    DataPanel dataPanel;

    protected override void Dispose(bool disposing)
    {

      if (disposing && (components != null)) components.Dispose();

      base.Dispose(disposing);

    }

    void InitializeComponent()
    {

      var resources = new System.ComponentModel.ComponentResourceManager(typeof(Controller));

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
      this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cardTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.dataViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.dataPanel = new CalroRia.UI.QT.DataPanel();
      this.cardPanel = new CalroRia.UI.QT.CardPanel();
      this.menuStrip.SuspendLayout();
      this.SuspendLayout();
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.fileToolStripMenuItem,
      this.configureToolStripMenuItem,
      this.viewToolStripMenuItem,
      this.helpToolStripMenuItem});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(624, 24);
      this.menuStrip.TabIndex = 0;
      this.menuStrip.Text = "menuStrip";
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "File";
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      this.configureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.comPortToolStripMenuItem,
      this.commandTimeoutToolStripMenuItem});
      this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
      this.configureToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
      this.configureToolStripMenuItem.Text = "Configure";
      this.comPortToolStripMenuItem.Name = "comPortToolStripMenuItem";
      this.comPortToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
      this.comPortToolStripMenuItem.Text = "COM port...";
      this.comPortToolStripMenuItem.Click += new System.EventHandler(this.comPortToolStripMenuItem_Click);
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
      this.ct20msToolStripMenuItem.CheckOnClick = true;
      this.ct20msToolStripMenuItem.Name = "ct20msToolStripMenuItem";
      this.ct20msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct20msToolStripMenuItem.Tag = "20";
      this.ct20msToolStripMenuItem.Text = "20ms";
      this.ct20msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct40msToolStripMenuItem.CheckOnClick = true;
      this.ct40msToolStripMenuItem.Name = "ct40msToolStripMenuItem";
      this.ct40msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct40msToolStripMenuItem.Tag = "40";
      this.ct40msToolStripMenuItem.Text = "40ms";
      this.ct40msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct80msToolStripMenuItem.CheckOnClick = true;
      this.ct80msToolStripMenuItem.Name = "ct80msToolStripMenuItem";
      this.ct80msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct80msToolStripMenuItem.Tag = "80";
      this.ct80msToolStripMenuItem.Text = "80ms";
      this.ct80msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct160msToolStripMenuItem.CheckOnClick = true;
      this.ct160msToolStripMenuItem.Name = "ct160msToolStripMenuItem";
      this.ct160msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct160msToolStripMenuItem.Tag = "160";
      this.ct160msToolStripMenuItem.Text = "160ms";
      this.ct160msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct320msToolStripMenuItem.CheckOnClick = true;
      this.ct320msToolStripMenuItem.Name = "ct320msToolStripMenuItem";
      this.ct320msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct320msToolStripMenuItem.Tag = "320";
      this.ct320msToolStripMenuItem.Text = "320ms";
      this.ct320msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct540msToolStripMenuItem.CheckOnClick = true;
      this.ct540msToolStripMenuItem.Name = "ct540msToolStripMenuItem";
      this.ct540msToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct540msToolStripMenuItem.Tag = "540";
      this.ct540msToolStripMenuItem.Text = "540ms";
      this.ct540msToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct1sToolStripMenuItem.Checked = true;
      this.ct1sToolStripMenuItem.CheckOnClick = true;
      this.ct1sToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ct1sToolStripMenuItem.Name = "ct1sToolStripMenuItem";
      this.ct1sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct1sToolStripMenuItem.Tag = "1000";
      this.ct1sToolStripMenuItem.Text = "1 second";
      this.ct1sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct2sToolStripMenuItem.CheckOnClick = true;
      this.ct2sToolStripMenuItem.Name = "ct2sToolStripMenuItem";
      this.ct2sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct2sToolStripMenuItem.Tag = "2000";
      this.ct2sToolStripMenuItem.Text = "2 seconds";
      this.ct2sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct4sToolStripMenuItem.CheckOnClick = true;
      this.ct4sToolStripMenuItem.Name = "ct4sToolStripMenuItem";
      this.ct4sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct4sToolStripMenuItem.Tag = "4000";
      this.ct4sToolStripMenuItem.Text = "4 seconds";
      this.ct4sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.ct8sToolStripMenuItem.CheckOnClick = true;
      this.ct8sToolStripMenuItem.Name = "ct8sToolStripMenuItem";
      this.ct8sToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
      this.ct8sToolStripMenuItem.Tag = "8000";
      this.ct8sToolStripMenuItem.Text = "8 seconds";
      this.ct8sToolStripMenuItem.Click += new System.EventHandler(this.ctToolStripMenuItem_Click);
      this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.cardTypeToolStripMenuItem,
      this.dataViewToolStripMenuItem});
      this.viewToolStripMenuItem.Enabled = false;
      this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
      this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.viewToolStripMenuItem.Text = "View";
      this.cardTypeToolStripMenuItem.Name = "cardTypeToolStripMenuItem";
      this.cardTypeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
      this.cardTypeToolStripMenuItem.Text = "Card Type";
      this.cardTypeToolStripMenuItem.Click += new System.EventHandler(this.cardTypeToolStripMenuItem_Click);
      this.dataViewToolStripMenuItem.Name = "dataViewToolStripMenuItem";
      this.dataViewToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
      this.dataViewToolStripMenuItem.Text = "Data View";
      this.dataViewToolStripMenuItem.Click += new System.EventHandler(this.dataViewToolStripMenuItem_Click);
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.manualToolStripMenuItem,
      this.websiteToolStripMenuItem,
      this.toolStripSeparator1,
      this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "Help";
      this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
      this.manualToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
      this.manualToolStripMenuItem.Text = "Manual";
      this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
      this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
      this.websiteToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
      this.websiteToolStripMenuItem.Text = "JaldaVio Website";
      this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
      this.aboutToolStripMenuItem.Text = "About CalroRia Quad Tag";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      this.dataPanel.Location = new System.Drawing.Point(0, 27);
      this.dataPanel.Name = "dataPanel";
      this.dataPanel.Size = new System.Drawing.Size(624, 456);
      this.dataPanel.TabIndex = 2;
      this.dataPanel.Visible = false;
      this.cardPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cardPanel.BackgroundImage")));
      this.cardPanel.Location = new System.Drawing.Point(0, 27);
      this.cardPanel.Name = "cardPanel";
      this.cardPanel.Size = new System.Drawing.Size(624, 456);
      this.cardPanel.TabIndex = 1;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ClientSize = new System.Drawing.Size(624, 483);
      this.Controls.Add(this.dataPanel);
      this.Controls.Add(this.cardPanel);
      this.Controls.Add(this.menuStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip;
      this.Name = "MainForm";
      this.Text = "CalroRia Quad Tag";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalroRia_Controller_FormClosing);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

  }

}
