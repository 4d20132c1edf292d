/*
 * Data types and view model for a generic popup message. The caller pushes MessagePageViewModel
 * with a MessageInitData, which sets the text and shows the confirm button only for YesNo. Closing
 * pops the popup with a MessageResult: true for confirm, false for cancel, or null for close. The
 * result also carries the ContentType from the init data, so the caller can tell which message
 * answered.
 */
using System;
using FreshMvvm;
using Math.Shared.Service;
using System.Windows.Input;

namespace Math.Student
{
    /// <summary>
    /// initData must be a MessageInitData. Init unboxes it directly, which throws
    /// InvalidCastException for any other type and NullReferenceException for null.
    /// </summary>
    public struct MessageInitData
    {
        public string Message { get; set; }
        public MessageButton Button { get; set; }//YesNoCancel当前未定制
        public string ConfirmButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public MessageContentType ContentType { get; set; }
    }

    /// <summary>
    /// Sent back to the caller when the popup closes; Result has three states.
    /// </summary>
    public struct MessageResult
    {
        public bool? Result { get; set; }

        public MessageContentType ContentType { get; set; }

        public MessageResult(bool? result, MessageContentType type)
        {
            this.Result = result;
            this.ContentType = type;
        }
    }

    public class MessagePageViewModel : FreshBasePageModel
    {
        /// <summary>
        /// Kept so that each command can echo ContentType back.
        /// </summary>
        MessageInitData _initData;
        private string _message;
        private string _confirmButtonText;
        private string _cancelButtonText;
        private bool _isConfirmButtonVisible;

        public string Message
        {
            get { return _message; }
            set
            {
                if (string.Equals(_message, value))
                    return;

                _message = value;
                RaisePropertyChanged("Message");
            }
        }
        public string ConfirmButtonText
        {
            get { return _confirmButtonText; }
            set
            {
                if (string.Equals(_confirmButtonText, value))
                    return;

                _confirmButtonText = value;
                RaisePropertyChanged("ConfirmButtonText");
            }
        }
        public string CancelButtonText
        {
            get { return _cancelButtonText; }
            set
            {
                if (string.Equals(_cancelButtonText, value))
                    return;

                _cancelButtonText = value;
                RaisePropertyChanged("CancelButtonText");
            }
        }
        public bool IsConfirmButtonVisible
        {
            get { return _isConfirmButtonVisible; }
            set
            {
                if (_isConfirmButtonVisible == value)
                    return;

                _isConfirmButtonVisible = value;
                RaisePropertyChanged("IsConfirmButtonVisible");
            }
        }

        public MessagePageViewModel()
        {
        }
        public override void Init(object initData)
        {
            base.Init(initData);
            
            _initData = (MessageInitData)initData;
            this.Message = _initData.Message;
            this.ConfirmButtonText = _initData.ConfirmButtonText;
            this.CancelButtonText = _initData.CancelButtonText;
            // Only YesNo shows the confirm button. The field starts false and is set to true only
            // here, so every other value leaves the button hidden.
            if (_initData.Button == MessageButton.YesNo)
            {
                IsConfirmButtonVisible = true;
            }
        }

        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                    {
                        // Closing without choosing returns a null Result.
                        await (this.CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(new MessageResult(null, _initData.ContentType));
                        tcs.SetResult(true);
                    });
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                    {
                        await (this.CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(new MessageResult(false, _initData.ContentType));
                        tcs.SetResult(true);
                    });
            }
        }
        public ICommand ConfirmCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                    {
                        await (this.CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(new MessageResult(true, _initData.ContentType));
                        tcs.SetResult(true);
                    });
            }
        }
    }
}
