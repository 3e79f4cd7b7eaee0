/*
 * Sends bearer-token JSON requests to a URL and blocks until the reply arrives, returning the
 * deserialized body together with the HTTP status. Both methods follow the same path: create a
 * client for the call, set process-wide TLS options, attach the token, wait on the async call,
 * then deserialize the body only when the status is 200 OK.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

using Newtonsoft.Json;

namespace galrovex
{
    public static class HttpClientTools
    {
        public static (R json, HttpStatusCode status) HttpClientPost<T, R>(string Token, T Payload, string Url)
        {
            using (HttpClient client = new HttpClient())
            {
                //Important to support TLS 1.2
                ServicePointManager.Expect100Continue = true;
                // ServicePointManager settings apply to the whole process, so every call resets
                // them for all other connections in the application as well.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Token);

                var content = new StringContent(JsonConvert.SerializeObject(Payload), Encoding.UTF8, "application/json");
                // Reading .Result blocks the calling thread until the response is available; the
                // using block disposes the response before the tuple reaches the caller.
                using (var result = client.PostAsync(Url, content).Result)
                {
                    var responseContent = result.Content;
                    // The json value stays default(R), which is null for reference types, for any
                    // status other than 200, including other 2xx codes such as 201, so callers
                    // must check status before using json.
                    R output = default(R);
                    if (result.StatusCode == HttpStatusCode.OK)
                    {
                        output = JsonConvert.DeserializeObject<R>(responseContent.ReadAsStringAsync().Result);
                    }
                    return (output, result.StatusCode);
                }
            }
        }

        public static (R json, HttpStatusCode status) HttpClientGet<R>(string Token, string Url)
        {
            using (HttpClient client = new HttpClient())
            {
                //Important to support TLS 1.2
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Token);

                using (var result = client.GetAsync(Url).Result)
                {
                    var responseContent = result.Content;
                    R output = default(R);
                    if (result.StatusCode == HttpStatusCode.OK)
                    {
                        output = JsonConvert.DeserializeObject<R>(responseContent.ReadAsStringAsync().Result);
                    }
                    return (output, result.StatusCode);
                }
            }
        }

    }
}
