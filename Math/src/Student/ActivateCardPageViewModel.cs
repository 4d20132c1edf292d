/*
 * Activates a card: the user enters a card ID and password, and the code posts them to the
 * "student"/"recharge" endpoint through RestService, then reports the result. Init sets the static
 * Displaying flag. Closing the page or a successful activation clears it, so other code can tell
 * whether this page is up. On success an alert is shown and the page is popped. An ErrorParam
 * reply shows the server's message and keeps the page open. Any other result code just completes
 * the command.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Service;
using System.Collections.Generic;
using System.Windows.Input;

namespace Math.Student
{
    internal class ActivateCardPageViewModel : FreshBasePageModel
    {
        /// <summary>
        /// Static, so it is shared by every instance. It is not cleared after an ErrorParam
        /// failure, because the page stays open then.
        /// </summary>
        public static bool Displaying { get; set; }
        private string _cardId = string.Empty;
        private string _cardPassword = string.Empty;
        public string CardID
        {
            get => _cardId;
            set
            {
                // Unchanged values return early, so bindings get no redundant change
                // notifications.
                if (string.Equals(_cardId, value))
                    return;
                _cardId = value;
                RaisePropertyChanged();
            }
        }
        public string CardPassword
        {
            get => _cardPassword;
            set
            {
                if (string.Equals(_cardPassword, value))
                    return;

                _cardPassword = value;
                RaisePropertyChanged();
            }
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            Displaying = true;
        }
        public ICommand ClosedCommand => new FreshAwaitCommand(async (a, b) =>
        {
            Displaying = false;
            await CoreMethods.PopPageModel(null);
            b.SetResult(true);
        });
        public ICommand KaikaCommand => new FreshAwaitCommand(async (a, b) =>
        {
            // Both values are trimmed before sending, so whitespace around the typed text is not
            // part of the request.
            var data = new Dictionary<string, string>
            {
                    {"cid",CardID.Trim() },
                    {"cpw",CardPassword.Trim() }
            };
            RequestResult result = await RestService.SendRequest(data, "student", "recharge", false,
                null, true);

            if (result.Code == RequestResultCode.Success)
            {
                // A Success code alone does not mark the login as activated. Only a returned Data
                // value of "1" sets Actived, though the success alert and pop happen either way.
                if (result.Data.ToString() == "1")
                {
                    MathApp.LoginInfo.Actived = true;
                }
                await CoreMethods.DisplayAlert("提示", "开卡成功！", "确定");
                Displaying = false;
                await CoreMethods.PopPageModel(null);
            }
            else if (result.Code == RequestResultCode.ErrorParam)
            {
                await CoreMethods.DisplayAlert("提示", result.Data.ToString(), "确定");
            }
            // Completes the await command in every branch, including result codes that show no
            // message.
            b.SetResult(true);
        });
    }
}
