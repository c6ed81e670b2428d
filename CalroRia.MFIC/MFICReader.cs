/*
 * Wraps the base serial reader with MIFARE card and ICODE label commands, built as byte frames
 * that the base CmdGeneric sends. The constructor registers CmdUIDRead as the base polling
 * function; each call clears and refills the last-seen UID fields, which the label commands and
 * UID string properties then read. Mode starts as NONE and only SetMode changes it, after the
 * reader accepts the type-programming command; card commands need MIFARE and label commands need
 * ICODE. Acknowledge bytes from the base reader are decoded into Status objects and re-raised as
 * StatusUpdateEvent.
 */
using System;
using CalroRia.Common;

namespace CalroRia.MFIC
{
    public enum Mode { NONE, MIFARE, ICODE }
    public enum ReaderType { Mifare, Icode }

    public class MFICReader : Reader
    {
        /// <summary>
        /// Backing delegate for StatusUpdateEvent; the public accessors only forward to it, and
        /// FireStatusUpdateEvent invokes it.
        /// </summary>
        private event StatusUpdateEventHandler statusUpdateEvent;

        public event StatusUpdateEventHandler StatusUpdateEvent
        {
            add { statusUpdateEvent += value; }
            remove { statusUpdateEvent -= value; }
        }

        /// <summary>
        /// 8-byte UID from the last iCode poll reply, or null if that poll saw no iCode tag.
        /// </summary>
        private byte[] lastIcodeUid;
        /// <summary>
        /// 7-byte UID from the last MIFARE poll reply, or null if that poll saw no MIFARE card.
        /// </summary>
        private byte[] lastMifareUid;
        
        #region commands
        private const byte C_CMD_BLOCK_READ = 0x52;
        private const byte C_CMD_BLOCK_WRITE = 0x57;
        private const byte C_CMD_UID = 0x55;
        private const byte C_CMD_KEY_STORE = 0x4B;
        #endregion

        #region public properties
        /// <summary>
        /// Uppercase hex bytes separated by single spaces, e.g. "E0 04 01 00 12 34 56 78", with no
        /// trailing space; empty when no 8-byte UID is held.
        /// </summary>
        public string LastIcodeUidStr
        {
            get
            {
                string s = "";
                // The poll thread may replace or clear the field at any time, so one copy is read.
                byte[] uid = lastIcodeUid;

                if((uid != null) && (uid.Length == 8))
                {
                    for(int i = 0; i < uid.Length; i++)
                    {
                        if(i == (uid.Length - 1)) s += uid[i].ToString("X2");
                        else s += uid[i].ToString("X2") + " ";
                    }
                }

                return s;
            }
        }

        /// <summary>
        /// Same format as LastIcodeUidStr, but for a 7-byte MIFARE UID; empty when none is held.
        /// </summary>
        public string LastMifareUidStr
        {
            get
            {
                string s = "";
                byte[] uid = lastMifareUid;

                if ((uid != null) && (uid.Length == 7))
                {
                    for (int i = 0; i < uid.Length; i++)
                    {
                        if (i == (uid.Length - 1)) s += uid[i].ToString("X2");
                        else s += uid[i].ToString("X2") + " ";
                    }
                }

                return s;
            }
        }

        /// <summary>
        /// NONE until SetMode succeeds; it gates which card or label commands are sent.
        /// </summary>
        public Mode Mode { get; private set; }
        #endregion

        public MFICReader(string _portName, int _commandTimeoutMillis)
            : base(_portName, _commandTimeoutMillis)
        {
            Mode = Mode.NONE;

            PollingFunction = CmdUIDRead;

            base.AcknowledgeEvent += new AcknowledgeEventHandler(MyAcknowledgeEventHandler);
        }

        #region reader specific commands
        /// <summary>
        /// Returns a default Status (Valid false, all flags false) unless bit 0x80 of the raw byte
        /// is set; otherwise every bit is decoded.
        /// </summary>
        public new Status CmdStatus()
        {
            Status ret = new Status();
            byte status = base.CmdStatus();

            if ((status & 0x80) == 0x80)
            {
                ret = new Status(status);
            }

            return ret;
        }

        public new bool CmdProgram(byte location, byte value)
        {
            bool ret = false;

            byte response = base.CmdProgram(location, value);

            // Mask 0x89 requires bit 0x80 (Valid) set and bits 0x01 (EEPROM_Error) and 0x08
            // (RS232_Error) clear; e.g. 0x86 gives 0x80 and true, 0x81 gives 0x81 and false.
            if ((response & 0x89) == 0x80)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Writes the enum value (Mifare 0, Icode 1) to programmable location 3.
        /// </summary>
        public bool CmdReaderType(ReaderType _type)
        {
            return CmdProgram(3, (byte)_type);
        }

        public byte[] CmdUIDRead()
        {
            byte[] response;
            byte[] frame = new byte[]{C_CMD_UID};

            response = base.CmdGeneric(frame);

            // Both UIDs are cleared before parsing, so a failed or unrecognised reply leaves
            // neither one set.
            lastIcodeUid = null;
            lastMifareUid = null;
            // response must NOT be null
            // length of response must be > 0
            // bits 0x86 of the first response byte must be set
            if ((response != null) && (response.Length > 0) && ((response[0] & 0x86) == 0x86))
            {
                // 9 bytes = status + 8-byte iCode UID; 8 bytes = status + 7-byte MIFARE UID; any
                // other length sets neither field.
                if (response.Length == 9)
                {
                    // this is an iCode response
                    if ((lastIcodeUid == null) || (lastIcodeUid.Length != 8))
                    {
                        lastIcodeUid = new byte[8];
                    }

                    Array.Copy(response, 1, lastIcodeUid, 0, lastIcodeUid.Length);
                }
                else if (response.Length == 8)
                {
                    // this is a MiFare response
                    if ((lastMifareUid == null) || (lastMifareUid.Length != 7))
                    {
                        lastMifareUid = new byte[7];
                    }

                    Array.Copy(response, 1, lastMifareUid, 0, lastMifareUid.Length);
                }
            }

            // The raw reply goes back to the caller whether or not it parsed as a UID.
            return response;
        }

        public byte[] CmdCardBlockRead(byte _blockAddr, bool _keyType, byte _keyCode)
        {
            // On rejected parameters the empty array is returned and nothing is sent.
            byte[] response = new byte[] { };

            if ((Mode == Mode.MIFARE) && 
                ((_blockAddr >= 0) && (_blockAddr <= 255)) &&
                ((_keyCode >= 0) && (_keyCode <= 31)))
            {
                // Key byte layout: bit 0x80 is the key type and the low bits are the key slot,
                // e.g. key type true with slot 5 gives 0x85; the 0..31 check keeps the slot below
                // that bit.
                byte keyCode = (byte)(_keyType ? 0x80 : 0x00);
                keyCode |= _keyCode;
                byte[] frame = new byte[] { C_CMD_BLOCK_READ, _blockAddr, keyCode };

                response = base.CmdGeneric(frame);
            }
            else
            {
                Log.Error("invalid parameters");
            }

            return response;
        }

        public byte[] CmdCardBlockWrite(byte _blockAddr, bool _keyType, byte _keyCode, byte[] _data)
        {
            byte[] response = new byte[] { };

            if ((Mode == Mode.MIFARE) &&
                ((_blockAddr >= 0) && (_blockAddr <= 255)) &&
                ((_keyCode >= 0) && (_keyCode <= 31)) &&
                (_data.Length == 16))
            {
                byte[] frame = new byte[19];
                frame[0] = C_CMD_BLOCK_WRITE;
                frame[1] = _blockAddr;
                frame[2] = (byte)(_keyType ? 0x80 : 0x00);
                frame[2] |= _keyCode;
                Array.Copy(_data, 0, frame, 3, _data.Length);
                
                response = base.CmdGeneric(frame);
            }
            else
            {
                Log.Error("invalid parameters");
            }

            return response;
        }

        public byte[] CmdKeyStore(byte _keyCode, byte[] _data)
        {
            byte[] response = new byte[] { };

            if ((Mode == Mode.MIFARE) &&
                ((_keyCode >= 0) && (_keyCode <= 31)) &&
                (_data.Length == 6))
            {
                byte[] frame = new byte[8];
                frame[0] = C_CMD_KEY_STORE;
                frame[1] = _keyCode;
                Array.Copy(_data, 0, frame, 2, _data.Length);

                response = base.CmdGeneric(frame);
            }
            else
            {
                Log.Error("invalid parameters");
            }

            return response;
        }

        public byte[] CmdLabelBlockRead(byte _blockAddr)
        {
            byte[] response = new byte[] { };
            // One copy of the UID is used, since the poll thread may clear the field meanwhile.
            byte[] uid = lastIcodeUid;

            // Without a UID from the last poll the command cannot address a label, so an empty
            // array is returned without logging.
            if(uid != null)
            {
                if ((Mode == Mode.ICODE) && ((_blockAddr >= 0) && (_blockAddr <= 27)))
                {
                    // Frame is command, block (0..27), then the 8 UID bytes at offsets 2..9.
                    byte[] frame = new byte[10];
                    frame[0] = C_CMD_BLOCK_READ;
                    frame[1] = _blockAddr;
                    Array.Copy(uid, 0, frame, 2, uid.Length);

                    response = base.CmdGeneric(frame);
                }
                else
                {
                    Log.Error("invalid parameters");
                }
            }

            return response;
        }

        public byte[] CmdLabelBlockWrite(byte _blockAddr, byte[] _data)
        {
            byte[] response = new byte[] { };
            byte[] uid = lastIcodeUid;

            if (uid != null)
            {
                if ((Mode == Mode.ICODE) && ((_blockAddr >= 0) && (_blockAddr <= 27)))
                {
                    // Frame is command, block, 8 UID bytes at offsets 2..9, then the data from
                    // offset 10 to the end of the 14-byte frame.
                    byte[] frame = new byte[14];
                    frame[0] = C_CMD_BLOCK_WRITE;
                    frame[1] = _blockAddr;
                    Array.Copy(uid, 0, frame, 2, uid.Length);
                    Array.Copy(_data, 0, frame, 10, _data.Length);

                    response = base.CmdGeneric(frame);
                }
                else
                {
                    Log.Error("invalid parameters");
                }
            }

            return response;
        }
        #endregion

        /// <summary>
        /// Mode is changed only when the reader accepts the type write; NONE or a failed write
        /// returns false and keeps the old Mode.
        /// </summary>
        public bool SetMode(Mode _mode)
        {
            bool ret = false;

            switch(_mode)
            {
                case Mode.MIFARE:
                    if(CmdReaderType(ReaderType.Mifare))
                    {
                        Mode = Mode.MIFARE;
                        ret = true;
                    }
                    break;
                case Mode.ICODE:
                    if(CmdReaderType(ReaderType.Icode))
                    {
                        Mode = Mode.ICODE;
                        ret = true;
                    }
                    break;
            }

            return ret;
        }

        #region event stuff
        /// <summary>
        /// Handler exceptions are caught and logged here, so they do not reach the code in the base
        /// class that raised the acknowledge event.
        /// </summary>
        private void FireStatusUpdateEvent(Status _status)
        {
            try
            {
                StatusUpdateEventArgs args = new StatusUpdateEventArgs(_status);

                if (statusUpdateEvent != null)
                {
                    statusUpdateEvent(this, args);
                }
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        /// <summary>
        /// Turns each acknowledge byte from the base reader into a Status for StatusUpdateEvent
        /// listeners.
        /// </summary>
        private void MyAcknowledgeEventHandler(object sender, AcknowledgeEventArgs args)
        {
            Status status = new Status(args.Value);

            FireStatusUpdateEvent(status);
        }
        #endregion
    }
}
