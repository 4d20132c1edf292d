/*
 * Edits the student's nickname in two stages. SaveNameCommand trims and validates the name, then
 * hands it to the platform IMessagingManager with this model as the IRequestCallback. Only when
 * that reports success does OnSuccess save the name to the server through student/info with ope 1,
 * and a successful save pops the page with the new name as returned data. OnException and OnFailed
 * are empty, so a failure at that stage leaves the page open with no message.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Interface;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    public class SetUserNamePageViewModel : FreshBasePageModel, IRequestCallback
    {
        private string _userName;

        public string UserName
        {
            get { return _userName; }
            set
            {
                if (string.Equals(_userName, value, System.StringComparison.Ordinal))
                    return;

                _userName = value;
                RaisePropertyChanged();
            }
        }

        public override void Init(object initData)
        {
            // The current name arrives as the string init data.
            UserName = (string)initData;
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await CoreMethods.PopPageModel(null, true);

                    tcs.SetResult(true);
                });
            }
        }

        /// <summary>
        /// 保存昵称
        /// </summary>
        public ICommand SaveNameCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    UserName = UserName.Trim();
                    // Validation uses CommonConstant.CheckName after trimming; an empty name is
                    // rejected before that check runs.
                    if (string.IsNullOrEmpty(UserName) || !CommonConstant.CheckName(UserName))
                    {
                        await CoreMethods.DisplayAlert("提示", "昵称只能由2-15个汉字、字母、数字组成", "确定");

                        tcs.SetResult(true);
                        return;
                    }

                    // tcs completes right after this call; the server save happens later, in
                    // OnSuccess.
                    DependencyService.Get<IMessagingManager>().UpdateUserName(UserName, this);

                    tcs.SetResult(true);
                });
            }
        }

        #region 重写接口

        public void OnException(string ex)
        {
        }

        public void OnFailed(int code)
        {
        }

        /// <summary>
        /// Implemented explicitly, so OnSuccess is reachable only through the IRequestCallback
        /// interface.
        /// </summary>
        async void IRequestCallback.OnSuccess(object obj)
        {
            var result = await RestService.SendRequest(new Dictionary<string, string>
            {
                {"ope","1"},
                {"name",UserName},
            }, "student", "info");

            if (result.Code == RequestResultCode.Success)
            {
                await CoreMethods.PopPageModel(UserName, true);
            }
            else
            {
                await CoreMethods.DisplayAlert("错误", result.Data.ToString(), "确定");
            }
        }

        #endregion
    }
}
