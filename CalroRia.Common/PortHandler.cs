/*
 * Runs one request cycle on a Port: wait up to three seconds for CTS, send the command, and read
 * the reply, resending once if none arrives. PortState records the outcome of the last request, or
 * whether the port opened if no request has run yet.
 */
using System;

namespace CalroRia.Common
{
	public class PortHandler : IDisposable
	{
		private const int C_CTS_TIMEOUT_MS = 3000;

		// lifecycle

		public PortHandler(String _portName)
		{
			Port = new Port(_portName);
			if (Port.IsOpen)
			{
				PortState = Common.PortState.Open;
			}
			else
			{
				PortState = Common.PortState.Closed;
			}
		}

		// interface

		public byte[] Request(byte[] _command, int _commandTimeoutMillis)
		{
			byte[] response = { };
			if (Port.IsOpen)
			{
				if (Port.WaitForCTS(C_CTS_TIMEOUT_MS))
				{
					Port.SendCmd(_command);
					// Reset on each request, allowing one resend per call.
					Retries = 1;
					response = Port.GetReply(_commandTimeoutMillis);

					int timeout = _commandTimeoutMillis;
					// A second read with the original timeout catches a late reply; only if it is
					// also empty is the command resent, with the wait doubled unless it is already
					// above 8000 ms. With 1000 ms, a silent reader costs 1000 + 1000 + 2000 ms
					// after CTS.
					while (response.Length == 0 && Retries != 0)
					{
						response = Port.GetReply(_commandTimeoutMillis);
						if (response.Length == 0)
						{
							timeout = (timeout > 8000) ? timeout : timeout * 2;
							Port.SendCmd(_command);
							response = Port.GetReply(timeout);
							Retries--;
						}
					}

					if (response.Length > 0)
					{
						PortState = PortState.Connected;
					}
					else
					{
						PortState = PortState.Open;
						Log.Information("timeout waiting for response");
					}
				}
				else
				{
					PortState = PortState.Open;
					Log.Information("timeout waiting for CTS signal");
				}
			}
			else
			{
				PortState = PortState.Closed;
				Log.Warning("port is not open");
			}

			return response;
		}


		// IDisposable implementation

		public void Dispose()
		{
			Port.Dispose();
			GC.SuppressFinalize(this);
		}

		// private

		private Port Port { get; set; }
		private int Retries = 1;

		// properties

		public string PortName
		{
			get
			{
				return Port.PortName;
			}
		}

		public PortState PortState { get; private set; }
	}
}
