// Stands in for the Unity engine: WWW and UnityWebRequest (UnityEngine.Networking). A real HTTP GET (HttpClient) runs in the
// background and isDone is polled by the coroutine; file:// URLs read the file. WWW.assetBundle gives an AssetBundle
// placeholder named after the URL's file, WWW.texture a blank Texture2D named after it.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Runs one GET as a background task, or reads the file for file: URLs, and sets done in the
    /// finally block so that polling callers see the finished results.
    /// </summary>
    internal sealed class WebFetch
    {
        static readonly HttpClient s_Client = new HttpClient();

        internal volatile bool done;
        internal string error;
        internal byte[] bytes;
        internal long responseCode;

        internal WebFetch(string url)
        {
            EngineLoop.AddPending(Task.Run(() => Get(url)));
        }

        async Task Get(string url)
        {
            try
            {
                if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                {
                    // "file:///" + an absolute path gives four slashes, which Unity reads as the local path
                    string path = "/" + Uri.UnescapeDataString(url.Substring(5)).TrimStart('/');
                    if (File.Exists(path)) { bytes = File.ReadAllBytes(path); responseCode = 200; }
                    else error = "Couldn't open file " + path;
                    return;
                }
                if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri)) throw new InvalidOperationException("Invalid URL: " + url);
                using HttpResponseMessage resp = await s_Client.GetAsync(uri).ConfigureAwait(false);
                responseCode = (long)resp.StatusCode;
                bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!resp.IsSuccessStatusCode) error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
            }
            catch (HttpRequestException e) { error = "Cannot connect to destination host (" + e.Message + ")"; }
            catch (Exception e) { error = e.Message; }
            finally { done = true; }
        }

        internal string Text => bytes == null ? "" : Encoding.UTF8.GetString(bytes);

        internal static string FileName(string url)
        {
            string u = url ?? "";
            int q = u.IndexOfAny(new[] { '?', '#' });
            if (q >= 0) u = u.Substring(0, q);
            return u.Substring(u.LastIndexOf('/') + 1);
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly string m_Url;
        readonly WebFetch m_Fetch;
        AssetBundle m_Bundle;
        Texture2D m_Texture;

        public WWW(string url)
        {
            m_Url = url;
            m_Fetch = new WebFetch(url);
        }

        public bool isDone => m_Fetch.done;
        public override bool keepWaiting => !isDone;
        public string error => isDone ? m_Fetch.error : null;
        public byte[] bytes => isDone ? m_Fetch.bytes ?? new byte[0] : new byte[0];
        public string text => isDone ? m_Fetch.Text : "";
        /// <summary>
        /// Unlike Unity, which builds the bundle from the downloaded bytes, this ignores the data
        /// and gives a placeholder bundle named after the URL's file.
        /// </summary>
        public AssetBundle assetBundle =>
            isDone && m_Fetch.error == null ? (m_Bundle ??= AssetBundle.Named(WebFetch.FileName(m_Url))) : null;
        /// <summary>
        /// Unity decodes the downloaded image data into the texture; here the texture is blank and
        /// only named after the file.
        /// </summary>
        public Texture2D texture =>
            isDone ? (m_Texture ??= new Texture2D { name = Path.GetFileNameWithoutExtension(WebFetch.FileName(m_Url)) }) : null;
        public void Dispose() { }

        public static string EscapeURL(string s) => s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+");
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal UnityWebRequest m_Request;
        public byte[] data => m_Request.isDone ? m_Request.m_Fetch.bytes : null;
        public string text => m_Request.isDone ? m_Request.m_Fetch.Text : null;
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        readonly string m_Url;
        internal WebFetch m_Fetch;

        UnityWebRequest(string url)
        {
            m_Url = url;
            downloadHandler = new DownloadHandler { m_Request = this };
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        public DownloadHandler downloadHandler { get; }
        public bool isDone => m_Fetch != null && m_Fetch.done;
        public long responseCode => isDone ? m_Fetch.responseCode : 0;
        public string error => isDone ? m_Fetch.error : null;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation();
            m_Fetch = new WebFetch(m_Url);
            EngineLoop.Poll(() => m_Fetch.done, op.Complete);
            return op;
        }

        public void Dispose() { }
    }
}
