/*
 * Shows the 28 memory blocks (00 to 1B) of an ICODE label in a list view with hex, ASCII and
 * description columns, and updates a serial-number label from the reader's status events. readCard
 * runs a ReadWorker on a separate thread while a modal progress dialog is open. The worker reads
 * each block through Program.Controller.Reader, passes row and progress updates to UIThread, and
 * closes the dialog through WorkerDone. Writing opens WriteToCardMemoryForm on the selected row,
 * from either the button or a double-click.
 */
using System;
using System.Windows.Forms;
using CalroRia.Common;
using CalroRia.MFIC;
using System.Threading;

namespace CalroRia.UI.MFIC
{
    public partial class ICODE_MemoryPanel : UserControl
    {
        // ------------------------------------------------------------------------------------------
        #region Private Member Variables

        private ReadCardProgress progress;

        /// <summary>
        /// Range dialog opened by the Read Card button; it is given this panel.
        /// </summary>
        private ReadCardMemory readCardMemory;

        #endregion

        // ------------------------------------------------------------------------------------------
        #region Constructor

        public ICODE_MemoryPanel()
        {
            InitializeComponent();
            /* generate first filler rows */
            for (byte cnt = 0; cnt <= 27; cnt++)
            {
                // Adds one filler row per block 0..27, so UpdateRow can address any block by its
                // row index; sub-item 1 holds the hex text and sub-item 2 the ASCII text.
                cardListView.Items.Add(new ListViewItem(new String[] { 
                    cnt.ToString("X2"), "-- -- -- -- ", ". . . . ", "User Data" }));
            }
            /* we need to select one item, so the list view always has one item selected */
            cardListView.Items[0].Selected = true;
        }
        #endregion

        // ------------------------------------------------------------------------------------------
        #region Private Methods

        private void UpdateProgress(int _value)
        {
            this.UIThread(() => progress.Value = _value);
        }

        private void UpdateRow(int _row, string _hex, string _ascii)
        {
            // The row index must be 0..27 to match the filler rows created in the constructor.
            this.UIThread(() => cardListView.Items[_row].SubItems[1].Text = _hex);
            this.UIThread(() => cardListView.Items[_row].SubItems[2].Text = _ascii);
        }

        private void WorkerDone()
        {
            this.UIThread(() => progress.Close());
        }

        private void writeToCard()
        {
            // Row 0 is used unless the list view has a handle and a row is selected.
            int selectedIndex = 0;
            if (cardListView.IsHandleCreated)
            {
                if (cardListView.SelectedIndices.Count > 0)
                {
                    selectedIndex = cardListView.SelectedIndices[0];
                }
                else
                {
                    selectedIndex = 0;
                }
            }
            else
            {
                selectedIndex = 0;
            }

            WriteToCardMemoryForm dlg = new WriteToCardMemoryForm(4, cardListView, selectedIndex, 3, Program.Controller.Reader);
            dlg.ShowDialog();
            // The dialog is disposed as soon as the modal call returns.
            dlg.Dispose();
        }
        #endregion

        // ------------------------------------------------------------------------------------------
        #region Event Handlers

        private void ICODE_MemoryPanel_Load(object sender, EventArgs e)
        {
            // Skipped in the designer and whenever no Controller exists, so the panel can be shown
            // without a reader.
            if (!this.DesignMode && Program.Controller != null)
            {
                Program.Controller.Reader.StatusUpdateEvent += new StatusUpdateEventHandler(MyStatusChangedEventHandler);
            }
        }

        private void MyStatusChangedEventHandler(object sender, StatusUpdateEventArgs args)
        {
            // Each status update refreshes the serial number with the reader's last ICODE UID
            // string.
            this.UIThread(() => serialNumberValueLabel.Text = Program.Controller.Reader.LastIcodeUidStr);
        }

        private void readCardButton_Click(object sender, EventArgs e)
        {
            readCardMemory = new ReadCardMemory(this);
            readCardMemory.ShowDialog();
            readCardMemory.Dispose();
        }

        /// <summary>
        /// The thread starts before ShowDialog because ShowDialog blocks until the worker closes
        /// the dialog. Join then waits for the worker, which still reads progress.Cancel, to finish
        /// before progress is disposed.
        /// </summary>
        public void readCard(byte _startAddress, byte _endAddress)
        {
            progress = new ReadCardProgress();
            ReadWorker worker = new ReadWorker(this, progress, _startAddress, _endAddress);
            Thread thread = new Thread(worker.DoWork);
            thread.Start();
            progress.ShowDialog();
            thread.Join();
            progress.Dispose();
        }

        private void writeToCardButton_Click(object sender, EventArgs e)
        {
            writeToCard();
        }

        private void cardListView_DoubleClick(object sender, EventArgs e)
        {
            writeToCard();
        }

        #endregion

        // ------------------------------------------------------------------------------------------
        #region Private Classes

        private class ReadWorker
        {
            // --------------------------------------------------------------------------------------
            #region Constants
            private const byte C_LAST_BLOCK = 27;
            #endregion

            // --------------------------------------------------------------------------------------
            #region Private Members

            private byte startAddress;

            private byte endAddress = C_LAST_BLOCK;

            private ICODE_MemoryPanel parent;

            private ReadCardProgress progress;

            #endregion

            // --------------------------------------------------------------------------------------
            #region Constructor

            public ReadWorker(ICODE_MemoryPanel _parent, ReadCardProgress _progress, byte _startAddress, byte _endAddress)
            {
                parent = _parent;
                progress = _progress;
                // An invalid start falls back to 0 and an invalid end to 27; e.g. (5, 40) gives
                // 5..27 and (10, 3) gives 0..3.
                startAddress = (_startAddress >= 0 && _startAddress <= _endAddress && _startAddress <= C_LAST_BLOCK) ? _startAddress : (byte)0;
                endAddress = (_endAddress >= 0 && _endAddress >= startAddress && _endAddress <= C_LAST_BLOCK) ? _endAddress : C_LAST_BLOCK;
            }
            #endregion

            // --------------------------------------------------------------------------------------
            #region Public Methods

            public void DoWork()
            {
                try
                {
                    // Clear memory contents
                    for (byte row = 0; row <= C_LAST_BLOCK; row++)
                    {
                        parent.UpdateRow(row, "", "");
                    }

                    // Stops after endAddress, or as soon as the progress dialog reports Cancel;
                    // rows not reached stay blank.
                    for (byte iter = startAddress; (iter <= endAddress) && (!progress.Cancel); iter++)
                    {
                        byte[] buffer = Program.Controller.Reader.CmdLabelBlockRead(iter);

                        // An empty reply leaves the row blank. A five-byte reply shows bytes 1 to
                        // 4 as the block data, and any other length shows "<NO DATA>".
                        if (buffer.Length > 0)
                        {
                            if (buffer.Length == 5)
                            {
                                byte[] data = new byte[4];
                                for (int ii = 0; ii < 4; ii++)
                                {
                                    data[ii] = buffer[ii + 1];
                                }

                                parent.UpdateRow(iter,
                                    // formatted Hex byte string
                                    string.Join(string.Empty, Array.ConvertAll<byte, string>(data, delegate(byte b) { return b.ToString("X2") + ' '; })),
                                    // formatted ascii byte string
                                    string.Join(string.Empty, Array.ConvertAll<byte, string>(data, delegate(byte b) { return ((b < 0x20) || (b >= 0x7F)) ? ". " : ((char)b).ToString() + ' '; })));
                            }
                            else
                            {
                                parent.UpdateRow(iter, "<NO DATA>", "");
                            }

                        }
                        else
                        {
                            parent.UpdateRow(iter, "", "");
                        }
                        
                        // With endAddress 0 the only block is 0, and this branch avoids dividing
                        // by zero.
                        if (endAddress == 0)
                        {
                            parent.UpdateProgress(iter * 100);
                        }
                        else
                        {
                            // Gives the percentage of endAddress reached, e.g. block 13 of 0..27
                            // gives 1300 / 27 = 48 and the last block gives 100; a range that
                            // starts above 0 also starts above 0 percent.
                            parent.UpdateProgress(iter * 100 / endAddress);
                        }
                    }

                    // After an exception the dialog is closed below and the error is shown.
                    parent.WorkerDone();
                }
                catch (Exception e)
                {
                    // Logs the full exception and closes the progress dialog so that the
                    // ShowDialog call in readCard returns, then passes a message box to UIThread
                    // with the panel as owner.
                    Log.Error(e.ToString());
                    parent.WorkerDone();
                    parent.UIThread(() => MessageBox.Show(parent, e.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error));
                }
            }
            #endregion
        }
        #endregion
    }
}
