/*
 * Reads and writes one card memory block through the shared reader and mirrors the result into a
 * list view owned by the caller. The constructor configures the embedded WriteToMemoryPanel, reads
 * the block at the panel's Address, and then selects a row in the list. Write clicks, address
 * changes and close clicks arrive as panel events. After a write or an address change, the form
 * rereads the block as needed, clears Modified and asks the panel to redraw.
 */
using System;
using System.Windows.Forms;
using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
    /// <summary>
    /// Form to display the WriteToMemoryPanel in the context of Writing to a MFIC card (SLI tag, etc.)
    /// </summary>
    public partial class WriteToCardMemoryForm : Form
    {
        #region Domain Level Properties
        /// <summary>
        /// Get property for writeToMemoryPanel.
        /// </summary>
        public WriteToMemoryPanel Panel
        {
            get { return writeToMemoryPanel; }
        }
        #endregion

        public WriteToCardMemoryForm()
        {
            InitializeComponent();
        }

        public WriteToCardMemoryForm(int _count,
                               ListView _listView,
                               int _selectedIndex,
                               int _descriptionSubItem,
                               MFICReader _reader)
        {
            InitializeComponent();

            // ListView must be set before ReadCardData runs, because that method writes into the
            // row indexed by Panel.Address.
            Panel.Count = _count;
            Panel.DescriptionSubItem = _descriptionSubItem;
            Panel.ListView = _listView;

            ReadCardData();

            Panel.ListView.Items[_selectedIndex].Selected = true;
        }

        #region Methods
        /// <summary>
        /// Read from the MFIC Card memory.
        /// </summary>
        private void ReadCardData()
        {
            // Panel.Address indexes both the card block and the list row, so list rows must line
            // up with block numbers.
            byte[] read = Program.Controller.Reader.CmdLabelBlockRead(Panel.Address);

            if (read.Length > 0)
            {
                // The reply carries one leading byte before the data, and that byte is dropped.
                // With Count 4, a 5-byte reply {x, 0x12, 0x34, 0x56, 0x78} gives Data {0x12, 0x34,
                // 0x56, 0x78} and the text "12 34 56 78 ", trailing space included.
                if (read.Length == Panel.Count + 1)
                {
                    byte[] data = new byte[Panel.Count];
                    for (int i = 0; i < Panel.Count; i++)
                    {
                        data[i] = read[i + 1];
                    }
                    Panel.Data = data;
                    Panel.ListView.Items[Panel.Address].SubItems[1].Text = String.Join(String.Empty, Array.ConvertAll<byte, String>(data, delegate(Byte b) { return b.ToString("X2") + ' '; }));
                }
                else
                {
                    // A reply of the wrong length clears Data and marks the row "<NO DATA>". An
                    // empty reply, handled below, clears Data and blanks the row.
                    Panel.Data = null;
                    Panel.ListView.Items[Panel.Address].SubItems[1].Text = "<NO DATA>";
                }
            }
            else
            {
                Panel.Data = null;
                Panel.ListView.Items[Panel.Address].SubItems[1].Text = "";
            }
        }

        /// <summary>
        /// Write to the MFIC Card memory.
        /// </summary>
        private bool WriteCardData()
        {
            bool written = false;
            // When Data is null nothing is sent, and the write counts as failed.
            if (Panel.Data != null)
            {
                byte[] response = Program.Controller.Reader.CmdLabelBlockWrite(Panel.Address, Panel.Data);
                if (response.Length == 1)
                {
                    byte b = response[0];
                    // Masking off the low bit accepts a single reply byte of 0x86 or 0x87. Any
                    // other byte, or any other reply length, counts as a failure.
                    if ((b & 0xfe) == 0x86)
                    {
                        Panel.ListView.Items[Panel.Address].SubItems[1].Text = String.Join(String.Empty, Array.ConvertAll<byte, String>(Panel.Data, delegate(Byte _b) { return _b.ToString("X2") + ' '; }));
                        // Column 2 shows each byte as its ASCII character, or "." for bytes
                        // outside 32 to 126, so {0x41, 0x0A} becomes "A . ".
                        Panel.ListView.Items[Panel.Address].SubItems[2].Text = String.Join(String.Empty, Array.ConvertAll<byte, String>(Panel.Data, delegate(Byte _b) { if (_b < 32 || _b > 126) return ". "; else return ((char)_b).ToString() + ' '; }));
                        written = true;
                    }
                }
            }
            return written;
        }
        #endregion

        #region Event handlers
        private void writeToMemoryPanel_Click_CloseButton(object sender, EventArgs e)
        {
            Close();
        }

        private void writeToMemoryPanel_Click_WriteButton(object sender, EventArgs e)
        {
            // After a failed write, the block is reread so that the row and the panel show the
            // card's current contents rather than the unsaved input.
            if (!WriteCardData())
                ReadCardData();

            Panel.Modified = false;
            Panel.UpdateView();
        }

        private void writeToMemoryPanel_Address_Changed(object sender, EventArgs e)
        {
            // A new address discards any edits: its block is read fresh, and Modified is cleared
            // before the redraw.
            ReadCardData();
            Panel.Modified = false;
            Panel.UpdateView();
        }
        #endregion
    }
}
