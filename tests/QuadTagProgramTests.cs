/*
 * Tests the Quad Tag WinForms program end to end by building a real Controller through
 * QuadTagProgram on the QtStandIn port. The tests click menus and buttons by name and answer
 * dialogs through Ui. They then check the panels shown, the reader mode, the registry, the page
 * list and the pages on the tag. The tag-type buttons set the mode, and the mode decides how many
 * pages the list holds and whether writing is offered.
 */
using System.Windows.Forms;
using CalroRia.QT;
using CalroRia.UI.QT;
using Microsoft.Win32;
using Xunit;

namespace CalroRia.Tests
{
    /// <summary>
    /// The Quad Tag program as Program joins it: a real Controller, shown, on the stand-in.
    /// </summary>
    public sealed class QuadTagProgram : ShownProgram
    {
        /// <summary>
        /// Registry subkey under the current user; the tests read PortName and CommandTimeoutMillis
        /// back from it, and FileExitEndsTheProgram writes PortName there.
        /// </summary>
        public const string C_USER_SUBKEY = @"Software\JaldaVio\CalroRia";

        public QuadTagProgram(string _portName)
            : base(C_USER_SUBKEY, _portName)
        {
            // Program.Controller is set before Show and cleared in Dispose.
            Program.Controller = Controller = new Controller();
            Show(Controller, Controller.Reader);
        }

        public Controller Controller { get; private set; }

        public QuadTagReader Reader
        {
            get { return Controller.Reader; }
        }

        public override void Dispose()
        {
            base.Dispose();
            Program.Controller = null;
        }
    }

    public class QuadTagProgramTests : IClassFixture<QtStandIn>
    {
        private readonly QtStandIn standIn;

        public QuadTagProgramTests(QtStandIn _standIn)
        {
            standIn = _standIn;
        }

        [Fact]
        public void StartShowsTheCardTypePanelWithTheReaderState()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                Assert.True(program.Get<Control>("cardPanel").Visible);
                Assert.False(program.Get<Control>("dataPanel").Visible);
                Ui.AssertEventually(() => program.Get<Label>("cardPanel.portStateLabel").Text == "CONNECTED", "connected");
            }
        }

        [Fact]
        public void ComPortDialogSavesTheChosenPortAndReopensTheReader()
        {
            using (QuadTagProgram program = new QuadTagProgram("/dev/ttyUSB-calroria-none"))
            {
                // The handler picks the fixture port and presses OK. After the click, the reader,
                // the registry and the connection label all show that port.
                Ui.WhenShown("ComPortForm", f =>
                {
                    Ui.Get<ComboBox>(f, "comPortComboBox").SelectedItem = standIn.PortName;
                    Ui.Press(f, "OK");
                });
                program.Click("comPortToolStripMenuItem");
                Assert.Equal(standIn.PortName, program.Reader.PortName);
                Assert.Equal(standIn.PortName, Registry.CurrentUser.CreateSubKey(QuadTagProgram.C_USER_SUBKEY).GetValue("PortName"));
                Ui.AssertEventually(() => program.Get<Label>("cardPanel.portStateLabel").Text == "CONNECTED", "connected");
            }
        }

        [Fact]
        public void CommandTimeoutIsSavedTickedAndUsed()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                // 2 s lands in the registry and the reader, and only that item stays ticked.
                program.Click("ct2sToolStripMenuItem");
                Assert.Equal(2000, Registry.CurrentUser.CreateSubKey(QuadTagProgram.C_USER_SUBKEY).GetValue("CommandTimeoutMillis"));
                Assert.Equal(2000, program.Reader.CommandTimeoutMillis);
                Assert.True(program.Get<ToolStripMenuItem>("ct2sToolStripMenuItem").Checked);
                Assert.False(program.Get<ToolStripMenuItem>("ct1sToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void AboutShowsTheReaderMessageAndTheWebsiteErrorIsShown()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                Assert.Equal("CalroRia Quad Tag reader stand-in", Ui.Answer(() => program.Click("aboutToolStripMenuItem"), "HelpAboutForm", f => Ui.Get<Label>(f, "idLabel").Text));

                Assert.Equal("Exception", Ui.Answer(() => program.Click("manualToolStripMenuItem"), "MessageBoxForm", f => f.Text));
            }
        }

        [Fact]
        public void TagTypeButtonsSetTheModeAndOpenTheDataViewOnItsPages()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                ListView pages = program.Get<ListView>("dataPanel.pageListView");
                string[] buttons = { "hitag1SButton", "hitag2Button", "em400xButton", "mc200Button" };
                Mode[] modes = { Mode.HITAG1_S, Mode.HITAG2, Mode.EM400X, Mode.MC200 };
                for (int i = 0; i < modes.Length; i++)
                {
                    Mode mode = modes[i];
                    program.OpenDataView(buttons[i]);
                    Assert.Equal(mode, program.Reader.Mode);
                    Assert.True(program.Get<Control>("dataPanel").Visible);
                    Assert.False(program.Get<Control>("cardPanel").Visible);
                    // The page list follows the mode: 64 pages for HITAG1_S, 8 for HITAG2 and 1
                    // for EM400X and MC200. Write Page is enabled only for the two HITAG modes.
                    Assert.Equal(mode == Mode.HITAG1_S ? 64 : mode == Mode.HITAG2 ? 8 : 1, pages.Items.Count);
                    Assert.Equal(mode == Mode.HITAG1_S || mode == Mode.HITAG2, program.Get<Button>("dataPanel.writePageButton").Enabled);
                    program.Click("cardTypeToolStripMenuItem");
                    Assert.True(program.Get<Control>("cardPanel").Visible);
                }
            }
        }

        [Fact]
        public void DataViewIsOfferedOnlyOnceAModeIsSet()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                // Before any tag type is chosen, the Data View item does nothing. After one has
                // been chosen, it returns to the data panel and is ticked.
                program.Click("dataViewToolStripMenuItem");
                Assert.False(program.Get<Control>("dataPanel").Visible);
                program.OpenDataView("hitag2Button");
                program.Click("cardTypeToolStripMenuItem");
                Assert.True(program.Get<ToolStripMenuItem>("cardTypeToolStripMenuItem").Checked);
                program.Click("dataViewToolStripMenuItem");
                Assert.True(program.Get<Control>("dataPanel").Visible);
                Assert.True(program.Get<ToolStripMenuItem>("dataViewToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void StatusPanelShowsTheTagStatusOnPollNow()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                program.OpenDataView("hitag2Button");
                // Continuous polling is switched off and the label cleared, so C6 can only come
                // from Poll Now.
                program.Get<CheckBox>("dataPanel.statusPanel.continuousPollCheckBox").Checked = false;
                Assert.False(program.Reader.ContinuousPoll);
                Label hex = program.Get<Label>("dataPanel.statusPanel.hexStatusLabel");
                hex.Text = "";
                program.Click("dataPanel.statusPanel.pollNowButton");
                Ui.AssertEventually(() => hex.Text == "C6", "status shown");
                Assert.Equal("1 1 0 0 0 1 1 0", program.Get<Label>("dataPanel.statusPanel.binaryStatusLabel").Text);
                Assert.True(program.Get<CheckBox>("dataPanel.statusPanel.tagOK_CheckBox").Checked);
            }
        }

        [Fact]
        public void ReadTagFillsThePagesOfTheMode()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                program.OpenDataView("em400xButton");
                program.Click("dataPanel.readTagButton");
                ListViewItem page = program.Get<ListView>("dataPanel.pageListView").Items[0];
                Assert.Equal("1A 2B 3C 4D ", page.SubItems[1].Text);
                // 0x1A is not printable and shows as a dot; the other bytes show as characters.
                Assert.Equal(". + < M ", page.SubItems[2].Text);
            }
        }

        [Fact]
        public void HitagPageIsWrittenAndReadBack()
        {
            using (QuadTagProgram program = new QuadTagProgram(standIn.PortName))
            {
                program.OpenDataView("hitag2Button");
                ListView pages = program.Get<ListView>("dataPanel.pageListView");
                pages.Items[7].Selected = true;
                TextBox data = program.Get<TextBox>("dataPanel.writeTextBox");
                data.Text = "41 42 43";
                // A three-byte entry is refused with a message box titled Write Page. Four bytes
                // are written to page 7, the selected row updates, and the read-back ends with the
                // 0xC6 status byte.
                Assert.Equal("Write Page", Ui.Answer(() => program.Click("dataPanel.writePageButton"), "MessageBoxForm", f => f.Text));

                data.Text = "41 42 43 44";
                program.Click("dataPanel.writePageButton");
                Assert.Equal("41 42 43 44 ", pages.Items[7].SubItems[1].Text);
                Assert.Equal("A B C D ", pages.Items[7].SubItems[2].Text);
                Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44, 0xC6 }, program.Reader.CmdTagRead(7));
            }
        }

        [Fact]
        public void FileExitEndsTheProgram()
        {
            // The port goes into the program's registry subkey. Application.Run returns once the
            // exit menu item closes the Controller, which is then disposed.
            Registry.CurrentUser.CreateSubKey(QuadTagProgram.C_USER_SUBKEY).SetValue("PortName", standIn.PortName);
            Program.Controller = new Controller();
            Ui.WhenShown("Controller", f => Ui.Click(f, "exitToolStripMenuItem"));
            Application.Run(Program.Controller);
            Assert.True(Program.Controller.IsDisposed);
            Program.Controller = null;
        }
    }
}
