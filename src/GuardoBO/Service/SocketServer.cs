using System;
using System.IO;
using System.Net.Sockets;
using GuardoBO.Types;

namespace GuardoBO.Service
{
    /// <summary>
    /// Client of the protection service's command socket on this machine.
    /// </summary>
    public static class SocketServer
    {
        /// <summary>
        /// Sends the security key and the command, one line each, and reads the service's one-line answer:
        /// "OK ..." on success, otherwise the reason. Returns false with the reason in result when the
        /// service can't be reached or refuses.
        /// </summary>
        public static bool SendParameterlessCommandToServer(EnmServiceCommands command, out string result)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult connecting = client.BeginConnect("127.0.0.1", SettingsHelper.Config.SocketServerPort, null, null);
                    if (!connecting.AsyncWaitHandle.WaitOne(5000))
                    {
                        result = "Connection timed out";
                        return false;
                    }
                    client.EndConnect(connecting);
                    client.ReceiveTimeout = 30000;

                    NetworkStream stream = client.GetStream();
                    StreamWriter writer = new StreamWriter(stream);
                    writer.Write(SettingsHelper.Config.SecurityKey + "\n" + command.ToString() + "\n");
                    writer.Flush();
                    string answer = new StreamReader(stream).ReadLine();
                    if (answer == null)
                    {
                        result = "The service closed the connection without an answer";
                        return false;
                    }
                    result = answer;
                    return answer.StartsWith("OK");
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return false;
            }
        }
    }
}
