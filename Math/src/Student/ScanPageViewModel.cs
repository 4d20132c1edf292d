/*
 * Drives the student's main scan page: it loads the student profile, runs QR scanning and sends
 * each scanned code to a follow-up page chosen by the server's reply. Construction subscribes to
 * LoginInfo.Updated, so every login change reloads the profile through LoadStudentInfo, which may
 * also push the card activation page. A scan goes from ScanCommand (permission, then IsScanning
 * on) to ScanResultCommand (prefix check, server call, navigation). When the user picks an option
 * on a pushed message page, the choice comes back through ReverseInit, which reads the _lastCode
 * and _lastData saved by the scan. _isAnalysing is shared by both scan commands and blocks a new
 * scan while a request is out.
 */
using FreshMvvm;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Events;
using Math.Shared;
using Math.Shared.Control;
using Math.Shared.Interfaces;
using Math.Shared.Model;
using Math.Shared.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ZXing;

namespace Math.Student
{
    public class ScanPageViewModel : FreshBasePageModel
    {
        /// <summary>
        /// The last accepted code text. It is set before the server request and passed to
        /// DisplayResultPage if the user later chooses to view answers.
        /// </summary>
        private string _lastCode = string.Empty;
        /// <summary>
        /// Parsed from Student.ClassID on each profile load. The string "0" maps to 0, which keeps
        /// the activation check from firing.
        /// </summary>
        private int _classId;
        /// <summary>
        /// Raw data of a StudentDoHomeworkWithAnswer scan. It is kept until ReverseInit receives
        /// the user's choice and deserialises it into a CodeDataItem list.
        /// </summary>
        private object _lastData;
        /// <summary>
        /// True from the moment a valid code is sent until its reply is handled; both scan commands
        /// return early while it is set.
        /// </summary>
        private bool _isAnalysing;

        /// <summary>
        /// Status line for the scan button. ScanResultCommand switches it to a parsing text during
        /// the request and to a rescan prompt afterwards.
        /// </summary>
        private string _textMessage = "(点击开始扫码)";

        public string TextMessage
        {
            get { return _textMessage; }
            set
            {
                if (String.Equals(_textMessage, value, StringComparison.Ordinal))
                    return;

                _textMessage = value;
                RaisePropertyChanged();
            }
        }

        private bool _isMessageListVisible;

        public bool IsMessageListVisible
        {
            get { return _isMessageListVisible; }
            set
            {
                if (_isMessageListVisible == value)
                    return;

                _isMessageListVisible = value;
                // Raising a change for ShowMessageCommand makes bindings read it again; its getter
                // builds a new command on every read.
                RaisePropertyChanged("ShowMessageCommand");
                RaisePropertyChanged();
            }
        }

        private StudentInfo _student;

        public StudentInfo Student
        {
            get { return _student; }
            set
            {
                if (Equals(_student, value))
                    return;

                _student = value;
                // Bindings re-read UserInfoCommand and SubscribeCommand, whose fresh commands pass
                // the current Student to the next page.
                RaisePropertyChanged("UserInfoCommand");
                RaisePropertyChanged("SubscribeCommand");
                RaisePropertyChanged();
            }
        }

        private bool _isScanning;

        /// <summary>
        /// 是否正在扫描
        /// </summary>
        public bool IsScanning
        {
            get { return _isScanning; }
            set
            {
                if (_isScanning == value)
                    return;

                _isScanning = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The handler of the latest instance; the static event holds only this one.
        /// </summary>
        private static Action _updatedHandler;

        public ScanPageViewModel()
        {
            // Removing the previous instance's handler first means a second construction leaves
            // only its own attached, and the old instance is no longer held by the static event.
            LoginInfo.Updated -= _updatedHandler;
            _updatedHandler = LoginInfo_Updated;
            LoginInfo.Updated += _updatedHandler;
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The message list always starts hidden when the page is set up.
            IsMessageListVisible = false;

            // The first-run help page is pushed without animation, on the main thread, whenever
            // Settings.Help1Displayed is still false.
            if (!Settings.Help1Displayed)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await CoreMethods.PushPageModel<HelpPageViewModel>(false);
                });
            }

            // Passing true lets a loaded class id trigger the activation check in LoadStudentInfo.
            LoadStudentInfo(true);
            GlobalData.Current.LoadMessageData();
        }

        public override async void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);

            // Returned data is told apart by type: a MessageResult from the choice page pushed for
            // StudentDoHomeworkWithAnswer, or a CommonMessageContentDetails.
            if (returnedData is MessageResult)
            {
                var msgResult = (MessageResult) returnedData;
                if (msgResult.ContentType == MessageContentType.DoHomeworkOrViewAnswer)
                {
                    // A true Result opens DisplayResultPage with the scanned code and items; false
                    // opens AnswerPage with answers shown after submit. Both pages get an item
                    // list rebuilt from the _lastData saved at scan time.
                    if (msgResult.Result == true)
                    {
                        await CoreMethods.PushPageModel<DisplayResultPageViewModel>(
                            new object[]
                            {
                                _lastCode, JsonConvert.DeserializeObject<List<CodeDataItem>>(_lastData.ToString())
                            });
                    }
                    else if (msgResult.Result == false)
                    {
                        await CoreMethods.PushPageModel<AnswerPageViewModel>(new AnswerPageInitData()
                        {
                            ShowAnswerAfterSubmit = true,
                            Data = JsonConvert.DeserializeObject<List<CodeDataItem>>(_lastData.ToString())
                        });
                    }
                }
            }
            else if (returnedData is CommonMessageContentDetails)
            {
                var data = returnedData as CommonMessageContentDetails;
                // Only URL content is acted on: AttachData goes to WebPage as its init data, and
                // text and image content are ignored here.
                if (data.ContentType == CommonMessageContentDetails.TYPE_URL)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        CoreMethods.PushPageModel<WebPageViewModel>(data.AttachData, true);
                    });
                }
            }
        }

        private void LoginInfo_Updated()
        {
            LoadStudentInfo(true);
        }

        private async void LoadStudentInfo(bool loadClassId = false)
        {
            // The request runs on a pool thread and blocks there on .Result, so the awaiting UI
            // thread is not held up. A failed request yields an empty StudentInfo rather than
            // null, so the lines after it still run.
            var student = await Task.Run(() =>
            {
                StudentInfo info = new StudentInfo();

                // ope 0 on student/info reads the profile; SetUserNamePageViewModel sends ope 1 to
                // the same endpoint with a new name.
                var result = RestService.SendRequest(new Dictionary<string, string>
                {
                    {"ope", "0"}
                }, "student", "info").Result;

                if (result.Code == RequestResultCode.Success)
                {
                    info = JsonConvert.DeserializeObject<StudentInfo>(result.Data.ToString());
                }

                return info;
            });

            Student = student;

            // The head image and name are copied to GlobalData.Current for other pages to read.
            GlobalData.Current.CurrentHeadImage = Student.HeadImage;
            GlobalData.Current.CurrentUserName = Student.Name;
            _classId = Student.ClassID == "0" ? 0 : Int32.Parse(Student.ClassID);

            // The activation page is pushed only when all four hold: the student has a class, the
            // caller asked for the check, the login is not yet activated and the page is not
            // already showing. Scanning is turned off before it opens. Example: ClassID "12" with
            // Actived false pushes the page, while ClassID "0" never does.
            if (_classId > 0 && loadClassId && !MathApp.LoginInfo.Actived)
            {
                if (!ActivateCardPageViewModel.Displaying)
                {
                    IsScanning = false;

                    await CoreMethods.PushPageModel<ActivateCardPageViewModel>();
                }
            }

            // Points and the answer image URL are refreshed after every load, whether or not the
            // profile request succeeded.
            GlobalData.UpdatePoints();

            GlobalData.UpdateAnswerImageUrl();
        }

        public ICommand ScanCommand
        {
            get
            {
                // Each path completes tcs, which ends this run of the command.
                return new FreshAwaitCommand(async (tcs) =>
                {
                    if (_isAnalysing)
                    {
                        tcs.SetResult(true);
                        return;
                    }

                    // Camera permission is asked on every tap through the platform
                    // INativeFunctions service.
                    var granted = await DependencyService.Get<INativeFunctions>().RequestZxingPermission();

                    if (!granted)
                    {
                        await CoreMethods.DisplayAlert("", "获取相机权限失败，无法扫码", "确定");

                        tcs.SetResult(true);

                        return;
                    }

                    // Scanning is switched on only after permission is granted; ScanResultCommand
                    // switches it off when a code arrives.
                    IsScanning = true;

                    tcs.SetResult(true);
                });
            }
        }

        public ICommand ScanResultCommand
        {

            get
            {
                // Receives a ZXing Result. IsScanning is cleared for every result handled, valid
                // or not.
                return new Command<Result>(async (result) =>
                {
                    if (_isAnalysing)
                        return;

                    IsScanning = false;

                    var code = result.Text;

                    if (!code.StartsWith("ONLY://"))
                    {
                        
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData
                            {
                                Message = "图解数学不支持该二维码",
                                Button = MessageButton.Ok,
                                CancelButtonText = "确 定",
                                ContentType = MessageContentType.NormalText
                            }, true, false);
                        });

                        TextMessage = "(点击再次扫码)";

                        return;
                    }

                    _isAnalysing = true;

                    TextMessage = "解析中...";

                    // Stored before the request, so _lastCode holds this code even if the request
                    // fails.
                    _lastCode = code;

                    // The raw code is Base64-encoded by CommonConstant.EncodeToBase64 and sent as
                    // qrcodestring to qrcode/scan_qrcode.
                    var res = await RestService.SendRequest(new Dictionary<string, string>
                    {
                        {"qrcodestring", CommonConstant.EncodeToBase64(code)}
                    }, "qrcode", "scan_qrcode");

                    if (res.Code == RequestResultCode.Success)
                    {
                        //根据服务器响应的结果做出相应的处理

                        var scanResult = JsonConvert.DeserializeObject<ScanCodeServerResult>(res.Data.ToString());

                        // Navigation is queued on the main thread, so the lines after this block
                        // run before the page is pushed. Code types not listed in the switch push
                        // nothing.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            switch (scanResult.CodeType)
                            {
                                    // Homework and daily-exercise codes open AnswerPage directly,
                                    // with answers shown after submit.
                                    case CodeOperationType.StudentDoHomework:
                                    case CodeOperationType.StudentDailyExercise:
                                    {
                                        await CoreMethods.PushPageModel<AnswerPageViewModel>(
                                            new AnswerPageInitData()
                                            {
                                                ShowAnswerAfterSubmit = true,
                                                Data = JsonConvert.DeserializeObject<List<CodeDataItem>>(scanResult.Data.ToString())
                                            });
                                    }
                                        break;
                                    case CodeOperationType.StudentDoHomeworkWithAnswer:
                                    {
                                        // The data is saved because the user's choice comes back
                                        // later through ReverseInit, which deserialises it there.
                                        _lastData = scanResult.Data;

                                        // ContentType DoHomeworkOrViewAnswer is what ReverseInit
                                        // checks to recognise the returned MessageResult.
                                        await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData
                                        {
                                            Message = "可选择答题或直接查看答案",
                                            Button = MessageButton.YesNo,
                                            CancelButtonText = "答 题",
                                            ConfirmButtonText = "查看答案",
                                            ContentType = MessageContentType.DoHomeworkOrViewAnswer
                                        }, true, false);
                                    }
                                        break;

                                    case CodeOperationType.StudentOneTitleWithAnswer:
                                    case CodeOperationType.StudentOneTitle:
                                    case CodeOperationType.StudentGift:
                                    {
                                        // Only the first item of the list is passed on, together
                                        // with the code type.
                                        List<CodeDataItem> data = JsonConvert.DeserializeObject<List<CodeDataItem>>(scanResult.Data.ToString());
                                        await CoreMethods.PushPageModel<ReferenceAnswerPageViewModel>(new object[] { data[0], scanResult.CodeType });
                                    }
                                        break;
                            }
                        });
                    }
                    else
                    {
                        // On any non-success reply, res.Data is shown as the message text.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData
                            {
                                Message = res.Data.ToString(),
                                Button = MessageButton.Ok,
                                CancelButtonText = "确 定",
                                ContentType = MessageContentType.NormalText
                            }, true, false);
                        });
                    }

                    // Reached on both reply paths. The flag is cleared without waiting for the
                    // queued navigation.
                    TextMessage = "(点击再次扫码)";

                    _isAnalysing = false;
                });
            }
        }

        public ICommand UserInfoCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    // PushPageModel is not awaited, so tcs completes as soon as the push has
                    // started.
                    CoreMethods.PushPageModel<UserInformationsPageViewModel>(Student);

                    tcs.SetResult(true);
                });
            }
        }

        public ICommand SubscribeCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    // Pushes the goods list modally, with the current Student as its init data.
                    CoreMethods.PushPageModel<GoodsListPageViewModel>(Student, true);

                    tcs.SetResult(true);
                });
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Unlike the first-run push in Init, this one passes 1 as init data and opens
                    // modally.
                    await CoreMethods.PushPageModel<HelpPageViewModel>(1, true);

                    tcs.SetResult(true);
                });
            }
        }

        #region Message

        public ICommand ShowMessageCommand
        {
            get
            {
                return new Command(() =>
                {
                    IsMessageListVisible = !IsMessageListVisible;
                });
            }
        }

        public ICommand OpenMessageCommand
        {
            get
            {
                return new FreshAwaitCommand(async (id, tcs) =>
                {
                    // Sessions are matched by comparing SessionId with the parameter's string
                    // form. Only SystemNotify sessions open a page; others are left as they are.
                    var session = GlobalData.Current.MessageList.FirstOrDefault(x => x.SessionId == id.ToString());
                    if (session != null && session.MessageType == SessionType.SystemNotify)
                    {
                        await CoreMethods.PushPageModel<SystemMessagePageViewModel>(session, true);

                    }

                    tcs.SetResult(true);
                });
            }
        }

        public ICommand DeleteMessageCommand
        {
            get
            {
                return new FreshAwaitCommand((id, tcs) =>
                {
                    // Removal is raised through GlobalData with the id as a string; this model
                    // holds no list of its own.
                    GlobalData.Current.RaiseSessionRemoved(id.ToString());

                    tcs.SetResult(true);
                });
            }
        }
        #endregion
    }
}
