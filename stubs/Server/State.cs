// Stand-in for the app's REST backend data and logic: accounts, sessions, SMS codes, cards, goods and orders,
// scan codes with their answers, first submissions and notices, in memory, seeded from seed.json.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server;

public class State
{
    public class Student
    {
        public string Id, Username, Password, Name, HeadUrl, Post, ClassId = "0", ClassName, IdNumber, IMId, IMToken;
        public int Points, Hintable;
        public bool Actived, ClassStop, SchoolStop;
        public List<JsonObject> Functions = new();
    }
    public class Card { public string Id, Password; public bool Used; }
    public class Session { public Student Student; public long LoginTime; }
    public class Order { public string Id, Platform; public Student Student; public JsonObject Goods; public bool Paid, Failed, Granted; }
    record Seed(List<Student> Students, List<Card> Cards, JsonArray Goods, JsonArray Notices, JsonObject Courses, JsonObject Codes,
        Dictionary<string, string> Images);

    static readonly JsonNodeOptions AnyCase = new() { PropertyNameCaseInsensitive = true };
    public readonly List<Student> Students;
    public readonly List<Card> Cards;
    public readonly JsonArray Goods, Notices;
    public readonly JsonObject Courses, Codes;
    public readonly Dictionary<string, byte[]> Images;
    public readonly Dictionary<string, Session> Sessions = new();    // PHPSESSID -> session
    public readonly Dictionary<string, string> SmsCodes = new();     // account -> last code sent
    public readonly Dictionary<string, Order> Orders = new();
    public readonly List<Dictionary<string, string>> Exceptions = new();     // account/exception reports
    public readonly List<Dictionary<string, string>> AnalysisViews = new();  // confirm_check_analysis calls
    readonly HashSet<string> verified = new();                        // accounts whose SMS code was checked
    readonly Dictionary<string, JsonNode> firstAnswers = new();       // "<student>/<item>" -> first graded answer
    int orderSeq;

    public State(string seedJson)
    {
        var s = JsonSerializer.Deserialize<Seed>(seedJson, new JsonSerializerOptions { IncludeFields = true });
        (Students, Cards, Goods, Notices, Courses, Codes) = (s.Students, s.Cards, s.Goods, s.Notices, s.Courses, s.Codes);
        Images = s.Images.ToDictionary(x => x.Key, x => Convert.FromBase64String(x.Value));
    }

    static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    static string Str(JsonNode n) => n?.ToString() ?? "";
    static string Norm(string s) => string.Concat(s.Where(c => !char.IsWhiteSpace(c)));
    static JsonNode WithBase(JsonNode n, string baseUrl) => JsonNode.Parse(n.ToJsonString().Replace("{base}", baseUrl));

    // Base64 fields travel unencoded, so a '+' may arrive as ' '. A JSON-quoted string is unwrapped.
    static string B64(string v)
    {
        var t = Encoding.UTF8.GetString(Convert.FromBase64String(v.Replace(' ', '+')));
        return t.StartsWith('"') ? JsonSerializer.Deserialize<string>(t) : t;
    }

    Student Find(string account) => Students.FirstOrDefault(x => x.Username == account);
    IEnumerable<JsonNode> Items => Codes.SelectMany(c => c.Value["data"].AsArray());
    JsonNode Item(string id) => Items.FirstOrDefault(x => Str(x["id"]) == id);

    public bool MarkPaid(string order)
    {
        if (!Orders.TryGetValue(order ?? "", out var o)) return false;
        o.Paid = true;
        return true;
    }

    public DateTime LastCall;  // when the app last called, so a run can wait until it is quiet

    public (int, object) Call(string ca, Dictionary<string, string> p, HttpContext http, string baseUrl)
    {
        LastCall = DateTime.UtcNow;
        string P(string k) => p.GetValueOrDefault(k) ?? "";
        http.Request.Cookies.TryGetValue("PHPSESSID", out var sid);
        var ses = sid != null ? Sessions.GetValueOrDefault(sid) : null;
        switch (ca)
        {
            case "account/maindologin":
            {
                var auth = http.Request.Headers.Authorization.ToString();
                var pair = auth.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(auth[6..].Trim())) : "";
                var i = pair.IndexOf(':');
                var st = i < 0 ? null : Find(pair[..i]);
                if (st == null || st.Password != pair[(i + 1)..]) return (401, "用户名或密码错误");
                sid = Guid.NewGuid().ToString("N");
                Sessions[sid] = new Session { Student = st, LoginTime = Now };
                http.Response.Cookies.Append("PHPSESSID", sid, new CookieOptions { Path = "/", HttpOnly = true });
                return (200, "");
            }
            case "account/get_head":
            {
                var st = Find(P("account"));
                if (st == null) return (404, "该手机号未注册");
                return (200, string.IsNullOrEmpty(st.HeadUrl) ? "" : Convert.ToBase64String(Encoding.UTF8.GetBytes(st.HeadUrl)));
            }
            case "account/check_register":
                return Find(P("account")) == null ? (200, "该手机号未注册") : (414, "该手机号已注册");
            case "account/send_msg":
            {
                var code = Random.Shared.Next(100000, 1000000).ToString();
                SmsCodes[P("account")] = code;
                Console.WriteLine($"SMS to {P("account")}: {code}");
                return (200, "验证码已发送");
            }
            case "account/check_msg":
                if (P("code") == "" || SmsCodes.GetValueOrDefault(P("account")) != P("code")) return (414, "验证码错误");
                verified.Add(P("account"));
                return (200, "");
            case "account/add_student":
                if (!verified.Contains(P("account"))) return (414, "请先验证手机号");
                if (Find(P("account")) != null) return (414, "该手机号已注册");
                if (P("name") == "" || P("password") == "") return (414, "姓名和密码不能为空");
                Students.Add(new Student
                {
                    Id = (Students.Select(x => int.Parse(x.Id)).DefaultIfEmpty(1000).Max() + 1).ToString(),
                    Username = P("account"), Password = P("password"), Name = P("name"), Hintable = 1,
                    IMId = "stu" + P("account"), IMToken = Guid.NewGuid().ToString("N")
                });
                verified.Remove(P("account"));
                return (200, "");
            case "account/reset_password":
            {
                var st = Find(P("account"));
                if (st == null) return (404, "该手机号未注册");
                if (!verified.Contains(P("account"))) return (414, "请先验证手机号");
                if (P("password") == "") return (414, "密码不能为空");
                st.Password = P("password");
                verified.Remove(P("account"));
                return (200, "");
            }
            case "account/exception":
                Exceptions.Add(new Dictionary<string, string>(p));
                Console.WriteLine("Crash report: " + string.Join(", ", p.Select(x => $"{x.Key}={x.Value}")));
                return (200, "");
        }
        if (ses == null) return (-100, "登录状态异常");
        var me = ses.Student;
        switch (ca)
        {
            case "enterance/pick_one":
            case "common/refresh":
                return (200, new { me.Id, me.IMToken, me.IMId, Token = sid, class_stop = me.ClassStop ? 1 : 0, school_stop = me.SchoolStop ? 1 : 0, actived = me.Actived ? 1 : 0 });
            case "account/mainlogout":
            case "common/logout":
                Sessions.Remove(sid);
                return (200, "");
            case "account/time":
                return (200, ses.LoginTime);
            case "homework/get_course":
                return (200, Courses);
            case "homework/course_name":
            {
                var c = Courses["course"].AsArray().FirstOrDefault(x => Str(x["id"]) == P("cid"));
                return c == null ? (404, "课程不存在") : (200, Str(c["course_name"]));
            }
            case "student/info":
                if (P("ope") == "0")
                    return (200, new { me.Id, me.Username, head_url = me.HeadUrl, me.Name, me.Points, me.Post, class_id = me.ClassId, class_name = me.ClassName, me.Hintable, id_number = me.IdNumber });
                if (P("ope") != "1") return (414, "参数错误");
                if (P("name").Trim() == "") return (414, "姓名不能为空");
                me.Name = P("name").Trim();
                return (200, "");
            case "student/recharge":
            {
                var card = Cards.FirstOrDefault(x => x.Id == P("cid").Trim() && x.Password == P("cpw").Trim());
                if (card == null) return (414, "卡号或密码错误");
                if (card.Used) return (414, "该卡已被使用");
                card.Used = me.Actived = true;
                return (200, "1");
            }
            case "student/granted_func":
                return (200, new JsonArray(me.Functions.Select(x => x.DeepClone()).ToArray()));
            case "purchase/goods_list":
                return (200, Goods);
            case "purchase/alipay_order":
            case "purchase/wxpay_order":
            {
                var g = Goods.FirstOrDefault(x => Str(x["code"]) == P("id"))?.AsObject();
                if (g == null) return (404, "商品不存在");
                var f = me.Functions.FirstOrDefault(x => Str(x["id"]) == Str(g["id"]));
                if (f != null && (long)f["term_time"] > Now && P("force") != "1")
                    return (801, $"您已订阅{g["name"]}，有效期至{DateTimeOffset.FromUnixTimeSeconds((long)f["term_time"]).ToLocalTime():yyyy年MM月dd日}，是否继续订阅？");
                var o = new Order { Id = $"{Now}{++orderSeq:D4}", Student = me, Goods = g, Platform = ca == "purchase/alipay_order" ? "A" : "W" };
                Orders[o.Id] = o;
                if (o.Platform == "A")
                    return (200, new { order = o.Id, data = $"out_trade_no={o.Id}&total_amount={g["price"]}&subject={g["name"]}" });
                string nonce = Guid.NewGuid().ToString("N"), time = Now.ToString();
                var sign = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes($"{o.Id}{nonce}{time}")));
                var wx = JsonSerializer.Serialize(new { AppId = "wxapp", PartnerId = "10000001", PrepayId = o.Id, NonceStr = nonce, Timestamp = time, Package = "Sign=WXPay", Sign = sign });
                return (200, new { order = o.Id, return_data = Convert.ToBase64String(Encoding.UTF8.GetBytes(wx)) });
            }
            case "purchase/alipay_verify":
            case "purchase/wxpay_verify":
            {
                var o = Orders.GetValueOrDefault(P("receipt"));
                if (o == null || o.Student != me) return (404, "订单不存在");
                if (o.Failed) return (414, "订单已关闭");
                if (!o.Paid) return (414, "订单未支付");
                if (!o.Granted)
                {
                    var f = me.Functions.FirstOrDefault(x => Str(x["id"]) == Str(o.Goods["id"]));
                    if (f == null) me.Functions.Add(f = new JsonObject { ["id"] = (int)o.Goods["id"], ["name"] = Str(o.Goods["name"]), ["term_time"] = 0L, ["enabled"] = 1 });
                    f["term_time"] = System.Math.Max(Now, (long)f["term_time"]) + 86400L * (int)o.Goods["valid_time"];
                    o.Granted = true;
                }
                return (200, "支付成功");
            }
            case "purchase/fail_order":
            {
                var o = Orders.GetValueOrDefault(P("order"));
                if (o == null || o.Student != me) return (404, "订单不存在");
                if (!o.Paid) o.Failed = true;
                return (200, "");
            }
            case "common/set_head":
                if (P("head") == "") return (414, "头像地址为空");
                me.HeadUrl = P("head");
                return (200, "");
            case "common/modify_password":
                if (P("old") != me.Password) return (414, "原密码不正确");
                if (P("new") == "") return (414, "新密码不能为空");
                me.Password = P("new");
                return (200, "");
            case "common/delete_account":
                Students.Remove(me);
                foreach (var k in Sessions.Where(x => x.Value.Student == me).Select(x => x.Key).ToList()) Sessions.Remove(k);
                return (200, "");
            case "common/message":
            {
                var n = Notices.FirstOrDefault(x => Str(x["id"]) == P("id"));
                return n == null ? (404, "消息不存在或已过期") : (200, new JsonArray(WithBase(n, baseUrl)));
            }
            case "qrcode/scan_qrcode":
            {
                var c = Codes[B64(P("qrcodestring"))];
                return c == null ? (404, "无法识别的二维码") : (200, WithBase(c, baseUrl));
            }
            case "qrcode/submit_answer2":
                return Grade(me, JsonNode.Parse(B64(P("answer")), AnyCase).AsArray());
            case "qrcode/get_first_answer":
            {
                var c = Codes[B64(P("qrcodestring"))];
                if (c == null) return (404, "无法识别的二维码");
                var mine = c["data"].AsArray().Select(x => firstAnswers.GetValueOrDefault(me.Id + "/" + Str(x["id"]))).Where(x => x != null);
                return (200, new JsonArray(mine.Select(x => x.DeepClone()).ToArray()).ToJsonString());
            }
            case "qrcode/confirm_check_analysis":
            {
                var id = B64(P("qrcodestring"));
                if (Item(id) == null) return (404, "题目不存在");
                AnalysisViews.Add(new() { ["student"] = me.Id, ["id"] = id, ["is_pic"] = P("is_pic"), ["duration"] = P("duration") });
                return (200, "");
            }
        }
        return (404, "未知接口：" + ca);
    }

    // Marks each submitted blank against the stored answer (by code, title Id + GroupId and position) and keeps
    // the student's first submission of each code.
    (int, object) Grade(Student me, JsonArray codes)
    {
        foreach (var code in codes)
        {
            var item = Item(Str(code["Code"]));
            if (item == null) return (404, "题目不存在");
            var titles = item["answer"] as JsonArray ?? new JsonArray();
            foreach (var ta in code["TitleAnswers"].AsArray())
            {
                var t = titles.FirstOrDefault(x => Str(x["Id"]) == Str(ta["Id"]) && (Str(ta["GroupId"]) == "" || Str(x["GroupId"]) == Str(ta["GroupId"])));
                if (t == null) return (404, "题目不存在");
                var blanks = t["Blanks"].AsArray();
                var answers = ta["BlankAnswers"]?.AsArray() ?? new JsonArray();
                for (var i = 0; i < answers.Count; i++)
                    answers[i]["Result"] = i < blanks.Count && !(bool)blanks[i]["Editable"] ? null
                        : i < blanks.Count && Norm(Str(answers[i]["Answer"])) == Norm(Str(blanks[i]["Content"]));
            }
            firstAnswers.TryAdd(me.Id + "/" + Str(code["Code"]), code.DeepClone());
        }
        return (200, codes.ToJsonString());
    }
}
