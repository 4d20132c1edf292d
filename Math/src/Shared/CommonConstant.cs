using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Math.Shared
{
    public static class CommonConstant
    {
        /// <summary>
        /// Server base address, ending in "/". Set from MATH_SERVER_DOMAIN.
        /// </summary>
        public static string URL_SERVER_DOMAIN = Environment.GetEnvironmentVariable("MATH_SERVER_DOMAIN") ?? "http://127.0.0.1:5080/";

        public static string URL_USER_AGREEMENT => URL_SERVER_DOMAIN + "agreement.html";

        public static string URL_PRIVACY_POLICY => URL_SERVER_DOMAIN + "privacy.html";

        /// <summary>
        /// There is only the one configured domain, so there is never another to switch to and
        /// RestService stops retrying.
        /// </summary>
        public static bool GetAvailableDomain(bool resetDomain) => false;

        public static string GetRuntimePlatformCode() => Device.RuntimePlatform == Device.iOS ? "I" : "A";

        public static bool CheckMobilephone(string mobile) => Regex.IsMatch(mobile ?? "", @"^1\d{10}$");

        /// <summary>
        /// 2-15 Chinese characters, letters or digits.
        /// </summary>
        public static bool CheckName(string name) => Regex.IsMatch(name ?? "", @"^[\u4e00-\u9fa5A-Za-z0-9]{2,15}$");

        /// <summary>
        /// 6-20 letters or digits.
        /// </summary>
        public static bool CheckPasswordFormat(string password) => Regex.IsMatch(password ?? "", @"^[A-Za-z0-9]{6,20}$");

        public static string EncodeToBase64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// The object is sent as its JSON text.
        /// </summary>
        public static string EncodeToBase64(object data) => EncodeToBase64(JsonConvert.SerializeObject(data));

        public static string DecodeBase64(string base64) => Encoding.UTF8.GetString(Convert.FromBase64String(base64));

        /// <summary>
        /// Plain symbols and the LaTeX commands drawn for them. The trailing space ends the command
        /// name, so "π" before "x" gives "\pi x", not "\pix".
        /// </summary>
        static readonly Dictionary<char, string> SymbolToLaTex = new Dictionary<char, string>
        {
            { '×', "\\times " }, { '÷', "\\div " }, { 'π', "\\pi " }, { '≥', "\\geq " }, { '≤', "\\leq " },
            { '≠', "\\neq " }, { '≈', "\\approx " }, { '∠', "\\angle " }, { '√', "\\surd " }, { '%', "\\%" },
        };

        /// <summary>
        /// Answer text (keyboard text, possibly with LaTeX such as \dot{7}, x^{2} or \frac{1}{2})
        /// to LaTeX for the formula painter: symbols become commands and other non-ASCII text, such
        /// as "(不会)", goes into \text{}. ASCII, including LaTeX already there, is kept.
        /// </summary>
        public static string TextToLaTex(string text)
        {
            var latex = new StringBuilder();
            var inText = false;
            foreach (var c in text)
            {
                var plain = c > '~' && !SymbolToLaTex.ContainsKey(c);
                if (inText != plain)
                    latex.Append(plain ? "\\text{" : "}");
                inText = plain;
                latex.Append(SymbolToLaTex.TryGetValue(c, out var command) ? command : c.ToString());
            }
            return inText ? latex.Append('}').ToString() : latex.ToString();
        }

        /// <summary>
        /// LaTeX or answer text to the plain text the server grades; the inverse of TextToLaTex on
        /// plain text. \frac{a}{b} becomes a/b (a part that is more than a number or word is put in
        /// brackets), \sqrt{x} becomes √(x), \left and \right go; \dot{} and ^{} stay as written.
        /// </summary>
        public static string LaTextToText(string latex)
        {
            var text = Regex.Replace(latex, @"\\text\{([^{}]*)\}|\\left|\\right", m => m.Groups[1].Value);
            foreach (var symbol in SymbolToLaTex)
                text = Regex.Replace(text, Regex.Escape(symbol.Value.TrimEnd()) + (symbol.Value.EndsWith(" ") ? "(?![A-Za-z]) ?" : ""), symbol.Key.ToString());
            string part(string p) => Regex.IsMatch(p, @"^[\w.]+$") ? p : "(" + p + ")";
            for (var last = ""; last != text;)
            {
                last = text;
                text = Regex.Replace(text, @"\\frac\{([^{}]*)\}\{([^{}]*)\}", m => part(m.Groups[1].Value) + "/" + part(m.Groups[2].Value));
                text = Regex.Replace(text, @"\\sqrt\{([^{}]*)\}", m => "√(" + m.Groups[1].Value + ")");
            }
            return text;
        }

        /// <summary>
        /// Price in yuan, e.g. 12.5 gives "¥12.5".
        /// </summary>
        public static string GetDisplayPrice(double price) => "¥" + price.ToString("0.##", CultureInfo.InvariantCulture);

        /// <summary>
        /// Unit text for a validity period given in days: 365 gives "/年", 730 "/2年", 30 "/月",
        /// 90 "/3个月", any other count "/7天".
        /// </summary>
        public static string GetSaleUnits(int validTime)
        {
            if (validTime > 0 && validTime % 365 == 0)
                return validTime == 365 ? "/年" : $"/{validTime / 365}年";
            if (validTime > 0 && validTime % 30 == 0)
                return validTime == 30 ? "/月" : $"/{validTime / 30}个月";
            return $"/{validTime}天";
        }
    }
}
