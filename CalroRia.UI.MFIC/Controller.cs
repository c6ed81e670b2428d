/*
 * Main-window logic that links the menus, the two panels and the reader object. The serial port
 * name and command timeout are kept under the current user's registry key and are read fresh on
 * every property access. The constructor sets the timeout check marks, creates and starts the
 * reader with the stored port and timeout, and then shows the card-type panel. Menu clicks save a
 * new value first and then pass it to the running reader. Window menu choices switch which panel
 * is visible, a tab event from the data panel keeps the Window check marks in step, and closing
 * the form stops the reader and releases it.
 */
using Microsoft.Win32;
using CalroRia.Common;
using CalroRia.MFIC;

using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace CalroRia.UI.MFIC
{
    public partial class Controller : Form
    {
        // ***********************************************************          
        //  Constants
        // ***********************************************************
        #region  Constants
        // ***********************************************************
        private const int C_DEFAULT_COMMAND_TIMEOUT_MS = 1000;
        /// <summary>
        /// Kept as the default mode value; nothing reads it, only Reader.Mode is compared against
        /// Mode.MIFARE.
        /// </summary>
        private const Mode C_DEFAULT_MODE = Mode.MIFARE;

        private const string C_USER_SUBKEY = @"Software\IB Technology\CalroRia\MFIC";
        #endregion

        // ***********************************************************
        //  Properties
        // ***********************************************************
        #region Properties
        // ***********************************************************
        public int CommandTimeoutMillis
        {
            // Each read opens the subkey, creating it if absent, and returns the stored value, or
            // 1000 when nothing has been saved yet. The int cast holds because the setter stores
            // an int, which the registry keeps as a DWORD.
            get 
            { 
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY))
                {
                    return (int) key.GetValue("CommandTimeoutMillis", C_DEFAULT_COMMAND_TIMEOUT_MS); 
                }
            }

            private set 
            { 
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY))
                {
                    key.SetValue("CommandTimeoutMillis", value);
                }
            }
        }
        public string PortName
        {
            get 
            { 
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY))
                {
                    // Falls back to "COM1" until a port has been chosen in the COM port dialog.
                    return (string) key.GetValue("PortName", "COM1"); 
                }
            }

            private set
            {
                // A null or empty name is ignored, so the stored port stays as it was.
                if (! string.IsNullOrEmpty(value))
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(C_USER_SUBKEY))
                    {
                        key.SetValue("PortName", value);
                    }
                }
            }
        }
        // ***********************************************************

        public MFICReader Reader { get; private set; }
        #endregion

        /// <summary>
        /// The order matters: the menu items must exist before their check marks are set, and
        /// Reader must exist before SelectCardTypePanel sets its polling flag. Calling that method
        /// earlier would dereference a null Reader.
        /// </summary>
        public Controller()
        {
            InitializeComponent();

            UpdateCommandTimeoutToolStripMenuItem();

            // Because the reader is built from the registry values, a port and timeout saved in an
            // earlier session apply from startup.
            Reader = new MFICReader(PortName, CommandTimeoutMillis);
            Reader.Start();

            SelectCardTypePanel();
        }

        //
        // Methods
        //
        #region Methods
        public void SelectCardTypePanel()
        {
            // Disables the Window menu, turns continuous polling back on, shows the card panel and
            // hides the data panel with ViewMode.NONE. This is the state the form starts in and
            // returns to.
            this.UIThread(() => windowToolStripMenuItem .Enabled    = false);
            this.UIThread(() => cardTypeToolStripMenuItem.Checked   = true );
            Reader.ContinuousPoll = true;
            this.UIThread(() => cardPanel.SetVisible(true));
            this.UIThread(() => dataPanel.SetVisible(false, ViewMode.NONE));
        }

        /// <summary>
        /// _view selects what the data panel shows. _resetPolling true turns continuous polling on;
        /// false leaves the reader's current polling setting alone, which is what every menu
        /// handler here passes.
        /// </summary>
        public void SelectDataViewPanel(ViewMode _view, bool _resetPolling)
        {
            this.UIThread(() => windowToolStripMenuItem .Enabled    = true);
            // RWD Keys is only enabled when the reader is in Mifare mode; the check uses the mode at
            // the moment the view switches.
            this.UIThread(() => rwdKeysToolStripMenuItem.Enabled    = Reader.Mode == Mode.MIFARE);

            if (_resetPolling)
            {
                Reader.ContinuousPoll = true;
            }
            
            this.UIThread(() => dataPanel.SetVisible(true, _view));
            this.UIThread(() => cardPanel.SetVisible(false));
        }

        public void Exit()
        {
            // User does not need to click window close twice after menuexit is chosen
            Application.Exit();
        }

        /// <summary>
        /// Checks only the item whose Tag, parsed as milliseconds, equals the stored timeout. For
        /// example, a stored 2000 checks "2 seconds" and clears the other nine. A stored value that
        /// matches no Tag leaves every item unchecked.
        /// </summary>
        private void UpdateCommandTimeoutToolStripMenuItem()
        {
            this.UIThread(() => ct20msToolStripMenuItem  .Checked = int.Parse((string) ct20msToolStripMenuItem  .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct40msToolStripMenuItem  .Checked = int.Parse((string) ct40msToolStripMenuItem  .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct80msToolStripMenuItem  .Checked = int.Parse((string) ct80msToolStripMenuItem  .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct160msToolStripMenuItem .Checked = int.Parse((string) ct160msToolStripMenuItem .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct320msToolStripMenuItem .Checked = int.Parse((string) ct320msToolStripMenuItem .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct540msToolStripMenuItem .Checked = int.Parse((string) ct540msToolStripMenuItem .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct1sToolStripMenuItem    .Checked = int.Parse((string) ct1sToolStripMenuItem    .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct2sToolStripMenuItem    .Checked = int.Parse((string) ct2sToolStripMenuItem    .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct4sToolStripMenuItem    .Checked = int.Parse((string) ct4sToolStripMenuItem    .Tag) == CommandTimeoutMillis);
            this.UIThread(() => ct8sToolStripMenuItem    .Checked = int.Parse((string) ct8sToolStripMenuItem    .Tag) == CommandTimeoutMillis);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Exit();
        }

        private void comPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens with the currently stored port.
            ComPortForm f     = new ComPortForm(PortName);
            DialogResult res  = f.ShowDialog();

            // Only an OK result with a different name is saved and passed to the reader; Cancel or
            // an unchanged name does nothing.
            if (res == DialogResult.OK && !string.Equals(PortName, f.PortName))
            {
                PortName = f.PortName;
                Reader.PortName = PortName;
            }
            f.Dispose();
        }

        private void Controller_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is where the reader started in the constructor is stopped and then released.
            Reader.Stop();
            Reader.Dispose();
        }

        private void ctToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem) sender;
            // Tag holds the timeout as a string of milliseconds, so "540" becomes 540. The value
            // is saved first, then read back from the registry for the reader.
            CommandTimeoutMillis = int.Parse((string) item.Tag);
            Reader.CommandTimeoutMillis = CommandTimeoutMillis;
            // CheckOnClick flips the clicked item's check by itself, so all ten marks are reset
            // from the stored value. Without this, clicking the item that is already checked would
            // leave no item checked, and the previous choice could stay checked beside the new
            // one.
            UpdateCommandTimeoutToolStripMenuItem();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About dialog's ID text comes from the reader's CmdMessage result before the
            // dialog is shown modally.
            HelpAboutForm f = new HelpAboutForm() { ID_Text = Reader.CmdMessage() };
            f.ShowDialog();
            f.Dispose();
        }
        #endregion

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to open the page is reported in an error box instead of escaping the
                // click handler.
                Process.Start("http://www.jaldavio.example/");
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is opened by relative file name, so it opens only when that file can
                // be found from the process's current directory; otherwise the error box shows
                // why.
                Process.Start("MF_ICprot.pdf");
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cardTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectCardTypePanel();
        }

        private void cardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectDataViewPanel(ViewMode.CARD, false);
        }

        private void rwdKeysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectDataViewPanel(ViewMode.RWD_KEYS, false);
        }

        private void rwdParamsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectDataViewPanel(ViewMode.RWD_PARAMETERS, false);
        }

        private void Controller_Load(object sender, EventArgs e)
        {
            // Skips the subscription when the form is hosted in the designer.
            if(DesignMode==true) return;

            // From here on, tab changes inside the data panel drive the Window menu check marks.
            dataPanel.ActiveTabEvent += MyActiveTabEventHandler;
        }

        private void MyActiveTabEventHandler(object sender, ActiveTabEventArgs args)
        {
            // Exactly one of the four items ends up checked for each known view. ViewMode.NONE
            // checks Card Type, which matches SelectCardTypePanel hiding the data panel with NONE.
            this.UIThread(() => cardToolStripMenuItem   .Checked = (args.viewMode == ViewMode.CARD));
            this.UIThread(() => rwdKeysToolStripMenuItem.Checked = (args.viewMode == ViewMode.RWD_KEYS));
            this.UIThread(() => rwdParamsToolStripMenuItem.Checked = (args.viewMode == ViewMode.RWD_PARAMETERS));
            this.UIThread(() => cardTypeToolStripMenuItem.Checked = (args.viewMode == ViewMode.NONE));
        }
    }
}
