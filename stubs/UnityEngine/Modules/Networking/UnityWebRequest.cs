// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest and its download handlers (not the real engine): real HTTP through .NET HttpClient, file:// and plain paths read from disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] m_Data;

        public byte[] data { get { return m_Data; } }

        /// <summary>
        /// The text is always decoded as UTF-8. Unity takes the charset from the response's
        /// Content-Type header and falls back to UTF-8 only when none is given.
        /// </summary>
        public string text { get { return m_Data == null ? null : System.Text.Encoding.UTF8.GetString(m_Data); } }

        internal virtual void Received(byte[] bytes) { m_Data = bytes; }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_Texture;

        public Texture2D texture
        {
            get
            {
                if (m_Texture == null && m_Data != null)
                {
                    m_Texture = new Texture2D(2, 2);
                    m_Texture.LoadImage(m_Data);
                }
                return m_Texture;
            }
        }
    }

    public sealed class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal void Finish() { isDone = true; }
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        static readonly List<UnityWebRequest> s_Pending = new List<UnityWebRequest>();
        static GameObject s_Driver;

        Task m_Task;
        CancellationTokenSource m_Cancel;
        UnityWebRequestAsyncOperation m_Op;

        public string url;
        public int timeout;
        public DownloadHandler downloadHandler;

        public string error { get; private set; }
        public long responseCode { get; private set; }
        public bool isDone { get; private set; }
        public bool isHttpError { get; private set; }

        public Uri uri { get { return new Uri(url); } }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri, downloadHandler = new DownloadHandlerBuffer() };
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // A second call returns the same operation, where Unity throws an
            // InvalidOperationException for a request that has already been sent.
            if (m_Op != null) return m_Op;
            m_Op = new UnityWebRequestAsyncOperation();
            m_Cancel = timeout > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource();
            m_Task = Task.Run(() => Run(m_Cancel.Token));
            lock (s_Pending) s_Pending.Add(this);
            if (s_Driver == null)
            {
                s_Driver = new GameObject("UnityWebRequestDriver");
                s_Driver.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(s_Driver);
                s_Driver.AddComponent<UnityWebRequestDriver>();
            }
            return m_Op;
        }

        async Task Run(CancellationToken token)
        {
            byte[] body = null;
            string err = null;
            long code = 0;
            bool httpError = false;
            try
            {
                Uri u;
                if (!Uri.TryCreate(url, UriKind.Absolute, out u) || u.IsFile)
                {
                    string path = u != null && u.IsFile ? u.LocalPath : url;
                    if (File.Exists(path)) { body = File.ReadAllBytes(path); code = 200; }
                    else err = "Cannot connect to destination host";
                }
                else
                {
                    using (var req = new HttpRequestMessage(HttpMethod.Get, u))
                    {
                        using (var resp = await s_Client.SendAsync(req, token).ConfigureAwait(false))
                        {
                            code = (long)resp.StatusCode;
                            body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                            if (code >= 400)
                            {
                                httpError = true;
                                err = "HTTP/1.1 " + code + " " + resp.ReasonPhrase;
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException) { err = "Request timeout"; }
            catch (Exception e) { err = e.InnerException != null ? e.InnerException.Message : e.Message; }
            m_Result = new Result { Body = body, Error = err, Code = code, HttpError = httpError };
        }

        sealed class Result
        {
            public byte[] Body;
            public string Error;
            public long Code;
            public bool HttpError;
        }

        volatile Result m_Result;

        // On the main thread: hands over the answer once the transfer has finished, as Unity does between frames.
        internal bool Poll()
        {
            Result r = m_Result;
            if (r == null) return false;
            responseCode = r.Code;
            error = r.Error;
            isHttpError = r.HttpError;
            if (downloadHandler != null) downloadHandler.Received(r.Body ?? new byte[0]);
            isDone = true;
            m_Op.Finish();
            return true;
        }

        internal static void PollAll()
        {
            UnityWebRequest[] pending;
            lock (s_Pending) pending = s_Pending.ToArray();
            foreach (UnityWebRequest r in pending)
                if (r.Poll()) lock (s_Pending) s_Pending.Remove(r);
        }

        public void Dispose()
        {
            lock (s_Pending) s_Pending.Remove(this);
            if (m_Cancel != null) m_Cancel.Cancel();
        }
    }

    // Hidden object whose Update hands finished transfers back to their requests.
    internal class UnityWebRequestDriver : MonoBehaviour
    {
        void Update() { UnityWebRequest.PollAll(); }
    }
}
