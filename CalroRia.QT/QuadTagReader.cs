using System;
using CalroRia.Common;

namespace CalroRia.QT
{
    public enum Mode
    {
        NONE,
        HITAG1_S,
        HITAG2,
        EM400X,
        MC200
    }

    public enum ReaderType
    {
        Hitag2 = 0x01,
        Hitag1_S = 0x02,
        EM400X_MC200 = 0x03,
    }

    public class QuadTagReader : Reader
    {
        public Mode Mode { get; private set; }

        private const byte C_CMD_TAG_READ = (byte)'R';               //R(0x52) reads the tag and eye status          
        private const byte C_CMD_TAG_WRITE = (byte)'W';              //W(0x57) writes a data to Hitag user memory
        private const byte C_CMD_READER_TYPE = (byte)'v';            //v(0x76) Set reader type

        public event StatusUpdateEventHandler StatusUpdateEvent;

        public QuadTagReader(string _portName, int _commandTimeoutMillis)
            : base(_portName, _commandTimeoutMillis)
        {
            this.Mode = Mode.NONE;
            // Every acknowledge from the base reader is re-raised as a StatusUpdateEvent.
            base.AcknowledgeEvent += new AcknowledgeEventHandler(MyAcknowledgeEventHandler);
        }

        /// <summary>
        /// Programs a reader EEPROM location
        /// </summary>
        /// <param name="location">byte : EEPROM location</param>
        /// <param name="value">byte : value to program</param>
        /// <returns>true if statuscode was ok, else false</returns>
        public new bool CmdProgram(byte location, byte value)
        {
            bool _return = false;
            byte _status = base.CmdProgram(location, value);
            // 209 is 0xD1, covering the two marker bits plus EEPROM_Error (bit 0) and RelayEnabled
            // (bit 4); success needs both markers set and those two flags clear, e.g. 0xC2 passes
            // and 0xC3 fails.
            if ((_status & 209) == 192)
            {
                _return = true;
            }
            return _return;
        }

        /// <summary>
        /// v(0x76) Set reader type
        /// </summary>
        /// <param name="_type">byte : Reader Type</param>
        /// <returns>true if statuscode was ok, else false</returns>
        public bool CmdReaderType(ReaderType _type)
        {
            bool _return = false;

            byte[] _send = { C_CMD_READER_TYPE, (byte)_type };
            byte[] _rx = base.CmdGeneric(_send);
            // Only a single-byte reply is read as a status; any other length counts as failure.
            if (_rx.Length == 1)
            {
                byte _status = _rx[0];
                if ((_status & 209) == 192)
                {
                    _return = true;
                }
            }
            return _return;
        }

        /// <summary>
        /// R(0x52) reads the tag and eye status
        /// </summary>
        /// <param name="_page">Tag page number</param>
        /// <returns>empty byte array if command was not ok, else the read tag data
        /// byte[0..3] : Tag data
        /// byte[4] : Status</returns>
        public byte[] CmdTagRead(byte _page)
        {
            byte[] _return = new byte[0];
            // Pages allowed per mode: 0..63 for HITAG1_S, 0..7 for HITAG2, only 0 for EM400X and
            // MC200; in NONE every page is rejected, so SetMode must succeed first.
            if ((Mode == Mode.HITAG1_S && _page >= 0 && _page <= 63) ||
                (Mode == Mode.HITAG2 && _page >= 0 && _page <= 7) ||
                (Mode == Mode.EM400X && _page == 0) ||
                (Mode == Mode.MC200 && _page == 0))
            {
                byte[] _send = { C_CMD_TAG_READ, _page };
                _return = base.CmdGeneric(_send);
            }
            else
            {
                Log.Error("invalid parameters");
            }
            return _return;
        }

        /// <summary>
        /// W(0x57) writes a data to Hitag user memory
        /// </summary>
        /// <param name="_page">byte : Tag page number</param>
        /// <param name="_data">byte[] : 4 byte data</param>
        /// <returns>empty byte array if parameters were not valid, else the reader reply</returns>
        public byte[] CmdTagWrite(byte _page, byte[] _data)
        {
            byte[] _return = new byte[0];
            // Writes are accepted only in the Hitag modes, with exactly 4 data bytes.
            if ((Mode == Mode.HITAG1_S && _page >= 0 && _page <= 63 && _data != null && _data.Length == 4) ||
                (Mode == Mode.HITAG2 && _page >= 0 && _page <= 7 && _data != null && _data.Length == 4))
            {
                byte[] _send = { C_CMD_TAG_WRITE, _page, _data[0], _data[1], _data[2], _data[3] };
                _return = base.CmdGeneric(_send);
            }
            else
            {
                Log.Error("invalid parameters");
            }
            return _return;
        }

        public Status CmdTagStatus()
        {
            // If the reply lacks both marker bits, the default invalid Status is returned.
            Status _status = new Status();
            byte _statusByte = base.CmdStatus();
            if ((_statusByte & 192) == 192)
            {
                _status = new Status(_statusByte);
            }

            return _status;
        }

        /// <summary>
        /// Mode changes only when every reader command succeeds; on failure the earlier Mode stays,
        /// though the reader may already have taken the new type.
        /// </summary>
        public bool SetMode(Mode _mode)
        {
            bool _return = false;
            switch (_mode)
            {
                case Mode.HITAG1_S:
                    if (CmdReaderType(ReaderType.Hitag1_S))
                    {
                        this.Mode = Mode.HITAG1_S;
                        _return = true;
                    }
                    break;
                case Mode.HITAG2:
                    if (CmdReaderType(ReaderType.Hitag2))
                    {
                        this.Mode = Mode.HITAG2;
                        _return = true;
                    }
                    break;
                case Mode.EM400X:
                    // EM400X and MC200 share one reader type and differ only by the value written
                    // to EEPROM location 16 (1 for EM400X, 0 for MC200).
                    if (CmdReaderType(ReaderType.EM400X_MC200) && CmdProgram(16, 1))
                    {
                        this.Mode = Mode.EM400X;
                        _return = true;
                    }
                    break;
                case Mode.MC200:
                    if (CmdReaderType(ReaderType.EM400X_MC200) && CmdProgram(16, 0))
                    {
                        this.Mode = Mode.MC200;
                        _return = true;
                    }
                    break;
            }
            return _return;
        }

        /// <summary>
        /// Invokes the StatusUpdateEvent if it is non-null.
        /// </summary>
        /// <param name="_status">Status : reader status</param>
        private void FireStatusUpdateEvent(Status _status)
        {
            // Exceptions thrown by subscribers are logged and swallowed so they do not reach the
            // acknowledge source.
            try
            {
                StatusUpdateEventArgs _args = new StatusUpdateEventArgs(_status);
                // The null check keeps the raise from throwing when nobody has subscribed.
                if (this.StatusUpdateEvent != null)
                {
                    this.StatusUpdateEvent(this, _args);
                }
            }
            catch (Exception _e)
            {
                Log.Error(_e.ToString());
            }
        }

        /// <summary>
        /// Invoked when AcknowledgeEvent is received
        /// </summary>
        /// <param name="sender">Event sender : Reader</param>
        /// <param name="args"> AcknowledgeEvent args : byte value</param>
        private void MyAcknowledgeEventHandler(object sender, AcknowledgeEventArgs args)
        {
            // Invalid acknowledge bytes still raise the event, with Valid false.
            Status _status = new Status(args.Value);
            //Invoke StatusUpdateEvent
            FireStatusUpdateEvent(_status);
        }

    }
}
