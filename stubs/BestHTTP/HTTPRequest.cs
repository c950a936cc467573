// Stand-in for BestHTTP (not the real library): an HTTP request, sent with .NET's HttpClient.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace BestHTTP
{
    public enum HTTPMethods
    {
        Get,
        Head,
        Post,
        Put,
        Delete,
        Patch
    }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPRequest
    {
        static readonly HttpClient client = new HttpClient();

        public HTTPRequest(Uri uri) : this(uri, HTTPMethods.Get, null) { }

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) : this(uri, HTTPMethods.Get, callback) { }

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            MethodType = methodType;
            Callback = callback;
        }

        public Uri Uri { get; set; }
        public HTTPMethods MethodType { get; set; }
        public byte[] RawData { get; set; }
        public OnRequestFinishedDelegate Callback { get; set; }
        public HTTPResponse Response { get; private set; }
        public Exception Exception { get; private set; }
        public Dictionary<string, List<string>> Headers { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Sends the request; the callback runs when the answer (or the failure) is in.</summary>
        public HTTPRequest Send()
        {
            var msg = new HttpRequestMessage(new HttpMethod(MethodType.ToString().ToUpperInvariant()), Uri);
            if (RawData != null)
                msg.Content = new ByteArrayContent(RawData);
            foreach (var h in Headers)
            {
                if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value) && msg.Content != null)
                    msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            // In this stub the callback runs on a thread-pool thread when the task ends. BestHTTP
            // instead calls it from its manager's update on Unity's main thread.
            client.SendAsync(msg).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    Exception = t.Exception.GetBaseException();
                else
                    Response = new HTTPResponse((int)t.Result.StatusCode, t.Result.Content.ReadAsByteArrayAsync().Result);
                if (Callback != null)
                    Callback(this, Response);
            });
            return this;
        }
    }

    public class HTTPResponse
    {
        public HTTPResponse(int statusCode, byte[] data)
        {
            StatusCode = statusCode;
            Data = data;
        }

        public int StatusCode { get; private set; }
        public byte[] Data { get; private set; }
        /// <summary>
        /// Only 200 to 299 count as success in this stub, while BestHTTP also counts status 304.
        /// </summary>
        public bool IsSuccess { get { return StatusCode >= 200 && StatusCode < 300; } }
    }
}
