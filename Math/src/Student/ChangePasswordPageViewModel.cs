/*
 * Backs a page where a student changes their password or deletes their account. Three text
 * properties hold the input, and each setter also raises a change for CompleteCommand, so the
 * binding reads that getter again and gets a new Command. CompleteCommand checks the fields and
 * posts the old and new passwords through RestService to "common"/"modify_password", leaving the
 * page on success. DeleteAccountCommand asks for confirmation, calls "delete_account", then clears
 * messaging and login state and returns to the login page.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Interface;
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// Change password page view model.
    /// </summary>
    public class ChangePasswordPageViewModel : FreshBasePageModel
    {
        /// <summary>
        /// Stays null until the view first sets it, and CompleteCommand treats null as a missing
        /// field.
        /// </summary>
        private string oldPassword;
        public string OldPassword
        {
            get { return oldPassword; }
            set
            {
                // The comparison is ordinal, so only a real change in characters raises
                // notifications, and setting the same text again does nothing.
                if (!string.Equals(oldPassword, value, StringComparison.Ordinal))
                {
                    oldPassword = value;
                    // The CompleteCommand notification makes bound controls call its getter again,
                    // which returns a new Command instance.
                    RaisePropertyChanged(nameof(CompleteCommand));
                    RaisePropertyChanged(nameof(OldPassword));
                }
            }
        }

        private string newPassword;
        public string NewPassword
        {
            get { return newPassword; }
            set
            {
                if (!string.Equals(newPassword, value, StringComparison.Ordinal))
                {
                    newPassword = value;
                    RaisePropertyChanged(nameof(CompleteCommand));
                    RaisePropertyChanged(nameof(NewPassword));
                }
            }
        }

        private string confirmNewPassword;
        public string ConfirmNewPassword
        {
            get { return confirmNewPassword; }
            set
            {
                if (!string.Equals(confirmNewPassword, value, StringComparison.Ordinal))
                {
                    confirmNewPassword = value;
                    RaisePropertyChanged(nameof(CompleteCommand));
                    RaisePropertyChanged(nameof(ConfirmNewPassword));
                }
            }
        }

        #region Commands

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    await CoreMethods.PopPageModel(false);
                    // Completing tcs tells FreshAwaitCommand the work has finished.
                    tcs.SetResult(true);
                });
            }
        }

        public Command CompleteCommand
        {
            get
            {
                return new Command(async () =>
                {
                    // An empty string passes this null check and then fails a length check below,
                    // so only null reaches the empty-field alerts at the end.
                    if (NewPassword != null && OldPassword != null && ConfirmNewPassword != null)
                    {
                        // Each field must be 6 to 20 characters inclusive, and the checks run in
                        // the order new, old, confirm, so only the first failing field is
                        // reported; a 5-character new password, for example, shows this alert and
                        // sends nothing.
                        if (NewPassword.Length < 6 || NewPassword.Length > 20)
                        {
                            CoreMethods.DisplayAlert("错误", "新密码位数不对，请输入6-20位的密码", "确定");
                            return;
                        }
                        if (OldPassword.Length < 6 || OldPassword.Length > 20)
                        {
                            CoreMethods.DisplayAlert("错误", "旧密码位数不对，请输入6-20位的密码", "确定");
                            return;
                        }
                        if (ConfirmNewPassword.Length < 6 || ConfirmNewPassword.Length > 20)
                        {
                            CoreMethods.DisplayAlert("错误", "确认密码位数不对，请输入6-20位的密码", "确定");
                            return;
                        }
                        if (NewPassword == ConfirmNewPassword)
                        {
                            // Only the old and new passwords are sent, and the confirmation is
                            // checked only on the device.
                            var postData = new Dictionary<string, string>
                        {
                            { "old", OldPassword },
                            { "new", NewPassword }
                        };
                            var res = await RestService.SendRequest(postData, "common", "modify_password");
                            if (res.Code == RequestResultCode.Success)
                            {
                                CoreMethods.DisplayAlert("成功", "修改密码成功", "确定");
                                CoreMethods.PopPageModel(false);
                            }
                            else
                            {
                                // On failure, the server's Data is shown as the alert text.
                                CoreMethods.DisplayAlert("错误", res.Data.ToString(), "确定");
                            }
                        }
                        else
                        {
                            CoreMethods.DisplayAlert("错误", "两次密码输入的不一致！", "确定");
                        }
                    }
                    else if (OldPassword == null)
                    {
                        CoreMethods.DisplayAlert("错误", "原密码不能为空！", "确定");
                    }
                    else
                    {
                        CoreMethods.DisplayAlert("错误", "新密码不能为空！", "确定");
                    }
                });
            }
        }

        /// <summary>
        /// 删除账号
        /// </summary>
        public ICommand DeleteAccountCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // The two-button DisplayAlert returns true only for the accept button, and
                    // cancelling skips straight to completing tcs.
                    if (await CoreMethods.DisplayAlert("提示", "账号删除后，此账号的关联信息都将被清除且无法恢复，确定删除吗？", "删除", "再想想"))
                    {
                        var result = await RestService.SendRequest(null, "common", "delete_account");
                        if (result.Code == RequestResultCode.Success)
                        {
                            //清除另一端的登录信息
                            DependencyService.Get<IMessagingManager>().Logout();

                            // The steps run in this order: log out of messaging, clear the stored
                            // login, pop to the root page, then let App load the login page.
                            MathApp.LoginInfo = null;
                            await CoreMethods.PopToRoot(false);
                            ((App)Application.Current).LoadLoginPage();
                        }
                    }
                    // tcs is completed in every path, including when the user cancels or the
                    // server call fails.
                    tcs.SetResult(true);
                });
            }
        }

        #endregion
    }
}
