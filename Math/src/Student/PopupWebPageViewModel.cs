/*
 * Drives a popup web page that shows one of several URLs and, for an agreement, records whether
 * the user agreed. Init must run first: it copies the passed PopupWebPageData, sets the flags and
 * shows the first URL. ContentCommand switches the visible URL by index. AgreeCommand and
 * ClosedCommand set Result, invoke Closing and pop the popup with the data.
 */
using System;
using System.Windows.Input;
using FreshMvvm;
using Math.Shared.Service;

namespace Math.Student
{
    public class PopupWebPageViewModel : FreshBasePageModel
    {
        /// <summary>
        /// Copy of the struct passed to Init; Result is set on this copy before it is handed to the
        /// pop call.
        /// </summary>
        private PopupWebPageData _initData; // 初始化的数据

        public Action Closing
        {
            get => closing;
            set
            {
                if (Equals(closing, value)) return;
                closing = value;
                RaisePropertyChanged(nameof(Closing));
            }
        }
        private Action closing;

        /// <summary>
        /// 是否用需要同意
        /// </summary>
        public bool AskForAgree
        {
            set
            {
                if (askForAgree == value) return;
                askForAgree = value;
                RaisePropertyChanged(nameof(AskForAgree));
            }
            get => askForAgree;
        }
        private bool askForAgree;

        /// <summary>
        /// 是否是协议同意
        /// </summary>
        public bool IsAgreement
        {
            set
            {
                if (isAgreement == value) return;
                isAgreement = value;
                RaisePropertyChanged(nameof(IsAgreement));
            }
            get => isAgreement;
        }
        private bool isAgreement;

        /// <summary>
        /// 选中的内容
        /// </summary>
        public int SelectContent
        {
            set
            {
                if (selectContent == value) return;
                selectContent = value;
                // ContentCommand is raised too, so bindings fetch the command again when the
                // selection changes.
                RaisePropertyChanged(nameof(ContentCommand));
                RaisePropertyChanged(nameof(SelectContent));
            }
            get => selectContent;
        }
        private int selectContent;

        /// <summary>
        /// 显示的URL地址
        /// </summary>
        public string Url
        {
            set
            {
                if (string.Equals(url, value)) return;
                url = value;
                RaisePropertyChanged(nameof(Url));
            }
            get => url;
        }
        private string url;

        /// <summary>
        /// 关闭命令
        /// </summary>
        public ICommand ClosedCommand => 
            new FreshAwaitCommand(async (obj, tcs) =>
            {
                // Only an agreement that requires consent asks before closing, and choosing the
                // second button keeps the popup open.
                if (_initData.Type == PopupWebPageType.Agreement&&_initData.AskForAgree)
                {
                    if (!await CoreMethods.DisplayAlert("提示", "不同意用户协议内容将无法正常使用本应用，确定退出吗？",
                        "退出", "再想想"))
                    {
                        tcs.SetResult(true);
                        return;
                    }
                }
                // Any close that gets past the prompt reports Result as false.
                _initData.Result = false;
                Closing?.Invoke();
                // The updated copy, carrying Result, is passed along with the pop.
                await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(_initData);
                tcs.SetResult(true);
            });

        /// <summary>
        /// 同意协议
        /// </summary>
        public ICommand AgreeCommand =>
            new FreshAwaitCommand(async (obj, tcs) =>
            {
                // Agreeing sets Result to true before Closing runs and the popup is popped.
                _initData.Result = true;
                Closing?.Invoke();
                await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(_initData);
                tcs.SetResult(true);
            });

        /// <summary>
        /// 显示内容
        /// </summary>
        public ICommand ContentCommand =>
            new FreshAwaitCommand((obj, tcs) =>
            {
                // The parameter is the tab index, so "1" from XAML becomes 1. An index not below
                // the URL count, or equal to the current selection, changes nothing.
                var index = Convert.ToInt32(obj);
                if (_initData.Urls.Length > index && SelectContent != index)
                {
                    SelectContent = index;
                    Url = _initData.Urls[index];
                }
                tcs.SetResult(true);
            });

        /// <summary>
        /// Expects a PopupWebPageData with at least one URL. Url starts at index 0, which matches
        /// the default SelectContent of 0.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);
            _initData = (PopupWebPageData)initData;
            AskForAgree = _initData.AskForAgree;
            IsAgreement = _initData.Type == PopupWebPageType.Agreement;
            Url = _initData.Urls[0];
        }
    }
}
