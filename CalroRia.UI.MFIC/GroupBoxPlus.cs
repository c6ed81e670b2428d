using System.Drawing;
using System.Windows.Forms;

namespace CalroRia.UI.MFIC
{
	/// <summary>
	/// A GroupBox whose border is drawn in BorderColor.
	/// </summary>
	public class GroupBoxPlus : GroupBox
	{
		public Color BorderColor { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			// The border runs through the middle of the caption, which is drawn over it.
			Size caption = TextRenderer.MeasureText(Text, Font);
			using (Pen pen = new Pen(BorderColor))
			{
				e.Graphics.DrawRectangle(pen, 0, caption.Height / 2, Width - 1, Height - 1 - caption.Height / 2);
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), ForeColor, BackColor);
		}
	}
}
