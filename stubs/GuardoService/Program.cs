// Stand-in for the protection service GuardoService's command socket, on this machine (127.0.0.1).
// Usage: GuardoService.exe <port> <securityKey> [logFile]
// A client sends two lines, the security key and the command, and gets one line back: "OK <command>" or
// "ERROR <reason>". Commands: the names or numbers of GuardoBO.Types.EnmServiceCommands, and "CUSTOM <n>" for
// the service's custom commands (ServiceController.ExecuteCommand; 128 reloads the configuration).
// Each command received is printed to stdout, and appended to logFile when given.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace GuardoService
{
    public static class Program
    {
        private static readonly string[] Commands = { "UpdateAll", "URK_TUMLOGLARISIL", "SERVISI_YENIDEN_BASLAT" };

        private static int received;

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Usage: GuardoService.exe <port> <securityKey> [logFile]");
                return 2;
            }
            string key = args[1];
            string logFile = args.Length > 2 ? args[2] : null;

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("GuardoService listening on 127.0.0.1:" + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        client.ReceiveTimeout = 5000;
                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream);
                        string sentKey = reader.ReadLine();
                        if (sentKey == null) continue;
                        string command = reader.ReadLine() ?? string.Empty;
                        string answer = Answer(key, sentKey, command.Trim());
                        StreamWriter writer = new StreamWriter(stream);
                        writer.Write(answer + "\n");
                        writer.Flush();
                        Log("#" + (++received) + " " + command + " -> " + answer, logFile);
                    }
                    catch (IOException ex)
                    {
                        Log("connection failed: " + ex.Message, logFile);
                    }
                }
            }
        }

        private static string Answer(string key, string sentKey, string command)
        {
            if (sentKey != key)
            {
                return "ERROR security key refused";
            }
            int number;
            if (command.StartsWith("CUSTOM "))
            {
                return command == "CUSTOM 128" ? "OK configuration reloaded" : "ERROR unknown custom command " + command.Substring(7);
            }
            for (int i = 0; i < Commands.Length; i++)
            {
                if (command == Commands[i] || (int.TryParse(command, out number) && number == i + 1))
                {
                    return "OK " + Commands[i];
                }
            }
            return "ERROR unknown command " + command;
        }

        private static void Log(string line, string logFile)
        {
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line;
            Console.WriteLine(line);
            if (logFile != null)
            {
                File.AppendAllText(logFile, line + Environment.NewLine);
            }
        }
    }
}
