/*
 * Keeps the serial port name and command timeout under the current user's registry key, builds and
 * starts a QuadTagReader with them, and switches the form between the card-type panel and the data
 * panel. The settings are read from the registry on every property access, and menu handlers write
 * the new value there before copying it to Reader. Reader must exist before either panel is
 * selected, because selecting one sets Reader.ContinuousPoll. Closing the form stops and then
 * disposes the reader.
 */
namespace CalroRia.UI.QT
{

  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Windows.Forms;
  using CalroRia.Common;
  using CalroRia.QT;
  using Microsoft.Win32;

  public partial class Controller : Form
  {

    /// <summary>
    /// Used when no registry value exists; it equals the Tag of the "1 second" item, which the
    /// designer also checks at start.
    /// </summary>
    const int C_DEFAULT_COMMAND_TIMEOUT_MS = 1000;

    const Mode C_DEFAULT_MODE = Mode.NONE;

    const string C_USER_SUBKEY = "Software\\JaldaVio\\CalroRia";

    public int CommandTimeoutMillis
    {

      // Opens or creates the subkey on each read, so the value is never cached. The int cast
      // matches the setter, because RegistryKey.SetValue stores an int as a DWORD.
      get { using (var key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY)) return (int)key.GetValue("CommandTimeoutMillis", C_DEFAULT_COMMAND_TIMEOUT_MS); }

      private set { using (var key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY)) key.SetValue("CommandTimeoutMillis", value); }

    }

    public string PortName
    {

      // Falls back to "COM1" when no port has been saved yet.
      get { using (var key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY)) return (string)key.GetValue("PortName", "COM1"); }

      private set
      {

        // A null or empty name is ignored, so the port saved earlier stays in place.
        if (!string.IsNullOrEmpty(value)) using (var key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY)) key.SetValue("PortName", value);

      }

    }

    public QuadTagReader Reader { get; private set; }

    public Controller()
    {

      // Controls must exist before their checks are set, and Reader must exist before
      // SelectCardTypePanel sets ContinuousPoll on it.
      InitializeComponent();

      UpdateCommandTimeoutToolStripMenuItem();

      Reader = new QuadTagReader(PortName, CommandTimeoutMillis);

      Reader.Start();

      SelectCardTypePanel();

    }

    public void SelectCardTypePanel()
    {

      this.UIThread(() => viewToolStripMenuItem.Enabled = true);
      this.UIThread(() => cardTypeToolStripMenuItem.Checked = true);
      this.UIThread(() => dataViewToolStripMenuItem.Checked = false);
      Reader.ContinuousPoll = true;
      this.UIThread(() => cardPanel.SetVisible(true));
      this.UIThread(() => dataPanel.SetVisible(false));

    }

    public void SelectDataViewPanel(Mode _mode)
    {

      this.UIThread(() => viewToolStripMenuItem.Enabled = true);
      this.UIThread(() => dataViewToolStripMenuItem.Checked = true);
      this.UIThread(() => cardTypeToolStripMenuItem.Checked = false);
      Reader.ContinuousPoll = true;
      this.UIThread(() => dataPanel.SetVisible(true));
      this.UIThread(() => cardPanel.SetVisible(false));

    }

    public void Exit()
    {

      Application.Exit();

    }

    void UpdateCommandTimeoutToolStripMenuItem()
    {

      // An item is checked only if its Tag parses to the saved timeout. For example, a stored 2000
      // checks only the 2-second item, and a stored value that matches no Tag leaves every item
      // unchecked.
      this.UIThread(() => ct20msToolStripMenuItem.Checked = int.Parse((string)ct20msToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct40msToolStripMenuItem.Checked = int.Parse((string)ct40msToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct80msToolStripMenuItem.Checked = int.Parse((string)ct80msToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct160msToolStripMenuItem.Checked = int.Parse((string)ct160msToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct320msToolStripMenuItem.Checked = int.Parse((string)ct320msToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct540msToolStripMenuItem.Checked = int.Parse((string)ct540msToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct1sToolStripMenuItem.Checked = int.Parse((string)ct1sToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct2sToolStripMenuItem.Checked = int.Parse((string)ct2sToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct4sToolStripMenuItem.Checked = int.Parse((string)ct4sToolStripMenuItem.Tag) == CommandTimeoutMillis);
      this.UIThread(() => ct8sToolStripMenuItem.Checked = int.Parse((string)ct8sToolStripMenuItem.Tag) == CommandTimeoutMillis);

    }

    void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {

      Exit();

    }

    void comPortToolStripMenuItem_Click(object sender, EventArgs e)
    {

      var f = new ComPortForm(PortName);

      var d = f.ShowDialog();

      // The port is saved and sent to the reader only when the dialog returns OK and the name has
      // changed.
      if ((d == DialogResult.OK) && (!string.Equals(PortName, f.PortName)))
      {

        PortName = f.PortName;

        Reader.PortName = PortName;

      }

    }

    void CalroRia_Controller_FormClosing(object sender, FormClosingEventArgs e)
    {

      // The reader is stopped before it is disposed, which ends polling on a live object.
      Reader.Stop();

      Reader.Dispose();

    }

    void ctToolStripMenuItem_Click(object sender, EventArgs e)
    {

      var item = (ToolStripMenuItem)sender;

      // Tag holds milliseconds as text, so "320" becomes 320. CheckOnClick toggles only the
      // clicked item, which leaves the old item checked or unchecks a re-clicked one; the refresh
      // below corrects both cases.
      CommandTimeoutMillis = int.Parse((string)item.Tag);

      Reader.CommandTimeoutMillis = CommandTimeoutMillis;

      UpdateCommandTimeoutToolStripMenuItem();

    }

    void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {

      new HelpAboutForm() { ID_Text = Reader.CmdMessage() }.ShowDialog();

    }

    void websiteToolStripMenuItem_Click(object sender, EventArgs e)
    {

      try
      {

        Process.Start("http://www.rfid-vendor.example/");

      }
      catch (Win32Exception we)
      {

        MessageBox.Show(this, we.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);

      }
      catch (Exception ex)
      {

        MessageBox.Show(this, ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);

      }

    }

    void manualToolStripMenuItem_Click(object sender, EventArgs e)
    {

      try
      {

        // A relative file name resolves against the working directory, and any failure is shown in
        // a message box.
        Process.Start("RWD_QT.PDF");

      }
      catch (Win32Exception we)
      {

        MessageBox.Show(this, we.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);

      }
      catch (Exception ex)
      {

        MessageBox.Show(this, ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);

      }

    }

    void cardTypeToolStripMenuItem_Click(object sender, EventArgs e)
    {

      SelectCardTypePanel();

    }

    void dataViewToolStripMenuItem_Click(object sender, EventArgs e)
    {

      // Clicks are ignored while the reader reports Mode.NONE, so the card panel stays visible.
      if (Reader.Mode != Mode.NONE) SelectDataViewPanel(Reader.Mode);

    }

  }

}
