/*
 * Runs code on the control's UI thread, queued without waiting when called elsewhere.
 */
using System;
using System.Windows.Forms;

namespace CalroRia.UI
{
	public static class ControlExtensions
	{
		public static void UIThread(this Control @this, Action code)
		{
			if (@this.InvokeRequired)
			{
				@this.BeginInvoke(code);
			}
			else
			{
				code.Invoke();
			}
		}
	}
}
