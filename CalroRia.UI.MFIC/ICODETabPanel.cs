using System;
using System.Windows.Forms;
using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
    /// <summary>
    /// The data view's tabs in ICODE mode: the label's memory and the reader's parameters; ICODE
    /// has no RWD keys page.
    /// </summary>
    public partial class ICODETabPanel : UserControl
    {
        public ICODETabPanel()
        {
            InitializeComponent();
        }

        private void icodeTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (icodeTabControl.SelectedTab == cardTabPage)
                Tab = ViewMode.CARD;
            else if (icodeTabControl.SelectedTab == rwdParamsTabPage)
                Tab = ViewMode.RWD_PARAMETERS;
        }

        public DataPanel ParentPanel
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// As MifareTabPanel.Tab: selects the page and tells the parent; RWD_KEYS has no page here.
        /// </summary>
        public ViewMode Tab
        {
            get { return tab; }
            set
            {
                tab = value;
                if (parent != null)
                {
                    switch (tab)
                    {
                        case ViewMode.RWD_PARAMETERS:
                            icodeTabControl.SelectTab(rwdParamsTabPage);
                            parent.FireActiveTabEvent(tab);
                            break;
                        case ViewMode.CARD:
                        case ViewMode.NONE:
                            icodeTabControl.SelectTab(cardTabPage);
                            parent.FireActiveTabEvent(tab);
                            break;
                    }
                }
            }
        }

        public TabControl IcodeTabControl
        {
            get { return this.icodeTabControl; }
            set { icodeTabControl = value; }
        }
    }
}
