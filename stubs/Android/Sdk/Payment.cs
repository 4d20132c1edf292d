// Stands in for the Aimnext payment SDK binding (Alipay entry, WeChat Pay statics) and the Tencent WeChat
// OpenSDK. No payment can be made here: both answer "not paid" (Alipay: an empty result; WeChat: errCode -2,
// user cancelled) unless a test sets AliPay.AnswerPaid / WXAPIFactory.AnswerPaid.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Content;
using Com.Tencent.MM.Opensdk.Constants;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelpay;
using Com.Tencent.MM.Opensdk.Openapi;

namespace Com.Aimnext.PaymentSDK.Android
{
    public abstract class AliPayCallback : Java.Lang.Object
    {
        public abstract void OnResult(string p0);
    }

    public abstract class WePayCallback : Java.Lang.Object
    {
        public abstract void OnResult(string p0);
    }

    public class AliPay : Java.Lang.Object
    {
        static readonly AliPay s_instance = new AliPay();

        AliPay()
        {
        }

        /// <summary>Test switch: true makes the payer pay. Default false (the payer cancels).</summary>
        public static bool AnswerPaid { get; set; }

        public static AliPay instance() => s_instance;

        /// <summary>Pays the order string ("out_trade_no=...&amp;..."): paid gives Alipay's result JSON with code
        /// 10000 and the order's trade number; not paid gives an empty result.</summary>
        public void Entry(string orderData, global::Android.App.Activity activity, AliPayCallback callback)
        {
            if (!AnswerPaid)
            {
                callback.OnResult("");
                return;
            }
            var tradeNo = Regex.Match(orderData ?? "", "(?:^|&)out_trade_no=([^&]*)").Groups[1].Value;
            callback.OnResult("{\"alipay_trade_app_pay_response\":{\"code\":\"10000\",\"msg\":\"Success\",\"out_trade_no\":\""
                + Uri.UnescapeDataString(tradeNo) + "\"}}");
        }
    }

    public static class WePayStatics
    {
        public static WePayCallback WEPAY_CALLBACK { get; set; }
        public static bool OPEN_PAY { get; set; }
        public static string APP_ID { get; set; }
        public static string PARTNER_ID { get; set; }
        public static string PREPAY_ID { get; set; }
        public static string PACKAGE { get; set; }
        public static string NONCE { get; set; }
        public static string TIMESTAMP { get; set; }
        public static string SIGN { get; set; }

        /// <summary>Sends the pay request built from the statics to WeChat.</summary>
        public static void StartPay(global::Android.App.Activity activity)
        {
            WXAPIFactory.CreateWXAPI(activity, APP_ID).SendReq(new PayReq
            {
                AppId = APP_ID, PartnerId = PARTNER_ID, PrepayId = PREPAY_ID, PackageValue = PACKAGE,
                NonceStr = NONCE, TimeStamp = TIMESTAMP, Sign = SIGN,
            });
        }
    }
}

namespace Com.Tencent.MM.Opensdk.Constants
{
    public class ConstantsAPI
    {
        public const int CommandPayByWx = 5;
    }
}

namespace Com.Tencent.MM.Opensdk.Modelbase
{
    public abstract class BaseReq : Java.Lang.Object
    {
    }

    public abstract class BaseResp : Java.Lang.Object
    {
        public int errCode;

        public abstract int Type { get; }
    }
}

namespace Com.Tencent.MM.Opensdk.Modelpay
{
    public class PayReq : BaseReq
    {
        public string AppId { get; set; }
        public string PartnerId { get; set; }
        public string PrepayId { get; set; }
        public string PackageValue { get; set; }
        public string NonceStr { get; set; }
        public string TimeStamp { get; set; }
        public string Sign { get; set; }
    }

    public class PayResp : BaseResp
    {
        public override int Type => ConstantsAPI.CommandPayByWx;
    }
}

namespace Com.Tencent.MM.Opensdk.Openapi
{
    public interface IWXAPIEventHandler : global::Android.Runtime.IJavaObject
    {
        void OnReq(BaseReq p0);
        void OnResp(BaseResp p0);
    }

    public interface IWXAPI : global::Android.Runtime.IJavaObject
    {
        bool RegisterApp(string appId);
        bool HandleIntent(Intent intent, IWXAPIEventHandler handler);
        bool SendReq(BaseReq req);
    }

    public class WXAPIFactory
    {
        const string ExtraCommand = "_wxapi_command_type", ExtraErrCode = "_wxapi_baseresp_errcode";
        static readonly HashSet<string> s_registered = new HashSet<string>();

        /// <summary>Test switch: true makes the WeChat user pay. Default false (the user cancels).</summary>
        public static bool AnswerPaid { get; set; }

        public static IWXAPI CreateWXAPI(Context context, string appId) => new WXApi(context);

        class WXApi : Java.Lang.Object, IWXAPI
        {
            readonly Context _context;

            public WXApi(Context context)
            {
                _context = context;
            }

            public bool RegisterApp(string appId)
            {
                if (string.IsNullOrEmpty(appId))
                    return false;
                lock (s_registered)
                    s_registered.Add(appId);
                return true;
            }

            /// <summary>Hands WeChat's answer carried by the intent to the handler.</summary>
            public bool HandleIntent(Intent intent, IWXAPIEventHandler handler)
            {
                if (intent?.GetIntExtra(ExtraCommand, 0) != ConstantsAPI.CommandPayByWx)
                    return false;
                handler.OnResp(new PayResp { errCode = intent.GetIntExtra(ExtraErrCode, -1) });
                return true;
            }

            /// <summary>WeChat answers a pay request by starting the app's "&lt;package&gt;.wxapi.WXPayEntryActivity"
            /// with the result: 0 paid, -2 cancelled, -1 when the request's app id was never registered.</summary>
            public bool SendReq(BaseReq req)
            {
                bool registered;
                lock (s_registered)
                    registered = req is PayReq pay && pay.AppId != null && s_registered.Contains(pay.AppId);
                var result = new Intent()
                    .SetComponent(new ComponentName(_context.PackageName, _context.PackageName + ".wxapi.WXPayEntryActivity"))
                    .SetFlags(ActivityFlags.NewTask)
                    .PutExtra(ExtraCommand, ConstantsAPI.CommandPayByWx)
                    .PutExtra(ExtraErrCode, !registered ? -1 : AnswerPaid ? 0 : -2);
                _context.StartActivity(result);
                return true;
            }
        }
    }
}
