using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalroRia.UI.MFIC.Properties;

using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
  /// <summary>
  /// Write Memory dialog.
  /// </summary>
  public class WriteMifareCardMemory : Form
  {
    #region static members

    private const int C_COUNT    = 16;
    private const byte C_LAST_BLOCK     = 63;
    private const byte C_LAST_KEY       = 31;

    private System.ComponentModel.IContainer components;

    private Label blockAddrLabel;
    private Label blockAddrHexLabel;
    private TextBox blockAddrHexTextBox;
    private Button blockAddrPrevButton;
    private Button blockAddrNextButton;
    private Button closeButton;
    private Button writeCardButton;
    private TextBox keyNumTextBox;
    private Button keyNumPrevButton;
    private Button keyNumNextButton;
    private Label keyNumLabel;
    private RadioButton keyARadioButton;
    private RadioButton keyBRadioButton;
    private TextBox asciiTextBox;
    private TextBox hexTextBox;
    private TextBox descriptionTextBox;
    private Label asciiLabel;
    private Label hexLabel;
    private Label descriptionLabel;
    private Label imageLabel;
    private Label warningLabel;
    private Mifare_MemoryPanel parent;

    #endregion
    
    #region events

    /// <summary>
    /// Defines a field and field associated methods for dataReadChanged as an EventHandler.
    /// </summary>
    private event EventHandler dataReadChanged;

    /// <summary>
    /// Defines a field and field associated methods for Data_Read_Changed as an EventHandler.
    /// </summary>
    private event EventHandler Data_Read_Changed 
    {
      add
      {
        dataReadChanged += value;
      }
      
      remove
      {
        dataReadChanged -= value;
      }
    }

    #endregion
    
    #region data

    /// <summary>
    /// Gets or sets the data of the block.
    /// </summary>
    public byte[] Data
    {
      get;set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the data is valid.
    /// </summary>
    public bool DataValid
    {
      get;set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the data in the form has been modified by the user.  Returns TRUE if it has, FALSE otherwise.
    /// </summary>
    public bool Modified
    {
      get;set;
    }

    private byte block;
    /// <summary>
    /// Gets or sets a value indicating the Block of the <see cref="Mifare_MemoryPanel"/> to write to.
    /// </summary>
    public byte Block
    {
      // The setter raises the change event on every assignment, even if the value is the same,
      // which causes a fresh card read.
      get { return (block); }
      set { block = value; FireDataReadChangedEvent(); }
    }

    private byte keyNumber;
    /// <summary>
    /// Gets or sets a value indicating the key number of the <see cref="Mifare_MemoryPanel"/> to write to.
    /// </summary>
    private byte KeyNumber
    {
      get { return (keyNumber); }
      set { keyNumber = value; FireDataReadChangedEvent(); }
    }

    private bool keyType;
    /// <summary>
    /// Gets or sets a value indicating which key (A or B) of the <see cref="Mifare_MemoryPanel"/> to write to.
    /// </summary>
    private bool KeyType
    {
      get { return (keyType); }
      set { keyType = value; FireDataReadChangedEvent(); }
    }
    #endregion

    #region methods

    /// <summary>
    /// Disposes of the form.
    /// </summary>
    /// <param name="disposing">
    /// True if resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
      // Only managed components are disposed, and only on an explicit dispose.
      if (disposing && (components != null))
      {
          components.Dispose();
      }
      base.Dispose( disposing );
    }


    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( WriteMifareCardMemory ) );
      this.blockAddrLabel = new System.Windows.Forms.Label();
      this.blockAddrHexLabel = new System.Windows.Forms.Label();
      this.blockAddrHexTextBox = new System.Windows.Forms.TextBox();
      this.blockAddrPrevButton = new System.Windows.Forms.Button();
      this.blockAddrNextButton = new System.Windows.Forms.Button();
      this.closeButton = new System.Windows.Forms.Button();
      this.writeCardButton = new System.Windows.Forms.Button();
      this.keyNumTextBox = new System.Windows.Forms.TextBox();
      this.keyNumPrevButton = new System.Windows.Forms.Button();
      this.keyNumNextButton = new System.Windows.Forms.Button();
      this.keyNumLabel = new System.Windows.Forms.Label();
      this.keyARadioButton = new System.Windows.Forms.RadioButton();
      this.keyBRadioButton = new System.Windows.Forms.RadioButton();
      this.asciiTextBox = new System.Windows.Forms.TextBox();
      this.hexTextBox = new System.Windows.Forms.TextBox();
      this.descriptionTextBox = new System.Windows.Forms.TextBox();
      this.asciiLabel = new System.Windows.Forms.Label();
      this.hexLabel = new System.Windows.Forms.Label();
      this.descriptionLabel = new System.Windows.Forms.Label();
      this.imageLabel = new System.Windows.Forms.Label();
      this.warningLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // blockAddrLabel
      // 
      this.blockAddrLabel.AutoSize = true;
      this.blockAddrLabel.Location = new System.Drawing.Point( 60, 154 );
      this.blockAddrLabel.Name = "blockAddrLabel";
      this.blockAddrLabel.Size = new System.Drawing.Size( 78, 13 );
      this.blockAddrLabel.TabIndex = 6;
      this.blockAddrLabel.Text = "Block Address:";
      // 
      // blockAddrHexLabel
      // 
      this.blockAddrHexLabel.AutoSize = true;
      this.blockAddrHexLabel.Location = new System.Drawing.Point( 162, 132 );
      this.blockAddrHexLabel.Name = "blockAddrHexLabel";
      this.blockAddrHexLabel.Size = new System.Drawing.Size( 26, 13 );
      this.blockAddrHexLabel.TabIndex = 7;
      this.blockAddrHexLabel.Text = "Hex";
      // 
      // blockAddrHexTextBox
      // 
      this.blockAddrHexTextBox.Location = new System.Drawing.Point( 162, 151 );
      this.blockAddrHexTextBox.MaxLength = 2;
      this.blockAddrHexTextBox.Name = "blockAddrHexTextBox";
      this.blockAddrHexTextBox.Size = new System.Drawing.Size( 43, 20 );
      this.blockAddrHexTextBox.TabIndex = 8;
      this.blockAddrHexTextBox.Text = "00";
      this.blockAddrHexTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.blockAddrHexTextBox_KeyDown );
      this.blockAddrHexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.blockAddrHexTextBox_KeyPress );
      // 
      // blockAddrPrevButton
      // 
      this.blockAddrPrevButton.Image = ((System.Drawing.Image)(resources.GetObject( "blockAddrPrevButton.Image" )));
      this.blockAddrPrevButton.Location = new System.Drawing.Point( 214, 163 );
      this.blockAddrPrevButton.Name = "blockAddrPrevButton";
      this.blockAddrPrevButton.Size = new System.Drawing.Size( 42, 24 );
      this.blockAddrPrevButton.TabIndex = 10;
      this.blockAddrPrevButton.UseVisualStyleBackColor = true;
      this.blockAddrPrevButton.Click += new System.EventHandler( this.blockAddrPrevButton_Click );
      // 
      // blockAddrNextButton
      // 
      this.blockAddrNextButton.Image = ((System.Drawing.Image)(resources.GetObject( "blockAddrNextButton.Image" )));
      this.blockAddrNextButton.Location = new System.Drawing.Point( 214, 138 );
      this.blockAddrNextButton.Name = "blockAddrNextButton";
      this.blockAddrNextButton.Size = new System.Drawing.Size( 42, 24 );
      this.blockAddrNextButton.TabIndex = 9;
      this.blockAddrNextButton.UseVisualStyleBackColor = true;
      this.blockAddrNextButton.Click += new System.EventHandler( this.blockAddrNextButton_Click );
      // 
      // closeButton
      // 
      this.closeButton.Location = new System.Drawing.Point( 164, 276 );
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new System.Drawing.Size( 127, 30 );
      this.closeButton.TabIndex = 17;
      this.closeButton.Text = "&Close";
      this.closeButton.UseVisualStyleBackColor = true;
      this.closeButton.Click += new System.EventHandler( this.closeButton_Click );
      // 
      // writeCardButton
      // 
      this.writeCardButton.Location = new System.Drawing.Point( 297, 276 );
      this.writeCardButton.Name = "writeCardButton";
      this.writeCardButton.Size = new System.Drawing.Size( 127, 30 );
      this.writeCardButton.TabIndex = 18;
      this.writeCardButton.Text = "&Write to Card";
      this.writeCardButton.UseVisualStyleBackColor = true;
      this.writeCardButton.Click += new System.EventHandler( this.writeCardButton_Click );
      // 
      // keyNumTextBox
      // 
      this.keyNumTextBox.Location = new System.Drawing.Point( 162, 96 );
      this.keyNumTextBox.MaxLength = 2;
      this.keyNumTextBox.Name = "keyNumTextBox";
      this.keyNumTextBox.Size = new System.Drawing.Size( 43, 20 );
      this.keyNumTextBox.TabIndex = 1;
      this.keyNumTextBox.Text = "0";
      this.keyNumTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.keyNumTextBox_KeyDown );
      this.keyNumTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.keyNumTextBox_KeyPress );
      // 
      // keyNumPrevButton
      // 
      this.keyNumPrevButton.Image = ((System.Drawing.Image)(resources.GetObject( "keyNumPrevButton.Image" )));
      this.keyNumPrevButton.Location = new System.Drawing.Point( 214, 108 );
      this.keyNumPrevButton.Name = "keyNumPrevButton";
      this.keyNumPrevButton.Size = new System.Drawing.Size( 42, 24 );
      this.keyNumPrevButton.TabIndex = 3;
      this.keyNumPrevButton.UseVisualStyleBackColor = true;
      this.keyNumPrevButton.Click += new System.EventHandler( this.keyNumPrevButton_Click );
      // 
      // keyNumNextButton
      // 
      this.keyNumNextButton.Image = ((System.Drawing.Image)(resources.GetObject( "keyNumNextButton.Image" )));
      this.keyNumNextButton.Location = new System.Drawing.Point( 214, 83 );
      this.keyNumNextButton.Name = "keyNumNextButton";
      this.keyNumNextButton.Size = new System.Drawing.Size( 42, 24 );
      this.keyNumNextButton.TabIndex = 2;
      this.keyNumNextButton.UseVisualStyleBackColor = true;
      this.keyNumNextButton.Click += new System.EventHandler( this.keyNumNextButton_Click );
      // 
      // keyNumLabel
      // 
      this.keyNumLabel.AutoSize = true;
      this.keyNumLabel.Location = new System.Drawing.Point( 10, 99 );
      this.keyNumLabel.Name = "keyNumLabel";
      this.keyNumLabel.Size = new System.Drawing.Size( 120, 13 );
      this.keyNumLabel.TabIndex = 0;
      this.keyNumLabel.Text = "Use RWD Key Number:";
      // 
      // keyARadioButton
      // 
      this.keyARadioButton.AutoSize = true;
      this.keyARadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.keyARadioButton.Location = new System.Drawing.Point( 271, 97 );
      this.keyARadioButton.Name = "keyARadioButton";
      this.keyARadioButton.Size = new System.Drawing.Size( 89, 17 );
      this.keyARadioButton.TabIndex = 4;
      this.keyARadioButton.TabStop = true;
      this.keyARadioButton.Text = "Use as Key A";
      this.keyARadioButton.UseVisualStyleBackColor = true;
      this.keyARadioButton.CheckedChanged += new System.EventHandler( this.keyARadioButton_CheckedChanged );
      // 
      // keyBRadioButton
      // 
      this.keyBRadioButton.AutoSize = true;
      this.keyBRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.keyBRadioButton.Location = new System.Drawing.Point( 384, 97 );
      this.keyBRadioButton.Name = "keyBRadioButton";
      this.keyBRadioButton.Size = new System.Drawing.Size( 77, 17 );
      this.keyBRadioButton.TabIndex = 5;
      this.keyBRadioButton.TabStop = true;
      this.keyBRadioButton.Text = "- or - Key B";
      this.keyBRadioButton.UseVisualStyleBackColor = true;
      this.keyBRadioButton.CheckedChanged += new System.EventHandler( this.keyBRadioButton_CheckedChanged );
      // 
      // asciiTextBox
      // 
      this.asciiTextBox.Location = new System.Drawing.Point( 162, 229 );
      this.asciiTextBox.MaxLength = 32;
      this.asciiTextBox.Name = "asciiTextBox";
      this.asciiTextBox.Size = new System.Drawing.Size( 403, 20 );
      this.asciiTextBox.TabIndex = 16;
      this.asciiTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.asciiTextBox_KeyPress );
      // 
      // hexTextBox
      // 
      this.hexTextBox.Location = new System.Drawing.Point( 162, 193 );
      this.hexTextBox.MaxLength = 48;
      this.hexTextBox.Name = "hexTextBox";
      this.hexTextBox.Size = new System.Drawing.Size( 403, 20 );
      this.hexTextBox.TabIndex = 14;
      this.hexTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.hexTextBox_KeyPress );
      // 
      // descriptionTextBox
      // 
      this.descriptionTextBox.Location = new System.Drawing.Point( 350, 153 );
      this.descriptionTextBox.Name = "descriptionTextBox";
      this.descriptionTextBox.ReadOnly = true;
      this.descriptionTextBox.Size = new System.Drawing.Size( 215, 20 );
      this.descriptionTextBox.TabIndex = 12;
      this.descriptionTextBox.Text = "Description";
      // 
      // asciiLabel
      // 
      this.asciiLabel.AutoSize = true;
      this.asciiLabel.Location = new System.Drawing.Point( 75, 230 );
      this.asciiLabel.Name = "asciiLabel";
      this.asciiLabel.Size = new System.Drawing.Size( 69, 13 );
      this.asciiLabel.TabIndex = 15;
      this.asciiLabel.Text = "Data (ASCII):";
      // 
      // hexLabel
      // 
      this.hexLabel.AutoSize = true;
      this.hexLabel.Location = new System.Drawing.Point( 84, 194 );
      this.hexLabel.Name = "hexLabel";
      this.hexLabel.Size = new System.Drawing.Size( 61, 13 );
      this.hexLabel.TabIndex = 13;
      this.hexLabel.Text = "Data (Hex):";
      // 
      // descriptionLabel
      // 
      this.descriptionLabel.AutoSize = true;
      this.descriptionLabel.Location = new System.Drawing.Point( 268, 154 );
      this.descriptionLabel.Name = "descriptionLabel";
      this.descriptionLabel.Size = new System.Drawing.Size( 60, 13 );
      this.descriptionLabel.TabIndex = 11;
      this.descriptionLabel.Text = "Description";
      // 
      // imageLabel
      // 
      this.imageLabel.Image = global::CalroRia.UI.MFIC.Properties.Resources.message_warning;
      this.imageLabel.Location = new System.Drawing.Point( 11, 9 );
      this.imageLabel.Name = "imageLabel";
      this.imageLabel.Size = new System.Drawing.Size( 56, 56 );
      this.imageLabel.TabIndex = 19;
      // 
      // warningLabel
      // 
      this.warningLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.warningLabel.AutoSize = true;
      this.warningLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.warningLabel.Font = new System.Drawing.Font( "Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.warningLabel.ForeColor = System.Drawing.Color.Red;
      this.warningLabel.Location = new System.Drawing.Point( 78, 9 );
      this.warningLabel.Name = "warningLabel";
      this.warningLabel.Size = new System.Drawing.Size( 402, 50 );
      this.warningLabel.TabIndex = 20;
      this.warningLabel.Text = "WARNING: \nChanging sector trailer blocks (Key A/B + Access \nbits) may permanent" +
          "ly lock the card sector.";
      this.warningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // WriteMifareCardMemory
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 588, 317 );
      this.Controls.Add( this.imageLabel );
      this.Controls.Add( this.warningLabel );
      this.Controls.Add( this.asciiTextBox );
      this.Controls.Add( this.hexTextBox );
      this.Controls.Add( this.descriptionTextBox );
      this.Controls.Add( this.asciiLabel );
      this.Controls.Add( this.hexLabel );
      this.Controls.Add( this.descriptionLabel );
      this.Controls.Add( this.keyBRadioButton );
      this.Controls.Add( this.keyARadioButton );
      this.Controls.Add( this.keyNumTextBox );
      this.Controls.Add( this.keyNumPrevButton );
      this.Controls.Add( this.keyNumNextButton );
      this.Controls.Add( this.keyNumLabel );
      this.Controls.Add( this.writeCardButton );
      this.Controls.Add( this.closeButton );
      this.Controls.Add( this.blockAddrPrevButton );
      this.Controls.Add( this.blockAddrNextButton );
      this.Controls.Add( this.blockAddrHexTextBox );
      this.Controls.Add( this.blockAddrHexLabel );
      this.Controls.Add( this.blockAddrLabel );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "WriteMifareCardMemory";
      this.Text = "Write Card Memory";
      this.Load += new System.EventHandler( this.WriteMifareCardMemory_Load );
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    private bool updateBlockFields = true;
    private bool updateKeyFields = true;

    /// <summary>
    /// Constructor.
    /// </summary>
    public WriteMifareCardMemory (Mifare_MemoryPanel _parent, byte _block)
    {
      parent = _parent;
      // Block is set before the controls exist and before the handler is attached, so this first
      // assignment raises no event and reads no card; the card is first read in the Load handler.
      Block = _block;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      
      Data = new byte[C_COUNT];
      
      DataValid = false;
      writeCardButton.Enabled = DataValid;
      
      Modified = false;
      
      // From here on, every change through the Block, KeyNumber or KeyType setters re-reads the
      // card and discards any unwritten edits in Data.
      Data_Read_Changed += new EventHandler( WriteMifareCardMemory_Data_Read_Changed );
    }

    private void FireDataReadChangedEvent()
    {
      if (dataReadChanged != null)
      {
        dataReadChanged.Invoke( this, new EventArgs() );
      }
    }

    private void refreshView()
    {
      int start;
      int length;
      
      // The address and key boxes are rewritten only when their flag is set, so a refresh caused
      // by other edits does not overwrite them.
      if (updateBlockFields)
      {
        // Assigning Text moves the caret, so the selection is saved before and restored after.
        // Typing then keeps overwriting in place.
        start = blockAddrHexTextBox.SelectionStart;
        length = blockAddrHexTextBox.SelectionLength;
        // The address is shown as two hex digits, for example block 42 shows as "2A".
        blockAddrHexTextBox.Text = Block.ToString( "X2" );
        blockAddrHexTextBox.SelectionStart = start;
        blockAddrHexTextBox.SelectionLength = length;
        updateBlockFields = false;
      }
      
      if (updateKeyFields)
      {
        start = keyNumTextBox.SelectionStart;
        length = keyNumTextBox.SelectionLength;
        keyNumTextBox.Text = KeyNumber.ToString();
        updateKeyFields = false;
        keyNumTextBox.SelectionStart = start;
        keyNumTextBox.SelectionLength = length;
      }
      
      // KeyType false means key A and true means key B. Both radio buttons are set from it.
      keyARadioButton.Checked = !KeyType;
      keyBRadioButton.Checked =  KeyType;

      descriptionTextBox.Text = parent.getDescription( Block );

      start = hexTextBox.SelectionStart;
      length = hexTextBox.SelectionLength;
      if (DataValid)
      {
        // Each byte takes three characters, "XX ", so the 16 bytes fill exactly the 48-character
        // MaxLength of the hex box.
        hexTextBox.Text = string.Join( String.Empty, Array.ConvertAll<byte, string>( Data, delegate( byte b ) { return b.ToString( "X2" ) + ' '; } ) );
        hexTextBox.Enabled = true;
      }
      else
      {
        // While no valid read exists, placeholders keep the same 48-character layout and the box
        // is disabled.
        hexTextBox.Text = "XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX ";
        hexTextBox.Enabled = false;
      }
      hexTextBox.SelectionStart = start;
      hexTextBox.SelectionLength = length;

      start = asciiTextBox.SelectionStart;
      length = asciiTextBox.SelectionLength;
      if (DataValid)
      {
        // Each byte takes two characters, so 16 bytes fill the 32-character MaxLength of the ASCII
        // box. Only codes 32 to 126 are shown as characters, and all others show as '.'.
        asciiTextBox.Text = string.Join( String.Empty, Array.ConvertAll<byte, string>( Data, delegate( byte b ) { return b > 31 && b < 127 ? ((char)b).ToString() + ' ' : ". "; } ) );
        asciiTextBox.Enabled = true;
      }
      else
      {
        asciiTextBox.Text = ". . . . . . . . . . . . . . . . ";
        asciiTextBox.Enabled = false;
      }
      asciiTextBox.SelectionStart = start;
      asciiTextBox.SelectionLength = length;

      // Red text marks bytes that were edited but not yet written to the card.
      if (Modified)
      {
        asciiTextBox.ForeColor = Color.Red;
        hexTextBox.ForeColor = Color.Red;
      }
      else
      {
        asciiTextBox.ForeColor = Color.Black;
        hexTextBox.ForeColor = Color.Black;
      }
    }

    private void validateValues()
    {
      // Both values are clamped to their ranges: block 0 to 63 and key number 0 to 31.
      if ( Block < 0 )
      {
        Block = 0;
        updateBlockFields = true;
      }
      else if ( Block > C_LAST_BLOCK )
      {
        Block = C_LAST_BLOCK;
        updateBlockFields = true;
      }

      if ( KeyNumber < 0 )
      {
        KeyNumber = 0;
      }
      else if ( KeyNumber > C_LAST_KEY )
      {
        KeyNumber = C_LAST_KEY;
      }
    }

    private bool IsHexDigit( char _c )
    {
      if ( ('0'<=_c && _c<='9') || ('A' <= _c && _c <= 'F') || ('a' <= _c && _c <= 'f') )
        return (true);
      return (false);
    }

    private bool IsDecDigit( char _c )
    {
      if ( ('0'<=_c && _c <= '9') )
        return (true);
      return (false);
    }

    private byte HexToByte( char _c )
    {
      byte b = 0;

      if ( ('0'<=_c && _c<='9') )
        b = (byte)(_c - '0');
      else if ( ('A' <= _c && _c <= 'F') )
        b = (byte)(_c -'A' + 10);
      else if ( ('a' <= _c && _c <= 'f') )
        b = (byte)(_c -'a' + 10);

      return (b);

    }

    private void updateHexTextKeyChars( object sender, KeyPressEventArgs e, ref byte _address, ref bool _updateFlag )
    {
      TextBox tb = (TextBox)sender;

      if ( IsHexDigit( e.KeyChar ) )
      {
        //drive upper or lower nibble
        int s = tb.SelectionStart;
        // Caret position 0 drives the high nibble and position 1 the low nibble. For example, 0x3F
        // with '1' typed at position 0 gives 0x1F.
        if ( s == 0 )
        {
          _address &= 0x0F;
          _address |= (byte)((HexToByte( e.KeyChar ) << 4) & 0xF0);
        }
        else if ( s == 1 )
        {
          _address &= 0xF0;
          _address |= HexToByte( e.KeyChar );
        }
        
        s += 1;
        // The caret then selects the next single character so the next key overwrites it. At the
        // end of the field nothing stays selected.
        tb.SelectionStart = Math.Min( s, tb.MaxLength );
        tb.SelectionLength = (tb.SelectionStart < tb.MaxLength) ? 1:0;  //only if not fully selected
        _updateFlag = true;

        // The composed address can exceed the last block, for example 'F' typed at position 0
        // gives 0xF0. validateValues clamps it to 63.
        validateValues();

        refreshView();
      }

      //don't let user put in invalid characters
      e.Handled = true;

    }

    private void updateDecTextKeyChars( object sender, KeyPressEventArgs e, ref byte _value, ref bool _updateFlag, bool _isStartAddr )
    {
      TextBox tb = (TextBox)sender;

      if ( IsDecDigit( e.KeyChar ) )
      {
        int s = tb.SelectionStart;

        char[] newChars;
        char [] chars = tb.Text.ToCharArray();
        if ( s >= 0 && s <= 2 )
        {
          // A caret past the last character appends the digit, and any other position overwrites
          // it. For example, "3" with the caret at 1 gives "3x".
          if ( s > chars.Length-1 )
          {
            //newly created edit string
            newChars = new char[chars.Length+1];
            Array.Copy( chars, 0, newChars, 0, chars.Length );
            newChars[chars.Length] = e.KeyChar;
            try
            {
              _value = byte.Parse( new string( newChars ) );
            }
            catch (OverflowException)
            {
              // A value above 255 is stored as 0xFF, and validateValues then clamps it to 31.
              _value = 0xFF;
            }

          }
          else
          {
            chars[s] = e.KeyChar;
            _value = byte.Parse( new string( chars ) );
          }

          s += 1;
          tb.SelectionStart = Math.Min( s, tb.MaxLength );
          tb.SelectionLength = (tb.SelectionStart < tb.MaxLength) ? 1:0;  //only if not fully selected
          _updateFlag = true;
        }

        validateValues();

        refreshView();
      }

      //don't let user put in invalid characters
      e.Handled = true;

    }

    private void updateTextboxKeyCodes( object sender, KeyEventArgs e, ref byte _value, ref bool _updateFlag )
    {
      TextBox tb = (TextBox)sender;

      // Delete only acts when text is selected, and Backspace only when the caret is past the
      // start. Either one resets the whole value to 0 and reselects the first character.
      if ( e.KeyCode == Keys.Delete )
      {
        if ( tb.SelectionLength > 0 )
        {
          _value = 0;
          tb.SelectionStart = 0;
          tb.SelectionLength = 1;

          validateValues();

          _updateFlag = true;

          refreshView();
        }
        e.Handled = true;
      }
      else if ( e.KeyCode == Keys.Back )
      {
        if ( tb.SelectionStart > 0 )
        {
          _value = 0;
          tb.SelectionStart = 0;
          tb.SelectionLength = 1;

          validateValues();

          _updateFlag = true;

          refreshView();
        }
        e.Handled = true;
      }
    }

    #endregion

    #region event handlers

    private void readData()
    {
      byte[] response = parent.readCard( Block, KeyType, KeyNumber );
      // A good response has 17 bytes. The first byte is skipped and the remaining 16 become the
      // block data.
      if (response.Length == C_COUNT+1)
      {
        Array.Copy( response, 1, Data, 0, C_COUNT );
        DataValid = true;
      }
      else
      {
        // On any other length the data is zeroed and writing is disabled, so stale bytes from an
        // earlier block are never written to a new address.
        Array.Clear( Data, 0, C_COUNT );
        DataValid = false;
      }

      writeCardButton.Enabled = DataValid;
      // A fresh read discards the edited state.
      Modified = false;
    }
    
    /// <summary>
    /// Handles the Load event of the Write to Card dialog.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void WriteMifareCardMemory_Load( object sender, EventArgs e )
    {
      readData();
      refreshView();
    }
    
    /// <summary>
    /// Handles the Click event of the Write to Card button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void writeCardButton_Click( object sender, EventArgs e )
    {
      // Writing is only possible after a successful read of the current block, key number and key
      // type.
      if (DataValid)
      {
        parent.writeCard( Block, KeyType, KeyNumber, Data );
        // After the write the card and Data are taken to match, so the red edit marking is
        // cleared.
        Modified = false;
        refreshView();
      }
    }
    
    /// <summary>
    /// Handles the Click event of the Close button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void closeButton_Click( object sender, EventArgs e )
    {
      Close();
    }
    
    /// <summary>
    /// Handles the Click event of the Block Address Next button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void blockAddrNextButton_Click( object sender, EventArgs e )
    {
      if (Block < C_LAST_BLOCK)
      {
        ++Block;
        updateBlockFields = true;
      }
      validateValues();
      refreshView();
    }
    
    /// <summary>
    /// Handles the Click event of the Block Address Prev button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void blockAddrPrevButton_Click( object sender, EventArgs e )
    {
      if (Block > 0)
      {
        --Block;
        updateBlockFields = true;
      }
      validateValues();
      refreshView();
    }

    /// <summary>
    /// Handles the Click event of the Key Number Next button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void keyNumNextButton_Click( object sender, EventArgs e )
    {
      if (KeyNumber < C_LAST_KEY)
      {
        ++KeyNumber;
        updateKeyFields = true;
      }
      validateValues();
      refreshView();
    }
    
    /// <summary>
    /// Handles the Click event of the Key Number Prev button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void keyNumPrevButton_Click( object sender, EventArgs e )
    {
      if (KeyNumber > 0)
      {
        --KeyNumber;
        updateKeyFields = true;
      }
      validateValues();
      refreshView();
    }

    /// <summary>
    /// Handles the KeyPressed event of the Block Address Hex text field.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Key press event arguments.
    /// </param>
    private void blockAddrHexTextBox_KeyPress( object sender, KeyPressEventArgs e )
    {
      // The field is passed by reference, so the setter and its event are skipped while editing.
      // The event is raised here only if the value really changed, so plain caret moves do not
      // re-read the card.
      byte temp = block;
      updateHexTextKeyChars( sender, e, ref block, ref updateBlockFields );
      if (temp != block)
        FireDataReadChangedEvent();
    }

    /// <summary>
    /// Handles the KeyPressed event of the Key Number Decimal text field.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Key press event arguments.
    /// </param>
    private void keyNumTextBox_KeyPress( object sender, KeyPressEventArgs e )
    {
      // The same pattern as the block address: the event fires only when the typed digit changed
      // the key number.
      byte temp = keyNumber;
      updateDecTextKeyChars( sender, e, ref keyNumber, ref updateKeyFields, false );
      if (temp != keyNumber)
        FireDataReadChangedEvent();
    }

    /// <summary>
    /// Handles the KeyDown event of the Block Address Hex text field.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Key event arguments.
    /// </param>
    private void blockAddrHexTextBox_KeyDown( object sender, KeyEventArgs e )
    {
      // Delete and Backspace may reset the field to 0. The card is re-read only if that changed
      // the value.
      byte temp = block;
      updateTextboxKeyCodes( sender, e, ref block, ref updateBlockFields );
      if (temp != block)
        FireDataReadChangedEvent();
    }

    /// <summary>
    /// Handles the KeyDown event of the Key Number Decimal text field.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Key event arguments.
    /// </param>
    private void keyNumTextBox_KeyDown( object sender, KeyEventArgs e )
    {
      byte temp = keyNumber;
      updateTextboxKeyCodes( sender, e, ref keyNumber, ref updateKeyFields );
      if (temp != keyNumber)
        FireDataReadChangedEvent();
    }
    
    /// <summary>
    /// Handles the CheckedChanged event of the Key A radio button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void keyARadioButton_CheckedChanged( object sender, EventArgs e )
    {
      KeyType = !keyARadioButton.Checked;
    }

    /// <summary>
    /// Handles the CheckedChanged event of the Key B radio button.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void keyBRadioButton_CheckedChanged( object sender, EventArgs e )
    {
      KeyType = keyBRadioButton.Checked;
    }
    
    /// <summary>
    /// Handles the Changed event of the Data read from card.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Empty event arguments.
    /// </param>
    private void WriteMifareCardMemory_Data_Read_Changed( object sender, EventArgs e )
    {
      readData();
      
      // Both flags are set so that the address and key boxes show the values that were actually
      // clamped and used for the read.
      updateBlockFields = true;
      updateKeyFields = true;
      refreshView();
    }
    
    /// <summary>
    /// Handles the KeyPressed event of the Data (hex) text field.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Key press event arguments.
    /// </param>
    private void hexTextBox_KeyPress( object sender, KeyPressEventArgs e )
    {
      int i;
      byte[] data = Data;

      // Backspace only moves the caret back. It never clears a byte.
      if (e.KeyChar == '\b')  // backspace --> back up one 
      {
        hexTextBox.SelectionStart = (hexTextBox.SelectionStart > 0) ? (hexTextBox.SelectionStart-1) : 0;
        refreshView();
      }
      else if (IsHexDigit( e.KeyChar ))
      {
        i = hexTextBox.SelectionStart;
        
        // Positions 2, 5, 8 and so on are the spaces between bytes. The caret steps past them to
        // the next byte's high nibble.
        if (((i+1)%3) == 0)
          i++;    // skip the space
        
        // Each byte spans three characters, so the byte index is i/3 and i%3 selects the nibble.
        // For example, i=4 is the low nibble of byte 1. The index is capped at the last byte.
        int index = Math.Min( (i/3), C_COUNT-1 );
        if ((i%3) == 0)
        {
          // we're at the first character of the byte, overwrite it
          data[index] = (byte)(((HexToByte( e.KeyChar ) << 4) & 0xF0) |
                        (data[index] & 0x0F));
          Modified = true;
        }
        else
        {
          // we're at the second character of the byte, update it
          data[index] = (byte)((data[index] & 0xF0) |
                        (HexToByte( e.KeyChar ) & 0x0F));
          Modified = true;
        }

        // After one nibble the caret advances, skipping the space again, so typing runs through
        // the bytes without stopping.
        i += 1;
        if (((i+1)%3) == 0)
          i++;    // skip the space
        
        // The caret is kept inside the 48-character field.
        hexTextBox.SelectionStart = Math.Min( i, hexTextBox.MaxLength-1 );
        
        refreshView();
      }
      
      //don't let user put in invalid characters
      e.Handled = true;
    }
    
    /// <summary>
    /// Handles the KeyPressed event of the Data (ascii) text field.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// Key press event arguments.
    /// </param>
    private void asciiTextBox_KeyPress( object sender, KeyPressEventArgs e )
    {
      int i;
      
      byte[] data = Data;

      // Backspace only moves the caret back. It never clears a byte.
      if (e.KeyChar == '\b')  // backspace --> back up one 
      {
        asciiTextBox.SelectionStart = (asciiTextBox.SelectionStart > 0) ? (asciiTextBox.SelectionStart-1) : 0;
        refreshView();
      }
      else if (!char.IsControl( e.KeyChar ))
      {
        i = asciiTextBox.SelectionStart;
        
        if ((i%2) == 1)
          i++;    // skip the space
        
        int index = Math.Min( ((i+1)/2), C_COUNT-1 );
        // The typed character's code is stored as the byte directly, so characters above 255 are
        // truncated.
        data[index] = (byte)e.KeyChar;
        Modified = true;

        // Each byte takes two characters, so the caret jumps two positions to the next byte.
        i += 2;
        
        asciiTextBox.SelectionStart = Math.Min( i, asciiTextBox.MaxLength-1 );
        asciiTextBox.SelectionLength = 1;
        
        refreshView();
      }
      
      // Every key is consumed here, so the text box never edits its own text, and the display
      // always comes from Data.
      e.Handled = true;
    }
    #endregion
  }
}
