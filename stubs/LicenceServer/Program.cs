// Stand-in for the licence server that GuardoBO.Service.LicMan calls (appSetting LicenseServerUrl), on this
// machine. It refuses every request: each POST (activate, deactivate or any other path) is answered
// "Result=Refused", which LicMan treats as a refusal. It never issues a licence.
// Usage: LicenceServer.exe [prefix]   (default http://127.0.0.1:47801/)
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LicenceServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:47801/";
            if (!prefix.EndsWith("/"))
            {
                prefix += "/";
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Licence server stand-in listening on " + prefix + " (refuses every request)");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string form;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    form = reader.ReadToEnd();
                }
                Console.WriteLine(DateTime.Now.ToString("s") + " " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + form + " -> Refused");

                byte[] answer = Encoding.UTF8.GetBytes("Result=Refused\nMessage=This licence server stand-in refuses every request.\n");
                context.Response.StatusCode = 200;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }
    }
}
