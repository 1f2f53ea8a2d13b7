// Stand-in for UnityEngine.WWW and WWWForm: real HTTP through System.Net.Http.HttpClient (which follows the
// standard http_proxy setting), file:// URLs read from disk. The request runs in the background; a coroutine
// that yields the WWW resumes once it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        readonly Task m_Task;
        volatile bool m_Done;
        string m_Error;
        byte[] m_Bytes;
        Texture2D m_Texture;
        AssetBundle m_AssetBundle;

        public WWW(string url) : this(url, null) { }

        /// <summary>With a form the request is a POST of the form's fields.</summary>
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            m_Task = Task.Run(() => Fetch(url, form));
        }

        public string url { get; private set; }

        public bool isDone { get { return m_Done; } }

        async Task Fetch(string address, WWWForm form)
        {
            try
            {
                if (address.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = Uri.UnescapeDataString(address.Substring("file://".Length));
                    while (path.StartsWith("//")) path = path.Substring(1);
                    if (File.Exists(path)) m_Bytes = File.ReadAllBytes(path);
                    else m_Error = "Couldn't open file " + path;
                }
                else
                {
                    // A client per request, so it takes the proxy setting (HttpClient.DefaultProxy) current now.
                    using (HttpClient client = new HttpClient())
                    {
                        HttpResponseMessage response = form == null
                            ? await client.GetAsync(address)
                            : await client.PostAsync(address, form.ToContent());
                        m_Bytes = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                if (e is AggregateException && e.InnerException != null) e = e.InnerException;
                m_Error = e.Message;
            }
            finally
            {
                m_Done = true;
            }
        }

        /// <summary>
        /// Reading error, bytes, text or texture blocks the calling thread here until the request
        /// ends, whereas Unity's WWW never blocks on these reads.
        /// </summary>
        void Wait() { if (!m_Done) m_Task.Wait(); }

        /// <summary>Null on success, otherwise what went wrong (including a non-2xx status).</summary>
        public string error { get { Wait(); return m_Error; } }

        public byte[] bytes { get { Wait(); return m_Bytes ?? new byte[0]; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int start = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, start, b.Length - start);
            }
        }

        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    m_Texture = new Texture2D(2, 2);
                    m_Texture.LoadImage(bytes);
                }
                return m_Texture;
            }
        }

        /// <summary>A blank bundle (its content is not read); null when the download failed.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (error != null) return null;
                if (m_AssetBundle == null) m_AssetBundle = AssetBundle.FromPath(url);
                return m_AssetBundle;
            }
        }

        public void Dispose() { }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> m_Files = new List<Tuple<string, byte[], string, string>>();

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_Files.Add(Tuple.Create(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        /// <summary>multipart/form-data when binary data was added, else a url-encoded form.</summary>
        internal HttpContent ToContent()
        {
            if (m_Files.Count == 0) return new FormUrlEncodedContent(m_Fields);
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> f in m_Fields) content.Add(new StringContent(f.Value ?? ""), f.Key);
            foreach (Tuple<string, byte[], string, string> f in m_Files)
            {
                ByteArrayContent part = new ByteArrayContent(f.Item2);
                part.Headers.ContentType = MediaTypeHeaderValue.Parse(f.Item4);
                content.Add(part, f.Item1, f.Item3);
            }
            return content;
        }
    }
}
