// Stands in for the Unity engine: WWW and WWWForm, doing real HTTP. The setting WWW_BASE (default
// http://127.0.0.1:5055, this machine) replaces scheme, host and port of every request URL.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

        internal List<KeyValuePair<string, string>> fields { get { return m_Fields; } }
    }

    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        readonly Task m_Task;
        volatile bool m_Done;
        string m_Error;
        byte[] m_Bytes = new byte[0];

        // GET.
        public WWW(string url) : this(url, (WWWForm)null) { }

        // POST of the form, urlencoded (as Unity sends a form without files); a null form means GET.
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Uri target = Redirect(url);
            HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, target);
            if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
            m_Task = Task.Run(() => Send(request));
        }

        public string url { get; private set; }
        public bool isDone { get { return m_Done; } }
        // null on success; "404 Not Found" for an HTTP error status; a message when no answer came.
        public string error { get { return m_Error; } }
        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }

        // The stand-in waits here for the answer (game time does not run meanwhile), so a coroutine that
        // yields a WWW resumes on the next frame with the request complete.
        public override bool keepWaiting
        {
            get
            {
                if (!m_Done) m_Task.Wait();
                return !m_Done;
            }
        }

        static Uri Redirect(string url)
        {
            Uri u = new Uri(url);
            string b = Environment.GetEnvironmentVariable("WWW_BASE");
            if (string.IsNullOrEmpty(b)) b = "http://127.0.0.1:5055";
            Uri baseUri = new Uri(b);
            return new UriBuilder(u) { Scheme = baseUri.Scheme, Host = baseUri.Host, Port = baseUri.Port }.Uri;
        }

        async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await s_Client.SendAsync(request).ConfigureAwait(false))
                {
                    m_Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                        m_Error = (int)response.StatusCode + " " + (string.IsNullOrEmpty(response.ReasonPhrase) ? response.StatusCode.ToString() : response.ReasonPhrase);
                }
            }
            catch (TaskCanceledException)
            {
                m_Error = "Request timeout";
            }
            catch (Exception)
            {
                m_Error = "Cannot connect to destination host";
            }
            finally
            {
                request.Dispose();
                m_Done = true;
            }
        }
    }
}
