// Stand-in for the Unity engine: WWW fetches a local file (file://) or an http:// URL on this machine (127.0.0.1 /
// localhost) in the background; any other host answers with an error, as a machine without a network would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient s_Client = new HttpClient();
        private readonly object m_Lock = new object();
        private volatile bool m_Done;
        private byte[] m_Bytes = new byte[0];
        private string m_Error;
        private Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            Task.Run(() => Fetch(url, postData, headers));
        }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

        public string url { get; private set; }
        public bool isDone { get { return m_Done; } }
        /// <summary>
        /// Jumps straight from 0 to 1 when the fetch ends, whereas Unity reports partial progress
        /// while a download runs.
        /// </summary>
        public float progress { get { return m_Done ? 1f : 0f; } }
        public float uploadProgress { get { return m_Done ? 1f : 0f; } }
        public int bytesDownloaded { get { lock (m_Lock) return m_Bytes.Length; } }
        public string error { get { lock (m_Lock) return m_Error; } }
        public byte[] bytes { get { lock (m_Lock) return m_Bytes; } }
        public Dictionary<string, string> responseHeaders { get { lock (m_Lock) return m_ResponseHeaders; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }

        public Texture2D textureNonReadable { get { return texture; } }

        public void LoadImageIntoTexture(Texture2D tex) { tex.LoadImage(bytes); }

        // No bundles exist here; a downloaded bundle is an empty AssetBundle.
        public AssetBundle assetBundle { get { return m_Done && m_Error == null ? new AssetBundle() : null; } }

        public override bool keepWaiting { get { return !m_Done; } }

        /// <summary>
        /// Does nothing here, so a running fetch carries on; Unity's Dispose aborts the request and
        /// frees its data.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// The version and CRC are ignored and nothing is cached: each call fetches afresh, unlike
        /// Unity, which reuses a cached bundle of the same version.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

        public static string EscapeURL(string s) { return EscapeURL(s, Encoding.UTF8); }
        /// <summary>
        /// The encoding argument is ignored and WebUtility always escapes as UTF-8, whereas Unity
        /// escapes with the encoding passed in.
        /// </summary>
        public static string EscapeURL(string s, Encoding e) { return s == null ? null : WebUtility.UrlEncode(s); }
        public static string UnEscapeURL(string s) { return UnEscapeURL(s, Encoding.UTF8); }
        public static string UnEscapeURL(string s, Encoding e) { return s == null ? null : WebUtility.UrlDecode(s); }

        private void Finish(byte[] data, string err, Dictionary<string, string> headers)
        {
            lock (m_Lock)
            {
                m_Bytes = data ?? new byte[0];
                m_Error = err;
                if (headers != null) m_ResponseHeaders = headers;
            }
            m_Done = true;
        }

        private async Task Fetch(string address, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                Uri uri;
                if (!Uri.TryCreate(address, UriKind.Absolute, out uri))
                {
                    Finish(null, "Malformed URL", null);
                    return;
                }
                if (uri.IsFile)
                {
                    if (File.Exists(uri.LocalPath)) Finish(File.ReadAllBytes(uri.LocalPath), null, null);
                    else Finish(null, "Couldn't open file " + uri.LocalPath, null);
                    return;
                }
                if ((uri.Scheme != "http" && uri.Scheme != "https") || !uri.IsLoopback)
                {
                    Finish(null, "Couldn't resolve host '" + uri.Host + "'", null);
                    return;
                }
                HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri);
                if (postData != null) request.Content = new ByteArrayContent(postData);
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                }
                using (HttpResponseMessage response = await s_Client.SendAsync(request).ConfigureAwait(false))
                {
                    byte[] body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
                    responseHeaders["STATUS"] = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    string err = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
                    Finish(body, err, responseHeaders);
                }
            }
            catch (Exception e)
            {
                Finish(null, e.Message, null);
            }
        }
    }

    public sealed class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public WWWForm() { headers = new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }

        public Dictionary<string, string> headers { get; private set; }

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
