/*
 * Sends requests to the app's REST endpoint on the configured server domain and returns the
 * outcome as a RequestResult, a code plus data. Init must run first: it builds the one shared
 * HttpClient, whose handler uses the static cookie container, so cookies persist across calls.
 * SendRequest encodes parameters into a query string (GET) or a form body (POST), and on certain
 * socket failures it can switch domain and retry. PostForm sends multipart form data that can
 * include files. Both run on the thread pool, block on the HTTP calls inside, and turn a
 * login-state error into a relogin prompt.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net;
using Xamarin.Forms;
using Math.Shared.Service;
using Math.Shared.Model;
using System.Net.Http.Headers;
using System.Text;
using System.Net.Sockets;
using Plugin.Connectivity;

namespace Math.Shared
{
    /// <summary>
    /// Envelope deserialized from the server's JSON. It is also built locally for offline and
    /// failure cases, where Data carries a message string.
    /// </summary>
    [JsonObject]
    public class RequestResult
    {
        [JsonProperty]
        public RequestResultCode Code { get; set; }
        [JsonProperty]
        /// <summary>
        /// 若请求成功且指定接口没有返回数据，返回null；
        /// 若请求成功且指定接口有返回数据，返回JObject对象
        /// 若请求不成功，返回Msg，为字符类型。
        /// </summary>
        public Object Data { get; set; }
    }

    public class RestService
    {
        /// <summary>
        /// Null until Init runs; a send then throws inside the try and comes back as ErrorServer,
        /// with no retry because that exception has no socket inner exception.
        /// </summary>
        private static HttpClient httpClient;
        private static HttpClientHandler httpHandler;
        private static CookieContainer cookieContainer;
        public static void Init()
        {
            cookieContainer = new CookieContainer();
            httpHandler = new HttpClientHandler()
            {
                CookieContainer = cookieContainer
            };
            httpClient = new HttpClient(httpHandler);
        }

        /// <summary>
        /// Init always creates a new container, so one obtained here before Init is not the one the
        /// client sends with.
        /// </summary>
        public static CookieContainer GetCookie()
        {
            if (cookieContainer == null)
            {
                cookieContainer = new CookieContainer();
            }
            return cookieContainer;
        }

        /// <summary>
        /// Passing null for resetDomainWhenFail turns off the domain retry; otherwise its value is
        /// handed to CommonConstant.GetAvailableDomain, and every retry passes true.
        /// </summary>
        public static Task<RequestResult> SendRequest(Dictionary<string, string> parameters, string controller, string action, bool get = false, string authorization = null, bool? resetDomainWhenFail = true)
        {
            return Task.Run(() =>
            {
                // Returns the Offline result before any request is built.
                if (!CrossConnectivity.Current.IsConnected)
                {
                    return new RequestResult { Code = RequestResultCode.Offline, Data = "当前没有网络连接" };
                }

                // The fields always start with the version, "&appv=20", and the leading ampersand
                // lets the GET branch append them straight after the action; parameters {id: "5"}
                // give "&appv=20&id=5".
                var bodyBuilder = new StringBuilder(string.Format("&appv={0}", 20d));
                if (parameters != null)
                {
                    foreach (var param in parameters)
                    {
                        // Keys and values are URL encoded (a null value is sent empty), so an
                        // ampersand, equals sign, plus sign or space stays part of its value.
                        bodyBuilder.AppendFormat("&{0}={1}", Uri.EscapeDataString(param.Key), Uri.EscapeDataString(param.Value ?? string.Empty));
                    }
                }
                var msg = new HttpRequestMessage();
                if (!string.IsNullOrEmpty(authorization))
                {
                    // The value is sent as given, so the caller must supply the already-encoded
                    // Basic credential.
                    msg.Headers.Authorization = new AuthenticationHeaderValue("Basic", authorization);
                }
                if (get)
                {
                    // Controller "user", action "info" and the fields above give
                    // "{domain}mobile.php?m=rest&c=user&a=info&appv=20&id=5"; controller and
                    // action are not escaped.
                    msg.RequestUri = new Uri(string.Format("{0}mobile.php?m=rest&c={1}&a={2}{3}", CommonConstant.URL_SERVER_DOMAIN, controller, action, bodyBuilder.ToString()));
                    msg.Method = HttpMethod.Get;
                    msg.Content = null;
                }
                else
                {
                    // POST keeps the same route in the query and moves the field string into the
                    // body.
                    msg.RequestUri = new Uri(string.Format("{0}mobile.php?m=rest&c={1}&a={2}{3}", CommonConstant.URL_SERVER_DOMAIN, controller, action, string.Empty));
                    msg.Method = HttpMethod.Post;
                    msg.Content = new StringContent(bodyBuilder.ToString());
                    msg.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                }
                try
                {
                    // Blocking is fine here because it runs inside Task.Run; transport failures
                    // throw and land in the catch.
                    var ret = httpClient.SendAsync(msg).GetAwaiter().GetResult();
                    // A non-success status throws and is reported as ErrorServer.
                    ret.EnsureSuccessStatusCode();
                    var responseBody = JsonConvert.DeserializeObject<RequestResult>(ret.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                    // The message replaces the server's Data and the app is asked to relogin, but
                    // the result is still returned to the caller.
                    if (responseBody.Code == RequestResultCode.ErrorLoginState)
                    {
                        responseBody.Data = "登录状态异常";
                        (Application.Current as MathApp).Relogin("请重新登录", false);
                    }
                    else if (responseBody.Code == RequestResultCode.ErrorVersion)
                    {
                        responseBody.Data = "当前版本太低，需要更新后才能正常使用";
                    }
                    return responseBody;
                }
                catch (Exception ex)
                {
                    // Only a SocketException wrapped as the inner exception can trigger a retry.
                    // For the listed codes, when GetAvailableDomain returns true, the whole
                    // request is rebuilt and resent, and its result is returned.
                    if(resetDomainWhenFail != null && ex.InnerException is SocketException exception)
                    {
                        switch (exception.SocketErrorCode)
                        {
                            case SocketError.NetworkUnreachable:
                            case SocketError.ConnectionReset:
                            case SocketError.ConnectionRefused:
                            case SocketError.HostUnreachable:
                            case SocketError.HostNotFound:
                                if(CommonConstant.GetAvailableDomain(resetDomainWhenFail.Value))
                                {
                                    return SendRequest(parameters, controller, action, get, authorization, true).GetAwaiter().GetResult();
                                }
                                break;
                        }
                    }
                    // Reached for any other exception, or when no other domain is available.
                    return new RequestResult { Code = RequestResultCode.ErrorServer, Data = "连接服务器时发生异常" };
                }
            });
        }

        /// <summary>
        /// Multipart version of SendRequest, with no GET option, authorization header or domain
        /// retry; it handles the login-state code but sets no message for a version error.
        /// </summary>
        public static Task<RequestResult> PostForm(List<HttpFormItem> formItems, string controller, string action, string refererUrl = null)
        {
            return Task.Run(() =>
            {
                if (!CrossConnectivity.Current.IsConnected)
                {
                    return new RequestResult { Code = RequestResultCode.Offline, Data = "当前没有网络连接" };
                }
                try
                {
                    // The boundary is four dashes followed by the current tick count in hex.
                    var boundary = "----" + DateTime.Now.Ticks.ToString("x");
                    var content = new MultipartFormDataContent(boundary);
                    foreach (HttpFormItem item in formItems)
                    {
                        if (item.IsFile)
                        {
                            var f = new StreamContent(item.FileContent);
                            // A file part carries the form field name and the file name in its
                            // Content-Disposition header.
                            f.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                            {
                                Name = item.Key,
                                FileName = item.FileName
                            };
                            content.Add(f);
                        }
                        else
                        {
                            // A null Value makes StringContent throw, which is reported as
                            // ErrorServer.
                            content.Add(new StringContent(item.Value), item.Key);
                        }
                    }
                    // The version field is always added last, as "20".
                    content.Add(new StringContent(20d.ToString()), "appv");

                    var requestUri = new Uri(string.Format("{0}mobile.php?m=rest&c={1}&a={2}{3}", CommonConstant.URL_SERVER_DOMAIN, controller, action, string.Empty));

                    var ret = httpClient.PostAsync(requestUri, content).Result;
                    ret.EnsureSuccessStatusCode();
                    var responseBody = JsonConvert.DeserializeObject<RequestResult>(ret.Content.ReadAsStringAsync().Result);
                    if (responseBody.Code == RequestResultCode.ErrorLoginState)
                    {
                        responseBody.Data = "登录状态异常";
                        (Application.Current as MathApp).Relogin("请重新登录", false);
                    }
                    return responseBody;
                }
                catch (Exception)
                {
                    return new RequestResult { Code = RequestResultCode.ErrorServer, Data = "连接服务器时发生异常" };
                }
            });
        }
    }
}
