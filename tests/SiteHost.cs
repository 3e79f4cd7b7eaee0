/*
 * Hosts the example site in a separate ASP.NET application domain and captures each response for
 * the tests. Start copies the example site, the test pages, the .ascx controls and the test
 * assemblies into a fresh temporary folder, then asks ApplicationHost to load SiteHost inside that
 * folder's application. Tests reach the hosted object through a remoting proxy, which is why
 * SiteHost derives from MarshalByRefObject and SiteResponse is serializable and comes back by
 * value. Request runs one request through HttpRuntime and waits until the captured response is
 * complete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace galrovex.Tests
{
    /// <summary>
    /// Must be serializable to cross the application-domain boundary back to the test.
    /// </summary>
    [Serializable]
    public class SiteResponse
    {
        /// <summary>
        /// Stays 200 unless the runtime sends another status.
        /// </summary>
        public int Status = 200;
        /// <summary>
        /// Header names match regardless of case, so "content-type" finds "Content-Type".
        /// </summary>
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body;

        public string Text
        {
            get { return Encoding.UTF8.GetString(Body); }
        }
    }

    /// <summary>
    /// Serves the example site, laid out as example/run lays it out plus the test pages, in the
    /// real ASP.NET runtime of this machine (System.Web.Hosting), one request at a time.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>
        /// Created on first use of Instance and kept for the rest of the process.
        /// </summary>
        private static SiteHost _instance;

        public static SiteHost Instance
        {
            get
            {
                if (_instance == null) _instance = Start();
                return _instance;
            }
        }

        private static SiteHost Start()
        {
            string tests = AppDomain.CurrentDomain.BaseDirectory;
            string top = tests;
            while (!File.Exists(Path.Combine(top, "galrovex.sln"))) top = Path.GetDirectoryName(top.TrimEnd('/'));
            string site = Path.Combine(Path.GetTempPath(), "galrovex-site-" + Guid.NewGuid().ToString("N"));
            // The site is removed when the tests end.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Directory.Delete(site, true);

            Copy(Path.Combine(top, "example"), site);
            // Test pages are then copied over the example site, replacing files of the same name.
            foreach (string name in new[] { "run", "nginx.conf", "package.json", "package-lock.json" }) File.Delete(Path.Combine(site, name));
            Copy(Path.Combine(tests, "pages"), site);
            Directory.CreateDirectory(Path.Combine(site, "controls"));
            foreach (string view in Directory.GetFiles(Path.Combine(top, "src", "galrovex"), "*.ascx"))
                File.Copy(view, Path.Combine(site, "controls", Path.GetFileName(view)));
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            // The test assemblies go in bin because the new application loads SiteHost from there.
            foreach (string assembly in Directory.GetFiles(tests, "*.dll"))
                File.Copy(assembly, Path.Combine(site, "bin", Path.GetFileName(assembly)));

            // Creates the new application domain with the copied folder as root "/" and returns a
            // proxy to the SiteHost made inside it.
            return (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
        }

        /// <summary>
        /// Recursive, overwrites existing files, and skips node_modules at every level.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(from).Where(d => Path.GetFileName(d) != "node_modules"))
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        /// <summary>
        /// A null lease keeps the proxy alive for as long as the process runs, however long the
        /// tests take.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// A GET, or a POST of the url-encoded form when one is given.
        /// </summary>
        public SiteResponse Request(string page, string query = "", string form = null, string cookie = null)
        {
            // No form means a GET; a form is sent as UTF-8 bytes in a POST.
            var request = new CapturingRequest(page, query, form == null ? null : Encoding.UTF8.GetBytes(form), cookie);
            HttpRuntime.ProcessRequest(request);
            // ProcessRequest may finish on another thread, so this waits up to 60 seconds for
            // EndOfRequest.
            request.Done.WaitOne(TimeSpan.FromSeconds(60));
            return request.Response;
        }

        private class CapturingRequest : SimpleWorkerRequest
        {
            private readonly byte[] _body;
            private readonly string _cookie;
            private readonly MemoryStream _output = new MemoryStream();
            public readonly SiteResponse Response = new SiteResponse();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            /// <summary>
            /// Output passed to the base class is discarded; the body is captured through
            /// SendResponseFromMemory instead.
            /// </summary>
            public CapturingRequest(string page, string query, byte[] body, string cookie) : base(page, query, TextWriter.Null)
            {
                _body = body;
                _cookie = cookie;
            }

            public override string GetHttpVerbName()
            {
                return _body == null ? "GET" : "POST";
            }

            /// <summary>
            /// Supplies the cookie, and for a POST the form content type and byte length the
            /// runtime needs to read the body.
            /// </summary>
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderCookie) return _cookie;
                if (_body != null && index == HeaderContentType) return "application/x-www-form-urlencoded";
                if (_body != null && index == HeaderContentLength) return _body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return _body;
            }

            /// <summary>
            /// The whole body is handed over at once, so the runtime never asks for more.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded()
            {
                return true;
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                Response.Status = statusCode;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                // Known headers are turned into their names so every header ends up in the same
                // dictionary.
                SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                string before;
                // A repeated header is joined with ", ", so Set-Cookie "a=1" then "b=2" gives
                // "a=1, b=2".
                Response.Headers[name] = Response.Headers.TryGetValue(name, out before) ? before + ", " + value : value;
            }

            public override void SendResponseFromMemory(byte[] data, int length)
            {
                _output.Write(data, 0, length);
            }

            public override void EndOfRequest()
            {
                // The body is stored before Done is set, so Request never returns a response
                // without it.
                Response.Body = _output.ToArray();
                Done.Set();
            }
        }
    }
}
