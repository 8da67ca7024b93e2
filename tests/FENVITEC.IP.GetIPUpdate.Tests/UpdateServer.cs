/*
 * Serves files over HTTP on a loopback port chosen by the OS. A background thread accepts
 * connections and queues each one to the thread pool, where Answer reads the request head, records
 * it and replies by path from Files, or else with 407 or 404. Every reply states its length and
 * closes the connection. Tests fill Files and set RequireProxyLogin before the code under test
 * sends requests, and Requests returns a copy taken under the list's lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FENVITEC.IP.GetIPUpdate.Tests
{
    /// <summary>
    /// The update site on this machine: serves its files by path over HTTP (answering a proxy's
    /// absolute addresses too), records every request's head, and can ask for a proxy login.
    /// </summary>
    internal sealed class UpdateServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS pick a free port, which Address reads back after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<string> requests = new List<string>();

        public UpdateServer()
        {
            listener.Start();
            // The thread is a background thread so the accept loop does not keep the test process
            // alive.
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        public bool RequireProxyLogin { get; set; }

        public string Address
        {
            get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public string[] Requests
        {
            get { lock (requests) return requests.ToArray(); }
        }

        public void Dispose()
        {
            // Stopping makes the blocked AcceptTcpClient throw SocketException, which ends the
            // accept loop.
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(state => Answer(client));
                }
            }
            catch (SocketException)
            {
            }
        }

        private void Answer(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var head = new StringBuilder();
                // Reads up to the blank line that ends the head, or to the end of the stream. Any
                // request body is left unread.
                for (var line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                    head.AppendLine(line);
                var request = head.ToString();
                lock (requests)
                    requests.Add(request);

                var target = request.Split(' ')[1];
                var path = target.StartsWith("http") ? new Uri(target).AbsolutePath : target;
                string status = "200 OK", extra = "";
                byte[] body;
                // Only the header's presence is checked, so any Basic credential passes.
                if (RequireProxyLogin && !request.Contains("Proxy-Authorization: Basic "))
                {
                    status = "407 Proxy Authentication Required";
                    extra = "Proxy-Authenticate: Basic realm=\"updates\"\r\n";
                    body = new byte[0];
                }
                else if (!Files.TryGetValue(path, out body))
                {
                    status = "404 Not Found";
                    body = new byte[0];
                }
                var header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\n" + extra + "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                try
                {
                    stream.Write(header, 0, header.Length);
                    // A HEAD request gets the headers, including the body's length, but no body.
                    if (!request.StartsWith("HEAD"))
                        stream.Write(body, 0, body.Length);
                }
                catch (IOException)
                {
                    // The client read what it wanted and closed the connection.
                }
            }
        }
    }
}
