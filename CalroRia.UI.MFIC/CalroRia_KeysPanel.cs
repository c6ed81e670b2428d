/*
 * Edits one key held by the reader: a slot number from 0 to 31 and a six-byte value shown twice,
 * as hex and as ASCII. The KeyPress and KeyDown handlers overtype keyNumber or the data buffer in
 * place and mark the key handled, so the TextBox applies no edit of its own. They then call
 * refreshView, which rewrites the boxes from the fields. The arrow buttons step the slot number,
 * and the write button asks for confirmation before handing slot and bytes to
 * Program.Controller.Reader.CmdKeyStore.
 */
using System;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
    public partial class CalroRia_KeysPanel : UserControl
    {
        #region Constants
        /// <summary>
        /// Bytes per key; the hex box shows 3 characters per byte and the ASCII box shows 2.
        /// </summary>
        private const int C_COUNT = 6;
        /// <summary>
        /// Highest key slot; validateValues clamps keyNumber to this value.
        /// </summary>
        private const byte C_LAST_KEY = 31;
        #endregion

        #region Fields
        private bool updateKeyFields = true;
        private bool updateDataFields = true;
        private byte keyNumber;
        /// <summary>
        /// Key bytes being edited; the hex and ASCII handlers write into it one nibble or one byte
        /// at a time.
        /// </summary>
        private byte[] data = new byte[C_COUNT];
        private bool formloaded;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the array itself, so a caller that changes it changes the buffer the handlers
        /// edit; if it is set to null, the hex and ASCII handlers create a new six-byte array
        /// before they write.
        /// </summary>
        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }
        #endregion

        #region Constructor
        public CalroRia_KeysPanel()
        {
            InitializeComponent();
        }
        #endregion

        // ------------------------------------------------------------------------------------------
        #region Private Methods

        private void refreshView()
        {
            // Assigning Text moves the caret, so the selection is saved here and restored
            // afterwards to keep the overtype position.
            int keyCursor = keyNumTextBox.SelectionStart;
            int keySelLength = keyNumTextBox.SelectionLength;
            keyNumTextBox.Text = keyNumber.ToString();
            keyNumTextBox.SelectionStart = keyCursor;
            keyNumTextBox.SelectionLength = keySelLength;
            
            if (updateDataFields)
            {
                int cursor = hexTextBox.SelectionStart;
                int selLength = hexTextBox.SelectionLength;
                // Each byte becomes two hex digits and a space, e.g. {0x12, 0xAB} gives "12 AB ",
                // so byte i starts at column 3*i.
                hexTextBox.Text = string.Join(string.Empty, Array.ConvertAll<byte, string>(Data, delegate(byte b) { return b.ToString("X2") + ' '; }));
                hexTextBox.SelectionStart = cursor;
                hexTextBox.SelectionLength = selLength;

                cursor = asciiTextBox.SelectionStart;
                selLength = asciiTextBox.SelectionLength;
                // Bytes 0x20 to 0x7E show as the character plus a space and any other byte as ".
                // ", so byte i starts at column 2*i; for example 0x41 shows as "A ".
                asciiTextBox.Text = string.Join(string.Empty, Array.ConvertAll<byte, string>(Data, delegate(byte b) { return ((b < 0x20) || (b >= 0x7F)) ? ". " : ((char)b).ToString() + ' '; }));
                asciiTextBox.SelectionStart = cursor;
                asciiTextBox.SelectionLength = selLength;
            }
        }

        private void validateValues()
        {
            // Check keyNumber bounds
            if (keyNumber < 0) keyNumber = 0;
            // Numbers above the last slot are clamped, e.g. 45 becomes 31.
            if (keyNumber > C_LAST_KEY) keyNumber = C_LAST_KEY;
        }

        /// <summary>
        /// Handles Delete and Backspace in the key number box. Either key resets the value to 0 and
        /// selects the first character for overtyping. Delete does this only when text is selected,
        /// and Backspace only when the caret is past the start. Both keys are marked handled even
        /// when nothing changes.
        /// </summary>
        private void updateTextboxKeyCodes(object sender, KeyEventArgs e,
            ref byte _value, ref bool _updateFlag)
        {
            TextBox txt = (TextBox)sender;
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    if (txt.SelectionLength > 0)
                    {
                        _value = 0;
                        txt.SelectionStart = 0;
                        txt.SelectionLength = 1;
                        validateValues();
                        _updateFlag = true;
                        refreshView();
                    }
                    e.Handled = true;
                    break;
                case Keys.Back:
                    if (txt.SelectionStart > 0)
                    {
                        _value = 0;
                        txt.SelectionStart = 0;
                        txt.SelectionLength = 1;
                        validateValues();
                        _updateFlag = true;
                        refreshView();
                    }
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enters a decimal digit in overtype mode at caret positions 0 to 2 and writes the value
        /// through the ref argument; every keystroke, digit or not, is marked handled.
        /// </summary>
        private void updateDecTextKeyChars(object sender, KeyPressEventArgs e,
            ref byte _value, ref bool _updateFlag, bool _isStartAddr)
        {
            TextBox txt = (TextBox)sender;
            if (IsDecDigit(e.KeyChar))
            {
                int cursor = txt.SelectionStart;
                char[] chars = txt.Text.ToCharArray();
                if (cursor >= 0 && cursor <= 2)
                {
                    // A caret at the end appends the digit; e.g. "31" with caret 2 and '9' typed
                    // gives "319", which overflows byte, becomes 255 and is then clamped to 31.
                    if (cursor > chars.Length - 1)
                    {
                        char[] extended = new char[chars.Length + 1];
                        Array.Copy(chars, 0, extended, 0, chars.Length);
                        extended[chars.Length] = e.KeyChar;
                        try
                        {
                            _value = byte.Parse(new string(extended));
                        }
                        catch (OverflowException)
                        {
                            _value = 255;
                        }
                    }
                    else
                    {
                        // Otherwise the digit replaces the character under the caret, e.g. "30"
                        // with caret 1 and '5' typed gives 35, which is clamped to 31.
                        chars[cursor] = e.KeyChar;
                        _value = byte.Parse(new string(chars));
                    }
                    cursor++;
                    txt.SelectionStart = Math.Min(cursor, txt.MaxLength);
                    // Selects the next character while the caret is before column 2, so the next
                    // digit replaces it instead of being inserted.
                    txt.SelectionLength = (txt.SelectionStart < 2) ? 1 : 0;
                    _updateFlag = true;
                }
                validateValues();
                refreshView();
            }
            e.Handled = true;
        }

        private bool IsHexDigit(char _c)
        {
            if ((_c >= '0' && _c <= '9') ||
                (_c >= 'A' && _c <= 'F') ||
                (_c >= 'a' && _c <= 'f'))
            {
                return true;
            }
            return false;
        }

        private bool IsDecDigit(char _c)
        {
            if (_c >= '0' && _c <= '9')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps one hex character to 0..15, e.g. 'c' gives 12; any other character gives 0.
        /// </summary>
        private byte HexToByte(char _c)
        {
            byte value = 0;
            if (_c >= '0' && _c <= '9')
            {
                value = (byte)(_c - '0');
            }
            else if (_c >= 'A' && _c <= 'F')
            {
                value = (byte)(10 + (_c - 'A'));
            }
            else if (_c >= 'a' && _c <= 'f')
            {
                value = (byte)(10 + (_c - 'a'));
            }
            return value;
        }
        #endregion

        // ------------------------------------------------------------------------------------------
        #region Event Handlers

        private void CalroRia_KeysPanel_Load(object sender, EventArgs e)
        {
            formloaded = true;
        }
        
        private void keyNumNextButton_Click(object sender, EventArgs e)
        {
            // The guard keeps the byte from passing 31 here and from going below 0 in the
            // previous-button handler, where 0 minus 1 would wrap to 255.
            if (keyNumber < C_LAST_KEY)
            {
                keyNumber++;
                validateValues();
                refreshView();
            }
        }

        private void keyNumPrevButton_Click(object sender, EventArgs e)
        {
            if (keyNumber > 0)
            {
                keyNumber--;
                validateValues();
                refreshView();
            }
        }

        private void keyNumTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the field by ref so the shared helper updates keyNumber directly.
            this.updateTextboxKeyCodes(sender, e, ref keyNumber, ref this.updateKeyFields);
        }

        private void keyNumTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.updateDecTextKeyChars(sender, e, ref keyNumber, ref this.updateKeyFields, false);
        }

        private void hexTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace only moves the caret one place left; no byte changes.
            if (e.KeyChar == 0x08) 
            {
                hexTextBox.SelectionStart = (hexTextBox.SelectionStart > 0) ? hexTextBox.SelectionStart - 1 : 0;
                refreshView();
            }
            else if (IsHexDigit(e.KeyChar))
            {
                int cursor = hexTextBox.SelectionStart;
                // Column 3*i+2 is the space after byte i, so a caret there moves on to the high
                // digit of the next byte.
                if (((cursor + 1) % 3) == 0) cursor += 1;

                // Column 3*i holds the high digit of byte i and column 3*i+1 the low digit; the
                // index is capped at the last byte.
                int index = Math.Min(cursor / 3, C_COUNT - 1);

                if (Data == null)
                {
                    Data = new byte[C_COUNT];
                }

                if ((cursor % 3) == 0)
                {
                    // Replaces the high nibble and keeps the low one, e.g. 0x3C with 'A' typed
                    // gives 0xAC.
                    Data[index] = (byte)((HexToByte(e.KeyChar) << 4) & 0xF0 | (byte)((Data[index] & 0xF)));
                }
                else
                {
                    // Keeps the high nibble and replaces the low one, e.g. 0x3C with '5' typed
                    // gives 0x35.
                    Data[index] = (byte)(((Data[index] & 0xF0) | HexToByte(e.KeyChar) & 0xF));
                }

                cursor += 1;
                // Advances one column and jumps over a separating space, e.g. after the low digit
                // at column 4 the caret goes to column 6.
                if (((cursor + 1) % 3) == 0) cursor += 1;
                hexTextBox.SelectionStart = Math.Min(cursor, hexTextBox.MaxLength - 1);
                updateDataFields = true;
                refreshView();
            }
            e.Handled = true;
        }

        private void asciiTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x08) 
            {
                asciiTextBox.SelectionStart = (asciiTextBox.SelectionStart > 0) ? asciiTextBox.SelectionStart - 1 : 0;
                refreshView();
            }
            else if (!char.IsControl(e.KeyChar))
            {
                int cursor = asciiTextBox.SelectionStart;
                // An odd caret sits on a separating space, so it moves to the next character
                // column; column 2*i then maps to byte i, e.g. caret 3 moves to 4 and gives index
                // 2.
                if ((cursor % 2) == 1) cursor += 1;

                int index = Math.Min((cursor + 1) / 2, C_COUNT - 1);

                if (Data == null)
                {
                    Data = new byte[C_COUNT];
                    this.updateDataFields = true;
                }

                // Any key other than Backspace and the control characters is stored as the
                // character's code cast to a byte.
                Data[index] = (byte)e.KeyChar;

                cursor += 2;
                asciiTextBox.SelectionStart = Math.Min(cursor, asciiTextBox.MaxLength - 1);
                // Selecting one character makes the next keystroke overtype the following byte.
                asciiTextBox.SelectionLength = 1;
                refreshView();
            }
            e.Handled = true;
        }

        private void writeButton_Click(object sender, EventArgs e)
        {
            // Uses the same hex format as refreshView, only for the confirmation text.
            var hexData = string.Join(string.Empty, Array.ConvertAll<byte, string>(Data, delegate(byte b) { return b.ToString("X2") + ' '; }));

            var result = System.Windows.Forms.MessageBox.Show(
                "Write data " + hexData +
                " to RWD Key number " + keyNumber.ToString() + "?",
                "Confirm Write Key",
                MessageBoxButtons.OKCancel);

            // Only OK sends the key; Cancel leaves the reader untouched.
            if (result == DialogResult.OK)
            {
                Program.Controller.Reader.CmdKeyStore(keyNumber, Data);
            }
        }

        #endregion
    }
}
