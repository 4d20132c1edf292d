/*
 * Holds the signed-in user's session data and the static calls that reach the account endpoints.
 * Login builds a Base64 credential and sends it with the role code and the platform code; the
 * result is returned, not stored. Update replaces the app's shared MathApp.LoginInfo with the
 * server's fresh copy and then raises the static Updated event, and UpdateLoginTime writes the
 * server time into that shared object. JsonIgnore members are never read from server JSON, so they
 * survive only where code copies them.
 */
using Math.Shared.Interface;
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Math.Shared.Model
{
    [JsonObject(MemberSerialization.OptOut)]
    public class LoginInfo
    {
        public const string ClientCode = "5";
        /// <summary>
        /// The event is static, so handlers stay attached when the LoginInfo object is replaced; it
        /// is raised only after Update installs a new object.
        /// </summary>
        public static event Action Updated;
        public string Id { get; set; }
        public string IMToken { get; set; }

        public string IMId { get; set; }

        public string Token { get; set; }

        [JsonConverter(typeof(ServerBoolConvert))]
        [JsonProperty(PropertyName = "class_stop", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsClassStop { get; set; }

        [JsonConverter(typeof(ServerBoolConvert))]
        [JsonProperty(PropertyName = "school_stop", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsSchoolStop { get; set; }

        [JsonConverter(typeof(ServerBoolConvert))]
        [JsonProperty(PropertyName = "actived", NullValueHandling = NullValueHandling.Ignore)]
        public bool Actived { get; set; }

        /// <summary>
        /// Static and ignored by JSON, so replacing the LoginInfo object in Update does not reset
        /// the role.
        /// </summary>
        [JsonIgnore]
        public static RoleType RoleType { get; set; } = RoleType.Student;

        [JsonIgnore]
        public string Account { get; set; }

        [JsonIgnore]
        public string Password { get; set; }

        [JsonIgnore]
        public string Salt { get; set; }

        [JsonIgnore]
        public int LastLoginTime { get; set; }

        public static Task<RequestResult> DoLoginAsync(string userName, string password, bool init = false)
        {
            if (init)
            {
                RestService.Init();
            }
            // Credentials are joined with ':' and Base64-encoded from UTF-8, the HTTP Basic form:
            // user "a" with password "b" gives "a:b" and then "YTpi".
            string base64Str = Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
            var dic = new Dictionary<string, string>
            {
                {
                    "role", ClientCode
                },
                {
                    "platform", CommonConstant.GetRuntimePlatformCode()
                }
            };
            return RestService.SendRequest(dic, "account", "maindologin", authorization: base64Str);
        }

        /// <summary>
        /// Blocking version of DoLoginAsync: it sends the same request and waits on Result.
        /// </summary>
        public static RequestResult DoLogin(string userName, string password, bool init = false)
        {
            if (init)
            {
                RestService.Init();
            }
            string base64Str = Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
            var dic = new Dictionary<string, string>
            {
                {
                    "role", ClientCode
                },
                {
                    "platform", CommonConstant.GetRuntimePlatformCode()
                }
            };
            return RestService.SendRequest(dic, "account", "maindologin", authorization: base64Str).Result;
        }

        public static Task<RequestResult> PickOneAsync()
        {
            return RestService.SendRequest(null, "enterance", "pick_one");
        }

        public static RequestResult PickOne()
        {
            return RestService.SendRequest(null, "enterance", "pick_one").Result;
        }

        public static async void Update()
        {
            var result = await RestService.SendRequest(new Dictionary<string, string>() { { "platform", CommonConstant.GetRuntimePlatformCode() } }, "common", "refresh");
            if (result.Code == RequestResultCode.Success)
            {
                // Account is JsonIgnore and absent from the reply, so it is saved and copied onto
                // the new object; Password, Salt and LastLoginTime on the new object start at
                // their defaults.
                var account = MathApp.LoginInfo.Account;
                MathApp.LoginInfo = JsonConvert.DeserializeObject<LoginInfo>(result.Data.ToString());
                MathApp.LoginInfo.Account = account;
                Updated?.Invoke();

            }
        }


        public static async void MainLogout()
        {
            await RestService.SendRequest(null, "account", "mainlogout");
            // 不管结果如何，客户端都不予理睬
        }

        /// <summary>
        /// 更新登陆时间，表示客户端还在
        /// </summary>
        public static async void UpdateLoginTime()
        {
            var result = await RestService.SendRequest(null, "account", "time");
            if (result.Code == RequestResultCode.Success)
            {
                // The reply's Data text must parse as an int; anything else makes int.Parse throw
                // inside this async void method.
                MathApp.LoginInfo.LastLoginTime = int.Parse(result.Data.ToString());
            }
        }
    }

}
