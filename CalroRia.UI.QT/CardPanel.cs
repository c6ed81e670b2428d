/*
 * Shows the start screen of the Quad Tag program: a title, four tag-type buttons, an exit button
 * and a label that follows the reader's port state. Each tag-type button carries its Mode in Tag,
 * so one click handler serves all four, passing the mode to the reader and then to
 * Program.Controller to switch views. The status handler is attached in Load and detached in
 * Dispose, both through Program.Controller.Reader and both skipped while Program.Controller is
 * null.
 */
using System;
using System.Windows.Forms;
using CalroRia.Common;
using CalroRia.QT;

namespace CalroRia.UI.QT
{
	/// <summary>
	/// The card-type panel: the reader's port state and one button per tag type, which sets the
	/// reader's mode and opens the data view.
	/// </summary>
	public class CardPanel : UserControl
	{
		// Label text for each PortState, in its order: Closed, Open, Connected.
		private static readonly string[] C_PORT_STATE_TEXT = { "COM PORT NOT OPEN", "NOT CONNECTED", "CONNECTED" };

		private Label headerLabel;
		private Label clickLabel;
		private Label statusHeaderLabel;
		private Label portStateLabel;
		private Button hitag1SButton;
		private Button hitag2Button;
		private Button em400xButton;
		private Button mc200Button;
		private Button exitButton;

		public CardPanel()
		{
			InitializeComponent();
		}

		public void SetVisible(bool _visible)
		{
			this.Visible = _visible;
		}

		/// <summary>
		/// Shows the reader's port state on each status update; the event comes from the polling
		/// thread, so the label is set through UIThread.
		/// </summary>
		private void MyStatusChangedEventHandler(object sender, StatusUpdateEventArgs args)
		{
			// The state is read once here, so the label shows the value from this update even if
			// the lambda runs later.
			PortState state = Program.Controller.Reader.PortState;
			this.UIThread(() => portStateLabel.Text = C_PORT_STATE_TEXT[(int)state]);
		}

		private void tagTypeButton_Click(object sender, EventArgs e)
		{
			// As in the ICODE/Mifare program, the mode is only sent while the reader is connected,
			// and the data view only opens if the reader took it.
			Mode mode = (Mode)((Button)sender).Tag;
			if (Program.Controller.Reader.PortState == PortState.Connected && Program.Controller.Reader.SetMode(mode))
			{
				Program.Controller.SelectDataViewPanel(mode);
			}
		}

		private void exitButton_Click(object sender, EventArgs e)
		{
			Program.Controller.Exit();
		}

		private void CardPanel_Load(object sender, EventArgs e)
		{
			if (!DesignMode && Program.Controller != null)
			{
				Program.Controller.Reader.StatusUpdateEvent += MyStatusChangedEventHandler;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Program.Controller != null)
			{
				// Detaching stops the reader's event from reaching this panel after its controls
				// are disposed.
				Program.Controller.Reader.StatusUpdateEvent -= MyStatusChangedEventHandler;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds one tag-type button in the row at y 170; the callers space them 148 apart (24,
		/// 172, 320, 468), leaving a 20-pixel gap between 128-wide buttons. The Mode stored in Tag
		/// is what tagTypeButton_Click reads back.
		/// </summary>
		private Button TagTypeButton(string _name, string _text, Mode _mode, int _x)
		{
			Button button = new Button();
			button.Location = new System.Drawing.Point(_x, 170);
			button.Name = _name;
			button.Size = new System.Drawing.Size(128, 60);
			button.Tag = _mode;
			button.Text = _text;
			button.UseVisualStyleBackColor = true;
			button.Click += new EventHandler(tagTypeButton_Click);
			return button;
		}

		private void InitializeComponent()
		{
			headerLabel = new Label();
			clickLabel = new Label();
			statusHeaderLabel = new Label();
			portStateLabel = new Label();
			hitag1SButton = TagTypeButton("hitag1SButton", "Hitag 1/S", Mode.HITAG1_S, 24);
			hitag2Button = TagTypeButton("hitag2Button", "Hitag 2", Mode.HITAG2, 172);
			em400xButton = TagTypeButton("em400xButton", "EM400x", Mode.EM400X, 320);
			mc200Button = TagTypeButton("mc200Button", "MC200", Mode.MC200, 468);
			exitButton = new Button();
			SuspendLayout();
			// 
			// headerLabel
			// 
			headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			headerLabel.Location = new System.Drawing.Point(12, 20);
			headerLabel.Name = "headerLabel";
			headerLabel.Size = new System.Drawing.Size(600, 30);
			headerLabel.Text = "CalroRia Quad Tag RFID Reader Module";
			headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// clickLabel
			// 
			clickLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic);
			clickLabel.Location = new System.Drawing.Point(12, 108);
			clickLabel.Name = "clickLabel";
			clickLabel.Size = new System.Drawing.Size(600, 20);
			clickLabel.Text = "Click the tag type to configure";
			clickLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// statusHeaderLabel
			// 
			statusHeaderLabel.AutoSize = true;
			statusHeaderLabel.Location = new System.Drawing.Point(425, 331);
			statusHeaderLabel.Name = "statusHeaderLabel";
			statusHeaderLabel.Text = "CalroRia Status:";
			// 
			// portStateLabel
			// 
			portStateLabel.BorderStyle = BorderStyle.Fixed3D;
			portStateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			portStateLabel.ForeColor = System.Drawing.Color.Red;
			portStateLabel.Location = new System.Drawing.Point(428, 347);
			portStateLabel.Name = "portStateLabel";
			portStateLabel.Size = new System.Drawing.Size(148, 17);
			portStateLabel.Text = "COM PORT NOT OPEN";
			portStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// exitButton
			// 
			exitButton.Location = new System.Drawing.Point(248, 400);
			exitButton.Name = "exitButton";
			exitButton.Size = new System.Drawing.Size(128, 30);
			exitButton.Text = "Exit";
			exitButton.UseVisualStyleBackColor = true;
			exitButton.Click += new EventHandler(exitButton_Click);
			// 
			// CardPanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(headerLabel);
			Controls.Add(clickLabel);
			Controls.Add(hitag1SButton);
			Controls.Add(hitag2Button);
			Controls.Add(em400xButton);
			Controls.Add(mc200Button);
			Controls.Add(statusHeaderLabel);
			Controls.Add(portStateLabel);
			Controls.Add(exitButton);
			Name = "CardPanel";
			Size = new System.Drawing.Size(624, 456);
			Load += new EventHandler(CardPanel_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
