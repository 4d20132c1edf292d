/*
 * Lists purchasable goods for the signed-in student, marks those the account already holds, and
 * runs a purchase through a native payment manager followed by a server-side check. LoadData
 * fetches granted functions and goods on a worker thread and maps each item to a display row.
 * PurchaseCommand records the chosen row and, outside iOS, pushes a platform-selection page;
 * ReverseInit gets the chosen platform back and starts Alipay or WechatPay. Those request a server
 * order and hand its payload to IZhiFuManager with this view model as the callback. OnResult then
 * verifies the receipt or reports the failure through FailOrder. _selected, _payingOrder and
 * IsLoading are shared across these steps, so a row must be selected before any payment method
 * runs.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Interface;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    public class GoodsListPageViewModel : FreshBasePageModel, IZhifuCallback
    {
        /// <summary>
        /// Row chosen by SelectCommand or PurchaseCommand. Alipay, WechatPay and OnResult all read
        /// it without a null check, so a payment may only start after a selection.
        /// </summary>
        private GoodsItemForDisplay _selected;
        /// <summary>
        /// Starts true so PurchaseCommand ignores taps until the first LoadData finishes. During a
        /// payment it stays true until a result or failure path clears it.
        /// </summary>
        private bool _isLoading = true;
        /// <summary>
        /// True only while the verification request is in flight; ClosedCommand will not close the
        /// popup during that window.
        /// </summary>
        private bool _isVerifying;
        /// <summary>
        /// Server order id from the last order request. The WeChat verification and FailOrder send
        /// it back.
        /// </summary>
        private string _payingOrder = String.Empty;

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading == value)
                {
                    return;
                }

                _isLoading = value;
                RaisePropertyChanged("IsLoading");
            }
        }

        private List<GoodsItemForDisplay> _goodsList;
        public List<GoodsItemForDisplay> GoodsList
        {
            get { return _goodsList; }
            set
            {
                if (Equals(GoodsList, value))
                    return;

                _goodsList = value;
                // Bindings to SelectCommand are refreshed along with the list, because every read
                // of that property returns a new command that walks the current GoodsList.
                RaisePropertyChanged("SelectCommand");
                RaisePropertyChanged("GoodsList");
            }
        }

        /// <summary>
        /// Functions the account already holds. LoadData fills this before it maps the goods, so
        /// each row's label can depend on it.
        /// </summary>
        private List<FeeBasedFunction> _purchasedFunctions;
        public List<FeeBasedFunction> PurchasedFunctions
        {
            get { return _purchasedFunctions; }
            set
            {
                if (Equals(PurchasedFunctions, value))
                    return;

                _purchasedFunctions = value;
                RaisePropertyChanged("PurchasedFunctions");
            }
        }

        public GoodsListPageViewModel()
        {
        }

        public override void Init(object initData)
        {
            // Loading starts as soon as the page initialises; initData is not read here.
            base.Init(initData);
            LoadData();
        }

        public override void ReverseInit(object returnedData)
        {
            // Runs when the pushed platform-selection page returns. A ZhiFuPlatform value picks
            // the order flow, and any other platform value clears the busy flag that
            // PurchaseCommand set. Returned data that is not a platform leaves the flag untouched.
            base.ReverseInit(returnedData);

            if (returnedData is ZhiFuPlatform platform)
            {
                if (platform == ZhiFuPlatform.Alipay)
                {
                    Alipay();
                }
                else if (platform == ZhiFuPlatform.WechatPay)
                {
                    WechatPay();
                }
                else
                {
                    IsLoading = false;
                }
            }
        }

        private async void LoadData()
        {
            IsLoading = true;
            // Both requests block on .Result inside Task.Run, so the UI thread stays free; the
            // finished list is assigned after the await. Example: a granted function with GoodsId
            // 3 and goods with Id 3 and 5 give two rows, and only the first gets the already-owned
            // label.
            GoodsList = await Task.Run(() =>
            {
                // Granted functions are fetched first because the mapping below checks each item's
                // Id against them. A failed or empty response yields an empty list, so that check
                // never sees null.
                var purchasedFuncResult = RestService.SendRequest(null, "student", "granted_func", false, null, true).Result;

                if (purchasedFuncResult.Code == RequestResultCode.Success && !string.IsNullOrEmpty(purchasedFuncResult.Data.ToString()))
                {
                    PurchasedFunctions = JsonConvert.DeserializeObject<List<FeeBasedFunction>>(purchasedFuncResult.Data.ToString());
                }
                else
                {
                    PurchasedFunctions = new List<FeeBasedFunction>();
                }

                var goodsListResult = RestService.SendRequest(null, "purchase", "goods_list", false, null, true).Result;
                if (goodsListResult.Code == RequestResultCode.Success)
                {
                    // A successful but empty payload means there are no goods. Otherwise each
                    // GoodsItem maps to a row, with price and units formatted by CommonConstant.
                    var tempGoodsList = string.IsNullOrEmpty(goodsListResult.Data.ToString())
                       ? new List<GoodsItem>()
                       : JsonConvert.DeserializeObject<List<GoodsItem>>(goodsListResult.Data.ToString());
                    return
                    tempGoodsList.Select(
                        (x) => new GoodsItemForDisplay
                        {
                            Name = x.Name,
                            Price = CommonConstant.GetDisplayPrice(x.Price),
                            GoodsCode = x.Code,
                            Units = CommonConstant.GetSaleUnits(x.ValidTime),
                            Description = x.Description,
                            OperationText = PurchasedFunctions.Any(y => y.GoodsId == x.Id) ? "续费" : "订阅",
                        }).ToList();
                }
                else
                {
                    // Alerts must be shown on the main thread, so the server message is posted
                    // there while the worker falls through and returns an empty list.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await CoreMethods.DisplayAlert("提示", goodsListResult.Data.ToString(), "确定");
                    });
                }
                return new List<GoodsItemForDisplay>();
            });
            // Cleared only after the list is assigned, so PurchaseCommand stays inert for the
            // whole load.
            IsLoading = false;
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (a, b) =>
                   {
                       // The popup stays open while a verification request is pending; the command
                       // completes either way.
                       if (!_isVerifying)
                       {
                           await ((this.CoreMethods as PopupablePageModelCoreMethods)).PopPopupPageModel();
                       }                      
                       b.SetResult(true);
                   });
            }
        }
        public ICommand PurchaseCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Ignored while loading. A parameter that is not a display row only shows a
                    // prompt.
                    if (_isLoading)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    _selected = obj as GoodsItemForDisplay;
                    if (_selected == null)
                    {
                        await CoreMethods.DisplayAlert("提示", "请先选择要订阅的功能", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    // Highlights the row and sets IsLoading. On iOS the flag is cleared at once
                    // and no payment starts here. Other platforms push ZFSelectionPageViewModel
                    // modally, and its answer arrives in ReverseInit.
                    SelectCommand.Execute(obj);
                    IsLoading = true;
                    if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
                    {
                        IsLoading = false;
                    }
                    else
                    {
                        await CoreMethods.PushPageModel<ZFSelectionPageViewModel>(null, true);
                    }
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand SelectCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    // Marks only the row equal to the parameter as selected and clears the rest. A
                    // parameter that is not a row clears every row and sets _selected to null.
                    // GoodsList must be non-null when this runs.
                    _selected = obj as GoodsItemForDisplay;
                    foreach (GoodsItemForDisplay item in GoodsList)
                    {
                        item.IsSelected = (item == _selected);
                    }

                    tcs.SetResult(true);
                });
            }
        }
        private async void Alipay(bool force = false)
        {
            // Requests an Alipay order for the selected goods code. On success the order id is
            // stored and the signed data goes to the native manager, leaving IsLoading set until
            // OnResult. NeeConfirm shows the server's message and, if the user agrees, repeats the
            // request with force set to 1. Declining, or any other code, clears IsLoading.
            var parameters = new Dictionary<string, string>
            {
                { "id", _selected.GoodsCode },
                { "force", force ? "1" : "0" }
            };
            var result = await RestService.SendRequest(parameters, "purchase", "alipay_order", false, null, true);
            if (result.Code == RequestResultCode.Success)//支付宝
            {
                // The anonymous type only gives DeserializeAnonymousType its shape; only order and
                // data are read.
                var definition = new { order = string.Empty, data = string.Empty };
                var response = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), definition);

                _payingOrder = response.order;
                DependencyService.Get<IZhiFuManager>().OnPay(response.data, ZhiFuPlatform.Alipay, this);

            }
            else if (result.Code == RequestResultCode.NeeConfirm)
            {
                var save = await CoreMethods.DisplayAlert("提示", result.Data.ToString(), "订阅", "暂时不");
                if (save)
                {
                    Alipay(true);
                }
                else
                {
                    IsLoading = false;
                }
            }
            else
            {
                await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                IsLoading = false;
            }
        }
        private async void WechatPay(bool force = false)
        {
            // Same flow as Alipay against the WeChat endpoint. The difference is that the payment
            // payload arrives as Base64 in return_data and is decoded to UTF-8 text before it is
            // passed on.
            var parameters = new Dictionary<string, string>
            {
                { "id", _selected.GoodsCode },
                { "force", force ? "1" : "0" }
            };
            var result = await RestService.SendRequest(parameters, "purchase", "wxpay_order", false, null, true);
            if (result.Code == RequestResultCode.Success)//微信支付
            {
                var definition = new { order = string.Empty, return_data = string.Empty };
                var response = JsonConvert.DeserializeAnonymousType(result.Data.ToString(), definition);

                _payingOrder = response.order;
                byte[] bytes = Convert.FromBase64String(response.return_data);
                string res = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                DependencyService.Get<IZhiFuManager>().OnPay(res, ZhiFuPlatform.WechatPay, this);
            }
            else if (result.Code == RequestResultCode.NeeConfirm)
            {
                var save = await CoreMethods.DisplayAlert("提示", result.Data.ToString(), "订阅", "暂时不");
                if (save)
                {
                    WechatPay(true);
                }
                else
                {
                    IsLoading = false;
                }
            }
            else
            {
                await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
                IsLoading = false;
            }
        }
        public async void OnResult(string result, ZhiFuPlatform platform)
        {
            // Called by the native manager once payment ends. An empty result or the literal ERROR
            // counts as failure, and the order is reported through FailOrder.
            if (result == "ERROR" || string.IsNullOrEmpty(result))
            {
                await CoreMethods.DisplayAlert("提示", $"{_selected.Name}订阅支付未成功(01)", "确定");
                FailOrder(platform);
            }
            else
            {
                if (!string.IsNullOrEmpty(result))
                {
                    string urlPath = String.Empty;
                    string order = String.Empty;
                    string data = String.Empty;
                    bool fail = false;
                    // For Alipay the receipt is taken from the SDK's JSON reply; for WeChat it is
                    // the stored order id. Any other platform clears the busy flag and returns
                    // early.
                    switch (platform)
                    {
                        case ZhiFuPlatform.Alipay:
                            JsonSerializerSettings setting = new JsonSerializerSettings
                            {
                                NullValueHandling = NullValueHandling.Ignore,
                                MissingMemberHandling = MissingMemberHandling.Ignore
                            };
                            // A null reply, a missing response object or any code other than 10000
                            // marks failure. The null-conditional read below leaves order null
                            // instead of throwing in those cases.
                            var jsonObject = JsonConvert.DeserializeObject<AlipayResponse>(result);
                            if (jsonObject == null || jsonObject.AlipayTradeAppPayResponse == null || jsonObject.AlipayTradeAppPayResponse.Code != 10000)
                            {
                                fail = true;
                            }
                            order = jsonObject?.AlipayTradeAppPayResponse?.OutTradeNo;
                            urlPath = "alipay_verify";
                            break;
                        case ZhiFuPlatform.WechatPay:
                            urlPath = "wxpay_verify";
                            order = _payingOrder;
                            break;
                        default:
                            IsLoading = false;
                            return;
                    }

                    if (fail)
                    {
                        await CoreMethods.DisplayAlert("错误", $"{_selected.Name}订阅支付失败(02)", "确定");
                        FailOrder(platform);
                    }
                    else
                    {
                        // The flag blocks ClosedCommand until the server answers the verification.
                        _isVerifying = true;
                        var parameters = new Dictionary<string, string>
                        {
                            { "receipt", order },
                            { "data", data },
                        };

                        var verify = await RestService.SendRequest(parameters, "purchase", urlPath, false, null, true);
                        _isVerifying = false;
                        if (verify.Code == RequestResultCode.Success)
                        {
                            await CoreMethods.DisplayAlert("提示", $"{_selected.Name}订阅支付成功", "确定");
                            // Reloading recomputes the labels, so the purchased item now matches a
                            // granted function.
                            LoadData();//刷新
                        }
                        else
                        {
                            await CoreMethods.DisplayAlert("错误", verify.Data.ToString(), "确定");
                            FailOrder(platform);
                        }
                    }
                }
            }
            // Every path ends here except the early return for an unknown platform.
            IsLoading = false;
        }
        /// <summary>
        /// Reports an unsuccessful order to the server. The platform parameter is the upper-cased
        /// first letter of the enum name, so WechatPay gives "W". For iOSIap the stored order text
        /// is split on commas, and its second part replaces _payingOrder before sending. attach is
        /// added only when it is non-empty.
        /// </summary>
        private async void FailOrder(ZhiFuPlatform platform, string attach = "")
        {
            if (platform == ZhiFuPlatform.iOSIap)
            {
                var v_val = _payingOrder.Split(',');
                _payingOrder = v_val[1];
            }

            var parameters = new Dictionary<string, string>
            {
                {"order", _payingOrder},
                {"platform", platform.ToString().ToUpper()[0].ToString()}
            };
            if (!string.IsNullOrEmpty(attach))
            {
                parameters["attach"] = attach;
            }

            await RestService.SendRequest(parameters, "purchase", "fail_order", false, null, true);
        }
        /// <summary>
        /// Shape of the Alipay SDK reply read in OnResult; only the nested pay response is mapped.
        /// </summary>
        internal class AlipayResponse
        {
            [JsonProperty(PropertyName = "alipay_trade_app_pay_response")]
            public AlipayResponseDetails AlipayTradeAppPayResponse { get; set; }
        }
        internal class AlipayResponseDetails
        {
            /// <summary>
            /// OnResult treats 10000 as the success value.
            /// </summary>
            public int Code { get; set; }

            [JsonProperty(PropertyName = "out_trade_no", NullValueHandling = NullValueHandling.Ignore)]
            public string OutTradeNo { get; set; }
        }
    }
}
