/*
 * Presents fill-in answer rows for one or more codes, submits them after the user confirms, and
 * can then mark each row right or wrong. Init parses each item's Answer JSON into title objects,
 * keeps them in _titleList tagged with their code id, and flattens their blanks into AnswerItems.
 * SubmitCommand checks that every editable row is filled and opens a SubmitAnswer confirmation
 * page. When that page returns true, ReverseInit rebuilds the answers per code and title,
 * Base64-encodes them and posts them. After that it either pops the page or marks the rows and
 * sets Editable false, which switches SubmitCommand to opening the result page.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// ShowAnswerAfterSubmit chooses between popping after a submit and staying to show right or
    /// wrong. IsSingle drops the numbering of titles and adds the is_single request field.
    /// </summary>
    public struct AnswerPageInitData
    {
        public bool ShowAnswerAfterSubmit { get; set; }
        public bool IsSingle { get; set; }
        public List<CodeDataItem> Data { get; set; }
    }
    public class AnswerPageViewModel : FreshBasePageModel
    {
        private bool _editable = true;
        private string _title = string.Empty;
        /// <summary>
        /// Kept so ReverseInit can walk the same Data list, in the same order, when it builds the
        /// submission.
        /// </summary>
        private AnswerPageInitData _initData;
        private List<AnswerItemForDisplay> _answerItemsForDisplay;

        /// <summary>
        /// Holds every parsed title across all codes. Each blank in these titles is the same object
        /// stored as RightAnswer in a display row, which lets the later queries join a blank back
        /// to its row.
        /// </summary>
        private List<AnswerTitleItem> _titleList = new List<AnswerTitleItem>();
        public bool Editable
        {
            get => _editable;
            set
            {
                if (_editable == value)
                    return;
                _editable = value;
                RaisePropertyChanged();
            }
        }
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value))
                    return;
                _title = value;
                RaisePropertyChanged();
            }
        }

        public List<AnswerItemForDisplay> AnswerItems
        {
            get => _answerItemsForDisplay;
            set
            {
                // The static Equals on two lists compares references, so assigning the same list
                // instance raises no notification.
                if (Equals(AnswerItems, value))
                    return;
                _answerItemsForDisplay = value;
                RaisePropertyChanged();
            }
        }
        public override void Init(object initData)
        {
            base.Init(initData);
            _initData = (AnswerPageInitData)initData;

            var result = new List<AnswerItemForDisplay>();
            // idOrder numbers the titles ("1.", "2.", ...) across all codes. itemOrder gives every
            // blank row a running order.
            var idOrder = 0;
            var itemOrder = 0;
            foreach (var codeData in _initData.Data)
            {
                var answer = codeData.Answer.ToString();
                // A code with an empty answer adds no titles, so in the submission it appears with
                // an empty title list.
                if (string.IsNullOrEmpty(answer))
                    continue;
                var answerTitleItems = JsonConvert.DeserializeObject<List<AnswerTitleItem>>(answer);
                // The titles are added before Code is set. They are the same objects, though, so
                // the assignment below is visible through _titleList.
                _titleList.AddRange(answerTitleItems);
                foreach (var titleItem in answerTitleItems)
                {
                    titleItem.Code = codeData.Id;
                    string id;
                    if (_initData.IsSingle)
                        id = string.Empty;
                    else
                        id = ++idOrder + ".";
                    // Only a title's first blank carries the number label. For example, the second
                    // title with three blanks yields rows labelled "2.", "", "".
                    foreach (var blank in titleItem.Blanks)
                    {
                        result.Add(new AnswerItemForDisplay
                        {
                            Id = id,
                            RightAnswer = blank,
                            Answer = blank.Editable ? string.Empty : "---",
                            Order = itemOrder++
                        });
                        // The original Content is kept in Tag before it is overwritten.
                        if (!blank.Editable)
                        {
                            //不可编辑的data也写入"---"，方便在ReverseInit中构造提交答案
                            blank.Tag = blank.Content;
                            blank.Content = "---";
                        }
                        id = string.Empty;
                    }
                }
            }
            // Takes the page title from the first data item, so an empty Data list throws here.
            Title = _initData.Data[0].Title;
            AnswerItems = result;
        }
        public override async void ReverseInit(object returnedData)
        {
            // Acts only on a confirmed SubmitAnswer result. A cancelled dialog, or any other
            // message page returning here, changes nothing.
            if (returnedData is MessageResult result)
            {
                if (result.ContentType == MessageContentType.SubmitAnswer)
                {
                    if (result.Result == true)
                    {
                        var codeAnswersForSubmit = new List<CodeAnswerForSubmit>();
                        foreach (var codeData in _initData.Data)
                        {
                            var codeAnswerForSubmit = new CodeAnswerForSubmit { Code = codeData.Id };

                            var codeTitles = _titleList.Where(x => x.Code == codeData.Id);
                            foreach (var titleData in codeTitles)
                            {
                                var titleAnswerForSubmit = new TitleAnswerForSubmit
                                {
                                    Id = titleData.Id,
                                    GroupId = titleData.GroupId
                                };
                                // For each blank, in the title's Blanks order, takes the row built
                                // from it and converts that row's text with LaTextToText.
                                // Non-editable rows contribute their "---".
                                titleAnswerForSubmit.BlankAnswers = (from blank in titleData.Blanks
                                                                     from row in AnswerItems
                                                                     where blank == row.RightAnswer
                                                                     select new BlankAnswerForSubmit
                                                                     {
                                                                         Answer = CommonConstant.LaTextToText(row.Answer),
                                                                     })
                                    .ToList();
                                codeAnswerForSubmit.TitleAnswers.Add(titleAnswerForSubmit);
                            }
                            codeAnswersForSubmit.Add(codeAnswerForSubmit);
                        }
                        var data = new Dictionary<string, string>
                        {
                            {"answer",CommonConstant.EncodeToBase64(codeAnswersForSubmit)}
                        };
                        // Added only in single mode; otherwise the key is absent.
                        if (_initData.IsSingle)
                            data["is_single"] = "1";
                        RequestResult submitResult = await RestService.SendRequest(data, "qrcode", "submit_answer2", false,
                            null, true);

                        // On failure the server's message is shown and Editable stays true, so the
                        // user can submit again.
                        if (submitResult.Code != RequestResultCode.Success)
                        {
                            await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData
                            {
                                Message = submitResult.Data.ToString(),
                                Button = MessageButton.Ok,
                                CancelButtonText = "确 定",
                                ContentType = MessageContentType.NormalText
                            }, true, false);
                            return;
                        }

                        if (_initData.ShowAnswerAfterSubmit == false)
                        {
                            // Returns true to the previous page, without the modal flag and
                            // without animation, on the main thread.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await CoreMethods.PopPageModel(true, false, false);
                            });
                        }
                        else
                        {
                            //这种解析方式只能是当前的模式：显示正确和不正确，不能显示修改意见，而且容易解析出错
                            //反过来说，已经没有显示修改意见的客户端了
                            if (!string.IsNullOrEmpty(submitResult.Data.ToString()))
                            {
                                // The reply is read with the same shape as the submission, with
                                // each blank answer carrying a Result.
                                var codeAnswersForDisplay = JsonConvert.DeserializeObject<List<CodeAnswerForSubmit>>(submitResult.Data.ToString());
                                foreach (var codeAnswerForDisplay in codeAnswersForDisplay)
                                {
                                    var answerTitleItem = _titleList.Where(x => x.Code == codeAnswerForDisplay.Code);
                                    foreach (var titleItem in answerTitleItem)
                                    {
                                        var items = from blank in titleItem.Blanks
                                                    from row in AnswerItems
                                                    where blank == row.RightAnswer
                                                    select row;

                                        // Matches by Id, and also by GroupId when the title has
                                        // one. First throws if the reply has no matching title.
                                        var forDisplayAnswer = codeAnswerForDisplay.TitleAnswers.First(x => x.Id == titleItem.Id
                                            && (string.IsNullOrEmpty(titleItem.GroupId) || x.GroupId == titleItem.GroupId));
                                        // Row i of the title is paired with BlankAnswers[i], so
                                        // the reply must list the blanks in submission order.
                                        // Non-editable rows are skipped but still advance i, which
                                        // keeps that alignment.
                                        for (var i = 0; i < items.Count(); i++)
                                        {
                                            var row = items.ElementAt(i);
                                            if (row.RightAnswer.Editable)
                                            {
                                                row.IsRight = forDisplayAnswer.BlankAnswers[i].Result;
                                            }
                                        }
                                    }
                                }
                            }
                            // Set only in the show-answer branch. From then on SubmitCommand opens
                            // the analysis page instead of submitting.
                            Editable = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Expression-bodied, so each read of the property creates a new command.
        /// </summary>
        public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await CoreMethods.PopPageModel(null);
            tcs.SetResult(true);
        });
        public ICommand SubmitCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            if (Editable)
            {
                // Non-editable rows hold "---" and are also filtered out, so only editable rows
                // left empty block submission.
                var first = AnswerItems.FirstOrDefault(x => string.IsNullOrEmpty(x.Answer) && x.RightAnswer.Editable);
                if (first != null)
                {
                    await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData
                    {
                        Message = "还有未完成的题目，或者选择“不会”跳过",
                        Button = MessageButton.Ok,
                        ContentType = MessageContentType.NormalText
                    }, true, false);
                    tcs.SetResult(true);
                    return;
                }
                // The user's choice on this page comes back through ReverseInit, which does the
                // actual submit.
                await CoreMethods.PushPageModel<MessagePageViewModel>(new MessageInitData
                {
                    Message = "是否提交答案？",
                    Button = MessageButton.YesNo,
                    CancelButtonText = "再想想",
                    ConfirmButtonText = "提 交",
                    ContentType = MessageContentType.SubmitAnswer
                }, true, false);
            }
            else
            {
                //有问题的提示要进入分析
                await CoreMethods.PushPageModel<DisplayResultPageViewModel>(new object[] { Title, AnswerItems });

            }
            tcs.SetResult(true);
        });
    }
}
