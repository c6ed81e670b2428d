/*
 * Tests the Mifare/ICODE WinForms program end to end by building a real Controller through
 * MficProgram, on the MficStandIn port or on a silent or missing port. Each test drives the form
 * by control name through Ui and program.Click, and registers Ui.WhenShown handlers before the
 * click that opens a dialog. It then checks labels, list rows, menu ticks, registry values and,
 * through program.Reader, what reached the card. Tests that change the card key or reader type
 * restore them, because every test in the class shares one fixture. The last test runs Log in a
 * separate AppDomain to check which messages reach error.log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalroRia.Common;
using CalroRia.MFIC;
using CalroRia.UI.MFIC;
using Microsoft.Win32;
using Xunit;

namespace CalroRia.Tests
{
    /// <summary>
    /// The ICODE/Mifare program as Program joins it: a real Controller, shown, on the stand-in.
    /// </summary>
    public sealed class MficProgram : ShownProgram
    {
        /// <summary>
        /// Registry subkey under the current user that MficProgram passes to its base. The tests
        /// read PortName and CommandTimeoutMillis back from it, and ExitButtonEndsTheProgram writes
        /// PortName there directly.
        /// </summary>
        public const string C_USER_SUBKEY = @"Software\IB Technology\CalroRia\MFIC";

        public MficProgram(string _portName)
            : base(C_USER_SUBKEY, _portName)
        {
            // Program.Controller is set before Show, and Dispose clears it again, so no Controller
            // stays behind in Program from one test to the next.
            Program.Controller = Controller = new Controller();
            Show(Controller, Controller.Reader);
        }

        public Controller Controller { get; private set; }

        public MFICReader Reader
        {
            get { return Controller.Reader; }
        }

        /// <summary>Reads the card through the panel's Read Card dialog with its default range.</summary>
        public void ReadCard(string _panel, string _dialog)
        {
            // The dialog handler presses Read Card with whatever range the dialog starts with,
            // then closes the dialog. The click that opens it comes after the handler is
            // registered.
            Ui.WhenShown(_dialog, f =>
            {
                Ui.Press(f, "Read Card");
                f.Close();
            });
            Click(_panel + ".readCardButton");
        }

        /// <summary>
        /// Runs base.Dispose first, then clears Program.Controller.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Program.Controller = null;
        }
    }

    public class MficProgramTests : IClassFixture<MficStandIn>
    {
        private readonly MficStandIn standIn;

        public MficProgramTests(MficStandIn _standIn)
        {
            standIn = _standIn;
        }

        [Fact]
        public void StartShowsTheCardTypePanelWithTheReaderState()
        {
            // The silent port opens but never answers, so the label reads NOT CONNECTED until
            // PortName is moved to the fixture port.
            using (SilentPort silent = new SilentPort())
            using (MficProgram program = new MficProgram(silent.PortName))
            {
                Label label = program.Get<Label>("cardPanel.portStateLabel");
                Assert.True(program.Get<Control>("cardPanel").Visible);
                Assert.False(program.Get<Control>("dataPanel").Visible);
                Ui.AssertEventually(() => label.Text == "NOT CONNECTED", "not connected");
                program.Reader.PortName = standIn.PortName;
                Ui.AssertEventually(() => label.Text == "CONNECTED", "connected");
            }
        }

        [Fact]
        public void ComPortDialogSavesTheChosenPortAndReopensTheReader()
        {
            using (MficProgram program = new MficProgram("/dev/ttyUSB-calroria-none"))
            {
                Ui.AssertEventually(() => program.Reader.PortState == PortState.Closed, "closed");
                Assert.Equal("COM PORT NOT OPEN", program.Get<Label>("cardPanel.portStateLabel").Text);
                // Cancel runs first and must leave the path unchanged. OK then saves the chosen
                // port to the registry and to the reader, which reconnects.
                foreach (string button in new[] { "Cancel", "OK" })
                {
                    Ui.WhenShown("ComPortForm", f =>
                    {
                        ComboBox box = Ui.Get<ComboBox>(f, "comPortComboBox");
                        box.SelectedItem = standIn.PortName;
                        Assert.Equal(standIn.PortName, box.SelectedItem);
                        Ui.Press(f, button);
                    });
                    program.Click("comPortToolStripMenuItem");
                    Assert.Equal(button == "OK" ? standIn.PortName : "/dev/ttyUSB-calroria-none", program.Reader.PortName);
                }
                Assert.Equal(standIn.PortName, Registry.CurrentUser.CreateSubKey(MficProgram.C_USER_SUBKEY).GetValue("PortName"));
                Ui.AssertEventually(() => program.Get<Label>("cardPanel.portStateLabel").Text == "CONNECTED", "connected");
            }
        }

        [Fact]
        public void CommandTimeoutIsSavedTickedAndUsed()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                // 40 ms lands in the registry and the reader, and only that item is ticked.
                program.Click("ct40msToolStripMenuItem");
                Assert.Equal(40, Registry.CurrentUser.CreateSubKey(MficProgram.C_USER_SUBKEY).GetValue("CommandTimeoutMillis"));
                Assert.Equal(40, program.Reader.CommandTimeoutMillis);
                Assert.True(program.Get<ToolStripMenuItem>("ct40msToolStripMenuItem").Checked);
                Assert.False(program.Get<ToolStripMenuItem>("ct1sToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void AboutShowsTheReaderMessage()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                Assert.Equal("CalroRia MFIC reader stand-in", Ui.Answer(() => program.Click("aboutToolStripMenuItem"), "HelpAboutForm", f => Ui.Get<Label>(f, "idLabel").Text));
            }
        }

        [Fact]
        public void ManualThatCannotOpenShowsTheError()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                // The manual cannot be opened here, so the program shows a message box titled
                // Exception.
                Assert.Equal("Exception", Ui.Answer(() => program.Click("manualToolStripMenuItem"), "MessageBoxForm", f => f.Text));
            }
        }

        [Fact]
        public void CardButtonsSetTheModeAndOpenTheDataViewOnTheCardTab()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                // The card buttons set the reader mode, hide the card panel and show the matching
                // tab panel on its first tab. The keys item is enabled only in Mifare mode.
                program.OpenDataView("mifareButton");
                Assert.Equal(Mode.MIFARE, program.Reader.Mode);
                Assert.False(program.Get<Control>("cardPanel").Visible);
                Assert.True(program.Get<Control>("dataPanel.mifareTabPanel1").Visible);
                Assert.Equal(0, program.Get<TabControl>("dataPanel.mifareTabPanel1.mifareTabControl").SelectedIndex);
                Assert.True(program.Get<ToolStripMenuItem>("cardToolStripMenuItem").Checked);
                Assert.True(program.Get<ToolStripMenuItem>("rwdKeysToolStripMenuItem").Enabled);

                program.Click("cardTypeToolStripMenuItem");
                Assert.True(program.Get<Control>("cardPanel").Visible);
                program.OpenDataView("icodeModeButton");
                Assert.Equal(Mode.ICODE, program.Reader.Mode);
                Assert.True(program.Get<Control>("dataPanel.icodeTabPanel1").Visible);
                Assert.False(program.Get<Control>("dataPanel.mifareTabPanel1").Visible);
                Assert.False(program.Get<ToolStripMenuItem>("rwdKeysToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void WindowMenuSwitchesTabsAndPictureAndTicksFollow()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                program.OpenDataView("mifareButton");
                TabControl tabs = program.Get<TabControl>("dataPanel.mifareTabPanel1.mifareTabControl");
                PictureBox picture = program.Get<PictureBox>("dataPanel.pictureBox");
                System.Drawing.Image cardPicture = picture.Image;
                Assert.NotNull(cardPicture);

                program.Click("rwdKeysToolStripMenuItem");
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.NotSame(cardPicture, picture.Image);
                Assert.True(program.Get<ToolStripMenuItem>("rwdKeysToolStripMenuItem").Checked);
                Assert.False(program.Get<ToolStripMenuItem>("cardToolStripMenuItem").Checked);

                tabs.SelectedIndex = 2;
                Assert.True(program.Get<ToolStripMenuItem>("rwdParamsToolStripMenuItem").Checked);
                Assert.False(program.Get<ToolStripMenuItem>("rwdKeysToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void StatusPanelShowsEachReplyAndPollsOnDemand()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                program.OpenDataView("mifareButton");
                CheckBox continuous = program.Get<CheckBox>("dataPanel.statusPanel1.continuousPollCheckBox");
                // Continuous polling is turned off and the label cleared, so the only thing that
                // can set 86 is the Poll Now request.
                continuous.Checked = false;
                Assert.False(program.Reader.ContinuousPoll);
                Label hex = program.Get<Label>("dataPanel.statusPanel1.hexStatusLabel");
                hex.Text = "";
                program.Click("dataPanel.statusPanel1.pollNowButton");
                Ui.AssertEventually(() => hex.Text == "86", "status shown");
                Assert.Equal("1 0 0 0 0 1 1 0 ", program.Get<Label>("dataPanel.statusPanel1.binaryStatusLabel").Text);
                Assert.True(program.Get<CheckBox>("dataPanel.statusPanel1.CardOkCheckBox").Checked);
                Assert.False(program.Get<CheckBox>("dataPanel.statusPanel1.eepromErrorCheckBox").Checked);
            }
        }

        [Fact]
        public void MifareReadCardFillsTheListAndTheWriteDialogWritesABlock()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                program.OpenDataView("mifareButton");
                // "Hello, CalroRia!" is exactly 16 bytes, one full block, written to block 1
                // before the card is read.
                byte[] hello = System.Text.Encoding.ASCII.GetBytes("Hello, CalroRia!");
                program.Reader.CmdCardBlockWrite(1, false, 0, hello);
                program.ReadCard("dataPanel.mifareTabPanel1.mifare_MemoryPanel1", "ReadMifareCardMemory");
                ListView list = program.Get<ListView>("dataPanel.mifareTabPanel1.mifare_MemoryPanel1.cardListView");
                // The list has four rows of 4 bytes per block, so row r of block b is item b*4+r.
                // The third row of block 63, the last block, is the last thing filled.
                Ui.AssertEventually(() => list.Items[63 * 4 + 2].SubItems[1].Text == "80 69 FF FF ", "last block read");
                // Item 4 is block 1, row 0: the first four bytes of the greeting. The ASCII column
                // spaces the characters.
                Assert.Equal("48 65 6C 6C ", list.Items[4].SubItems[1].Text);
                Assert.Equal("H e l l ", list.Items[4].SubItems[2].Text);
                Assert.Equal("Serial no. +Mfr. data", program.Get<Mifare_MemoryPanel>("dataPanel.mifareTabPanel1.mifare_MemoryPanel1").getDescription(0));

                // Selects block 2, row 1. The dialog writes "AB" at the start of its hex box.
                // Index 1 of the read reply is block byte 0 after the acknowledge byte, and the
                // row for block 2, row 0 updates to AB 00 00 00.
                list.Items[2 * 4 + 1].Selected = true;
                Ui.WhenShown("WriteMifareCardMemory", f =>
                {
                    Ui.Type(Ui.Get<TextBox>(f, "hexTextBox"), "AB", 0);
                    Ui.Press(f, "Write to Card");
                    f.Close();
                });
                program.Click("dataPanel.mifareTabPanel1.mifare_MemoryPanel1.writeToCardButton");
                Assert.Equal(0xAB, program.Reader.CmdCardBlockRead(2, false, 0)[1]);
                Ui.AssertEventually(() => list.Items[8].SubItems[1].Text == "AB 00 00 00 ", "written row");
            }
        }

        [Fact]
        public void CancelStopsTheCardReadBetweenBlocks()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                program.OpenDataView("mifareButton");
                Ui.WhenShown("ReadCardProgress", f => Ui.Press(f, "Cancel"));
                program.ReadCard("dataPanel.mifareTabPanel1.mifare_MemoryPanel1", "ReadMifareCardMemory");
                ListView list = program.Get<ListView>("dataPanel.mifareTabPanel1.mifare_MemoryPanel1.cardListView");
                // The condition is never true, so this always waits the full 300 ms. That gives a
                // read that ignored Cancel time to reach block 63.
                Wait.Until(() => false, 300);
                Assert.Equal("", list.Items[63 * 4].SubItems[1].Text);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ReadCardProgress);
            }
        }

        [Fact]
        public void IcodeCardTabReadsTheLabelAndWritesOneBlockAtATime()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                program.OpenDataView("icodeModeButton");
                string panel = "dataPanel.icodeTabPanel1.icode_MemoryPanel1";
                // Opening the ICODE view reads the label UID into the serial number label.
                Ui.AssertEventually(() => program.Get<Label>(panel + ".serialNumberValueLabel").Text == "E0 04 01 00 12 34 56 78", "serial number");
                program.Reader.CmdLabelBlockWrite(2, System.Text.Encoding.ASCII.GetBytes("WXYZ"));
                program.ReadCard(panel, "ReadCardMemory");
                ListView list = program.Get<ListView>(panel + ".cardListView");
                // The ICODE list has one row per 4-byte block, 28 rows, so item 27 is the last one
                // filled.
                Ui.AssertEventually(() => list.Items[27].SubItems[1].Text != "", "last block read");
                Assert.Equal("57 58 59 5A ", list.Items[2].SubItems[1].Text);
                Assert.Equal("W X Y Z ", list.Items[2].SubItems[2].Text);

                list.Items[5].Selected = true;
                // Block 6 is prefilled so that Next, moving from address 5 to 6, shows data that
                // can only have come from the card.
                program.Reader.CmdLabelBlockWrite(6, new byte[] { 6, 6, 6, 6 });
                Ui.WhenShown("WriteToCardMemoryForm", f =>
                {
                    WriteToMemoryPanel write = ((WriteToCardMemoryForm)f).Panel;
                    Ui.Type(Ui.Get<TextBox>(write, "hexTextBox"), "0A0B", 0);
                    // Typing into the ASCII box at position 4 changes the third byte; the hex box
                    // shows all four bytes after both edits.
                    Ui.Type(Ui.Get<TextBox>(write, "asciiTextBox"), "Z!", 4);
                    Assert.Equal("0A 0B 5A 21", Ui.Get<TextBox>(write, "hexTextBox").Text);
                    Ui.Press(f, "Write");
                    Ui.Click(write, "nextButton");
                    Assert.Equal(6, write.Address);
                    Assert.Equal(new byte[] { 6, 6, 6, 6 }, write.Data);
                    Ui.Press(f, "Close");
                });
                program.Click(panel + ".writeToCardButton");
                // The reply is the acknowledge byte followed by the four bytes written to block 5.
                // Non-printable bytes appear as dots in the list.
                Assert.Equal(new byte[] { 0x86, 0x0A, 0x0B, 0x5A, 0x21 }, program.Reader.CmdLabelBlockRead(5));
                Assert.Equal(". . Z ! ", list.Items[5].SubItems[2].Text);
            }
        }

        [Fact]
        public void RwdKeysTabStoresTheKeyAfterConfirmation()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                program.OpenDataView("mifareButton");
                program.Click("rwdKeysToolStripMenuItem");
                string panel = "dataPanel.mifareTabPanel1.calroRia_KeysPanel1";
                // Two presses of Next move the key number to 2, as the confirmation text shows.
                program.Click(panel + ".keyNumNextButton");
                program.Click(panel + ".keyNumNextButton");
                Ui.Type(program.Get<TextBox>(panel + ".hexTextBox"), "112233445566", 0);
                Assert.Equal("Write data 11 22 33 44 55 66  to RWD Key number 2?", Ui.Answer(() => program.Click(panel + ".writeButton"), "MessageBoxForm", f => Ui.Get<string>(f, "msgbox_text")));
                // Block 4 read with key 2 now fails with only the acknowledge byte, which shows
                // the new key was stored. The next line restores the all-0xFF key for the shared
                // fixture.
                Assert.Single(program.Reader.CmdCardBlockRead(4, false, 2));
                program.Reader.CmdKeyStore(2, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            }
        }

        [Fact]
        public void RwdParametersTabWritesOneByteToTheSelectedLocation()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            {
                program.OpenDataView("mifareButton");
                program.Click("rwdParamsToolStripMenuItem");
                string panel = "dataPanel.mifareTabPanel1.calroRia_MemoryPanel1";
                // Row 3 is the parameter location that switches the reader between Mifare and
                // ICODE.
                program.Get<ListView>(panel + ".calroRia_ListView").Items[3].Selected = true;
                bool modified = true;
                bool edited = false;
                Ui.WhenShown("WriteToCalroRia_MemoryForm", f =>
                {
                    WriteToMemoryPanel write = ((WriteToCalroRia_MemoryForm)f).Panel;
                    Assert.Equal("Mifare/ICODE option byte", write.Description);
                    Ui.Type(Ui.Get<TextBox>(write, "hexTextBox"), "01", 0);
                    Ui.Press(f, "Write");
                    // Modified is read right after the write and again after a further edit: false
                    // after writing, true after editing.
                    modified = write.Modified;
                    Ui.Type(Ui.Get<TextBox>(write, "asciiTextBox"), "A", 0);
                    edited = write.Modified;
                    Ui.Press(f, "Close");
                });
                program.Click(panel + ".writeToCalroRia_Button");
                Assert.False(modified);
                Assert.True(edited);
                // A 9-byte UID reply is the ICODE one, so the write reached the reader.
                // CmdProgram(3, 0) then restores Mifare for the shared fixture.
                Assert.Equal(9, program.Reader.CmdUIDRead().Length);
                program.Reader.CmdProgram(3, 0);
            }
        }

        [Fact]
        public void ExitButtonEndsTheProgram()
        {
            // The port goes into the same registry subkey MficProgram uses. Application.Run blocks
            // until the exit button closes the Controller.
            Registry.CurrentUser.CreateSubKey(MficProgram.C_USER_SUBKEY).SetValue("PortName", standIn.PortName);
            Program.Controller = new Controller();
            Ui.WhenShown("Controller", f => Ui.Click(Ui.Get<object>(f, "cardPanel"), "exitButton"));
            Application.Run(Program.Controller);
            Assert.True(Program.Controller.IsDisposed);
            Program.Controller = null;
        }
        [Fact]
        public void ReadDialogsClampAddressesAndKeyNumbers()
        {
            using (MficProgram program = new MficProgram(standIn.PortName))
            using (ReadMifareCardMemory mifare = new ReadMifareCardMemory(program.Get<Mifare_MemoryPanel>("dataPanel.mifareTabPanel1.mifare_MemoryPanel1")))
            using (ReadCardMemory icode = new ReadCardMemory(program.Get<ICODE_MemoryPanel>("dataPanel.icodeTabPanel1.icode_MemoryPanel1")))
            {
                mifare.Show();
                // Typing "9" at the front of the start box gives a value past the last block, so
                // it is held at 63 (3F) and the end address rises with it.
                Ui.Type(Ui.Get<TextBox>(mifare, "startAddrHexTextBox"), "9", 0);
                Assert.Equal("63", Ui.Get<TextBox>(mifare, "startAddrDecTextBox").Text);
                Assert.Equal("3F", Ui.Get<TextBox>(mifare, "endAddrHexTextBox").Text);
                // Lowering the end to 3E pulls the start down with it; the start never exceeds the
                // end.
                Ui.Click(mifare, "endAddrPrevButton");
                Assert.Equal("3E", Ui.Get<TextBox>(mifare, "startAddrHexTextBox").Text);
                // The key number is held at 31, the highest key CmdCardBlockRead accepts.
                Ui.Type(Ui.Get<TextBox>(mifare, "keyNumTextBox"), "45", 0);
                Assert.Equal("31", Ui.Get<TextBox>(mifare, "keyNumTextBox").Text);
                Ui.Type(Ui.Get<TextBox>(mifare, "startAddrDecTextBox"), "12", 0);
                Assert.Equal("0C", Ui.Get<TextBox>(mifare, "startAddrHexTextBox").Text);

                icode.Show();
                // For the ICODE dialog the top address is 27 (1B). Raising the start past the end
                // moves the end back up to 27.
                Ui.Click(icode, "endAddrPrevButton");
                Ui.Type(Ui.Get<TextBox>(icode, "startAddrHexTextBox"), "3", 0);
                Assert.Equal("1B", Ui.Get<TextBox>(icode, "startAddrHexTextBox").Text);
                Assert.Equal("27", Ui.Get<TextBox>(icode, "endAddrDecTextBox").Text);
                Ui.Type(Ui.Get<TextBox>(icode, "endAddrDecTextBox"), "12", 0);
                Assert.Equal("0C", Ui.Get<TextBox>(icode, "endAddrHexTextBox").Text);
            }
        }

        [Fact]
        public void ErrorsGoToErrorLogUnderTheProgramsConfiguration()
        {
            // The folder ends with a separator because error.log is appended to it by plain string
            // concatenation.
            string folder = Path.Combine(Path.GetTempPath(), "calroria-logs-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            AppDomainSetup setup = new AppDomainSetup()
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(StandIn.Root, "CalroRia.UI.MFIC", "App.config"),
            };
            AppDomain domain = AppDomain.CreateDomain("program", null, setup);
            // The folder is passed through domain data because the callback is static and runs
            // inside the other domain.
            domain.SetData("folder", folder);
            domain.DoCallBack(LogAnError);
            // The domain is unloaded before the log is read.
            AppDomain.Unload(domain);
            string log = File.ReadAllText(folder + "error.log");
            // The log contains the error and the calling method's name, but not the warning.
            Assert.Contains("LogAnError", log);
            Assert.Contains("reader failed", log);
            Assert.DoesNotContain("only a warning", log);
        }

        private static void LogAnError()
        {
            Log.AddListeners((string)AppDomain.CurrentDomain.GetData("folder"));
            Log.Warning("only a warning");
            Log.Error("reader failed");
        }
    }
}
