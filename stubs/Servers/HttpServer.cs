// Stand-in for the game's servers: the HTTP side (asset list and files, server notice, photo
// upload and download). The client's URLs stay as written and reach it through http_proxy, so a
// request carries an absolute URI; it is answered by path, whatever the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servers
{
    internal sealed class HttpServer
    {
        private readonly ServerHost _host;
        private readonly TcpListener _listener;
        private readonly string _photoDir;

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public HttpServer(ServerHost host, int port)
        {
            _host = host;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _photoDir = Path.Combine(Path.GetTempPath(), "servers-photos-" + Guid.NewGuid().ToString("N"));
        }

        public void Start()
        {
            _listener.Start();
            Thread t = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = _listener.AcceptTcpClient();
                        Thread worker = new Thread(() => Serve(client));
                        worker.IsBackground = true;
                        worker.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            });
            t.IsBackground = true;
            t.Name = "http listener";
            t.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            if (Directory.Exists(_photoDir))
            {
                Directory.Delete(_photoDir, true);
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    string requestLine = ReadLine(stream);
                    string[] parts = requestLine.Split(' ');
                    if (parts.Length < 2)
                    {
                        return;
                    }
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    byte[] body = new byte[0];
                    string length;
                    // Only a Content-Length body is read here; a body sent with chunked transfer
                    // encoding, which HTTP/1.1 servers must accept, is left unread, and the
                    // request is answered as if it had no body.
                    if (headers.TryGetValue("Content-Length", out length))
                    {
                        body = new byte[int.Parse(length)];
                        int done = 0;
                        while (done < body.Length)
                        {
                            int n = stream.Read(body, done, body.Length - done);
                            if (n <= 0) break;
                            done += n;
                        }
                    }
                    string path = parts[1];
                    int scheme = path.IndexOf("://", StringComparison.Ordinal);
                    if (scheme >= 0)
                    {
                        int slash = path.IndexOf('/', scheme + 3);
                        path = slash < 0 ? "/" : path.Substring(slash);
                    }
                    int query = path.IndexOf('?');
                    if (query >= 0) path = path.Substring(0, query);
                    path = Uri.UnescapeDataString(path);
                    string contentType;
                    headers.TryGetValue("Content-Type", out contentType);
                    Answer(stream, parts[0], path, contentType, body);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("http: " + e.Message);
                }
            }
        }

        private void Answer(Stream stream, string method, string path, string contentType, byte[] body)
        {
            if (path.EndsWith("/proclamation.php", StringComparison.OrdinalIgnoreCase))
            {
                Reply(stream, 200, Encoding.UTF8.GetBytes(_host.Notice ?? string.Empty), "text/plain; charset=utf-8");
                return;
            }
            if (method == "POST" && path.EndsWith("/ReceiveFile.php", StringComparison.OrdinalIgnoreCase))
            {
                string name;
                byte[] file = FilePart(contentType, body, "fileUpload", out name);
                if (file == null || string.IsNullOrEmpty(name))
                {
                    Reply(stream, 400, Encoding.UTF8.GetBytes("no fileUpload part"), "text/plain");
                    return;
                }
                Directory.CreateDirectory(_photoDir);
                File.WriteAllBytes(Path.Combine(_photoDir, Path.GetFileName(name)), file);
                Reply(stream, 200, Encoding.UTF8.GetBytes("ok"), "text/plain");
                return;
            }
            string found = null;
            if (path.StartsWith("/uploadFile/upload/", StringComparison.OrdinalIgnoreCase))
            {
                string photo = Path.Combine(_photoDir, Path.GetFileName(path));
                found = File.Exists(photo) ? photo : null;
            }
            else
            {
                string relative = path.TrimStart('/');
                found = _host.Data.FindFile(relative);
                // /assetbundle_a/<platform>/<file>: the folder may hold the files with or without that prefix
                string[] segments = relative.Split(new[] { '/' }, 3);
                if (found == null && segments.Length == 3 && segments[0] == "assetbundle_a")
                {
                    found = _host.Data.FindFile(segments[2]);
                }
                if (found == null && segments.Length >= 2 && segments[0] == "Assets_a")
                {
                    found = _host.Data.FindFile(relative.Substring("Assets_a/".Length));
                }
            }
            // Any method other than GET on a file path gets 404 here. That includes HEAD, which
            // HTTP/1.1 expects a general-purpose server to answer with the headers of the GET
            // reply.
            if (method != "GET" || found == null)
            {
                Reply(stream, 404, Encoding.UTF8.GetBytes("not found: " + path), "text/plain");
                return;
            }
            Reply(stream, 200, File.ReadAllBytes(found), found.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "text/xml" : "application/octet-stream");
        }

        /// <summary>The named file part of a multipart/form-data body.</summary>
        private static byte[] FilePart(string contentType, byte[] body, string field, out string fileName)
        {
            fileName = null;
            int b = contentType == null ? -1 : contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (b < 0) return null;
            string boundary = "--" + contentType.Substring(b + 9).Trim('"', ' ');
            byte[] marker = Encoding.ASCII.GetBytes(boundary);
            int pos = IndexOf(body, marker, 0);
            while (pos >= 0)
            {
                int headStart = pos + marker.Length + 2;
                int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headStart);
                if (headEnd < 0) return null;
                string head = Encoding.UTF8.GetString(body, headStart, headEnd - headStart);
                int next = IndexOf(body, Encoding.ASCII.GetBytes("\r\n" + boundary), headEnd + 4);
                if (next < 0) return null;
                if (Param(head, "name") == field)
                {
                    fileName = Param(head, "filename");
                    byte[] data = new byte[next - headEnd - 4];
                    Array.Copy(body, headEnd + 4, data, 0, data.Length);
                    return data;
                }
                pos = next + 2;
            }
            return null;
        }

        /// <summary>A parameter of a part's Content-Disposition, quoted or a bare token (both are allowed).</summary>
        private static string Param(string head, string key)
        {
            foreach (string p in head.Split(';'))
            {
                string t = p.Trim();
                if (t.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase))
                {
                    return t.Substring(key.Length + 1).Trim('"');
                }
            }
            return null;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = Math.Max(0, from); i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int c;
            while ((c = stream.ReadByte()) >= 0 && c != '\n')
            {
                if (c != '\r') sb.Append((char)c);
            }
            return sb.ToString();
        }

        private static void Reply(Stream stream, int status, byte[] content, string type)
        {
            // Each connection serves one request and every reply closes it, so HTTP/1.1 keep-alive
            // is never used. Any status other than 200 or 404 is sent with the reason text Bad
            // Request.
            string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : status == 404 ? " Not Found" : " Bad Request") + "\r\n"
                + "Content-Type: " + type + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
            byte[] h = Encoding.ASCII.GetBytes(head);
            stream.Write(h, 0, h.Length);
            stream.Write(content, 0, content.Length);
        }
    }
}
