/*
 * Carries the one acknowledgement byte of a reader reply, or 0 when no reply came, to event
 * subscribers.
 */
using System;

namespace CalroRia.Common
{

   public delegate void AcknowledgeEventHandler(object sender, AcknowledgeEventArgs args);

   public class AcknowledgeEventArgs : EventArgs
	{
		public AcknowledgeEventArgs(byte _value)
		{
			Value = _value;
		}

		public byte Value { get; set; }
	}
}
