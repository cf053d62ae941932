// Stand-in for Unity's WWW: a real HTTP GET through .NET's HttpClient, run on a task; a coroutine yielding it resumes when it is done.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IWait
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        // Host setting: when set (e.g. "http://127.0.0.1:8123"), it replaces the scheme, host and port of every URL.
        public static string ServerOverride;

        readonly Task<(string text, string error)> request;

        public WWW(string url)
        {
            request = Task.Run(() => Get(url));
        }

        bool IWait.Done { get { return request.IsCompleted; } }

        public string text { get { return request.Result.text; } }
        public string error { get { return request.Result.error; } }

        static async Task<(string, string)> Get(string url)
        {
            try
            {
                // No run calls an outside host: a URL that no setting points at this machine fails as an unreachable server.
                if (string.IsNullOrEmpty(ServerOverride)) return ("", "Cannot resolve destination host");
                url = ServerOverride.TrimEnd('/') + new Uri(url).PathAndQuery;
                using (HttpResponseMessage response = await client.GetAsync(url))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
                }
            }
            catch (Exception e)
            {
                return ("", e.Message);
            }
        }
    }
}
