/*
 * Status converts a reader status byte to six flags and back. A byte counts as valid only when
 * both top bits (mask 192) are set, and each of the low six bits maps to one flag. SetValue
 * decodes a byte and GetValue rebuilds it, so any valid byte round-trips unchanged. An invalid
 * byte clears every flag and sets Valid to false.
 */
namespace CalroRia.QT
{
    public class Status
    {
        public bool EEPROM_Error { get; set; }
        public bool TagOK { get; set; }
        public bool RxOK { get; set; }
        public bool RS232_Error { get; set; }
        public bool RelayEnabled { get; set; }
        public bool HTRC_AntennaFaultError { get; set; }

        /// <summary>
        /// false if content not valid ie received status byte was wrong
        /// </summary>
        public bool Valid { get; set; }

        public Status()
        {
            // Passing 0 fails the 192 check, so a new Status starts invalid with every flag false.
            this.SetValue(0);
        }

        public Status(byte status)
        {
            this.SetValue(status);
        }

        public byte GetValue()
        {
            byte _status;
            if (Valid)
            {
                // The two marker bits are put back first, so a flag set with nothing else still
                // yields a byte that decodes as valid; for example, TagOK plus RxOK gives 192|2|4
                // = 198.
                _status = 192;
                _status |= (byte)(EEPROM_Error ? 1 : 0);
                _status |= (byte)(TagOK ? 2 : 0);
                _status |= (byte)(RxOK ? 4 : 0);
                _status |= (byte)(RS232_Error ? 8 : 0);
                _status |= (byte)(RelayEnabled ? 16 : 0);
                _status |= (byte)(HTRC_AntennaFaultError ? 32 : 0);
            }
            else
            {
                // While Valid is false the flag properties are ignored, even if they were set
                // directly.
                _status = 0;
            }
            return _status;
        }

        public void SetValue(byte _status)
        {
            // Both top bits must be set: 0x86 has only bit 7 and so counts as invalid.
            if ((_status & 192) == 192)
            {
                EEPROM_Error = (_status & 1) != 0;
                TagOK = (_status & 2) != 0;
                RxOK = (_status & 4) != 0;
                RS232_Error = (_status & 8) != 0;
                RelayEnabled = (_status & 16) != 0;
                HTRC_AntennaFaultError = (_status & 32) != 0;
                Valid = true;
            }
            else
            {
                EEPROM_Error = false;
                TagOK = false;
                RxOK = false;
                RS232_Error = false;
                RelayEnabled = false;
                HTRC_AntennaFaultError = false;
                Valid = false;
            }
        }

        public override string ToString()
        {
            string statusRow;
            if (this.Valid)
            {
                // Output runs from the high bit down, so a valid 198 prints "1 1 0 0 0 1 1 0".
                statusRow = "1 1 ";
            }
            else
            {
                statusRow = "0 0 ";
            }

            statusRow += (this.HTRC_AntennaFaultError ? "1 " : "0 ");
            statusRow += (this.RelayEnabled ? "1 " : "0 ");
            statusRow += (this.RS232_Error ? "1 " : "0 ");
            statusRow += (this.RxOK ? "1 " : "0 ");
            statusRow += (this.TagOK ? "1 " : "0 ");
            statusRow += (this.EEPROM_Error ? "1" : "0");

            return statusRow;
        }

    }
}
