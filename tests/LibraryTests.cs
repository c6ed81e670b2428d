/*
 * Tests for MFICReader and Status against a serial port given by the MficStandIn fixture, plus two
 * ports that never answer or hang up. Each test opens a reader, switches mode with SetMode, and
 * checks the raw reply arrays. A block or key reply starts with one acknowledge byte (0x86 on
 * success) followed by any data. The last-UID strings, PortState and AcknowledgeEvent are checked
 * too. xUnit shares one fixture across the whole class, so a test that changes the card key or the
 * reader type puts it back before it ends.
 */
using System;
using System.Linq;
using CalroRia.Common;
using CalroRia.MFIC;
using Xunit;

namespace CalroRia.Tests
{
    public class MficReaderTests : IClassFixture<MficStandIn>
    {
        /// <summary>
        /// One instance is shared by every test in the class through IClassFixture, so card
        /// contents and keys written by one test can be seen by later ones.
        /// </summary>
        private readonly MficStandIn standIn;

        public MficReaderTests(MficStandIn _standIn)
        {
            standIn = _standIn;
        }

        /// <summary>
        /// Opens a reader on the fixture port with a 1000 ms command timeout. For any mode except
        /// Mode.NONE it asserts that SetMode succeeded, so a test starts only once the reader is in
        /// that mode. The caller owns the reader and disposes it with using.
        /// </summary>
        private MFICReader Open(Mode _mode)
        {
            MFICReader reader = new MFICReader(standIn.PortName, 1000);
            if (_mode != Mode.NONE)
            {
                Assert.True(reader.SetMode(_mode));
            }
            return reader;
        }

        [Fact]
        public void MifareModeWritesABlockAndReadsItBack()
        {
            using (MFICReader reader = Open(Mode.MIFARE))
            {
                // 16 bytes 0x30..0x3F, a full block; with 15 bytes the write is refused (see
                // OutOfRangeParametersAreRefused).
                byte[] data = Enumerable.Range(0x30, 16).Select(i => (byte)i).ToArray();
                // A successful write replies with the acknowledge byte alone.
                Assert.Equal(new byte[] { 0x86 }, reader.CmdCardBlockWrite(5, false, 0, data));
                byte[] read = reader.CmdCardBlockRead(5, false, 0);
                // 17 = 1 acknowledge byte + 16 block bytes, hence the Skip(1) before comparing the
                // data.
                Assert.Equal(17, read.Length);
                Assert.Equal(data, read.Skip(1).ToArray());
            }
        }

        [Fact]
        public void IcodeModeReadsTheLabelUidThenWritesAndReadsABlock()
        {
            using (MFICReader reader = Open(Mode.ICODE))
            {
                Assert.Empty(reader.CmdLabelBlockRead(3));
                // The reply is 9 bytes, while LastIcodeUidStr shows 8 bytes, and the Mifare UID
                // string stays empty in this mode.
                Assert.Equal(9, reader.CmdUIDRead().Length);
                Assert.Equal("E0 04 01 00 12 34 56 78", reader.LastIcodeUidStr);
                Assert.Equal("", reader.LastMifareUidStr);
                Assert.Equal(new byte[] { 0x86 }, reader.CmdLabelBlockWrite(3, new byte[] { 1, 2, 3, 4 }));
                // A label block holds 4 bytes, so the reply is the acknowledge byte plus those 4.
                Assert.Equal(new byte[] { 0x86, 1, 2, 3, 4 }, reader.CmdLabelBlockRead(3));
            }
        }

        [Fact]
        public void StoredKeyIsTheOneTheCardIsReadWith()
        {
            using (MFICReader reader = Open(Mode.MIFARE))
            {
                // Key 7 is stored with a value the card does not accept, so reading block 8 with
                // stored key 7 returns only the acknowledge byte.
                Assert.Equal(new byte[] { 0x86 }, reader.CmdKeyStore(7, new byte[] { 1, 2, 3, 4, 5, 6 }));
                Assert.Single(reader.CmdCardBlockRead(8, true, 7));
                // Restoring the all-0xFF key makes the same read succeed with 17 bytes, and leaves
                // key 7 in that state for later tests that share the fixture.
                reader.CmdKeyStore(7, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
                Assert.Equal(17, reader.CmdCardBlockRead(8, true, 7).Length);
            }
        }

        [Fact]
        public void ProgramAndFactoryResetChooseTheReaderType()
        {
            using (MFICReader reader = Open(Mode.NONE))
            {
                // Writing 1 to parameter location 3 makes the next UID read an ICODE one.
                // CmdFactoryReset then brings back the Mifare UID, which also restores the shared
                // fixture for other tests.
                Assert.True(reader.CmdProgram(3, 1));
                reader.CmdUIDRead();
                Assert.Equal("E0 04 01 00 12 34 56 78", reader.LastIcodeUidStr);
                reader.CmdFactoryReset();
                reader.CmdUIDRead();
                Assert.Equal("04 A1 B2 C3 D4 E5 F6", reader.LastMifareUidStr);
            }
        }

        [Fact]
        public void StatusAndMessageComeFromTheReader()
        {
            using (MFICReader reader = Open(Mode.NONE))
            {
                Status status = reader.CmdStatus();
                Assert.True(status.Valid && status.CardOK && status.RxOK);
                Assert.Equal(PortState.Connected, reader.PortState);
                Assert.Equal("CalroRia MFIC reader stand-in", reader.CmdMessage());
            }
        }

        /// <summary>
        /// The device path does not exist, so opening fails and the port stays Closed until
        /// PortName is set to a real port.
        /// </summary>
        [Fact]
        public void PortThatDoesNotOpenIsClosedUntilPortNameReopensIt()
        {
            using (MFICReader reader = new MFICReader("/dev/ttyUSB-calroria-none", 1000))
            {
                // Starts at 0xFF so the assertion can tell an event raised with 0 apart from no
                // event at all.
                byte ack = 0xFF;
                reader.AcknowledgeEvent += (s, a) => ack = a.Value;
                Assert.False(reader.CmdStatus().Valid);
                Assert.Equal(PortState.Closed, reader.PortState);
                // A failed command still raises AcknowledgeEvent, with value 0.
                Assert.Equal(0, ack);

                // Setting PortName alone is enough for the next command to reach the reader and
                // reply 0x86.
                reader.PortName = standIn.PortName;
                Assert.True(reader.CmdStatus().Valid);
                Assert.Equal(PortState.Connected, reader.PortState);
                Assert.Equal(0x86, ack);
            }
        }

        [Fact]
        public void PollingRaisesStatusUpdateEvents()
        {
            using (MFICReader reader = Open(Mode.MIFARE))
            {
                Status status = null;
                reader.StatusUpdateEvent += (s, a) => status = a.Status;
                // Start begins polling. Wait.Until returns once the handler has stored a status,
                // and Stop runs before the assertions. The poll also fills LastMifareUidStr.
                reader.Start();
                Assert.True(Wait.Until(() => status != null));
                reader.Stop();
                Assert.Equal(0x86, status.GetValue());
                Assert.Equal("04 A1 B2 C3 D4 E5 F6", reader.LastMifareUidStr);
            }
        }

        [Fact]
        public void ModeNoneRefusesBlockAndKeyCommandsWithoutSending()
        {
            using (MFICReader reader = Open(Mode.NONE))
            {
                // Only CmdUIDRead is sent, so exactly one acknowledge proves the four refused
                // commands after it never reached the port.
                int acks = 0;
                reader.AcknowledgeEvent += (s, a) => acks++;
                reader.CmdUIDRead();
                Assert.False(reader.SetMode(Mode.NONE));
                Assert.Empty(reader.CmdCardBlockRead(1, false, 0));
                Assert.Empty(reader.CmdCardBlockWrite(1, false, 0, new byte[16]));
                Assert.Empty(reader.CmdKeyStore(1, new byte[6]));
                Assert.Empty(reader.CmdLabelBlockRead(1));
                Assert.Equal(1, acks);
            }
        }

        [Fact]
        public void OutOfRangeParametersAreRefused()
        {
            using (MFICReader reader = Open(Mode.MIFARE))
            {
                // Key number 32 is refused; 16-byte blocks need exactly 16 bytes and keys exactly
                // 6.
                Assert.Empty(reader.CmdCardBlockRead(1, false, 32));
                Assert.Empty(reader.CmdCardBlockWrite(1, false, 0, new byte[15]));
                Assert.Empty(reader.CmdKeyStore(0, new byte[5]));
                Assert.True(reader.SetMode(Mode.ICODE));
                reader.CmdUIDRead();
                // Label block 28 is refused, matching the 28 blocks (0..27) the ICODE list shows.
                // Card block commands are also refused in ICODE mode.
                Assert.Empty(reader.CmdLabelBlockRead(28));
                Assert.Empty(reader.CmdLabelBlockWrite(28, new byte[4]));
                Assert.Empty(reader.CmdCardBlockRead(1, false, 0));
            }
        }

        [Fact]
        public void StatusByteDecodesOnlyWithTheValidBit()
        {
            // 0xB9 is 1011 1001. ToString lists the bits from the top down, each followed by a
            // space, and GetValue returns the byte unchanged.
            Status status = new Status(0xB9);
            Assert.True(status.Valid && status.EEPROM_Error && status.RS232_Error && status.MF_Type && status.UL_Type);
            Assert.False(status.CardOK || status.RxOK || status.MFRC_Error);
            Assert.Equal("1 0 1 1 1 0 0 1 ", status.ToString());
            Assert.Equal(0xB9, status.GetValue());

            // 0x7F has the top bit (0x80) clear, so every flag reads false and GetValue returns 0
            // even though the other seven bits are set.
            status.SetValue(0x7F);
            Assert.False(status.Valid || status.CardOK || status.MFRC_Error);
            Assert.Equal(0, status.GetValue());
        }
    }

    /// <summary>
    /// Tests without the fixture; each disposes its own port after the reader, in reverse order of
    /// the using statements.
    /// </summary>
    public class SilentPortTests
    {
        [Fact]
        public void PortWhereNothingAnswersStaysOpen()
        {
            // A 20 ms timeout keeps the test quick. With no answer the port counts as Open but
            // never Connected, and the acknowledge value is 0.
            using (SilentPort port = new SilentPort())
            using (MFICReader reader = new MFICReader(port.PortName, 20))
            {
                byte ack = 0xFF;
                reader.AcknowledgeEvent += (s, a) => ack = a.Value;
                Assert.Empty(reader.CmdUIDRead());
                Assert.Equal(PortState.Open, reader.PortState);
                Assert.Equal(0, ack);
            }
        }

        [Fact]
        public void ReaderThatHangsUpMidReplyGivesAnEmptyReply()
        {
            using (HungUpPort port = new HungUpPort())
            using (MFICReader reader = new MFICReader(port.PortName, 20))
            {
                // Runs on a task so that a reader stuck waiting for the rest of the reply fails
                // the test after 10 s instead of blocking it.
                System.Threading.Tasks.Task<string> message = System.Threading.Tasks.Task.Run(() => reader.CmdMessage());
                Assert.True(message.Wait(10000), "reply ended");
                Assert.Equal("", message.Result);
                Assert.Equal(PortState.Open, reader.PortState);
            }
        }
    }
}
