using System;
using System.Windows.Forms;
using CalroRia.MFIC;

namespace CalroRia.UI.MFIC
{
    /// <summary>
    /// Form to display the WriteToMemoryPanel in the context of writing the reader's EEPROM: Write
    /// programs the byte at the selected location. The reader has no EEPROM read command, so
    /// nothing is read and the value shows XX until one is typed.
    /// </summary>
    public class WriteToCalroRia_MemoryForm : Form
    {
        private WriteToMemoryPanel writeToMemoryPanel;
        private MFICReader reader;

        public WriteToMemoryPanel Panel
        {
            get { return writeToMemoryPanel; }
        }

        public WriteToCalroRia_MemoryForm(int _count,
                                          ListView _listView,
                                          int _descriptionSubItem,
                                          MFICReader _reader)
        {
            InitializeComponent();

            reader = _reader;
            Panel.Count = _count;
            Panel.DescriptionSubItem = _descriptionSubItem;
            Panel.ListView = _listView;
        }

        private void writeToMemoryPanel_Click_WriteButton(object sender, EventArgs e)
        {
            // A refused write leaves the value marked modified, so it stays red.
            if (Panel.Data != null && reader.CmdProgram(Panel.Address, Panel.Data[0]))
            {
                Panel.Modified = false;
            }
            Panel.UpdateView();
        }

        private void writeToMemoryPanel_Click_CloseButton(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.writeToMemoryPanel = new CalroRia.UI.MFIC.WriteToMemoryPanel();
            this.SuspendLayout();
            // 
            // writeToMemoryPanel
            // 
            this.writeToMemoryPanel.Location = new System.Drawing.Point(2, 6);
            this.writeToMemoryPanel.Name = "writeToMemoryPanel";
            this.writeToMemoryPanel.Size = new System.Drawing.Size(491, 117);
            this.writeToMemoryPanel.TabIndex = 0;
            this.writeToMemoryPanel.Click_WriteButton += new System.EventHandler(this.writeToMemoryPanel_Click_WriteButton);
            this.writeToMemoryPanel.Click_CloseButton += new System.EventHandler(this.writeToMemoryPanel_Click_CloseButton);
            // 
            // WriteToCalroRia_MemoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 128);
            this.Controls.Add(this.writeToMemoryPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WriteToCalroRia_MemoryForm";
            this.Text = "Write to CalroRia";
            this.ResumeLayout(false);
        }
    }
}
