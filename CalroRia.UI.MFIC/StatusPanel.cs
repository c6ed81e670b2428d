/*
 * Shows the reader's status byte and flags, and lets the user switch between continuous polling
 * and single polls. On load the panel subscribes to the reader's status update event. Each update
 * is pushed to the controls through UIThread, so the handler can be called from another thread.
 * When the panel becomes visible, it copies the reader's polling setting into the checkbox and
 * shows the card type group only in MIFARE mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalroRia.Common;
using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
    public partial class StatusPanel : UserControl
    {
        public StatusPanel()
        {
            InitializeComponent();
        }

        /* Method:      MyStatusChangedEventHandler
         * Params:      object sender - original sender of event
         *              StatusUpdateEventArgs args - event arguments from CalroRia.MFIC.Reader instance
         * Description: handle status update event from CalroRia.MFIC.Reader instance;
         *              update GUI display controls with new status, thread this method back to UI thread
         */
        void MyStatusChangedEventHandler(object sender, StatusUpdateEventArgs args)
        {
            this.UIThread(() => { binaryStatusLabel.Text = args.Status.ToString(); });
            // X2 gives two upper-case hex digits, so a status value of 128 shows as "80".
            this.UIThread(() => { hexStatusLabel.Text = args.Status.GetValue().ToString("X2"); } );

            this.UIThread(() => { mfrcErrorCheckBox.Checked = args.Status.MFRC_Error; });
            // An Ultralight card only sets its own radio button. Setting a radio button's Checked
            // to true clears its siblings in the same group box, so 1K and 4K are cleared too.
            if (args.Status.UL_Type)
                this.UIThread(() => { ultralightRadioButton.Checked = true; });
            else
            {
                // MF_Type picks between the two sizes: false checks 1K and true checks 4K.
                this.UIThread(() => { oneKRadioButton.Checked = !args.Status.MF_Type; });
                this.UIThread(() => { fourKRadioButton.Checked = args.Status.MF_Type; });
            }
            this.UIThread(() => { rs232ErrorCheckBox.Checked = args.Status.RS232_Error; });
            this.UIThread(() => { rxOK_CheckBox.Checked = args.Status.RxOK; });
            this.UIThread(() => { CardOkCheckBox.Checked = args.Status.CardOK; });
            this.UIThread(() => { eepromErrorCheckBox.Checked = args.Status.EEPROM_Error; });
        }

        private void continuousPollCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Program.Controller.Reader.ContinuousPoll = continuousPollCheckBox.Checked;
            // Poll Now is enabled only while continuous polling is off.
            this.UIThread(() => { pollNowButton.Enabled = !continuousPollCheckBox.Checked; });
        }

        private void pollNowButton_Click(object sender, EventArgs e)
        {
            Program.Controller.Reader.CmdUIDRead();
        }

        private void StatusPanel_Load(object sender, EventArgs e)
        {
            // In the designer, or when no controller exists, the panel stays unsubscribed and
            // shows its design-time values.
            if (!DesignMode && Program.Controller != null)
                Program.Controller.Reader.StatusUpdateEvent += new StatusUpdateEventHandler(MyStatusChangedEventHandler);
        }

        private void StatusPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (!DesignMode && Program.Controller != null)
            {
                if (Visible)
                {
                    continuousPollCheckBox.Checked = Program.Controller.Reader.ContinuousPoll;
                    // Modes other than MIFARE and ICODE leave the group box visibility and
                    // background as they were.
                    switch (Program.Controller.Reader.Mode)
                    {
                        case Mode.MIFARE:
                            cardTypeGroupBoxPlus.Visible = true;
                            statusGroupBox.BackgroundImage = Properties.Resources.StatusBg2;
                            break;
                        case Mode.ICODE:
                            cardTypeGroupBoxPlus.Visible = false;
                            statusGroupBox.BackgroundImage = Properties.Resources.StatusBg;
                            break;
                    }
                }
            }
        }

    }
}
