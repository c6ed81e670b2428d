using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace CalroRia.Common
{
	public  class Port : IDisposable
	{
		private const int C_BAUDRATE = 9600;
		private const Parity C_PARITY = Parity.None;
		private const int C_DATABITS = 8;
		private const StopBits C_STOPBITS = StopBits.One;
		private const int C_MAX_REPLY_LEN = 512;
		private const int C_INTRA_MESSAGE_TIMEOUT_MS = 50;

		// lifecycle

		public Port(String _portName)
		{
			// 9600 baud, 8 data bits, no parity, one stop bit; the reader is expected to use the
			// same settings.
			SerialPort = new SerialPort(_portName, C_BAUDRATE, C_PARITY, C_DATABITS, C_STOPBITS);
			CTS_Event = new ManualResetEvent(false);
			try
			{
				// A failed open is only logged, so the object still exists and IsOpen reports
				// false.
				SerialPort.Open();
				// DTR is raised after opening, and CTS is tracked through PinChanged rather than
				// hardware handshaking.
				SerialPort.DtrEnable = true;
				SerialPort.PinChanged += MySerialPinChangedEventHandler;
				SerialPort.Handshake = Handshake.None;
				// The event starts from the line's state at opening; PinChanged follows its changes.
				if (IsCTS)
				{
					CTS_Event.Set();
				}
			}
			catch (Exception e)
			{
				Log.Warning(e.Message);
			}
		}

		// interface

		// returns true if the reader holds CTS high within the given timeout
		public bool WaitForCTS(int _ctsTimeoutMillis)
		{
			bool success = false;
			if (SerialPort.IsOpen)
			{
				success = CTS_Event.WaitOne(_ctsTimeoutMillis);
			}
			else
			{
				Log.Error("port is not open");
			}

			return success;
		}

		// sends a command to the reader
		public void SendCmd(byte[] _data)
		{
			if (SerialPort.IsOpen)
			{
				if (_data != null && _data.Length > 0)
				{
					try
					{
						// Stale input is dropped so the next read starts with this command's reply.
						SerialPort.DiscardInBuffer();
						SerialPort.Write(_data, 0, _data.Length);
						Log.Information(String.Join(string.Empty, Array.ConvertAll(_data, b => b.ToString("X2"))));
					}
					catch (IOException e)
					{
						// A reader that is gone (unplugged, its line hung up) fails the write; the
						// reply then comes back empty.
						Log.Warning(e.Message);
					}
				}
				else
				{
					Log.Error("null or empty data");
				}
			}
			else
			{
				Log.Error("port is not open");
			}
		}

		// returns our response to a command
		public byte[] GetReply(int _commandTimeoutMillis)
		{
			byte[] reply = { };
		   int replyLength = 0;
			if (SerialPort.IsOpen)
			{
				byte[] response = new byte[C_MAX_REPLY_LEN];
				SerialPort.ReadTimeout = _commandTimeoutMillis;
				while (replyLength < C_MAX_REPLY_LEN)
				{
					try
					{
						// The first byte waits up to the command timeout; after that a 50 ms gap
						// ends the reply.
						int bytesRead = SerialPort.Read(response, replyLength, 1);
						// No byte without a timeout means the line has hung up, so the reply ends.
						if (bytesRead == 0)
						{
							break;
						}
						replyLength += bytesRead;
						if (replyLength == 1)
						{
							SerialPort.ReadTimeout = Math.Min(C_INTRA_MESSAGE_TIMEOUT_MS, _commandTimeoutMillis);
						}
					}
					catch (TimeoutException)
					{
						break;
					}
					catch (IOException e)
					{
						Log.Warning(e.Message);
						break;
					}
				}
				// A reply that fills all 512 bytes is treated as invalid and returns empty.
				if (replyLength > 0 && replyLength < C_MAX_REPLY_LEN)
				{
					reply = new byte[replyLength];
					Array.Copy(response, reply, replyLength);
					Log.Information(String.Join(string.Empty, Array.ConvertAll(reply, b => b.ToString("X2"))));
				}
			}
			else
			{
				Log.Error("port is not open");
			}

			return reply;
		}

		// IDisposable implementation

		public void Dispose()
		{
			if (SerialPort.IsOpen)
			{
				SerialPort.Close();
			}
			SerialPort.Dispose();			
			CTS_Event.Dispose();
			GC.SuppressFinalize(this);
		}

		// private

		private ManualResetEvent CTS_Event { get; set; }

		private SerialPort SerialPort { get; set; }
		
		private void MySerialPinChangedEventHandler(object sender, SerialPinChangedEventArgs e)
		{
			switch (e.EventType)
			{
				case SerialPinChange.CtsChanged:
					if (IsCTS)
					{
						CTS_Event.Set();
					}
					else
					{
						CTS_Event.Reset();
					}
					break;
			}
		}

		// properties

		public string PortName
		{
			get
			{
				return SerialPort.PortName;
			}
		}

		public bool IsOpen
		{
			get
			{
				return SerialPort.IsOpen;
			}
		}

		public bool IsCTS
		{
			get
			{
				return SerialPort.CtsHolding;
			}
		}
	}
}
