/*
 * Tests QuadTagReader and the QT Status byte against the QtStandIn fixture's port. SetMode selects
 * the tag type, and the page range of that mode decides which reads and writes are sent or
 * refused. A page reply is the 4 page bytes followed by the status byte 0xC6; a write reply is the
 * status byte alone.
 */
using CalroRia.QT;
using Xunit;

namespace CalroRia.Tests
{
    public class QuadTagReaderTests : IClassFixture<QtStandIn>
    {
        private readonly QtStandIn standIn;

        public QuadTagReaderTests(QtStandIn _standIn)
        {
            standIn = _standIn;
        }

        [Fact]
        public void SetModeSelectsEachTagType()
        {
            using (QuadTagReader reader = new QuadTagReader(standIn.PortName, 1000))
            {
                Assert.True(reader.SetMode(Mode.EM400X));
                Assert.Equal(Mode.EM400X, reader.Mode);
                // EM400X has a single page, 0. The reply ends with the status byte 0xC6.
                Assert.Equal(new byte[] { 0x1A, 0x2B, 0x3C, 0x4D, 0xC6 }, reader.CmdTagRead(0));
                Assert.True(reader.SetMode(Mode.MC200));
                Assert.Equal(new byte[] { 0x00, 0xC0, 0xFF, 0xEE, 0xC6 }, reader.CmdTagRead(0));
                Assert.True(reader.SetMode(Mode.HITAG2));
                Assert.Equal(Mode.HITAG2, reader.Mode);
                Assert.True(reader.SetMode(Mode.HITAG1_S));
                Assert.Equal(Mode.HITAG1_S, reader.Mode);
                // SetMode(Mode.NONE) fails and leaves the previous mode in place.
                Assert.False(reader.SetMode(Mode.NONE));
                Assert.Equal(Mode.HITAG1_S, reader.Mode);
            }
        }

        [Fact]
        public void HitagPageWritesAndReadsBack()
        {
            using (QuadTagReader reader = new QuadTagReader(standIn.PortName, 1000))
            {
                Assert.True(reader.SetMode(Mode.HITAG1_S));
                // Page 63 is the last of the 64 HITAG1_S pages.
                Assert.Equal(new byte[] { 0xC6 }, reader.CmdTagWrite(63, new byte[] { 9, 8, 7, 6 }));
                Assert.Equal(new byte[] { 9, 8, 7, 6, 0xC6 }, reader.CmdTagRead(63));
            }
        }

        [Fact]
        public void TagStatusAndProgramAreChecked()
        {
            using (QuadTagReader reader = new QuadTagReader(standIn.PortName, 1000))
            {
                Status status = null;
                reader.StatusUpdateEvent += (s, a) => status = a.Status;
                // CmdTagStatus raises StatusUpdateEvent before it returns, so status is set by the
                // next line.
                Assert.True(reader.CmdTagStatus().TagOK);
                Assert.Equal("1 1 0 0 0 1 1 0", status.ToString());
                Assert.True(reader.CmdProgram(20, 1));
                Assert.Equal("CalroRia Quad Tag reader stand-in", reader.CmdMessage());
            }
        }

        [Fact]
        public void PagesOutsideTheModeAreRefused()
        {
            using (QuadTagReader reader = new QuadTagReader(standIn.PortName, 1000))
            {
                // With no mode set, every page read is refused.
                Assert.Empty(reader.CmdTagRead(0));
                Assert.True(reader.SetMode(Mode.HITAG2));
                // HITAG2 pages run 0..7, and a write needs exactly 4 bytes. EM400X allows only
                // page 0 to be read and refuses writes.
                Assert.Empty(reader.CmdTagRead(8));
                Assert.Empty(reader.CmdTagWrite(8, new byte[4]));
                Assert.Empty(reader.CmdTagWrite(1, new byte[3]));
                Assert.True(reader.SetMode(Mode.EM400X));
                Assert.Empty(reader.CmdTagRead(1));
                Assert.Empty(reader.CmdTagWrite(0, new byte[4]));
            }
        }

        [Fact]
        public void StatusByteNeedsBothMarkerBits()
        {
            // 0xF5 is 1111 0101. Unlike the MFIC Status, ToString puts no space after the last
            // bit.
            Status status = new Status(0xF5);
            Assert.True(status.Valid && status.EEPROM_Error && status.RxOK && status.RelayEnabled && status.HTRC_AntennaFaultError);
            Assert.False(status.TagOK || status.RS232_Error);
            Assert.Equal("1 1 1 1 0 1 0 1", status.ToString());
            Assert.Equal(0xF5, status.GetValue());

            // 0xBF has bit 0x40 clear, so Valid is false, every bit reads 0 and GetValue returns
            // 0.
            status.SetValue(0xBF);
            Assert.False(status.Valid || status.TagOK);
            Assert.Equal("0 0 0 0 0 0 0 0", status.ToString());
            Assert.Equal(0, status.GetValue());
        }
    }
}
