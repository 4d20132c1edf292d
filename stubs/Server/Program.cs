// Stand-in for the app's REST backend, which can't be had: answers mobile.php?m=rest&c=..&a=.. as the app's
// RestService sends it (URL-encoded form body, cookie session, reply {"Code":..,"Data":..}), serves the
// agreement/privacy pages, the video page and the answer pictures (/images/<name>). State lives in State.cs.
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Server;

public static class Program
{
    static readonly JsonSerializerOptions Json = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static void Main(string[] args) => Build(args).Run();

    /// <summary>Builds the server without starting it; binds to --urls, else http://127.0.0.1:5080.
    /// Its State is app.Services.GetRequiredService&lt;State&gt;().</summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] == null)
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var state = new State(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        builder.Services.AddSingleton(state);
        var app = builder.Build();

        app.Map("/mobile.php", (HttpContext http, State s) => Handle(http, s));
        app.MapGet("/agreement.html", () => Page("用户协议", "使用本应用即表示您同意遵守本协议：请妥善保管账号和密码，不得将账号转借他人。"));
        app.MapGet("/privacy.html", () => Page("隐私政策", "我们仅收集登录和作业所需的信息（手机号、姓名、答题记录），不会向第三方提供。"));
        app.MapGet("/images/{name}", (string name) =>
            state.Images.TryGetValue(name, out var png) ? Results.Bytes(png, "image/png") : Results.NotFound());
        // Test-only: payment is never real, so only a test can mark an order paid.
        app.MapPost("/test/pay", (string order) => { lock (state) return state.MarkPaid(order) ? Results.Ok() : Results.NotFound(); });
        app.MapGet("/test/sms", (string account) => { lock (state) return state.SmsCodes.TryGetValue(account, out var c) ? Results.Text(c) : Results.NotFound(); });
        app.MapPost("/test/expire", () => { lock (state) state.Sessions.Clear(); });
        return app;
    }

    static async Task<IResult> Handle(HttpContext http, State state)
    {
        // The app URL-encodes its fields: ASP.NET Core's query and form readers decode them.
        var p = http.Request.Query.ToDictionary(kv => kv.Key, kv => kv.Value.ToString());
        var ca = p.GetValueOrDefault("c") + "/" + p.GetValueOrDefault("a");
        if (http.Request.HasFormContentType)
            foreach (var kv in await http.Request.ReadFormAsync())
                p[kv.Key] = kv.Value.ToString();
        p.Remove("m"); p.Remove("c"); p.Remove("a");
        var baseUrl = $"{http.Request.Scheme}://{http.Request.Host}/";
        if (ca is "web/play_video" or "web/play_video_ios")
            return Page("视频讲解", "正在播放视频 " + p.GetValueOrDefault("vid"));
        (int Code, object Data) r;
        try
        {
            lock (state) r = state.Call(ca, p, http, baseUrl);
        }
        catch (Exception e) when (e is FormatException or JsonException or InvalidOperationException or NullReferenceException or KeyNotFoundException)
        {
            Console.WriteLine($"{ca}: {e.Message}");
            r = (414, "参数错误");
        }
        return Results.Text(JsonSerializer.Serialize(new { r.Code, r.Data }, Json), "application/json; charset=utf-8");
    }

    static IResult Page(string title, string text) => Results.Content(
        $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head><body><h1>{title}</h1><p>{System.Net.WebUtility.HtmlEncode(text)}</p></body></html>",
        "text/html; charset=utf-8");
}
