using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace VelroVel.Tests.Integ
{
    /// <summary>
    /// Stand-in for an outside HTTP server (another shop, the central server, Zefiro): a listener on
    /// 127.0.0.1 that records each request ("METHOD /path body") and answers with what answer makes of it.
    /// </summary>
    sealed class LoopbackHttp : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly string Url;
        public readonly List<string> Requests = new List<string>();

        public LoopbackHttp(Func<HttpListenerRequest, string, string> answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext c;
                    try { c = _listener.GetContext(); } catch { return; }
                    var body = new StreamReader(c.Request.InputStream).ReadToEnd();
                    lock (Requests) Requests.Add(c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath + " " + body);
                    string json;
                    try { json = answer(c.Request, body); } catch (Exception ex) { json = null; c.Response.StatusCode = 500; body = ex.Message; }
                    var bytes = Encoding.UTF8.GetBytes(json ?? body);
                    if (json == null && c.Response.StatusCode == 200) c.Response.StatusCode = 404;
                    c.Response.ContentType = "application/json";
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            });
        }

        public void Dispose() { _listener.Stop(); _listener.Close(); }
    }

    /// <summary>Stand-in for an SMTP server on 127.0.0.1: accepts any login and keeps each message's DATA.</summary>
    sealed class SmtpSink : IDisposable
    {
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly int Port;
        public readonly List<string> Messages = new List<string>();

        public SmtpSink()
        {
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = _listener.AcceptTcpClient(); } catch { return; }
                    using (client)
                    {
                        var stream = client.GetStream();
                        var r = new StreamReader(stream);
                        var w = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                        w.WriteLine("220 sink");
                        int authSteps = 0;
                        string line;
                        while ((line = r.ReadLine()) != null)
                        {
                            var cmd = line.ToUpperInvariant();
                            if (authSteps > 0) w.WriteLine(--authSteps > 0 ? "334 UGFzc3dvcmQ6" : "235 ok");
                            else if (cmd.StartsWith("EHLO")) w.Write("250-sink\r\n250 AUTH PLAIN LOGIN\r\n");
                            else if (cmd.StartsWith("AUTH LOGIN")) { authSteps = line.Split(' ').Length > 2 ? 1 : 2; w.WriteLine(authSteps > 1 ? "334 VXNlcm5hbWU6" : "334 UGFzc3dvcmQ6"); }
                            else if (cmd.StartsWith("AUTH PLAIN")) { if (line.Split(' ').Length > 2) w.WriteLine("235 ok"); else { authSteps = 1; w.WriteLine("334 "); } }
                            else if (cmd == "DATA")
                            {
                                w.WriteLine("354 go");
                                var data = new StringBuilder();
                                while ((line = r.ReadLine()) != null && line != ".") data.AppendLine(line);
                                lock (Messages) Messages.Add(data.ToString());
                                w.WriteLine("250 queued");
                            }
                            else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
                            else w.WriteLine("250 ok");
                        }
                    }
                }
            });
        }

        public void Dispose() { _listener.Stop(); }
    }
}
