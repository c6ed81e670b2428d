/*
 * Shows the reader's connection status and two mode buttons that switch the reader to Mifare or
 * ICODE and then open the card view. On Load, outside the designer, the panel subscribes to the
 * reader's StatusUpdateEvent. Each event rereads Reader.PortState and rewrites the status label
 * through UIThread. The mode buttons act only when the port state is Connected and the mode change
 * reports success.
 */
using System;
using System.Windows.Forms;
using CalroRia.Common;
using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
    public partial class CardPanel : UserControl
    {
        public CardPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event Handler for StatusUpdateEventHandler, called by the Reader.StatusUpdateEvent, that is used to update the
        /// UI elements with the current Reader PortState.
        /// </summary>
        /// <param name="sender">The StatusUpdateEvent State.</param>
        /// <param name="args">The Reader portState.</param>
        public void MyStatusChangedEventHandler(object sender, StatusUpdateEventArgs args)
        {
            // The event args are ignored; the label shows the reader's PortState as it is when the
            // event arrives.
            UpdatePortStateLabel(Program.Controller.Reader.PortState);
        }
        
        /// <summary>
        /// Wrapper method for the view.Visible.
        /// </summary>
        /// <param name="_visible">true for visible, false otherwise.</param>
        public void SetVisible(bool _visible)
        {
            this.Visible = _visible;
        }

        /// <summary>
        /// Method to update the portStatusLabel.
        /// </summary>
        /// <param name="_state">Current Reader.PortState.</param>
        private void UpdatePortStateLabel(PortState _state)
        {
            // Any state other than Closed, Open and Connected leaves the label unchanged.
            switch (_state)
            {
                default:
                    return;
                case PortState.Closed:
                    this.UIThread(() => { portStateLabel.Text = "COM PORT NOT OPEN"; });
                    break;
                case PortState.Open:
                    // An open port with no connection is reported as NOT CONNECTED, which is
                    // distinct from a closed port.
                    this.UIThread(() => { portStateLabel.Text = "NOT CONNECTED"; });
                    break;
                case PortState.Connected:
                    this.UIThread(() => { portStateLabel.Text = "CONNECTED"; });
                    break;
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void mifareButton_Click(object sender, EventArgs e)
        {
            // Clicks made while not connected are ignored and show no message.
            if (Program.Controller.Reader.PortState == PortState.Connected)
            {
                // The card view is selected only when SetMode returns true; on failure the panel
                // stays as it is.
                if (Program.Controller.Reader.SetMode(Mode.MIFARE) == true)
                {
                    Program.Controller.SelectDataViewPanel(ViewMode.CARD, true);
                }
            }
        }

        private void icodeButton_Click(object sender, EventArgs e)
        {
            if (Program.Controller.Reader.PortState == PortState.Connected)
            {
                if (Program.Controller.Reader.SetMode(Mode.ICODE) == true)
                {
                    Program.Controller.SelectDataViewPanel(ViewMode.CARD, true);
                }
            }
        }

        private void CardPanel_Load(object sender, EventArgs e)
        {
            // DesignMode keeps the designer from touching the reader, and Program.Controller can
            // be null. No status event reaches this panel until Load runs, so until then the label
            // keeps its designer text "COM PORT NOT OPEN".
            if (!this.DesignMode && Program.Controller != null)
            {
                Program.Controller.Reader.StatusUpdateEvent += new StatusUpdateEventHandler(MyStatusChangedEventHandler);
            }
        }
    }
}
