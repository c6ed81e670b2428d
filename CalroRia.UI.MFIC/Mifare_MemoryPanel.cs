/*
 * Shows a Mifare card's 64 blocks in a list view, with each block spread over four rows of four
 * bytes, and reads or writes them through Program.Controller.Reader. A range read runs ReadWorker
 * on a separate thread while readCard holds a modal ReadCardProgress dialog open. The worker
 * pushes each block's hex and ASCII text and the progress value through UIThread, then closes the
 * dialog via WorkerDone, after which readCard joins the thread. writeCard sends one 16-byte block
 * and redraws it on an accepted reply. The serial number label follows the reader's status events.
 */
using System;
using System.Windows.Forms;

using CalroRia.Common;
using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
    public partial class Mifare_MemoryPanel : UserControl
    {
        /// <summary>
        /// Shared between readCard, which creates and disposes it, and the worker-side helpers
        /// UpdateProgress and WorkerDone, which touch it while the read thread runs.
        /// </summary>
        private ReadCardProgress progress = null;
        private ReadMifareCardMemory readCardMemory = null;
        private WriteMifareCardMemory writeCardMemory = null;

        public Mifare_MemoryPanel()
        {
            InitializeComponent();

            // Block 0 gets its own four rows because the loop below starts at 1. This gives 4 + 63
            // * 4 = 256 rows, so block n always begins at row n * 4.
            cardListView.Items.Add(new ListViewItem(new string[] { "00", "-- -- -- -- ", ". . . . ", "Serial no. +" }));
            cardListView.Items.Add(new ListViewItem(new string[] { "",   "-- -- -- -- ", ". . . . ", "Mfr. data" }));
            cardListView.Items.Add(new ListViewItem(new string[] { "",   "-- -- -- -- ", ". . . . ", "" }));
            cardListView.Items.Add(new ListViewItem(new string[] { "",   "-- -- -- -- ", ". . . . ", "" }));

            for (byte i = 1; i <= 63; i++)
            {
                // Every fourth block (3, 7, 11, ..., 63) is labelled as a key and access-bits
                // block. For example, i = 7 gives (7 + 1) % 4 == 0.
                if (((i + 1) % 4) == 0)
                {
                    cardListView.Items.Add(new ListViewItem(new string[] { i.ToString("X2"), "-- -- -- -- ", ". . . . ", "Keys A/B +" }));
                    cardListView.Items.Add(new ListViewItem(new string[] { "",               "-- -- -- -- ", ". . . . ", "Access Bits" }));
                    cardListView.Items.Add(new ListViewItem(new string[] { "",               "-- -- -- -- ", ". . . . ", "" }));
                    cardListView.Items.Add(new ListViewItem(new string[] { "",               "-- -- -- -- ", ". . . . ", "" }));
                }
                else
                {
                    cardListView.Items.Add(new ListViewItem(new string[] { i.ToString("X2"), "-- -- -- -- ", ". . . . ", "User Data" }));
                    cardListView.Items.Add(new ListViewItem(new string[] { "",               "-- -- -- -- ", ". . . . ", "" }));
                    cardListView.Items.Add(new ListViewItem(new string[] { "",               "-- -- -- -- ", ". . . . ", "" }));
                    cardListView.Items.Add(new ListViewItem(new string[] { "",               "-- -- -- -- ", ". . . . ", "" }));
                }
            }

            cardListView.Items[0].Selected = true;
        }

        public void readCard(byte _startAddress, byte _endAddress, bool _keyType, byte _keyCodeNumber)
        {
            // The worker thread is started before ShowDialog so it can run while the modal loop
            // blocks here. ShowDialog returns only when WorkerDone closes the dialog. Join then
            // makes sure the thread has finished using the dialog before it is disposed.
            progress = new ReadCardProgress();
            ReadWorker worker = new ReadWorker(this, progress, _startAddress, _endAddress, _keyType, _keyCodeNumber);
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(worker.DoWork));
            t.Start();

            // This doesn't return until the Progress dialog box closes
            progress.ShowDialog();

            t.Join();
            progress.Dispose();
        }

        public byte[] readCard(byte _blockAddress, bool _keyType, byte _keyCodeNumber)
        {
            // Returns the reader's raw reply unchanged. ReadWorker treats a 17-byte reply as one
            // leading byte followed by the 16 data bytes.
            return Program.Controller.Reader.CmdCardBlockRead(_blockAddress, _keyType, _keyCodeNumber);
        }

        public void writeCard(byte _block, bool _keyType, byte _keyCodeNumber, byte[] _data)
        {
            // Anything other than exactly 16 bytes is ignored without contacting the reader.
            if ((_data != null) && (_data.Length == 16))
            {
                byte[] ret = Program.Controller.Reader.CmdCardBlockWrite(_block, _keyType, _keyCodeNumber, _data);

                if (ret.Length > 0)
                {
                    if (ret.Length == 1)
                    {
                        byte b = ret[0];
                        // The mask drops the low bit, so only a single-byte reply of 0x86 or 0x87
                        // refreshes the display. Any other reply leaves the rows showing their
                        // previous contents.
                        if ((b & 0xFE) == 0x86)
                        {
                            string[] hex   = new string[] { "", "", "", "" };
                            string[] ascii = new string[] { "", "", "", "" };

                            byte[] buf = new byte[4];
                            for (int i = 0; i < 4; ++i)
                            {
                                // Each row shows four bytes as hex plus a space. Printable bytes
                                // from 0x20 to 0x7E show as the character and a space, and other
                                // bytes show as ". ". For example, 41 42 00 7F becomes "41 42 00
                                // 7F " and "A B . . ".
                                Array.Copy(_data, i * 4, buf, 0, buf.Length);
                                hex[i]    = string.Join(string.Empty, Array.ConvertAll(buf, c => c.ToString("X2") + ' '));
                                ascii[i]  = string.Join(string.Empty, Array.ConvertAll(buf, c => c > 0x1F && c < 0x7F ? ((char)c).ToString() + ' ' : ". "));
                            }

                            UpdateBlock(_block, hex, ascii);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins the Description text of the block's four rows. Block 3 gives "Keys A/B +Access
        /// Bits" and block 0 gives "Serial no. +Mfr. data". A block above 63 indexes past the 256
        /// rows.
        /// </summary>
        public string getDescription(byte _block)
        {
            string s = "";

            if (cardListView != null)
            {
                int column;
                int row;

                row = _block * 4;
                column = 3;

                s  = cardListView.Items[row++].SubItems[column].Text;
                s += cardListView.Items[row++].SubItems[column].Text;
                s += cardListView.Items[row++].SubItems[column].Text;
                s += cardListView.Items[row++].SubItems[column].Text;
            }
            else
            {
                s = "";
            }
 
            return s;
        }
        # region Helper Methods

        /// <summary>
        /// Called from the worker thread, so the dialog's value is set on the UI thread.
        /// </summary>
        private void UpdateProgress(int _value)
        {
            this.UIThread(delegate
            {
                progress.Value = _value;
            });
        }

        /// <summary>
        /// Each cell is set in its own UIThread call. Any arrays that are not exactly four long
        /// clear the block's hex and ASCII cells instead.
        /// </summary>
        private void UpdateBlock(int _block, string[] _hex, string[] _ascii)
        {
            if ((_hex.Length == 4) && (_ascii.Length == 4))
            {
                int row = _block * 4;

                this.UIThread(delegate
                {
                    cardListView.Items[row].SubItems[1].Text = _hex[0];
                });
                this.UIThread(delegate
                {
                    cardListView.Items[row].SubItems[2].Text = _ascii[0];
                });

                this.UIThread(delegate
                {
                    cardListView.Items[row + 1].SubItems[1].Text = _hex[1];
                });
                this.UIThread(delegate
                {
                    cardListView.Items[row + 1].SubItems[2].Text = _ascii[1];
                });

                this.UIThread(delegate
                {
                    cardListView.Items[row + 2].SubItems[1].Text = _hex[2];
                });
                this.UIThread(delegate
                {
                    cardListView.Items[row + 2].SubItems[2].Text = _ascii[2];
                });

                this.UIThread(delegate
                {
                    cardListView.Items[row + 3].SubItems[1].Text = _hex[3];
                });
                this.UIThread(delegate
                {
                    cardListView.Items[row + 3].SubItems[2].Text = _ascii[3];
                });
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    // row is declared inside the loop, so each delegate captures its own row value
                    // even if it runs after the loop has moved on.
                    int row = _block * 4 + i;

                    this.UIThread(delegate
                    {
                        cardListView.Items[row].SubItems[1].Text = "";
                    });
                    this.UIThread(delegate
                    {
                        cardListView.Items[row].SubItems[2].Text = "";
                    });
                }
            }
        }

        /// <summary>
        /// Closing the progress dialog is what makes readCard's ShowDialog return.
        /// </summary>
        private void WorkerDone()
        {
            this.UIThread(delegate
            {
               progress.Close();
            });
        }

        private void writeToCardDialog()
        {
            int index = 0;

            // Falls back to block 0 when the list has no handle yet or nothing is selected.
            if (cardListView.IsHandleCreated)
            {
                if (cardListView.SelectedIndices.Count > 0)
                {
                    index = cardListView.SelectedIndices[0];
                }
                else
                {
                    index = 0;
                }
            }
            else
            {
                index = 0;
            }
            // Any of a block's four rows maps to that block; row 13, for example, gives block 3.
            byte block = (byte)(index / 4);

            writeCardMemory = new WriteMifareCardMemory(this, block);
            writeCardMemory.ShowDialog();
            writeCardMemory.Dispose();
        }

        #endregion

        #region Nested Helper Class - ReadWorker

        class ReadWorker
        {
            /// <summary>
            /// Upper limit used for both the range check and the clearing pass, so the byte loop
            /// counters never wrap.
            /// </summary>
            private const byte C_LAST_BLOCK = 63;

            private byte startAddress;
            private byte endAddress = C_LAST_BLOCK;
            private bool keyType;
            private byte keyCodeNumber;
            private Mifare_MemoryPanel parent;
            private ReadCardProgress progress;

            public ReadWorker(Mifare_MemoryPanel _parent, ReadCardProgress _progress, byte _startAddress,
                              byte _endAddress, bool _keyType, byte _keyCodeNumber)
            {
                parent = _parent;
                progress = _progress;

                // The range is forced into 0..63. An out-of-range or inverted start falls back to
                // 0 and end is checked against that start, so a reversed range such as 10..5
                // becomes a read of 0..5.
                startAddress = (_startAddress >= 0) &&
                               (_startAddress <= _endAddress) &&
                               (_startAddress <= C_LAST_BLOCK) ? _startAddress : (byte)0;

                // After start is settled, an end above 63 or below start becomes 63. For example,
                // 5..70 reads 5..63.
                endAddress = (_endAddress >= 0) &&
                             (_endAddress >= startAddress) &&
                             (_endAddress <= C_LAST_BLOCK) ? _endAddress : C_LAST_BLOCK;

                keyType = _keyType;
                keyCodeNumber = _keyCodeNumber;
            }

            /// <summary>
            ///  This is the thread function for the read Mifare card memory operation
            /// </summary>
            public void DoWork()
            {
                try
                {
                    // Clear the data, but leave the serial number
                    for (byte b = 0; b <= C_LAST_BLOCK; b++)
                    {
                        // All 64 blocks are blanked, not just the requested range, so only the
                        // blocks read in this pass show data.
                        parent.UpdateBlock(b, new string[] { "", "", "", "" }, new string[] { "", "", "", "" });
                    }

                    // Cancel is checked before each block, so a cancel takes effect after the
                    // block in progress finishes.
                    for (byte b = startAddress; (b <= endAddress) && (!progress.Cancel); b++)
                    {
                        // Read block and encapulate
                        byte[] data = Program.Controller.Reader.CmdCardBlockRead(b, keyType, keyCodeNumber);
                        // An empty reply blanks the block. A reply of any length other than 17
                        // puts "<NO DATA>" in the hex column.
                        if (data.Length > 0)
                        {
                            if (data.Length == 17)
                            {
                                string[] hex   = new string[] { "", "", "", "" };
                                string[] ascii = new string[] { "", "", "", "" };

                                byte[] buf = new byte[4];
                                for (int i = 0; i < 4; ++i)
                                {
                                    // The offset of 1 skips the leading byte of the 17-byte reply.
                                    Array.Copy(data, i * 4 + 1, buf, 0, buf.Length);
                                    hex[i]    = string.Join(string.Empty, Array.ConvertAll(buf, c => c.ToString("X2") + ' '));
                                    ascii[i]  = string.Join(string.Empty, Array.ConvertAll(buf, c => c > 0x1F && c < 0x7F ? ((char)c).ToString() + ' ' : ". "));
                                }

                                parent.UpdateBlock(b, hex, ascii);
                            }
                            else
                            {
                                parent.UpdateBlock(b, new string[] { "<NO DATA>", "<NO DATA>", "<NO DATA>", "<NO DATA>" }, new string[] { "", "", "", "" });
                            }
                        }
                        else
                        {
                            parent.UpdateBlock(b, new string[] { "", "", "", "" }, new string[] { "", "", "", "" });
                        }

                        // Progress is measured from block 0, not from the start address. Block 31
                        // of 0..63 gives 3100 / 63 = 49, and a 10..20 read begins at 50. The end 0
                        // case avoids dividing by zero and only ever reports 0.
                        if (endAddress == 0)
                        {
                            parent.UpdateProgress(b * 100);
                        }
                        else
                        {
                            parent.UpdateProgress(b * 100 / endAddress);
                        }
                    }

                    // If an exception is caught below, it is logged and shown, and the dialog is
                    // closed there.
                    parent.WorkerDone();
                }
                catch (Exception x)
                {
                    // The dialog is closed before the message box is shown, so readCard's
                    // ShowDialog returns and the thread can be joined.
                    Log.Error(x.ToString());
                    parent.WorkerDone();
                    parent.UIThread(() => MessageBox.Show(parent, x.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error));
                }
            }
        }

        #endregion

        # region Control Event Handlers

        private void Mifare_MemoryPanel_Load(object sender, EventArgs e)
        {
            // Skips subscribing in the designer or when no controller exists, since the handler
            // reads Program.Controller.Reader.
            if ((!DesignMode) && (Program.Controller != null))
            {
                Program.Controller.Reader.StatusUpdateEvent += new StatusUpdateEventHandler(MyStatusChangedEventHandler);
            }
        }

        // Something has happened in the reader component
        void MyStatusChangedEventHandler(object sender, StatusUpdateEventArgs args)
        {
            // The status event may arrive off the UI thread, so the label is updated through
            // UIThread.
            this.UIThread(delegate
            {
                serialNumberValueLabel.Text = Program.Controller.Reader.LastMifareUidStr;
            });
        }

        private void readCardButton_Click(object sender, EventArgs e)
        {
            // The dialog gets this panel so it can call back into it. It is disposed once closed.
            readCardMemory = new ReadMifareCardMemory(this);
            readCardMemory.ShowDialog();
            readCardMemory.Dispose();
        }

        private void writeToCardButton_Click(object sender, EventArgs e)
        {
            // The button and a double-click on a row both open the write dialog for the block of
            // the selected row.
            writeToCardDialog();
        }

        private void cardListView_DoubleClick(object sender, EventArgs e)
        {
            writeToCardDialog();
        }

        #endregion
    }
}
