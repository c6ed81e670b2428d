/*
 * Lists the reader's 256 one-byte memory pages in a two-column list view and opens a modal write
 * dialog for the selected page. The constructor fills the list so that each item's index equals
 * its page number. The button and a double-click both go through writeToCalroRia, which needs a
 * selection. Any selection change scrolls the chosen row into view.
 */
using System;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
    public partial class CalroRia_MemoryPanel : UserControl
    {
        public CalroRia_MemoryPanel()
        {
            InitializeComponent();

            // Pages 00 to 0B are fixed configuration bytes, each with its own description, added
            // in order so that item index and page number stay equal.
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "00", "Polling Delay (SLEEP / Power down) period" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "01", "Aux data output" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "02", "*Reserved* (Checksum)" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "03", "Mifare/ICODE option byte" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "04", "Wiegand parity option" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "05", "Aux block address on card" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "06", "Key no./type for read of aux data" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "07", "Beep delay parameter (x40mS)" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "08", "Aux output source data selection." }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "09", "Aux out (serial data) redirection" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "0A", "Aux output serial format (Hex or ASCII)" }));
            calroRia_ListView.Items.Add(new ListViewItem(new string[] { "0B", "Aux output byte order option" }));

            // The counter is UInt16, so page += 4 from 0xFC reaches 0x100 and ends the loop; a
            // byte counter would wrap to 0x00 and never stop. There are 61 passes of four rows
            // each, covering 0C through FF, for 256 items in all.
            for (UInt16 page = 0x0C; page <= 0xFF; page += 4)
            {
                // The description shows the group's first page in decimal, so rows 0C to 0F all
                // read "Card 12", running from MS byte down to LS byte.
                calroRia_ListView.Items.Add(new ListViewItem(new string[] { page.ToString("X2"), "Card " + page.ToString() + " (MS byte)" }));
                calroRia_ListView.Items.Add(new ListViewItem(new string[] { (page + 1).ToString("X2"), "Card " + page.ToString() + " (Byte 2)" }));
                calroRia_ListView.Items.Add(new ListViewItem(new string[] { (page + 2).ToString("X2"), "Card " + page.ToString() + " (Byte 1)" }));
                calroRia_ListView.Items.Add(new ListViewItem(new string[] { (page + 3).ToString("X2"), "Card " + page.ToString() + " (LS byte)" }));
            }

            // Selecting the first row raises SelectedIndexChanged, so row 00 starts selected and
            // scrolled into view.
            calroRia_ListView.Items[0].Selected = true;
        }

        private void writeToCalroRia_Button_Click(object sender, EventArgs e)
        {
            writeToCalroRia();
        }

        private void calroRia_ListView_DoubleClick(object sender, EventArgs e)
        {
            writeToCalroRia();
        }

        /// <summary>
        /// Nothing happens without a selection. The dialog is disposed here because a form shown
        /// with ShowDialog is not disposed when it closes.
        /// </summary>
        private void writeToCalroRia()
        {
            if (calroRia_ListView.SelectedIndices.Count > 0)
            {
                WriteToCalroRia_MemoryForm form = new WriteToCalroRia_MemoryForm(1, calroRia_ListView, 1, Program.Controller.Reader);
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void calroRia_ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (calroRia_ListView.SelectedIndices.Count > 0)
            {
                calroRia_ListView.EnsureVisible(calroRia_ListView.SelectedIndices[0]);
            }
        }
    }
}
