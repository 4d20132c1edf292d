/*
 * Hosts WeChat Pay for the app. OnCreate registers with the app id from WePayStatics, hands the
 * incoming intent to the SDK and, if PaymentServiceDroid flagged a pending payment, starts it.
 * WeChat's answer arrives as an intent, is dispatched to OnResp and turned into a result code for
 * the stored callback before the activity closes.
 */
using Android.App;
using Android.OS;
using Com.Aimnext.PaymentSDK.Android;
using Com.Tencent.MM.Opensdk.Constants;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Openapi;
using Math.Student.Droid;

namespace com.only.math.student.wxapi
{
    /// <summary>
    /// Exported so another app can start it; SingleTop delivers a repeat launch to OnNewIntent on
    /// the existing instance.
    /// </summary>
    [Activity(Label = "WXPayEntryActivity", Exported = true, Name = "com.only.math.student.wxapi.WXPayEntryActivity",
    LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class WXPayEntryActivity : Activity, IWXAPIEventHandler
    {
        private IWXAPI iwxapi;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pay_result);

            // Every instance, a recreated one too, can take WeChat's answer.
            iwxapi = WXAPIFactory.CreateWXAPI(this, null);
            iwxapi.RegisterApp(WePayStatics.APP_ID);
            iwxapi.HandleIntent(Intent, this);
            // OPEN_PAY is cleared before starting, so a recreated instance does not start the
            // payment a second time.
            if (WePayStatics.OPEN_PAY)
            {
                WePayStatics.OPEN_PAY = false;
                WePayStatics.StartPay(this);
            }
        }


        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
            // Replacing Intent keeps later reads of it in step with the newest delivery.
            Intent = intent;
            iwxapi.HandleIntent(intent, this);
        }

        public void OnReq(BaseReq p0)
        {
        }
        public void OnResp(BaseResp resp)
        {
            // Responses of other types are ignored and leave the activity open.
            if (resp.Type == ConstantsAPI.CommandPayByWx)
            {
                string code;
                // Only errCode 0 counts as success; cancellation and failure both give an empty
                // code.
                if (resp.errCode == 0)
                {
                    code = "0";
                }
                else
                {
                    code = "";
                }
                // Calls the callback stored by PaymentServiceDroid, then closes this screen.
                WePayStatics.WEPAY_CALLBACK.OnResult(code);
                Finish();
            }
        }
    }


}
