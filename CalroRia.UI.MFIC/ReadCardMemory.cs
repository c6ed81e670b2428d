using System;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
    /// <summary>
    /// Read a range of card memory
    /// </summary>
    /// <remarks>
    /// When a new value for startAddress is entered which is greater than endAddress, then
    /// endAddress adopts the value of startAddress. Vice-versa if a new endAddress is entered
    /// which is smaller then startAddress, then startAddress is adjusted like so: startAddress = endAddress.
    /// 
    /// Valid blocks are 0 to 27 inclusive
    /// </remarks>
    public partial class ReadCardMemory : Form
    {
        ICODE_MemoryPanel parent;
        byte startAddress;
        const byte C_LAST_BLOCK = 27;
        /// <summary>
        /// Both flags start true so the first refreshView on Load writes all four boxes, replacing
        /// the designer's "00"/"0"; the end boxes then show 1B and 27.
        /// </summary>
        bool updateStartFields = true;
        bool updateEndFields = true;

        byte endAddress = C_LAST_BLOCK;

        public ReadCardMemory(ICODE_MemoryPanel _parent)
        {
            // The chosen range is handed to this panel through readCard.
            parent = _parent;
            InitializeComponent();
        }


        /// <summary>
        /// Refreshes View after a change has been made to the data model eg. new start address and/or end
        /// address values entered from the keypad
        /// </summary>
        private void refreshView()
        {
            if (updateStartFields)
            {
                int selectionStart;  // remember our position in the textbox
                int selectionLength;
                selectionStart = startAddrHexTextBox.SelectionStart;
                selectionLength = startAddrHexTextBox.SelectionLength;
                int decSelectionStart = startAddrDecTextBox.SelectionStart;
                int decSelectionLength = startAddrDecTextBox.SelectionLength;
                
                // Setting Text moves the caret to the start, so each box's caret and selection
                // are saved above and restored below. This keeps the one-digit overwrite selection
                // that the key handlers set.
                startAddrHexTextBox.Text = startAddress.ToString("X2");
                startAddrDecTextBox.Text = startAddress.ToString();
                
                startAddrHexTextBox.SelectionStart = selectionStart;
                startAddrHexTextBox.SelectionLength = selectionLength;
                startAddrDecTextBox.SelectionStart = decSelectionStart;
                startAddrDecTextBox.SelectionLength = decSelectionLength;

                // Once cleared, the next refresh leaves these boxes and their caret alone unless a
                // handler or validateValues marks them changed again.
                updateStartFields = false;
            }


            if (updateEndFields)
            {
                int selectionStart;  // remember our position in the textbox
                int selectionLength;
                selectionStart = endAddrHexTextBox.SelectionStart;
                selectionLength = endAddrHexTextBox.SelectionLength;
                int decSelectionStart = endAddrDecTextBox.SelectionStart;
                int decSelectionLength = endAddrDecTextBox.SelectionLength;


                endAddrHexTextBox.Text = endAddress.ToString("X2");
                endAddrDecTextBox.Text = endAddress.ToString();

                updateEndFields = false;

                endAddrHexTextBox.SelectionStart = selectionStart;
                endAddrHexTextBox.SelectionLength = selectionLength;
                endAddrDecTextBox.SelectionStart = decSelectionStart;
                endAddrDecTextBox.SelectionLength = decSelectionLength;
            }
        }

        /// <summary>
        /// Ensures the start and end addresses are valid and sets start/end addresses accordingly
        /// </summary>
        /// <param name="_preferStartAddr"></param>
        private void validateValues(bool _preferStartAddr)
        {
            // start address validation ...
            if (startAddress < 0)
            {
                startAddress = 0;
                updateStartFields = true;
            }
            else if (startAddress > C_LAST_BLOCK)
            {
                startAddress = C_LAST_BLOCK;
                updateStartFields = true;
            }

            // end address validation ...
            if (endAddress < 0)
            {
                endAddress = startAddress;
                updateEndFields = true;
            }
            else if (endAddress > C_LAST_BLOCK)
            {
                endAddress = C_LAST_BLOCK;
                updateEndFields = true;
            }

            // final validation - always ensure the end address is not less than the start address
            if (startAddress > endAddress)
            {
                // The flag decides which side wins a conflict: true raises end to start, false
                // lowers start to end. For example, with start 10 and end typed as 5, end wins and
                // start becomes 5.
                if (_preferStartAddr)
                {
                    endAddress = startAddress;
                    updateEndFields = true;
                }
                else // preferStartAddr == false
                {
                    startAddress = endAddress;
                    updateStartFields = true;
                }
            }
        }

        /// <summary>
        /// check to see if the character is a valid hex identifier : 0-9 a-f A-F
        /// </summary>
        /// <param name="_c"></param>
        /// <returns></returns>
        private bool IsHexDigit(char _c)
        {
            if ((_c >= '0' && _c <= '9') ||
                (_c >= 'A' && _c <= 'F') ||
                (_c >= 'a' && _c <= 'f')
                )
                return true;
            return false;
        }

        /// <summary>
        /// check to see if the character is a valid decimal digit: 0-9
        /// </summary>
        /// <param name="_c"></param>
        /// <returns></returns>
        private bool IsDecDigit(char _c)
        {
            if (_c >= '0' && _c <= '9')
                return true;
            return false;
        }

        /// <summary>
        /// gets you the decimal value of a Hex character from 0x0 to 0xf
        /// </summary>
        /// <param name="_c"></param>
        /// <returns></returns>
        private byte HexToByte(char _c)
        {
            byte b;
            if (_c >= '0' && _c <= '9')
                b = (byte)(_c - '0');
            else if (_c >= 'A' && _c <= 'F')
                b = (byte)(0xa + (_c - 'A'));
            else if (_c >= 'a' && _c <= 'f')
                b = (byte)(0xa + (_c - 'a'));
            else
                b = 0;

            return b;
        }

        /// <summary>
        /// Function that modifies the address variables in accordance with which hex number key was pressed
        /// </summary>
        /// <remarks>
        /// Valid keys are 0 ... 9, A, B, C, D, E, F, a, b, c, d, e, f
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="_address"></param>
        /// <param name="_updateFlag"></param>
        private void updateHexTextKeyChars(object sender, KeyPressEventArgs e, ref byte _address, ref bool _updateFlag, bool _isStartAddr)
        {
            TextBox tb = (TextBox)sender;

            if (IsHexDigit(e.KeyChar))
            {
                int pos = tb.SelectionStart;

                if (pos == 0)
                {
                    // With the caret on the first hex digit, only the high nibble is replaced. For
                    // example, 0x05 with 'A' gives 0xA5 (165), which validateValues then clamps to
                    // 27 (0x1B).
                    _address &= 0x0f;
                    _address |= (byte)((HexToByte(e.KeyChar) << 4) & 0xf0);
                }
                else if (pos == 1)
                {
                    // With the caret on the second digit, only the low nibble is replaced: 0x10
                    // with 'B' gives 0x1B (27).
                    _address &= 0xf0;
                    _address |= HexToByte(e.KeyChar);
                }

                // Move past the typed digit and select the next one so the following key
                // overwrites it. At MaxLength (2), nothing is selected.
                pos++;
                tb.SelectionStart = Math.Min(pos, tb.MaxLength);
                tb.SelectionLength = (tb.SelectionStart < tb.MaxLength) ? 1 : 0;
                _updateFlag = true;

                validateValues(_isStartAddr);
                refreshView();
            }
            // The key is always marked handled, so the TextBox never inserts the character itself.
            // Text changes only through refreshView, and keys other than hex digits do nothing.
            e.Handled = true;
        }

        private void updateDecTextKeyChars(object sender, KeyPressEventArgs e, ref byte _address, ref bool _updateFlag, bool _isStartAddr)
        {
            TextBox tb = (TextBox)sender;

            if (IsDecDigit(e.KeyChar))
            {
                int pos = tb.SelectionStart;
                char[] arr = tb.Text.ToCharArray();

                // Only positions 0 and 1 take a digit. With the caret at the end, the address is
                // unchanged but still revalidated.
                if (pos >= 0 && pos <= tb.MaxLength - 1)
                {
                    // When the caret is past the text, the digit is appended: "2" with the caret
                    // at 1 and key '5' gives 25. Otherwise it replaces the digit under the caret:
                    // "05" with the caret at 0 and key '2' gives 25. MaxLength 2 caps the string
                    // at 99, so Byte.Parse always fits a byte, and validateValues then clamps
                    // anything above 27.
                    if (pos > (arr.Length - 1))
                    {
                        char[] extended = new char[arr.Length + 1];
                        Array.Copy(arr, 0, extended, 0, arr.Length);
                        extended[arr.Length] = e.KeyChar;
                        _address = Byte.Parse(new String(extended));
                    }
                    else
                    {
                        arr[pos] = e.KeyChar;
                        _address = Byte.Parse(new String(arr));
                    }

                    pos++;
                    tb.SelectionStart = Math.Min(pos, tb.MaxLength);
                    tb.SelectionLength = (tb.SelectionStart < tb.MaxLength) ? 1 : 0;
                    _updateFlag = true;
                }
                validateValues(_isStartAddr);
                refreshView();
            }
            e.Handled = true;
        }

        private void updateTextboxKeyCodes(object sender, KeyEventArgs e, ref byte _address, ref bool _updateFlag, bool _isStartAddr)
        {
            TextBox tb = (TextBox)sender;


            if (e.KeyCode == Keys.Delete) // Key == Delete
            {
                // Delete acts only when a digit is selected. It resets this address to 0 and
                // selects the left digit; for the end address, 0 then pulls start down to 0 as
                // well.
                if (tb.SelectionLength > 0)
                {
                    _address = 0;
                    tb.SelectionStart = 0;
                    tb.SelectionLength = 1; // ensure we're on the left digit always ie. highlighted text has length of 1

                    validateValues(_isStartAddr);
                    _updateFlag = true;

                    refreshView();
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Back) // backspace keycode
            {
                // prevent multiple removals of that single hex/dec address value
                if (tb.SelectionStart > 0)
                {
                    _address = 0;
                    tb.SelectionStart = 0;
                    tb.SelectionLength = 1; // ensure we're on the left digit always ie. highlighted text has length of 1

                    validateValues(_isStartAddr);
                    _updateFlag = true;

                    refreshView();
                }
                e.Handled = true;
            }
        }

 
        private void readCardButton_Click(object sender, EventArgs e)
        {
            // Every path that changes the addresses runs validateValues, so here 0 <= startAddress
            // <= endAddress <= 27.
            parent.readCard(startAddress, endAddress);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void startAddrNextButton_Click(object sender, EventArgs e)
        {
            // The bound check keeps the byte from wrapping. Passing true lets a raised start push
            // end up with it, so start 10 and end 10 become 11 and 11.
            if (startAddress < C_LAST_BLOCK)
            {
                startAddress++;
                updateStartFields = true;
            }
            validateValues(true);
            refreshView();
        }

        private void startAddrPrevButton_Click(object sender, EventArgs e)
        {
            if (startAddress > 0)
            {
                startAddress--;
                updateStartFields = true;
            }
            validateValues(true);
            refreshView();
        }

        private void endAddrNextButton_Click(object sender, EventArgs e)
        {
            if (endAddress < C_LAST_BLOCK)
            {
                endAddress++;
                updateEndFields = true;
            }
            // False makes end win, so lowering end below start pulls start down with it.
            validateValues(false);
            refreshView();
        }

        private void endAddrPrevButton_Click(object sender, EventArgs e)
        {
            if (endAddress > 0)
            {
                endAddress--;
                updateEndFields = true;
            }
            validateValues(false);
            refreshView();
        }

        private void ReadCardMemory_Load(object sender, EventArgs e)
        {
            refreshView();
        }

        private void startAddrHexTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            updateHexTextKeyChars(sender, e, ref startAddress, ref updateStartFields, true);
        }

        private void endAddrHexTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            updateHexTextKeyChars(sender, e, ref endAddress, ref updateEndFields, false);
        }

        private void startAddrDecTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            updateDecTextKeyChars(sender, e, ref startAddress, ref updateStartFields, true);
        }

        private void endAddrDecTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            updateDecTextKeyChars(sender, e, ref endAddress, ref updateEndFields, false);
        }

        private void startAddrHexTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            updateTextboxKeyCodes(sender, e, ref startAddress, ref updateStartFields, true);
        }

        private void endAddrHexTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            updateTextboxKeyCodes(sender, e, ref endAddress, ref updateEndFields, false);
        }

        private void startAddrDecTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            updateTextboxKeyCodes(sender, e, ref startAddress, ref updateStartFields, true);
        }

        private void endAddrDecTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            updateTextboxKeyCodes(sender, e, ref endAddress, ref updateEndFields, false);
        }

    }
}
