/*
 * Backs the user profile page. Init takes a StudentInfo, stamps the logged-in account on it as
 * both username and QR code value, and the commands push the password, nickname,
 * logoff-confirmation and agreement pages. Results come back through ReverseInit: a string
 * replaces the display name, and a confirmed AskForLogoff result logs the user out and returns to
 * the login page. An avatar change runs from SetHeaderCommand through UpdateHeader to the
 * messaging manager's upload, which answers through the IRequestCallback methods. IsLoading stays
 * true from the start of the upload until one of those callbacks runs, and ClosedCommand does
 * nothing meanwhile.
 */
using FreshMvvm;
using Math.Shared.Interface;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Math.Shared;
using Xamarin.Forms;
using Math.Shared.Service;
using Plugin.Media;

namespace Math.Student
{
    public class UserInformationsPageViewModel : FreshBasePageModel, IRequestCallback
    {
        private bool _isLoading = false;

        public bool IsLoading
        {
            get => _isLoading;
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

        /// <summary>
        /// Holds the literal text "null" until Init replaces it with the login account.
        /// </summary>
        private string _qrCodeValue="null";

        public string QRCodeValue
        {
            get => _qrCodeValue;
            set
            {
                if (string.Equals(_qrCodeValue, value, StringComparison.Ordinal))
                {
                    return;
                }
                _qrCodeValue = value;
                RaisePropertyChanged();
            }
        }


        private StudentInfo _student;
        public StudentInfo Student
        {
            get => _student;
            set
            {
                if (Equals(_student, value))
                {
                    return;
                }

                _student = value;
                // Also notifies bindings to re-read SetNameCommand whenever the student object
                // changes.
                RaisePropertyChanged("SetNameCommand");
                RaisePropertyChanged();
            }
        }

        public UserInformationsPageViewModel()
        {
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            Student = initData as StudentInfo;
            // Chained assignment: the login account is written to Student.Username first, then to
            // QRCodeValue. This requires initData to be a StudentInfo and MathApp.LoginInfo to be
            // set.
            QRCodeValue = Student.Username = MathApp.LoginInfo.Account;
        }

        public override async void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            // Any returned string is taken as the new name and written both to the global current
            // user name and to the student.
            if (returnedData is string)
                GlobalData.Current.CurrentUserName = Student.Name =
                    (string) returnedData;
            else if (returnedData is MessageResult)
            {
                var result = (MessageResult)returnedData;
                if (result.ContentType == MessageContentType.AskForLogoff)
                {
                    // Only an explicit true logs off; a null or false Result leaves the user
                    // signed in.
                    if (result.Result.HasValue && result.Result.Value)
                    {
                        //logoff
                        await RestService.SendRequest(null,"common","logout");
                        DependencyService.Get<IMessagingManager>().Logout();
                        MathApp.LoginInfo = null;
                        await CoreMethods.PopToRoot(false);
                        (Application.Current as App).LoadLoginPage();
                    }
                }
            }
        }

        public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs)=>
        {
            // While an avatar upload is pending the page stays open, because the callbacks show
            // alerts and update Student through this page model.
            if (!IsLoading)
                await CoreMethods.PopPageModel();
            tcs.SetResult(true);
        });

        public ICommand ChangePassword => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await this.CoreMethods.PushPageModel<ChangePasswordPageViewModel>(Student.Username);
            tcs.SetResult(true);
        });
        public ICommand SetHeaderCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            try
            {
                // The first option leads to the camera branch and the second to the photo library;
                // cancelling matches neither branch and goes straight to the iOS orientation
                // restore.
                var action = await CoreMethods.DisplayActionSheet(null, "取消", null, new[] { "拍照", "从相册选择" });
                if (action == "拍照")
                {
                    // Initialize is awaited before IsCameraAvailable and IsTakePhotoSupported are
                    // read.
                    await CrossMedia.Current.Initialize();
                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    {
                        await CoreMethods.DisplayAlert("提示", "相机不可用", "确定");
                        tcs.SetResult(true);
                        return;
                    }
                    // On iOS the orientation lock is released for the camera. It is re-locked on a
                    // cancelled capture below, or by the block after the try.
                    if (Device.RuntimePlatform == Device.iOS)
                        DependencyService.Get<IScreenOrientationManager>().LockScreenOrientation = false;
                    // Saved as a small photo under a temp directory, with a file name built from
                    // the current time to the second.
                    var file = await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()
                    {
                        PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small,
                        Directory = "temp",
                        Name = $"opt{DateTime.Now.ToString("yyyyMMddHHmmss")}.jpg"
                    });
                    // A cancelled capture returns early and so skips the ForceLandscape at the
                    // end; only the lock is restored here.
                    if (file == null)
                    {
                        DependencyService.Get<IScreenOrientationManager>().LockScreenOrientation = true;
                        tcs.SetResult(true);
                        return;
                    }
                    // Only starts the upload; the avatar is applied later in OnSuccess.
                    UpdateHeader(file.Path);
                }
                else if (action == "从相册选择")
                {
                    if (!CrossMedia.Current.IsPickPhotoSupported)
                    {
                        await CoreMethods.DisplayAlert("提示", "无法从相册选择图片", "确定");
                        tcs.SetResult(true);
                        return;
                    }

                    var file = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions()
                    {
                        PhotoSize = Plugin.Media.Abstractions.PhotoSize.Small
                    });

                    if (file == null)
                    {
                        tcs.SetResult(true);
                        return;
                    }
                    UpdateHeader(file.Path);
                }
            }
            catch (Exception)
            {
                IsLoading = false;
                await CoreMethods.DisplayAlert("错误", "设置头像失败", "确定");
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                DependencyService.Get<IScreenOrientationManager>().ForceLandscape();
                DependencyService.Get<IScreenOrientationManager>().LockScreenOrientation = true;
            }
            tcs.SetResult(true);
        });

        /// <summary>
        /// Receives the uploaded image URL. The avatar is only recorded globally and on the student
        /// after the server accepts it through set_head; on rejection the server's Data text is
        /// shown as the error.
        /// </summary>
        async void IRequestCallback.OnSuccess(object obj)
        {
            var url = obj.ToString();
            var result = await RestService.SendRequest(new Dictionary<string, string>()
                    {
                        { "head", url },
                    }, "common", "set_head");
            if (result.Code == RequestResultCode.Success)
            {
                GlobalData.Current.CurrentHeadImage = url;
                Student.HeadImage = url;
            }
            else
            {
                await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
            }
            IsLoading = false;
        }

        /// <summary>
        /// The failure code is appended directly to the alert text.
        /// </summary>
        async void IRequestCallback.OnFailed(int code)
        {
            IsLoading = false;
            await CoreMethods.DisplayAlert("错误", "设置头像失败" + code, "确定");
        }

        async void IRequestCallback.OnException(string exception)
        {
            IsLoading = false;
            await CoreMethods.DisplayAlert("错误", "设置头像失败", "确定");
        }

        /// <summary>
        /// IsLoading must be set before the upload starts, since the callbacks clear it; passing
        /// this routes the result to the explicit IRequestCallback methods.
        /// </summary>
        private void UpdateHeader(string file)
        {
            IsLoading = true;
            DependencyService.Get<IMessagingManager>().UpdateAvatar(file, this);
        }

        public ICommand SetNameCommand => new FreshAwaitCommand((obj, tcs) =>
        {
            // The push is not awaited, so the command completes at once; the edited name comes
            // back as a string through ReverseInit.
            CoreMethods.PushPageModel<SetUserNamePageViewModel>(Student.Name, true);
            tcs.SetResult(true);
        });

        public ICommand LogoffCommand => new FreshAwaitCommand(async (obj, tcs)=>
        {
            // ReverseInit acts on the returned MessageResult only when its ContentType is
            // AskForLogoff, as set here.
            await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData()
            {
                Message = "确认要退出登录吗？",
                Button=MessageButton.YesNo,
                CancelButtonText = "取 消",
                ConfirmButtonText = "确 认",
                ContentType = MessageContentType.AskForLogoff
            }, true, false);
            tcs.SetResult(true);
        });

        public ICommand AgreementCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            // Opens the agreement popup with the user agreement and privacy policy URLs, in that
            // order.
            await CoreMethods.PushPageModel<PopupWebPageViewModel>(new PopupWebPageData(PopupWebPageType.Agreement,false,new string[] { CommonConstant.URL_USER_AGREEMENT,CommonConstant.URL_PRIVACY_POLICY }));
            tcs.SetResult(true);
        });
    }
}
