/*
 * Lets the user pick a start and end block address (0 to 63), a key number (0 to 31) and key A or
 * B, then hands them to the parent panel's readCard. Each value lives in a byte field, changed by
 * the arrow buttons or by keystrokes that the form intercepts and applies digit by digit instead
 * of letting the textbox edit its own text. After every change validateValues clamps and orders
 * the values, then refreshView rewrites only the boxes whose update flag was set and clears that
 * flag. A handler must therefore set the flag before it calls refreshView.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
    public partial class ReadMifareCardMemory : Form
    {
        /// <summary>
        /// Highest block address accepted, and also the starting end address, so the default range
        /// is 0 to 63.
        /// </summary>
        private const byte C_LAST_BLOCK = 0x3F;	//63
        private const byte C_LAST_KEY = 0x1F;	//31

        /// <summary>
        /// Dirty flags read and cleared by refreshView; they start true so the refresh on Load
        /// fills every box.
        /// </summary>
        private bool updateStartFields = true;
        private bool updateEndFields = true;
        private bool updateKeyFields = true;

        /// <summary>
        /// Receives the readCard call with the chosen values.
        /// </summary>
        private Mifare_MemoryPanel parent;

        private byte startAddress;
        private byte endAddress = C_LAST_BLOCK;
        private Byte keyNumber = 0;
        /// <summary>
        /// false means key A and true means key B, matching how refreshView sets the radio buttons.
        /// </summary>
        private bool keyType = false;

        public ReadMifareCardMemory(Mifare_MemoryPanel _parent)
        {
            parent = _parent;

            InitializeComponent();
        }

        /// <summary>
        /// Writes each flagged value as two uppercase hex digits and as decimal, e.g. startAddress
        /// 42 gives "2A" and "42". It saves each box's selection first and restores it after
        /// replacing Text, so the caret placed by the key handlers stays put.
        /// </summary>
        private void refreshView()
        {
            if (updateStartFields)
            {
                int start = startAddrHexTextBox.SelectionStart;
                int slen = startAddrHexTextBox.SelectionLength;
                int decStart = startAddrDecTextBox.SelectionStart;
                int decSlen = startAddrDecTextBox.SelectionLength;

                startAddrHexTextBox.Text = startAddress.ToString("X2");
                startAddrDecTextBox.Text = startAddress.ToString();

                startAddrHexTextBox.SelectionStart = start;
                startAddrHexTextBox.SelectionLength = slen;
                startAddrDecTextBox.SelectionStart = decStart;
                startAddrDecTextBox.SelectionLength = decSlen;

                updateStartFields = false;
            }

            if (updateEndFields)
            {
                int start = endAddrHexTextBox.SelectionStart;
                int slen = endAddrHexTextBox.SelectionLength;
                int decStart = endAddrDecTextBox.SelectionStart;
                int decSlen = endAddrDecTextBox.SelectionLength;

                endAddrHexTextBox.Text = endAddress.ToString("X2");
                endAddrDecTextBox.Text = endAddress.ToString();
                updateEndFields = false;

                endAddrHexTextBox.SelectionStart = start;
                endAddrHexTextBox.SelectionLength = slen;
                endAddrDecTextBox.SelectionStart = decStart;
                endAddrDecTextBox.SelectionLength = decSlen;
            }

            if (updateKeyFields)
            {
                int start = keyNumTextBox.SelectionStart;
                int slen = keyNumTextBox.SelectionLength;

                keyNumTextBox.Text = keyNumber.ToString();
                updateKeyFields = false;

                keyNumTextBox.SelectionStart = start;
                keyNumTextBox.SelectionLength = slen;
            }

            // The radio buttons are synced on every call; their CheckedChanged handlers write back
            // the same keyType, so this does not loop.
            keyARadioButton.Checked = !keyType;
            keyBRadioButton.Checked = keyType;
        }

        /// <summary>
        /// Clamps start and end to 0..C_LAST_BLOCK and the key to 0..C_LAST_KEY, then keeps start
        /// &lt;= end by moving the address the user did not just edit.
        /// </summary>
        private void validateValues(bool preferStartAddr)
        {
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

            // Example: start 10, end 5 after editing the end (preferStartAddr false) sets start to
            // 5; after editing the start (true) the end becomes 10 instead.
            if (startAddress > endAddress)
            {
                if (preferStartAddr)
                {
                    endAddress = startAddress;
                    updateEndFields = true;
                }
                else
                {
                    startAddress = endAddress;
                    updateStartFields = true;
                }
            }

            // No key flag is set here; the key handlers set updateKeyFields themselves before
            // refreshView.
            if (keyNumber < 0)
            {
                keyNumber = 0;
            }
            else if (keyNumber > C_LAST_KEY)
            {
                keyNumber = C_LAST_KEY;
            }
        }

        private bool IsHexDigit(char _c)
        {
            if ((_c >= '0') && (_c <= '9') ||
                (_c >= 'A') && (_c <= 'F') ||
                (_c >= 'a') && (_c <= 'f'))
            {
                return true;
            }
            return false;
        }

        private bool IsDecDigit(char _c)
        {
            if ((_c >= '0') && (_c <= '9'))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps one hex digit to 0..15, e.g. 'c' gives 12; any other character gives 0.
        /// </summary>
        private byte HexToByte(char _c)
        {
            byte ret = 0;
            if ((_c >= '0') && (_c <= '9'))
            {
                ret = (byte)(_c - '0');
            }
            else if ((_c >= 'A') && (_c <= 'F'))
            {
                ret = (byte)(10 + (_c - 'A'));
            }
            else if ((_c >= 'a') && (_c <= 'f'))
            {
                ret = (byte)(10 + (_c - 'a'));
            }
            return ret;
        }

        /// <summary>
        /// Overwrites the nibble at the caret: position 0 replaces the high nibble, position 1 the
        /// low one. Example: 0x00 with caret at 0, typing '3' gives 0x30 and moves to 1; typing 'F'
        /// gives 0x3F. Typing '4' first gives 0x40, which validateValues clamps to 0x3F.
        /// </summary>
        private void updateHexTextKeyChars(object sender, KeyPressEventArgs e, ref byte _address, ref bool _updateFlag, bool _isStartAddr)
        {
            TextBox textbox = (TextBox)sender;

            if (IsHexDigit(e.KeyChar))
            {
                int places = textbox.SelectionStart;

                if (places == 0)
                {
                    // Keep the low nibble, then put the typed digit in the high one.
                    _address &= 0x0f;
                    _address |= (byte)((HexToByte(e.KeyChar) << 4) & 0xf0);
                }
                else if (places == 1)
                {
                    _address &= 0xf0;
                    _address |= HexToByte(e.KeyChar);
                }
                ++places;
                // The caret never passes MaxLength (2); selecting one character marks the digit
                // the next keystroke replaces, giving overwrite-style typing.
                textbox.SelectionStart = Math.Min(places, textbox.MaxLength);
                textbox.SelectionLength = (textbox.SelectionStart < 2) ? 1 : 0;
                _updateFlag = true;
                validateValues(_isStartAddr);
                refreshView();
            }
            // Every character is marked handled, digit or not, so the textbox never changes its
            // own text.
            e.Handled = true;
        }

        /// <summary>
        /// Replaces the digit at the caret in the current text, or appends one when the caret is at
        /// the end, and parses the whole string into the byte. Example: text "6" with caret at 1,
        /// typing '3' gives "63". Text "25" with caret at 2, typing '9' gives "259", which
        /// overflows Byte.Parse and becomes 255 before clamping to 63, or to 31 for the key box.
        /// </summary>
        private void updateDecTextKeyChars(object sender, KeyPressEventArgs e, ref byte _value, ref bool _updateFlag, bool _isStartAddr)
        {
            TextBox textbox = (TextBox)sender;

            if (IsDecDigit(e.KeyChar))
            {
                int places = textbox.SelectionStart;
                char[] textChars = textbox.Text.ToCharArray();

                // Carets beyond position 2 leave the value unchanged but still revalidate and
                // refresh.
                if ((places >= 0) && (places <= 2))
                {
                    if (places > textChars.Length - 1)
                    {
                        char[] extended = new char[textChars.Length + 1];
                        Array.Copy(textChars, extended, textChars.Length);
                        extended[textChars.Length] = e.KeyChar;
                        try
                        {
                            _value = Byte.Parse(new string(extended));
                        }
                        catch (OverflowException)
                        {
                            _value = 255;
                        }
                    }
                    else
                    {
                        textChars[places] = e.KeyChar;
                        _value = Byte.Parse(new string(textChars));
                    }

                    ++places;
                    textbox.SelectionStart = Math.Min(places, textbox.MaxLength);
                    textbox.SelectionLength = (textbox.SelectionStart < 2) ? 1 : 0;
                    _updateFlag = true;
                }
                validateValues(_isStartAddr);
                refreshView();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Delete (with a selection) or Backspace (with the caret past the start) resets the whole
        /// value to 0, not one digit, and selects the first character. Other keys, such as arrows,
        /// stay unhandled and move the caret as usual.
        /// </summary>
        private void updateTextboxKeyCodes(object sender, KeyEventArgs e, ref byte _value, ref bool _updateFlag, bool _isStartAddr)
        {
            TextBox textbox = (TextBox)sender;

            if (e.KeyCode == Keys.Delete)
            {
                if (textbox.SelectionLength > 0)
                {
                    _value = 0;
                    textbox.SelectionStart = 0;
                    textbox.SelectionLength = 1;
                    validateValues(_isStartAddr);
                    _updateFlag = true;
                    refreshView();
                }
                // Delete is consumed even with no selection, so it never removes text directly.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (textbox.SelectionStart > 0)
                {
                    _value = 0;
                    textbox.SelectionStart = 0;
                    textbox.SelectionLength = 1;
                    validateValues(_isStartAddr);
                    _updateFlag = true;
                    refreshView();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// All flags start true, so this first refresh writes every box.
        /// </summary>
        private void ReadMifareCardMemory_Load(object sender, EventArgs e)
        {
            refreshView();
        }

        /// <summary>
        /// Sends the current values as they stand; validateValues has already kept them in range
        /// after each edit.
        /// </summary>
        private void readCardButton_Click(object sender, EventArgs e)
        {
            parent.readCard(startAddress, endAddress, keyType, keyNumber);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The address buttons step by one within range; preferStartAddr true means raising the
        /// start past the end drags the end along, e.g. start = end = 20 becomes 21 and 21.
        /// </summary>
        private void startAddrNextButton_Click(object sender, EventArgs e)
        {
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
            validateValues(false);
            refreshView();
        }

        /// <summary>
        /// Lowering the end below the start pulls the start down with it (preferStartAddr false).
        /// </summary>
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

        /// <summary>
        /// The preference argument only affects the address pair, not the key number.
        /// </summary>
        private void keyNumNextButton_Click(object sender, EventArgs e)
        {
            if (keyNumber < C_LAST_KEY)
            {
                keyNumber++;
                updateKeyFields = true;
            }
            validateValues(false);
            refreshView();
        }

        private void keyNumPrevButton_Click(object sender, EventArgs e)
        {
            if (keyNumber > 0)
            {
                keyNumber--;
                updateKeyFields = true;
            }
            validateValues(false);
            refreshView();
        }

        /// <summary>
        /// The hex and decimal boxes share one field and one flag, so typing in either rewrites
        /// both and they always show the same value.
        /// </summary>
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

        /// <summary>
        /// The key box reuses the decimal routine; its MaxLength of 2 caps the caret at 2.
        /// </summary>
        private void keyNumTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            updateDecTextKeyChars(sender, e, ref keyNumber, ref updateKeyFields, false);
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

        private void keyNumTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            updateTextboxKeyCodes(sender, e, ref keyNumber, ref updateKeyFields, false);
        }

        /// <summary>
        /// Either radio handler derives keyType, so the value stays right whichever button raised
        /// the event.
        /// </summary>
        private void keyARadioButton_CheckedChanged(object sender, EventArgs e)
        {
            keyType = !keyARadioButton.Checked;
        }

        private void keyBRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            keyType = keyBRadioButton.Checked;
        }
    }
}
