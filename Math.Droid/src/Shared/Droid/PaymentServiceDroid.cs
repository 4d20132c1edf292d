/*
 * Starts Alipay or WeChat Pay for an order string and reports the outcome through IZhifuCallback.
 * Alipay gets the string directly, with the current activity. WeChat Pay parses the JSON order
 * into WxpayServerData, copies its fields and the callback into the static WePayStatics and
 * launches WXPayEntryActivity, which reads that state to start payment and later calls the stored
 * callback. Because that state is static, a new WeChat payment replaces the callback of any
 * earlier one still pending.
 */
using Com.Aimnext.PaymentSDK.Android;
using Math.Shared.Interface;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using com.only.math.student.wxapi;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(Math.Shared.Droid.PaymentServiceDroid))]
namespace Math.Shared.Droid
{
    public class PaymentServiceDroid : IZhiFuManager
    {
        public void OnPay(string data, ZhiFuPlatform platform, IZhifuCallback callback)
        {
            // Any other platform value does nothing, and the callback is never called.
            switch (platform)
            {
                case ZhiFuPlatform.Alipay:
                    Alipay(data, callback);
                    break;
                case ZhiFuPlatform.WechatPay:
                    Wechatpay(data, callback);
                    break;
            }
        }

        private void Alipay(string data, IZhifuCallback callback)
        {
            AliPay.instance().Entry(data, Platform.CurrentActivity, new AliPayCall(callback));
        }

        internal class AliPayCall : AliPayCallback
        {
            IZhifuCallback _callback;
            public AliPayCall(IZhifuCallback callback)
            {
                _callback = callback;
            }

            public override void OnResult(string p0)
            {
                // The result string is passed through unchanged, tagged with the platform so one
                // callback can serve both payment paths.
                _callback?.OnResult(p0, ZhiFuPlatform.Alipay);
            }
        }

        private void Wechatpay(string data, IZhifuCallback callback)
        {
            WxpayServerData wxpayServerData = JsonConvert.DeserializeObject<WxpayServerData>(data);

            // These fields must be set before the activity starts, because its OnCreate reads
            // them; OPEN_PAY tells it that a payment is waiting.
            WePayStatics.WEPAY_CALLBACK = new WePayCall(callback);
            WePayStatics.OPEN_PAY = true;
            WePayStatics.APP_ID = wxpayServerData.AppId;
            WePayStatics.PARTNER_ID = wxpayServerData.PartnerId;
            WePayStatics.PREPAY_ID = wxpayServerData.PrepayId;
            WePayStatics.PACKAGE = wxpayServerData.Package;
            WePayStatics.NONCE = wxpayServerData.NonceStr;
            WePayStatics.TIMESTAMP = wxpayServerData.Timestamp;
            WePayStatics.SIGN = wxpayServerData.Sign;

            Platform.CurrentActivity.StartActivity(typeof(WXPayEntryActivity));
        }

        internal class WePayCall : WePayCallback
        {
            IZhifuCallback _callback;
            public WePayCall(IZhifuCallback callback)
            {
                _callback = callback;
            }

            public override void OnResult(string p0)
            {
                _callback?.OnResult(p0, ZhiFuPlatform.WechatPay);
            }
        }


        /// <summary>
        /// Filled by Newtonsoft, which matches JSON keys to these property names ignoring letter
        /// case.
        /// </summary>
        internal class WxpayServerData
        {
            public string AppId { get; set; }
            public string PartnerId { get; set; }
            public string PrepayId { get; set; }
            public string NonceStr { get; set; }
            public string Timestamp { get; set; }
            public string Package { get; set; }
            public string Sign { get; set; }
        }
    }
}
