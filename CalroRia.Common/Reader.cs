/*
 * Base for a reader device: a background thread polls it once a second while ContinuousPoll is on,
 * and every command goes through CmdGeneric, which serializes access to the port and raises
 * AcknowledgeEvent with the first byte of the reply. Start launches the poll thread and Stop joins
 * it; changing PortName swaps the underlying port handler under the same lock that commands use.
 */
using System;
using System.Threading;

namespace CalroRia.Common
{
	public abstract class Reader : IDisposable
	{
		// cmd
		private const byte C_CMD_CARD_STATUS = 0x53;
		private const byte C_CMD_MESSAGE = 0x7A;
		private const byte C_CMD_PROGRAM_EEPROM = 0x50;
		private const byte C_CMD_FACTORY_RESET = 0x46;

		private const Int32 C_POLL_INTERVAL_MS = 1000;
		
		// public
		public event AcknowledgeEventHandler AcknowledgeEvent
		{
			add
			{
				acknowledgeEvent += value;
			}
			remove
			{
				acknowledgeEvent -= value;
			}
		}

		public Reader(string portName, Int32 commandTimeoutMillis)
		{
			PortHandler = new PortHandler(portName);
			PortLock = new object();
			CommandTimeoutMillis = commandTimeoutMillis;
			ContinuousPoll = true;
			// Polling begins only after Start is called.
			Stopped = true;
		}

		public void Start()
		{
			lock (this)
			{
				if (Stopped)
				{
					Stopped = false;
					ReaderThread = new Thread(ReaderRun);
					ReaderThread.Start();
				}
				else
				{
					Log.Error("already started");
				}
			}
		}

		public void Stop()
		{
			lock (this)
			{
				if (!Stopped)
				{
					Stopped = true;
					// Join holds the lock until the loop sees Stopped, which can take a full poll
					// plus the one-second sleep.
					ReaderThread.Join();
				}
				else
				{
					Log.Error("already stopped");
				}
			}
		}

		public void CmdFactoryReset()
		{
			byte[] command = { C_CMD_FACTORY_RESET, (byte)'U', 0xAA };
			CmdGeneric(command);
		}

		public string CmdMessage()
		{
			string message = "";
			byte[] command = { C_CMD_MESSAGE };
			byte[] reply = CmdGeneric(command);
			if (reply.Length > 0)
			{
				message = System.Text.Encoding.ASCII.GetString(reply);
			}
			return message;
		}

		// IDisposable implementation

		public void Dispose()
		{
			// Stop is skipped when already stopped, which avoids its error log.
			if (!Stopped)
			{
				Stop();
			}
			PortHandler.Dispose();			
			GC.SuppressFinalize(this);
		}

		// protected

		protected byte[] CmdGeneric(byte[] _command)
		{
			byte[] reply = new byte[] { };
			if (_command != null && _command.Length > 0)
			{
				lock (PortLock)
				{
					reply = PortHandler.Request(_command, CommandTimeoutMillis);
					if (reply.Length > 0)
					{
						// Factory reset and message replies carry no acknowledgement byte, so only
						// other commands report reply[0]; an empty reply still reports 0 for every
						// command.
						if (_command[0] != C_CMD_FACTORY_RESET &&
							_command[0] != C_CMD_MESSAGE)
						{
							FireAcknowledgeEvent(reply[0]);
						}
					}
					else
					{
						FireAcknowledgeEvent(0);
					}
				}
			}
			else
			{
				Log.Error("null or empty command");
			}
			return reply;
		}

		protected byte CmdProgram(byte location, byte value)
		{
			byte reply = 0;
			byte[] command = { C_CMD_PROGRAM_EEPROM, location, value };
			byte[] response = CmdGeneric(command);
			// A reply of any length other than one byte, including none, yields 0.
			if (response.Length == 1)
			{
				reply = response[0];
			}
			return reply;
		}

		protected byte CmdStatus()
		{
			byte reply = 0;
			byte[] command = { C_CMD_CARD_STATUS };
			byte[] response = CmdGeneric(command);
			if (response.Length == 1)
			{
				reply = response[0];
			}
			return reply;
		}

		// private

		private event AcknowledgeEventHandler acknowledgeEvent;

		private PortHandler PortHandler { get; set; }
		private object PortLock { get; set; }
		private Thread ReaderThread { get; set; }
		private bool Stopped { get; set; }

		private void FireAcknowledgeEvent(byte _value)
		{
			// Handler exceptions are logged rather than thrown, so a failing subscriber cannot end
			// the poll thread; handlers run on whichever thread sent the command, while PortLock
			// is held.
			try
			{
            AcknowledgeEventArgs e = new AcknowledgeEventArgs(_value);
				if (acknowledgeEvent != null)
				{
					acknowledgeEvent(this, e);
				}
			}
			catch (Exception ex)
			{
				Log.Error(ex.ToString());
			}
		}

		private void ReaderRun()
		{
			Log.Information("begin");

			while (!Stopped)
			{
				if (ContinuousPoll)
				{
					if (PollingFunction != null)
					{
						// Its return value is ignored; setting a function replaces the default
						// status poll.
						PollingFunction();
					}
					else
					{
						CmdStatus();
					}
				}
				Thread.Sleep(C_POLL_INTERVAL_MS);
			}

			Log.Information("end");
		}

		// properties
		public int CommandTimeoutMillis			{ get; set; }
		public bool ContinuousPoll					{ get; set; }
		public Func<object> PollingFunction		{ get; set; }

		public string PortName
		{
			get
			{
				return PortHandler.PortName;
			}
			set
			{
				if (!string.Equals(PortHandler.PortName, value))
				{
					// Taking PortLock ensures no request is running on the handler being disposed.
					lock (PortLock)
					{
						PortHandler.Dispose();
						PortHandler = new PortHandler(value);
					}
				}
			}
		}
		public PortState PortState
		{
			get
			{
				return PortHandler.PortState;
			}
		}
	}
}
