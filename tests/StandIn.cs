using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CalroRia.Tests
{
    /// <summary>
    /// Runs stubs/reader.py (the reader stand-in) for a test class, linked under a port name that
    /// Mono's GetPortNames lists.
    /// </summary>
    public abstract class StandIn : IDisposable
    {
        private readonly Process process;

        protected StandIn(string _portName, string _script)
        {
            PortName = _portName;
            process = Process.Start(new ProcessStartInfo("python3", _script + " " + PortName) { UseShellExecute = false });
            Wait.Until(() => File.Exists(PortName), 5000);
        }

        protected StandIn(string _kind)
            : this("/dev/ttyUSB-calroria-test-" + _kind, "\"" + Path.Combine(Root, "stubs", "reader.py") + "\" " + _kind)
        {
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "reader.py")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                return dir;
            }
        }

        public string PortName { get; private set; }

        public void Dispose()
        {
            // SIGTERM lets the stand-in remove its link.
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            process.WaitForExit();
            File.Delete(PortName);
        }
    }

    public class MficStandIn : StandIn
    {
        public MficStandIn() : base("mfic") { }
    }

    public class QtStandIn : StandIn
    {
        public QtStandIn() : base("qt") { }
    }

    /// <summary>A pseudo-terminal that nothing answers on.</summary>
    public class SilentPort : StandIn
    {
        public SilentPort()
            : base(Path.Combine(Path.GetTempPath(), "calroria-silent"), "-c \"import os, sys, time; m, s = os.openpty(); os.symlink(os.ttyname(s), sys.argv[1]); time.sleep(600)\"")
        {
        }
    }

    /// <summary>A pseudo-terminal whose reader reads one command and then hangs up, as if unplugged.</summary>
    public class HungUpPort : StandIn
    {
        public HungUpPort()
            : base(Path.Combine(Path.GetTempPath(), "calroria-hung-up"), "-c \"import os, sys, time; m, s = os.openpty(); os.symlink(os.ttyname(s), sys.argv[1]); os.read(m, 64); os.close(m); time.sleep(600)\"")
        {
        }
    }

    public static class Wait
    {
        /// <summary>Waits for the condition, pumping the UI thread's messages meanwhile.</summary>
        public static bool Until(Func<bool> condition, int timeoutMillis = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMillis)
                {
                    return false;
                }
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
