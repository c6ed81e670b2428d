/*
 * Decodes and encodes the reader status byte: bit 0x80 marks it valid, and bits 0x01 to 0x40 map
 * in order to EEPROM_Error, CardOK, RxOK, RS232_Error, MF_Type, UL_Type and MFRC_Error. SetValue
 * and GetValue are inverses for valid bytes, e.g. 0x86 gives Valid, CardOK and RxOK and encodes
 * back to 0x86.
 */
namespace CalroRia.MFIC
{
    public class Status
    {
        public bool EEPROM_Error { get; set; }
        public bool CardOK { get; set; }
        public bool RxOK { get; set; }
        public bool RS232_Error { get; set; }
        public bool MF_Type { get; set; }
        public bool UL_Type { get; set; }
        public bool MFRC_Error { get; set; }
        public bool Valid { get; set; }

        public Status()
        {
            SetValue(0);
        }

        public Status(byte status)
        {
            SetValue(status);
        }

        public byte GetValue()
        {
            byte status;

            // An invalid status always encodes to 0x00, even if flags were set by hand after
            // construction.
            if (Valid)
            {
                status = 0x80;
                status |= (byte)(EEPROM_Error ? 0x01 : 0x00);
                status |= (byte)(CardOK ? 0x02 : 0x00);
                status |= (byte)(RxOK ? 0x04 : 0x00);
                status |= (byte)(RS232_Error ? 0x08 : 0x00);
                status |= (byte)(MF_Type ? 0x10 : 0x00);
                status |= (byte)(UL_Type ? 0x20 : 0x00);
                status |= (byte)(MFRC_Error ? 0x40 : 0x00);
            }
            else
            {
                status = 0x00;
            }

            return status;
        }

        public void SetValue(byte _status)
        {
            // Without bit 0x80 the remaining bits are ignored and every flag is cleared.
            if((_status & 0x80) == 0x80)
            {
                EEPROM_Error = (_status & 0x01) != 0x00;
                CardOK = (_status & 0x02) != 0x00;
                RxOK = (_status & 0x04) != 0x00;
                RS232_Error = (_status & 0x08) != 0x00;
                MF_Type = (_status & 0x10) != 0x00;
                UL_Type = (_status & 0x20) != 0x00;
                MFRC_Error = (_status & 0x40) != 0x00;
                Valid = true;
            }
            else
            {
                EEPROM_Error = false;
                CardOK = false;
                RxOK = false;
                RS232_Error = false;
                MF_Type = false;
                UL_Type = false;
                MFRC_Error = false;
                Valid = false;
            }
        }

        /// <summary>
        /// Bits from 0x80 down to 0x01, each followed by a space; e.g. 0x86 prints "1 0 0 0 0 1 1 0
        /// " with a trailing space.
        /// </summary>
        public override string ToString()
        {
            string s = "";

            s += (Valid) ? "1 " : "0 ";
            s += (MFRC_Error) ? "1 " : "0 ";
            s += (UL_Type) ? "1 " : "0 ";
            s += (MF_Type) ? "1 " : "0 ";
            s += (RS232_Error) ? "1 " : "0 ";
            s += (RxOK) ? "1 " : "0 ";
            s += (CardOK) ? "1 " : "0 ";
            s += (EEPROM_Error) ? "1 " : "0 ";

            return s;
        }
    }
}
