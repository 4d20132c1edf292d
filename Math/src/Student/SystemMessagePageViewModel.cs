/*
 * Shows one system message in a popup. Init passes the MessageListItem to LoadData, which builds
 * the message on a worker thread. The message comes either from the item's own outline or, when
 * AttachData is set, from a server request. LoadData then fills the bound FromAccount, Content and
 * DisplayTime properties, and IsLoading is true while this runs. The session id captured at the
 * start of loading is what both commands later report to GlobalData. CanNavigate, set only for
 * URL-type details, decides whether OperateCommand hands those details back to the caller or
 * removes the session.
 */
using System;
using System.Collections.Generic;
using FreshMvvm;
using Math.Shared;
using Math.Shared.Model;
using Math.Shared.Model.DB;
using Math.Shared.Service;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Math.Student
{
    public class SystemMessagePageViewModel:FreshBasePageModel
    {
        /// <summary>
        /// Session of the displayed item, filled by LoadData before its first await; OperateCommand
        /// skips session removal while it is still empty.
        /// </summary>
        private string sessionId= string.Empty;
        #region properties
        /// <summary>
        /// -1 after a failed load, 0 once OperateCommand removes the session, otherwise the Id of
        /// the loaded message.
        /// </summary>
        private int dataId;

        /// <summary>
        /// Set only when the fetched content parses as details of URL type; OperateCommand returns
        /// it as the popup result.
        /// </summary>
        private CommonMessageContentDetails _messageDetails;

        private string _fromAccount;
        public string FromAccount
        {
            get => _fromAccount;
            set
            {
                // Ordinal comparison means any character difference raises a change, and an equal
                // value raises nothing; the other properties follow the same pattern.
                if (String.Equals(_fromAccount, value, StringComparison.Ordinal))
                {
                    return;
                }
                _fromAccount = value;
                RaisePropertyChanged();
            }
        }

        private string _displayTime;
        public string DisplayTime
        {
            get => _displayTime;
            set
            {
                if (String.Equals(_displayTime, value, StringComparison.Ordinal))
                {
                    return;
                }
                _displayTime = value;
                RaisePropertyChanged();
            }
        }

        private string _content;
        public string Content
        {
            get => _content;
            set
            {
                if (String.Equals(_content, value, StringComparison.Ordinal))
                {
                    return;
                }
                _content = value;
                RaisePropertyChanged();
            }
        }

        private bool _canNavigate;
        public bool CanNavigate
        {
            get => _canNavigate;
            set
            {
                if (_canNavigate == value)
                {
                    return;
                }
                _canNavigate = value;
                RaisePropertyChanged();
            }
        }

        private bool _isLoading;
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
                RaisePropertyChanged();
            }
        }
        #endregion

        public SystemMessagePageViewModel()
        {

        }
        /// <summary>
        /// Expects initData to be a MessageListItem; LoadData dereferences it without a null check.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);
            LoadData(initData as MessageListItem);
        }

        /// <summary>
        /// Async void, so Init returns before the message arrives; the bindings update as each
        /// property is assigned after the await.
        /// </summary>
        private async void LoadData(MessageListItem item)
        {
            IsLoading = true;
            sessionId = item.SessionId;
            // Runs on the thread pool, which is why the request below can block on .Result without
            // stalling the UI thread.
            var content = await Task.Run(() =>
            {
                // With no attachment, nothing is fetched: the outline and FromTime are shown as a
                // system message, and FromUser and Id stay at their defaults.
                if (string.IsNullOrEmpty(item.AttachData))
                {
                    return new ServerCommonMessage()
                    {
                        Type = ServerMessageType.System,
                        Content = item.Outline,
                        SendTime = item.FromTime
                    };
                }

                var result = RestService.SendRequest(new Dictionary<string, string>()
                    {
                        { "id", item.AttachData },
                    }, "common", "message")
                    .Result;
                if (result.Code == RequestResultCode.Success)
                {
                    // Only the first element of the returned list is used; an empty or null list
                    // falls through to the failure result.
                    var datas = JsonConvert.DeserializeObject<List<ServerCommonMessage>>(result.Data.ToString());
                    if (datas != null && datas.Count > 0)
                    {
                        var data = datas[0];
                        try
                        {
                            // Content holds serialized CommonMessageContentDetails; if parsing or
                            // reading DisplayContent throws, the catch leaves the raw Content in
                            // place.
                            var details = JsonConvert.DeserializeObject<CommonMessageContentDetails>(data.Content);
                            data.Content = details.DisplayContent;
                            if (details.ContentType == CommonMessageContentDetails.TYPE_URL)
                            {
                                _messageDetails = details;
                                CanNavigate = true;
                            }
                        }
                        catch
                        {
                        }

                        return data;
                    }
                }

                return null;
            });

            // Null covers both a failed request and an empty result list, so the user sees the
            // fixed notice and dataId marks the failure.
            if (content == null)
            {
                Content = "提示：获取信息失败，可能已过期或已处理，请删除该信息";
                dataId = -1;
            }
            else
            {
                dataId = content.Id;
                FromAccount = content.FromUser;
                Content = content.Content;

                try
                {
                    // If conversion of SendTime throws ArgumentOutOfRangeException, the value is
                    // retried scaled down by 1000, so both magnitudes of timestamp end up
                    // displayed in the same year-month-day hour:minute format.
                    DisplayTime = content.SendTime.ServerTimeToLocal().ToString("yyyy年MM月dd日 HH:mm");
                }
                catch (ArgumentOutOfRangeException)
                {
                    DisplayTime = (content.SendTime / 1000).ServerTimeToLocal().ToString("yyyy年MM月dd日 HH:mm");
                }
            }

            IsLoading = false;
        }

        /// <summary>
        /// Closing only marks the session read; the message itself stays in the list.
        /// </summary>
        public System.Windows.Input.ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            GlobalData.Current.RaiseReadMessage(sessionId);

            await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel();
            tcs.SetResult(true);
        });

        /// <summary>
        /// A URL message closes with its details as the result, otherwise the session is removed;
        /// when neither applies (sessionId still empty), the popup stays open and the command just
        /// completes.
        /// </summary>
        public System.Windows.Input.ICommand OperateCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (CanNavigate)
            {
                GlobalData.Current.RaiseReadMessage(sessionId);
                await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(_messageDetails);
            }
            else if(!string.IsNullOrEmpty(sessionId))
            {
                dataId = 0;
                GlobalData.Current.RaiseSessionRemoved(sessionId);
                await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel();
            }

            tcs.SetResult(true);
        });
    }
}
