/*
 * Shows and edits a tag's memory page by page for whichever Mode the reader is in. SetVisible
 * rebuilds the list through UpdatePages each time the panel is shown, so the row count follows the
 * reader's current mode. Read Tag then fills every row through ReadPage, and Write Page parses the
 * text box, writes the selected page and reads it back through the same method. A row's index is
 * its page number throughout.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CalroRia.QT;

namespace CalroRia.UI.QT
{
	/// <summary>
	/// The data view: the tag's pages for the reader's mode, read with Read Tag; in the Hitag modes
	/// the selected page can be written with 4 bytes typed in hex, and is then read back.
	/// </summary>
	public class DataPanel : UserControl
	{
		private GroupBox tagGroupBox;
		private ListView pageListView;
		private ColumnHeader pageHeader;
		private ColumnHeader dataHeader;
		private ColumnHeader asciiHeader;
		private Button readTagButton;
		private Label writeLabel;
		private TextBox writeTextBox;
		private Button writePageButton;
		private StatusPanel statusPanel;
		private Button exitButton;

		public DataPanel()
		{
			InitializeComponent();
		}

		public void SetVisible(bool _visible)
		{
			this.Visible = _visible;
			// The page list is rebuilt for the mode each time the view is shown.
			if (_visible)
			{
				UpdatePages();
			}
		}

		/// <summary>
		/// Lists the pages CmdTagRead accepts in the reader's mode: 0-63 Hitag 1/S, 0-7 Hitag 2, page
		/// 0 EM400x and MC200. Only the Hitag modes can write.
		/// </summary>
		private void UpdatePages()
		{
			Mode mode = Program.Controller.Reader.Mode;
			bool hitag = (mode == Mode.HITAG1_S) || (mode == Mode.HITAG2);
			int pages = (mode == Mode.HITAG1_S) ? 64 : (mode == Mode.HITAG2) ? 8 : (mode == Mode.NONE) ? 0 : 1;

			pageListView.Items.Clear();
			for (int page = 0; page < pages; page++)
			{
				pageListView.Items.Add(new ListViewItem(new string[] { page.ToString("X2"), "-- -- -- -- ", ". . . . " }));
			}
			// Selecting row 0 gives Write Page a default target; in NONE the list is empty and
			// nothing is selected.
			if (pages > 0)
			{
				pageListView.Items[0].Selected = true;
			}
			writeTextBox.Enabled = hitag;
			writePageButton.Enabled = hitag;
		}

		private void ReadPage(int _page)
		{
			byte[] reply = Program.Controller.Reader.CmdTagRead((byte)_page);
			ListViewItem item = pageListView.Items[_page];
			// The reply is the page's 4 data bytes and then the status byte.
			if (reply.Length == 5)
			{
				byte[] data = new byte[4];
				Array.Copy(reply, data, data.Length);
				// Each byte becomes two hex digits and a space, e.g. 41 00 7E 20 gives "41 00 7E
				// 20 "; the ASCII column shows printable bytes 0x20-0x7E as themselves and the
				// rest as dots, giving "A . ~   ".
				item.SubItems[1].Text = string.Join(string.Empty, Array.ConvertAll(data, b => b.ToString("X2") + ' '));
				item.SubItems[2].Text = string.Join(string.Empty, Array.ConvertAll(data, b => ((b < 0x20) || (b >= 0x7F)) ? ". " : ((char)b).ToString() + ' '));
			}
			else
			{
				// A reply of any other non-empty length marks the page as unreadable, while an
				// empty reply leaves both columns blank.
				item.SubItems[1].Text = (reply.Length > 0) ? "<NO DATA>" : "";
				item.SubItems[2].Text = "";
			}
		}

		private void readTagButton_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			for (int page = 0; page < pageListView.Items.Count; page++)
			{
				ReadPage(page);
			}
			Cursor = Cursors.Default;
		}

		private void writePageButton_Click(object sender, EventArgs e)
		{
			// Dropping spaces lets "01 23 45 67", 11 characters and so within MaxLength, become
			// the 8 hex digits checked below.
			string hex = writeTextBox.Text.Replace(" ", "");
			uint value;
			if ((pageListView.SelectedIndices.Count > 0) && (hex.Length == 8) &&
				uint.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
			{
				int page = pageListView.SelectedIndices[0];
				// The value is split most significant byte first, so 0x01234567 is sent as 01, 23,
				// 45, 67 in the order typed.
				byte[] data = { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
				Program.Controller.Reader.CmdTagWrite((byte)page, data);
				ReadPage(page);
			}
			else
			{
				MessageBox.Show(this, "Select a page and type its 4 bytes in hex, e.g. 01 23 45 67.", "Write Page", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void exitButton_Click(object sender, EventArgs e)
		{
			Program.Controller.Exit();
		}

		private void InitializeComponent()
		{
			tagGroupBox = new GroupBox();
			pageListView = new ListView();
			pageHeader = new ColumnHeader();
			dataHeader = new ColumnHeader();
			asciiHeader = new ColumnHeader();
			readTagButton = new Button();
			writeLabel = new Label();
			writeTextBox = new TextBox();
			writePageButton = new Button();
			statusPanel = new StatusPanel();
			exitButton = new Button();
			tagGroupBox.SuspendLayout();
			SuspendLayout();
			// 
			// tagGroupBox
			// 
			tagGroupBox.Controls.Add(pageListView);
			tagGroupBox.Controls.Add(readTagButton);
			tagGroupBox.Controls.Add(writeLabel);
			tagGroupBox.Controls.Add(writeTextBox);
			tagGroupBox.Controls.Add(writePageButton);
			tagGroupBox.Location = new System.Drawing.Point(3, 3);
			tagGroupBox.Name = "tagGroupBox";
			tagGroupBox.Size = new System.Drawing.Size(340, 410);
			tagGroupBox.TabStop = false;
			tagGroupBox.Text = "Tag Memory";
			// 
			// pageListView
			// 
			pageListView.Columns.AddRange(new ColumnHeader[] { pageHeader, dataHeader, asciiHeader });
			pageListView.FullRowSelect = true;
			pageListView.GridLines = true;
			pageListView.HideSelection = false;
			pageListView.Location = new System.Drawing.Point(6, 19);
			pageListView.MultiSelect = false;
			pageListView.Name = "pageListView";
			pageListView.Size = new System.Drawing.Size(328, 300);
			pageListView.View = View.Details;
			pageHeader.Text = "Page";
			pageHeader.Width = 45;
			dataHeader.Text = "Data (HEX)";
			dataHeader.Width = 100;
			asciiHeader.Text = "ASCII";
			asciiHeader.Width = 80;
			// 
			// readTagButton
			// 
			readTagButton.Location = new System.Drawing.Point(6, 328);
			readTagButton.Name = "readTagButton";
			readTagButton.Size = new System.Drawing.Size(128, 30);
			readTagButton.Text = "&Read Tag";
			readTagButton.UseVisualStyleBackColor = true;
			readTagButton.Click += new EventHandler(readTagButton_Click);
			// 
			// writeLabel, writeTextBox, writePageButton
			// 
			writeLabel.AutoSize = true;
			writeLabel.Location = new System.Drawing.Point(6, 376);
			writeLabel.Name = "writeLabel";
			writeLabel.Text = "Data (HEX):";
			writeTextBox.Location = new System.Drawing.Point(80, 373);
			writeTextBox.MaxLength = 11;
			writeTextBox.Name = "writeTextBox";
			writeTextBox.Size = new System.Drawing.Size(110, 20);
			writePageButton.Location = new System.Drawing.Point(206, 368);
			writePageButton.Name = "writePageButton";
			writePageButton.Size = new System.Drawing.Size(128, 30);
			writePageButton.Text = "&Write Page";
			writePageButton.UseVisualStyleBackColor = true;
			writePageButton.Click += new EventHandler(writePageButton_Click);
			// 
			// statusPanel
			// 
			statusPanel.Location = new System.Drawing.Point(348, 3);
			statusPanel.Name = "statusPanel";
			statusPanel.Size = new System.Drawing.Size(273, 219);
			// 
			// exitButton
			// 
			exitButton.Location = new System.Drawing.Point(420, 383);
			exitButton.Name = "exitButton";
			exitButton.Size = new System.Drawing.Size(128, 30);
			exitButton.Text = "&Exit";
			exitButton.UseVisualStyleBackColor = true;
			exitButton.Click += new EventHandler(exitButton_Click);
			// 
			// DataPanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tagGroupBox);
			Controls.Add(statusPanel);
			Controls.Add(exitButton);
			Name = "DataPanel";
			Size = new System.Drawing.Size(624, 456);
			tagGroupBox.ResumeLayout(false);
			tagGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
