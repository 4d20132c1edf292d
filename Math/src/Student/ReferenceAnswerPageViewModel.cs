/*
 * Shows the reference answer for one code item and either lets the student type a single answer,
 * sends them to the full answer page, or reveals the answer together with analysis, video and
 * question buttons. Init takes an object array holding the item and its operation type, parses the
 * JSON answer and sets the visibility flags that choose the mode. SubmitCommand and ReverseInit
 * both move the page into the revealed state by setting the same flags. AnalysisCommand and
 * ReverseInit report viewing to the server through the same confirm_check_analysis request,
 * differing in is_pic and duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using FreshMvvm;
using Math.Shared;
using Math.Shared.Model;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace Math.Student {
    public class ReferenceAnswerPageViewModel : FreshBasePageModel {
        private CodeDataItem _initData;
        private CodeOperationType _codeType;
        /// <summary>
        /// True when the answer has more than one title or the first title has more than one blank;
        /// the answer then opens in the multi-blank list instead of inline.
        /// </summary>
        private bool _isMoreBlanks;
        /// <summary>
        /// Stays null when the item's answer is empty; SubmitCommand reads its first title.
        /// </summary>
        private List<AnswerTitleItem> _titleList;

        private string _title = string.Empty;
        public string Title {
            get { return _title; }
            set {
                if(string.Equals(_title, value, StringComparison.Ordinal))
                    return;
                _title = value;
                RaisePropertyChanged();
            }
        }

        private bool _showInputBox;
        public bool ShowInputBox {
            get { return _showInputBox; }
            set {
                if(_showInputBox == value)
                    return;
                _showInputBox = value;
                RaisePropertyChanged();
            }
        }

        private bool _showAnswerBox;
        public bool ShowAnswerBox {
            get { return _showAnswerBox; }
            set {
                if(_showAnswerBox == value)
                    return;
                _showAnswerBox = value;
                RaisePropertyChanged();
            }
        }

        private bool _showToAnswerButton;
        public bool ShowToAnswerButton {
            get { return _showToAnswerButton; }
            set {
                if(_showToAnswerButton == value)
                    return;
                _showToAnswerButton = value;
                RaisePropertyChanged();
            }
        }

        private bool _showAnalysButton;
        public bool ShowAnalysButton {
            get { return _showAnalysButton; }
            set {
                if(_showAnalysButton == value)
                    return;
                _showAnalysButton = value;
                RaisePropertyChanged();
            }
        }

        private bool _showVideoButton;
        public bool ShowVideoButton {
            get { return _showVideoButton; }
            set {
                if(_showVideoButton == value)
                    return;
                _showVideoButton = value;
                RaisePropertyChanged();
            }
        }

        private bool _showQuestionButton;
        public bool ShowQuestionButton {
            get { return _showQuestionButton; }
            set {
                if(_showQuestionButton == value)
                    return;
                _showQuestionButton = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Starts as an empty item so the multi-blank branches in Init can set Content without
        /// first assigning Answer.
        /// </summary>
        private AnswerBlankItem _answer = new AnswerBlankItem();
        public AnswerBlankItem Answer {
            get { return _answer; }
            set {
                if(Equals(_answer, value))
                    return;
                _answer = value;
                RaisePropertyChanged();
            }
        }

        private string _inputAnswer;
        public string InputAnswer {
            get { return _inputAnswer; }
            set {
                if(string.Equals(_inputAnswer, value, StringComparison.Ordinal))
                    return;
                _inputAnswer = value;
                RaisePropertyChanged();
            }
        }

        private string _tipText = string.Empty;
        public string TipText {
            get { return _tipText; }
            set {
                if(string.Equals(_tipText, value, StringComparison.Ordinal))
                    return;
                _tipText = value;
                RaisePropertyChanged();
            }
        }

        public override void Init(object initData) {
            base.Init(initData);
            // initData must be an object array with the CodeDataItem at index 0 and the
            // CodeOperationType at index 1.
            var initObjs = initData as object[];
            _initData = initObjs[0] as CodeDataItem;
            _codeType = (CodeOperationType)initObjs[1];

            // With no answer text there is no answer box or input; only the analysis and video
            // buttons can appear.
            if(string.IsNullOrEmpty(_initData.Answer.ToString())) {
                ShowAnalysButton = _initData.AnalysPictureList != null && _initData.AnalysPictureList.Count > 0;
                ShowVideoButton = _initData.AnalysVideoList != null && _initData.AnalysVideoList.Count > 0;
            } else {
                _titleList = JsonConvert.DeserializeObject<List<AnswerTitleItem>>(_initData.Answer.ToString());
                bool isSingle;
                // Typing an answer is offered only for StudentOneTitle items that have at least
                // one editable blank; every other type goes straight to the reference answer.
                if(_codeType == CodeOperationType.StudentOneTitle) {
                    isSingle = _titleList.Any(x => x.Blanks.Any(y => y.Editable));
                } else {
                    isSingle = false;
                }
                // One title with three blanks gives true; one title with one blank gives false. An
                // empty title list or a title without blanks makes the indexing here throw.
                _isMoreBlanks = _titleList.Count > 1 || _titleList[0].Blanks.Count > 1;
                var rightAnswer = _titleList[0].Blanks[0];
                // A single picture answer keeps its file name in Tag, which ShowAnswerCommand
                // appends to the image base address.
                if(!_isMoreBlanks && rightAnswer.ContentType == "2") {
                    rightAnswer.Tag = rightAnswer.Content;
                    rightAnswer.Content = "(点击查看)";
                }
                // In input mode the analysis and video buttons stay hidden until SubmitCommand
                // succeeds or ReverseInit receives true.
                if(isSingle) {
                    TipText = "输入答案";
                    if(_isMoreBlanks) {
                        Answer.Content = "(点击查看)";
                        ShowToAnswerButton = true;
                    } else {
                        Answer = rightAnswer;
                        ShowInputBox = true;
                    }
                } else {
                    TipText = "参考答案";
                    if(_isMoreBlanks) {
                        Answer.Content = "(点击查看)";
                    } else {
                        Answer = rightAnswer;
                    }
                    ShowAnswerBox = true;
                    ShowAnalysButton = _initData.AnalysPictureList != null && _initData.AnalysPictureList.Count > 0;
                    ShowVideoButton = _initData.AnalysVideoList != null && _initData.AnalysVideoList.Count > 0;
                }
            }
            Title = _initData.Title;

            ShowQuestionButton = _initData.QuestionPictureList != null && _initData.QuestionPictureList.Count > 0;
            // StudentGift items open the question picture at once; posting to the main thread runs
            // the command after Init has returned.
            if(_codeType == CodeOperationType.StudentGift && ShowQuestionButton) {
                Device.BeginInvokeOnMainThread(() => QuestionCommand.Execute(null));
            }
        }

        public override async void ReverseInit(object returnedData) {
            base.ReverseInit(returnedData);
            // A true result switches to the revealed state, the same flags SubmitCommand sets
            // after a successful submission.
            if(returnedData is bool && Convert.ToBoolean(returnedData)) {
                TipText = "参考答案";
                ShowAnalysButton = _initData.AnalysPictureList != null && _initData.AnalysPictureList.Count > 0;
                ShowVideoButton = _initData.AnalysVideoList != null && _initData.AnalysVideoList.Count > 0;
                ShowInputBox = false;
                ShowToAnswerButton = false;
                ShowAnswerBox = true;
            } else if(returnedData is WebAccessResult) {
                await RestService.SendRequest(new Dictionary<string, string> {
                    {"qrcodestring", CommonConstant.EncodeToBase64(_initData.Id)},
                    {"is_pic", "0"},
                    {"duration", Convert.ToInt32((returnedData as WebAccessResult).Data1).ToString()}
                }, "qrcode", "confirm_check_analysis");
            }
        }

        public ICommand ClosedCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    await CoreMethods.PopPageModel();
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand SubmitCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // An empty input shows a message page and sends nothing.
                    if(string.IsNullOrEmpty(InputAnswer)) {
                        await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData {
                            Message = "题目未完成，或者选择“不会”跳过",
                            Button = MessageButton.Ok,
                            ContentType = MessageContentType.NormalText
                        }, true, false);
                        tcs.SetResult(true);
                        return;
                    }
                    // The submission always holds one code, its first title and one blank answer
                    // made from the converted input; multi-blank items go through ToAnswerCommand
                    // instead.
                    var answers = new List<CodeAnswerForSubmit>();
                    var codeAns = new CodeAnswerForSubmit {
                        Code = _initData.Id,
                    };
                    var titleAns = new TitleAnswerForSubmit {
                        Id = _titleList[0].Id,
                        GroupId = _titleList[0].GroupId
                    };
                    titleAns.BlankAnswers = new List<BlankAnswerForSubmit> {
                        new BlankAnswerForSubmit {
                            Answer = CommonConstant.LaTextToText(InputAnswer)
                        }
                    };
                    codeAns.TitleAnswers.Add(titleAns);
                    answers.Add(codeAns);
                    var result = await RestService.SendRequest(new Dictionary<string, string> {
                        {"answer",CommonConstant.EncodeToBase64(answers)},
                        {"is_single","1"}
                    }, "qrcode", "submit_answer2");
                    // On failure no message is shown and the input box stays visible so the
                    // student can try again.
                    if(result.Code == RequestResultCode.Success) {
                        TipText = "参考答案";
                        ShowAnalysButton = _initData.AnalysPictureList != null && _initData.AnalysPictureList.Count > 0;
                        ShowVideoButton = _initData.AnalysVideoList != null && _initData.AnalysVideoList.Count > 0;
                        ShowInputBox = false;
                        ShowAnswerBox = true;
                    }
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand ShowAnswerCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    if(_isMoreBlanks) {
                        // The list page's Init expects the CodeDataItem itself, not the object
                        // array this page received.
                        await CoreMethods.PushPageModel<MultiBlanksAnswerListPageViewModel>(_initData, true);
                    } else if(Answer.ContentType == "2") {
                        // Tag holds the file name that Init moved out of Content for a single
                        // picture answer; other content types do nothing.
                        await CoreMethods.PushPageModel<DisplayPicturePageViewModel>(GlobalData.Current.AnswerImageUrl + Answer.Tag, true, false);
                    }
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand QuestionCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // Only the first question picture is shown; the array gives the page its
                    // heading, the picture address and the title.
                    await CoreMethods.PushPageModel<AnalysisAnswerPageViewModel>(new object[] {
                        "题目",
                        _initData.QuestionPictureList[0].Url,
                        Title
                    }, true);
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand AnalysisCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // The report's result is ignored, so the analysis page opens even if the
                    // request fails.
                    await RestService.SendRequest(new Dictionary<string, string> {
                        {"qrcodestring", CommonConstant.EncodeToBase64(_initData.Id)},
                        {"is_pic", "1"},
                        {"duration", "0"}
                    }, "qrcode", "confirm_check_analysis");
                    await CoreMethods.PushPageModel<AnalysisAnswerPageViewModel>(new object[] {
                        "解析",
                        _initData.AnalysPictureList[0].Url,
                        Title
                    }, true);
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand VideoCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // The confirmation appears only when Settings.WifiSwitch is on and WiFi is not
                    // among the current connection types; cancelling ends the command without
                    // opening the page.
                    if(Settings.WifiSwitch && !CrossConnectivity.Current.ConnectionTypes.Contains(Plugin.Connectivity.Abstractions.ConnectionType.WiFi)) {
                        if(!await CoreMethods.DisplayAlert("提示", "当前处于非WIFI网络，观看视频会耗费流量，继续吗？", "继续", "取消")) {
                            tcs.SetResult(true);
                            return;
                        }
                    }
                    // The address uses the play_video_ios action on iOS and play_video elsewhere,
                    // followed by &vid= and the first video's id.
                    await CoreMethods.PushPageModel<WebPageViewModel>(string.Format("{0}mobile.php?m=rest&c={1}&a={2}{3}", CommonConstant.URL_SERVER_DOMAIN, "web", Device.RuntimePlatform == "iOS" ? "play_video_ios" : "play_video", "&vid=" + _initData.AnalysVideoList[0].VideoId), true);
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand ToAnswerCommand {
            get {
                return new FreshAwaitCommand(async (obj, tcs) => {
                    // Hands over only this item as a single-question list; a true value returned
                    // from that page is handled by ReverseInit.
                    await CoreMethods.PushPageModel<AnswerPageViewModel>(new AnswerPageInitData {
                        ShowAnswerAfterSubmit = false,
                        IsSingle = true,
                        Data = new List<CodeDataItem> {_initData}
                    });
                    tcs.SetResult(true);
                });
            }
        }
    }
}
