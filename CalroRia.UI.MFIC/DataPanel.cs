/*
 * Hosts two card tab panels and a picture box, and shows the panel that matches the reader's
 * current mode via Program.Controller.Reader.Mode. SetVisible and the Load handler both route
 * through UpdateCardPage and then UpdatePictureBox. Tab changes inside either panel re-run
 * UpdatePictureBox, so the image follows the selected tab. The child panels receive this control
 * as ParentPanel and can call FireActiveTabEvent to notify ActiveTabEvent subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalroRia.MFIC;
using CalroRia.Common;
using CalroRia.UI.MFIC;


namespace CalroRia.UI.MFIC
{
    public partial class DataPanel : UserControl
    {
        /// <summary>
        /// Private backing delegate, so that only this class can invoke it; outside code reaches it
        /// through the ActiveTabEvent accessors below.
        /// </summary>
        private event ActiveTabEventHandler activeTabEvent;

        public event ActiveTabEventHandler ActiveTabEvent
        {
            add { activeTabEvent += value; }
            remove { activeTabEvent -= value; }
        }

        #region Constructors & Destructors
        public DataPanel()
        {
            InitializeComponent();
            // ParentPanel is assigned after InitializeComponent, because the designer code sets
            // mifareTabPanel1.ParentPanel to null.
            mifareTabPanel1.ParentPanel = this;
            icodeTabPanel1.ParentPanel = this;

        }
        #endregion

        /// <summary>
        /// Hiding only sets Visible, while showing also re-selects the card panel and image for the
        /// current reader mode.
        /// </summary>
        public void SetVisible(bool _visible, ViewMode _tab)
        {
            this.Visible = _visible;
            if (_visible)
            {
                UpdateCardPage(_tab);
                UpdatePictureBox();
            }
        }

        public void FireActiveTabEvent(ViewMode _viewMode)
        {
            // Any exception thrown by a subscriber is logged rather than propagated to the calling
            // tab panel. Subscribers after the one that threw are not invoked for this call.
            try
            {
                ActiveTabEventArgs e = new ActiveTabEventArgs(_viewMode);
                if (activeTabEvent != null)
                {
                    activeTabEvent(this, e);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }
        #region Private methods

        /// <summary>
        /// Tab is assigned only to the panel being shown. For any mode other than MIFARE or ICODE,
        /// both panels are hidden.
        /// </summary>
        private void UpdateCardPage(ViewMode _tab)
        {
            switch (Program.Controller.Reader.Mode)
            {
                case Mode.MIFARE:
                    mifareTabPanel1.Visible = true;
                    mifareTabPanel1.Tab = _tab;
                    icodeTabPanel1.Visible = false;
                    break;
                case Mode.ICODE:
                    mifareTabPanel1.Visible = false;
                    icodeTabPanel1.Visible = true;
                    icodeTabPanel1.Tab = _tab;
                    break;
                default:
                    mifareTabPanel1.Visible = false;
                    icodeTabPanel1.Visible = false;
                    break;
            }

        }

        /// <summary>
        /// update the Picture Box on the right hand side depending on what ICode / Mifare TabPage was last looked at
        /// </summary>
        private void UpdatePictureBox()
        {
            if (Program.Controller.Reader.Mode == Mode.MIFARE)
            {
                // The image depends on the tab index within the panel for the current mode; an
                // index with no case, e.g. 3, leaves the previous image in place.
                int index = mifareTabPanel1.MifareTabControl.SelectedIndex;
                switch (index)
                {
                    case 0:
                        pictureBox.Image = Properties.Resources.mifareCard;
                        break;
                    case 1:
                        pictureBox.Image = Properties.Resources.CalroRiaKeys;
                        break;
                    case 2:
                        pictureBox.Image = Properties.Resources.CalroRiaBinary;
                        break;
                }
            }
            else if (Program.Controller.Reader.Mode == Mode.ICODE)
            {
                int index = icodeTabPanel1.IcodeTabControl.SelectedIndex;
                switch (index)
                {
                    case 0:
                        pictureBox.Image = Properties.Resources.IcodeCard;
                        break;
                    case 1:
                        // The ICODE second tab shares the binary image with the MIFARE third tab.
                        pictureBox.Image = Properties.Resources.CalroRiaBinary;
                        break;
                }
            }
            else
            {
                // With no card panel shown, the image is cleared.
                pictureBox.Image = null;
            }
        } // UpdatePictureBox()


        private void exitButton_Click(object sender, EventArgs e)
        {
            Program.Controller.Exit();
        }

        private void DataPanel_Load(object sender, EventArgs e)
        {
            // Changing of the picture box on the right depending upon what Card Tab you have just
            // selected
            icodeTabPanel1.IcodeTabControl.SelectedIndexChanged += new EventHandler(icodeTabControl_SelectedIndexChanged);
            // These handlers are attached on Load rather than in the constructor, after the
            // designer has created both tab controls.
            mifareTabPanel1.MifareTabControl.SelectedIndexChanged += new EventHandler(mifareTabControl_SelectedIndexChanged);

            // UpdateCardPage dereferences Program.Controller, so this guard skips it in the
            // designer or before a controller exists. ViewMode.NONE is passed because no tab has
            // been requested yet.
            if (!DesignMode && (Program.Controller != null))
            {
                UpdateCardPage(ViewMode.NONE);
                UpdatePictureBox();
            }

        }

        private void icodeTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePictureBox();
        }

        private void mifareTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePictureBox();
        }
        #endregion
    }
}
