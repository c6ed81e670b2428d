/*
 * A WinForms panel that edits a run of Count bytes for the row selected in an external ListView,
 * showing them as two-digit hex and as printable ASCII side by side. The selected row index serves
 * as the address, and the description comes from one of that row's subitems. Key presses in either
 * box are intercepted and decoded into the shared Data buffer. RefreshView then redraws both boxes
 * from that buffer, so the boxes' text is never edited directly. The prev and next buttons move
 * the selection, discard Data and raise Address_Changed, while Write and Close clicks are
 * forwarded to subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
	public class WriteToMemoryPanel : UserControl
	{
		#region Private Variables
		private IContainer components;
		private Button prevButton;
		private Button nextButton;
		private TextBox asciiTextBox;
		private TextBox hexTextBox;
		private TextBox descriptionTextBox;
		private TextBox addressTextBox;
		private Button writeButton;
		private Button closeButton;
		private Label asciiLabel;
		private Label hexLabel;
		private Label descriptionLabel;
		private Label addressLabel;
		#endregion

		#region Dispose()
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent()
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WriteToMemoryPanel));
			this.asciiTextBox = new System.Windows.Forms.TextBox();
			this.hexTextBox = new System.Windows.Forms.TextBox();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.addressTextBox = new System.Windows.Forms.TextBox();
			this.writeButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.asciiLabel = new System.Windows.Forms.Label();
			this.hexLabel = new System.Windows.Forms.Label();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.addressLabel = new System.Windows.Forms.Label();
			this.prevButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// asciiTextBox
			// 
			this.asciiTextBox.Location = new System.Drawing.Point(407, 22);
			this.asciiTextBox.MaxLength = 1;
			this.asciiTextBox.Name = "asciiTextBox";
			this.asciiTextBox.Size = new System.Drawing.Size(75, 20);
			this.asciiTextBox.TabIndex = 46;
			this.asciiTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.asciiTextBox_KeyPress);
			// 
			// hexTextBox
			// 
			this.hexTextBox.Location = new System.Drawing.Point(326, 22);
			this.hexTextBox.MaxLength = 2;
			this.hexTextBox.Name = "hexTextBox";
			this.hexTextBox.Size = new System.Drawing.Size(75, 20);
			this.hexTextBox.TabIndex = 45;
			this.hexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hexTextBox_KeyPress);
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Location = new System.Drawing.Point(105, 22);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.ReadOnly = true;
			this.descriptionTextBox.Size = new System.Drawing.Size(215, 20);
			this.descriptionTextBox.TabIndex = 44;
			this.descriptionTextBox.Text = "Description";
			// 
			// addressTextBox
			// 
			this.addressTextBox.Location = new System.Drawing.Point(6, 22);
			this.addressTextBox.Name = "addressTextBox";
			this.addressTextBox.ReadOnly = true;
			this.addressTextBox.Size = new System.Drawing.Size(42, 20);
			this.addressTextBox.TabIndex = 43;
			this.addressTextBox.Text = "00";
			// 
			// writeButton
			// 
			this.writeButton.Location = new System.Drawing.Point(341, 83);
			this.writeButton.Name = "writeButton";
			this.writeButton.Size = new System.Drawing.Size(127, 30);
			this.writeButton.TabIndex = 42;
			this.writeButton.Text = "&Write";
			this.writeButton.UseVisualStyleBackColor = true;
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(20, 83);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(127, 30);
			this.closeButton.TabIndex = 41;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// asciiLabel
			// 
			this.asciiLabel.AutoSize = true;
			this.asciiLabel.Location = new System.Drawing.Point(407, 0);
			this.asciiLabel.Name = "asciiLabel";
			this.asciiLabel.Size = new System.Drawing.Size(34, 13);
			this.asciiLabel.TabIndex = 40;
			this.asciiLabel.Text = "ASCII";
			// 
			// hexLabel
			// 
			this.hexLabel.AutoSize = true;
			this.hexLabel.Location = new System.Drawing.Point(326, 0);
			this.hexLabel.Name = "hexLabel";
			this.hexLabel.Size = new System.Drawing.Size(26, 13);
			this.hexLabel.TabIndex = 39;
			this.hexLabel.Text = "Hex";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(105, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(60, 13);
			this.descriptionLabel.TabIndex = 38;
			this.descriptionLabel.Text = "Description";
			// 
			// addressLabel
			// 
			this.addressLabel.AutoSize = true;
			this.addressLabel.Location = new System.Drawing.Point(6, 0);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(45, 13);
			this.addressLabel.TabIndex = 37;
			this.addressLabel.Text = "Address";
			// 
			// prevButton
			// 
			this.prevButton.Image = ((System.Drawing.Image)(resources.GetObject("prevButton.Image")));
			this.prevButton.Location = new System.Drawing.Point(54, 33);
			this.prevButton.Name = "prevButton";
			this.prevButton.Size = new System.Drawing.Size(42, 24);
			this.prevButton.TabIndex = 48;
			this.prevButton.UseVisualStyleBackColor = true;
			this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject("nextButton.Image")));
			this.nextButton.Location = new System.Drawing.Point(54, 3);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(42, 24);
			this.nextButton.TabIndex = 47;
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// WriteToMemoryPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.prevButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.asciiTextBox);
			this.Controls.Add(this.hexTextBox);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.addressTextBox);
			this.Controls.Add(this.writeButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.asciiLabel);
			this.Controls.Add(this.hexLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.addressLabel);
			this.Name = "WriteToMemoryPanel";
			this.Size = new System.Drawing.Size(489, 117);
			this.Load += new System.EventHandler(this.WriteToMemoryPanel_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Write To Memory Properties
		/// <summary>
		/// Index of the first selected ListView row, cast to byte; 0 when no ListView is attached
		/// or nothing is selected. The setter selects the row at that index, so Address++ reads the
		/// current row and selects the next one.
		/// </summary>
		public byte Address
		{
			get
			{
				if (ListView != null)
				{
					if (ListView.SelectedIndices.Count > 0)
					{
						return (byte)ListView.SelectedIndices[0];
					}
					else
					{
						return 0;
					}
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (ListView != null)
				{
					ListView.Items[value].Selected = true;
				}
			}
		}

		public int Count
		{
			get;
			set;
		}

		/// <summary>
		/// Null means nothing has been entered yet, which FormatHex shows as XX and FormatAscii as
		/// a dot; the key handlers allocate Count zeroed bytes on the first keystroke.
		/// </summary>
		public byte[] Data
		{
			get;
			set;
		}

		public string Description
		{
			get
			{
				if (ListView != null)
				{
					// Reads the subitem at DescriptionSubItem (1 by default) of the row given by
					// Address.
					return ListView.Items[Address].SubItems[DescriptionSubItem].Text;
				}
				else
				{
					return "";
				}
			}
		}

		public int DescriptionSubItem
		{
			get;
			set;
		}

		public ListView ListView
		{
			get;
			set;
		}

		/// <summary>
		/// When true, RefreshView paints both boxes red to mark edits not yet written; navigation
		/// resets it to false.
		/// </summary>
		public bool Modified
		{
			get;
			set;
		}
		#endregion

		#region Write To Memory Event Raiser
		private event EventHandler addressChanged;
		public event EventHandler Address_Changed
		{
			add { addressChanged += value; }
			remove { addressChanged -= value; }
		}

		/// <summary>
		/// Handlers attach straight to the button's Click, so sender is the button rather than this
		/// panel.
		/// </summary>
		public event EventHandler Click_CloseButton
		{
			add { closeButton.Click += value; }
			remove { closeButton.Click -= value; }
		}

		public event EventHandler Click_WriteButton
		{
			add { writeButton.Click += value; }
			remove { writeButton.Click -= value; }
		}
		#endregion

		#region WriteToMemoryPanel()
		public WriteToMemoryPanel()
		{
			InitializeComponent();

			Count = 1;

			DescriptionSubItem = 1;

			Modified = false;
		}
		#endregion

		#region UpdateView()
		public void UpdateView()
		{
			this.UIThread(RefreshView);
		}
		#endregion

		#region FormatAscii()
		private string FormatAscii()
		{
			string result = "";
			for (int i = 0; i < Count; i++)
			{
				if (i > 0)
				{
					result += " ";
				}

				// Only bytes 0x20 to 0x7E are shown as characters; other bytes, positions past the
				// end of Data, or a null Data show a dot.
				if (Data != null && i < Data.Length && Data[i] >= 0x20 && Data[i] <= 0x7E)
				{
					result += (char)Data[i];
				}
				else
				{
					result += ".";
				}
			}
			return result;
		}
		#endregion

		#region FormatHex()
		private string FormatHex()
		{
			string result = "";
			for (int i = 0; i < Count; i++)
			{
				if (i > 0)
				{
					result += " ";
				}

				if (Data != null && i < Data.Length)
				{
					result += Data[i].ToString("X2");
				}
				else
				{
					result += "XX";
				}
			}
			return result;
		}
		#endregion

		#region HexToByte()
		private byte HexToByte(char _c)
		{
			byte result = 0;
			if (_c >= '0' && _c <= '9')
			{
				result = (byte)(_c - '0');
			}
			else if (_c >= 'A' && _c <= 'F')
			{
				result = (byte)(10 + _c - 'A');
			}
			else if (_c >= 'a' && _c <= 'f')
			{
				result = (byte)(10 + _c - 'a');
			}
			return result;
		}
		#endregion

		#region IsHexDigit()
		private bool IsHexDigit(char _c)
		{
			if ((_c >= '0' && _c <= '9') || (_c >= 'A' && _c <= 'F') || (_c >= 'a' && _c <= 'f'))
			{
				return true;
			}
			return false;
		}
		#endregion

		#region RefreshView()
		private void RefreshView()
		{
			addressTextBox.Text = Address.ToString("X2");
			descriptionTextBox.Text = Description;

			int hexSelectionStart = hexTextBox.SelectionStart;
			// Each byte takes two digits plus a separating space, so Count=2 gives "12 34", length
			// 5 = 2*3-1. The caret is saved before Text is replaced and restored afterwards with
			// one character selected.
			hexTextBox.MaxLength = (Count * 3) - 1;
			hexTextBox.Text = FormatHex();
			hexTextBox.SelectionStart = hexSelectionStart;
			hexTextBox.SelectionLength = 1;

			int asciiSelectionStart = asciiTextBox.SelectionStart;
			// One character plus a space per byte, so Count=3 gives "A B C", length 5.
			asciiTextBox.MaxLength = (Count * 2) - 1;
			asciiTextBox.Text = FormatAscii();
			asciiTextBox.SelectionStart = asciiSelectionStart;
			asciiTextBox.SelectionLength = 1;

			if (Modified == false)
			{
				hexTextBox.ForeColor = System.Drawing.Color.Black;
				asciiTextBox.ForeColor = System.Drawing.Color.Black;
			}
			else
			{
				hexTextBox.ForeColor = System.Drawing.Color.Red;
				asciiTextBox.ForeColor = System.Drawing.Color.Red;
			}
		}
		#endregion

		#region Fire Event
		private void FireAddressChangedEvent()
		{
			if (addressChanged != null)
			{
				addressChanged(this, new EventArgs());
			}
		}
		#endregion

		#region Controller
		private void WriteToMemoryPanel_Load(object sender, EventArgs e)
		{
			// Skips the refresh in the designer and while Program.Controller is null.
			if (!DesignMode)
			{
				if (Program.Controller != null)
				{
					RefreshView();
				}
			}
		}
		#endregion

		#region Navigation
		private void nextButton_Click(object sender, EventArgs e)
		{
			// Moves only while a next row exists; Data is cleared so the new address shows XX
			// until Data is set again, then subscribers are notified.
			if (Address < ListView.Items.Count - 1)
			{
				Address++;
				Data = null;
				Modified = false;
				RefreshView();
				FireAddressChangedEvent();
			}
		}

		private void prevButton_Click(object sender, EventArgs e)
		{
			if (Address >= 1)
			{
				Address--;
				Data = null;
				Modified = false;
				RefreshView();
				FireAddressChangedEvent();
			}
		}
		#endregion

		#region Write Single Byte Controls
		private void hexTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Count > 0)
			{
				// Backspace only moves the caret one place left; the data is left unchanged.
				if (e.KeyChar == 0x08)
				{
					hexTextBox.SelectionStart = ((hexTextBox.SelectionStart > 0) ? hexTextBox.SelectionStart - 1 : 0);
					RefreshView();
				}
				else if (IsHexDigit(e.KeyChar))
				{
					int newSelectionStart = hexTextBox.SelectionStart;
					// Positions run digit, digit, space for each byte, and a caret on a space (2,
					// 5, ...) moves to the next byte's high digit. Position/3 gives the byte, and
					// position%3 picks the high (0) or low (1) nibble.
					if ((newSelectionStart + 1) % 3 == 0)
					{
						newSelectionStart++;
					}
					int dataIndex = Math.Min(newSelectionStart / 3, Count - 1);

					if (Data == null)
					{
						Data = new byte[Count];
						Modified = true;
					}

					byte newData = Data[dataIndex];
					// Example: Data=[0x12,0x34] with the caret at 1 and key 'F' selects byte 0,
					// low nibble, so 0x12 becomes 0x1F. The caret then advances to 2, skips the
					// space to 3, and is capped at MaxLength-1 = 4.
					if (newSelectionStart % 3 == 0)
					{
						newData = (byte)((((HexToByte(e.KeyChar)) << 4) & 0xF0) | ((Data[dataIndex]) & 0x0F));
					}
					else
					{
						newData = (byte)((Data[dataIndex] & 0xF0) | (HexToByte(e.KeyChar) & 0x0F));
					}
					newSelectionStart++;
					if ((newSelectionStart + 1) % 3 == 0)
					{
						newSelectionStart++;
					}
					hexTextBox.SelectionStart = Math.Min(newSelectionStart, hexTextBox.MaxLength - 1);

					// Modified is set only on a real change, apart from the new-buffer case above.
					if (Data[dataIndex] != newData)
					{
						Data[dataIndex] = newData;
						Modified = true;
					}
					RefreshView();
				}
			}
			// Every key is marked handled, so the TextBox never edits its own text; only
			// RefreshView changes it.
			e.Handled = true;
		}

		private void asciiTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Count > 0)
			{
				if (e.KeyChar == 0x08)
				{
					asciiTextBox.SelectionStart = ((asciiTextBox.SelectionStart > 0) ? asciiTextBox.SelectionStart - 1 : 0);
					RefreshView();
				}
				else if (!char.IsControl(e.KeyChar))
				{
					int newSelectionStart = asciiTextBox.SelectionStart;
					// Characters sit at even positions, and a caret on a space moves to the next
					// character. (position+1)/2 then gives the byte index, e.g. 4 gives 2.
					if (newSelectionStart % 2 == 1)
					{
						newSelectionStart++;
					}
					int dataIndex = Math.Min((newSelectionStart + 1) / 2, Count - 1);

					if (Data == null)
					{
						Data = new byte[Count];
						Modified = true;
					}

					// The char is cast to byte, keeping its low eight bits, and Modified is set
					// even if the value is unchanged.
					Data[dataIndex] = (byte)e.KeyChar;
					Modified = true;

					// Steps past the character and its space to the next byte's character.
					newSelectionStart += 2;
					asciiTextBox.SelectionStart = Math.Min(newSelectionStart, asciiTextBox.MaxLength - 1);
					asciiTextBox.SelectionLength = 1;

					RefreshView();
				}
			}
			e.Handled = true;
		}
		#endregion
	}	
}
