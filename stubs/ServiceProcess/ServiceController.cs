// Stand-in for System.ServiceProcess.ServiceController (Mono's throws NotImplementedException on Linux): controls
// the protection service's stand-in host (stubs/GuardoService) as a process on this machine.
// GUARDO_SERVICE_HOST: path of GuardoService.exe (default: beside the program).
// GUARDO_SERVICE_ARGS: its arguments, "<port> <securityKey> [logFile]".
// The host's pid is kept in <temp>/<ServiceName>.pid, so every instance and process sees one status.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    /// <summary>
    /// Thrown by WaitForStatus when the service does not reach the status in time.
    /// </summary>
    public class TimeoutException : System.TimeoutException
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class ServiceController : Component
    {
        private ServiceControllerStatus? status;

        public ServiceController()
        {
        }

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; set; }

        /// <summary>
        /// Read on first use and kept until Refresh, as Windows does.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (status == null)
                {
                    // Only Running or Stopped comes out here, from whether the recorded host
                    // process is alive; unlike Windows, no pending or paused status is ever
                    // reported.
                    status = HostProcess() != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
                }
                return status.Value;
            }
        }

        public void Refresh()
        {
            status = null;
        }

        /// <summary>
        /// Launches the host, records its pid and returns once it accepts connections.
        /// </summary>
        public void Start()
        {
            if (HostProcess() != null)
            {
                throw new InvalidOperationException("An instance of the service " + ServiceName + " is already running.");
            }
            string host = Environment.GetEnvironmentVariable("GUARDO_SERVICE_HOST");
            if (string.IsNullOrEmpty(host))
            {
                host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GuardoService.exe");
            }
            int port;
            if (!File.Exists(host) || !int.TryParse(Argument(0), out port))
            {
                throw new InvalidOperationException("Cannot start service " + ServiceName + ": host " + host + " or its port in GUARDO_SERVICE_ARGS is missing.");
            }

            ProcessStartInfo info = new ProcessStartInfo(host, Environment.GetEnvironmentVariable("GUARDO_SERVICE_ARGS") ?? string.Empty);
            info.UseShellExecute = false;
            Process process = Process.Start(info);
            File.WriteAllText(StateFile, process.Id.ToString());

            DateTime end = DateTime.Now.AddSeconds(30);
            while (true)
            {
                if (process.HasExited)
                {
                    File.Delete(StateFile);
                    throw new InvalidOperationException("Cannot start service " + ServiceName + ": the host exited with code " + process.ExitCode + ".");
                }
                try
                {
                    using (TcpClient probe = new TcpClient())
                    {
                        probe.Connect("127.0.0.1", port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    // Unlike Windows, whose Start returns once the start request is sent, this
                    // waits until the port accepts a connection, and after 30 seconds it returns
                    // without error even if nothing has.
                    if (DateTime.Now > end) return;
                    Thread.Sleep(100);
                }
            }
        }

        public void Stop()
        {
            Process process = HostProcess();
            if (process == null)
            {
                throw new InvalidOperationException("Cannot stop service " + ServiceName + ": it is not running.");
            }
            // The host is killed rather than asked to stop, as Windows would ask the service, and
            // the call waits up to 10 seconds for it to exit.
            process.Kill();
            process.WaitForExit(10000);
            File.Delete(StateFile);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime start = DateTime.Now;
            Refresh();
            while (Status != desiredStatus)
            {
                if (DateTime.Now - start > timeout)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
                Refresh();
            }
        }

        /// <summary>
        /// Hands a custom command (128-255) to the running host through its command socket.
        /// </summary>
        public void ExecuteCommand(int command)
        {
            if (HostProcess() == null)
            {
                throw new InvalidOperationException("Cannot control service " + ServiceName + ": it is not running.");
            }
            using (TcpClient client = new TcpClient())
            {
                client.Connect("127.0.0.1", Port);
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(Argument(1) + "\nCUSTOM " + command + "\n");
                writer.Flush();
                string answer = new StreamReader(stream).ReadLine();
                if (answer == null || !answer.StartsWith("OK"))
                {
                    throw new InvalidOperationException("Cannot control service " + ServiceName + ": " + answer);
                }
            }
        }

        private string StateFile
        {
            get { return Path.Combine(Path.GetTempPath(), ServiceName + ".pid"); }
        }

        private int Port
        {
            get { return int.Parse(Argument(0)); }
        }

        private static string Argument(int index)
        {
            string[] args = (Environment.GetEnvironmentVariable("GUARDO_SERVICE_ARGS") ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return index < args.Length ? args[index] : string.Empty;
        }

        /// <summary>
        /// The host process recorded in the state file, or null when none is alive.
        /// </summary>
        private Process HostProcess()
        {
            int pid;
            if (!File.Exists(StateFile) || !int.TryParse(File.ReadAllText(StateFile).Trim(), out pid))
            {
                return null;
            }
            try
            {
                Process process = Process.GetProcessById(pid);
                return process.HasExited ? null : process;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
