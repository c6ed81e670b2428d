using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
    public partial class MifareTabPanel : UserControl
    {
        public MifareTabPanel()
        {
            InitializeComponent();
        }

        /* Method:      mifareTabControl_SelectedIndexChanged
         * Params:      object sender -
         *              EventArgs e -
         * Description: TabControl SelectedIndexChanged event handler,
         *              update Tab property which fires OnTabCHanged event
         */
        private void mifareTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A page not matched here leaves Tab unchanged.
            if (mifareTabControl.SelectedTab == cardTabPage)
                Tab = ViewMode.CARD;
            else if (mifareTabControl.SelectedTab == rwdKeysTabPage)
                Tab = ViewMode.RWD_KEYS;
            else if (mifareTabControl.SelectedTab == rwdParamsTabPage)
                Tab = ViewMode.RWD_PARAMETERS;
        }

        /* Property:     ParentPanel
         * Description:  Gets or sets this MifareTabPanel's parent DataPanel
         */
        public DataPanel ParentPanel
        {
            get { return parent; }
            set { parent = value; }
        }

        /* Property:     Tab
         * Description:  Gets or sets MifareTabPanel's current view mode
         */
        public ViewMode Tab
        {
            get { return tab; }
            set
            {
                tab = value;
                // With no parent set, only the stored value changes: the tab control is not moved
                // and no event is fired, so ParentPanel must be assigned before Tab has visible
                // effect.
                if (parent != null)
                {
                    switch (tab)
                    {
                        case ViewMode.CARD:
                            // SelectTab re-enters SelectedIndexChanged only when the page actually
                            // changes, so setting Tab from that handler does not loop.
                            mifareTabControl.SelectTab(cardTabPage);
                            parent.FireActiveTabEvent(tab);
                            break;
                        case ViewMode.RWD_KEYS:
                            mifareTabControl.SelectTab(rwdKeysTabPage);
                            parent.FireActiveTabEvent(tab);
                            break;
                        case ViewMode.RWD_PARAMETERS:
                            mifareTabControl.SelectTab(rwdParamsTabPage);
                            parent.FireActiveTabEvent(tab);
                            break;
                        case ViewMode.NONE:
                            mifareTabControl.SelectTab(cardTabPage);
                            parent.FireActiveTabEvent(tab);
                            break;
                    }
                }
            }
        }
        /* Property:      MifareTabControl
         * Description:   Gets or sets this MifareTabPanel's internal TabControl
         */
        public TabControl MifareTabControl
        {
            get { return this.mifareTabControl; }
            set { mifareTabControl = value; }
        }
    }
}
