using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace galrovex.Tests
{
    /// <summary>
    /// A test server on 127.0.0.1 and a free port. The handler answers each request: it may set
    /// the status and gives the body, sent with the given content type.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>"http://127.0.0.1:port", without a trailing slash.</summary>
        public readonly string Root;

        public TestServer(string contentType, Func<HttpListenerContext, string> handler)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add(Root + "/");
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = _listener.GetContext();
                        byte[] bytes = Encoding.UTF8.GetBytes(handler(context));
                        context.Response.ContentType = contentType;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
