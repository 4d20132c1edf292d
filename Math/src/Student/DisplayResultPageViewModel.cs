/*
 * Builds the rows of an answer-result page, with one row for each blank. Init hands initData to
 * LoadData, which expects an object array. Element 0 is either a title or scanned code text.
 * Element 1 is either a ready list of display items or a list of CodeDataItem; for the latter, the
 * first submitted answers are fetched from "qrcode"/"get_first_answer" and rows are built and
 * numbered. Blanks that are not editable are then masked. ShowAnswerCommand opens a picture page
 * for a blank, and ClosedCommand resets masked content before leaving the page.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Model;
using Math.Shared.Service;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// DisplayResultPageViewModel
    /// 
    /// </summary>
    public class DisplayResultPageViewModel : FreshBasePageModel
    {
        #region ctor
        private string title = string.Empty;
        /// <summary>
        /// This default label is replaced only after the first submitted answers are fetched and
        /// parsed.
        /// </summary>
        private string myAnswerText = "我的答案";
        private List<AnswerItemForDisplay> items;
        private bool isLoading;

        public List<AnswerItemForDisplay> Items
        {
            get { return items; }
            set
            {
                if (!Equals(items, value))
                {
                    items = value;
                    // Notifying ClosedCommand makes the binding fetch a new command, which then
                    // sees the current list.
                    RaisePropertyChanged(nameof(ClosedCommand));
                    RaisePropertyChanged(nameof(Items));
                }
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                if (!string.Equals(title, value, StringComparison.Ordinal))
                {
                    title = value;
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        public string MyAnswerText
        {
            get { return myAnswerText; }
            set
            {
                if (!string.Equals(myAnswerText, value, StringComparison.Ordinal))
                {
                    myAnswerText = value;
                    RaisePropertyChanged(nameof(MyAnswerText));
                }
            }
        }

        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                if (isLoading != value)
                {
                    isLoading = value;
                    RaisePropertyChanged(nameof(IsLoading));
                }
            }
        }

        public DisplayResultPageViewModel()
            : base()
        {

        }
        public override void Init(object initData)
        {
            base.Init(initData);

            // LoadData is async void and is not awaited, so Items and Title keep their defaults
            // until the background work ends.
            LoadData(initData);
        }

        public async void LoadData(object initData)
        {
            this.IsLoading = true;

            // This is assigned inside the Task.Run lambda and read after the await; the closure
            // carries the title out.
            string displayTitle = string.Empty;
            //加载数据
            var resultItems = await Task.Run(() =>
            {
                // Any initData that is not an object array gives an empty list and an empty title.
                var dataArray = initData as object[];
                if (dataArray == null)
                    return new List<AnswerItemForDisplay>();

                // Element 1 chooses the path: a ready list of display items is used as it is, and
                // otherwise it is read as a list of CodeDataItem.
                var rightAnswerList = dataArray[1] as List<AnswerItemForDisplay>;
                if (rightAnswerList == null)
                {
                    //这种情况需要根据二维码和扫描到的用户答案去计算分析显示答案
                    var answerlist = dataArray[1] as List<CodeDataItem>;
                    displayTitle = answerlist[0].Title;
                    // The counter runs across all code items, so the numbering continues; for
                    // example, items with 3 and 2 titles give 1. through 5.
                    var titleIndex = 0;
                    rightAnswerList = new List<AnswerItemForDisplay>();
                    //提交结果
                    var result = RestService.SendRequest(new Dictionary<string, string>
                    {
                        { "qrcodestring",CommonConstant.EncodeToBase64(dataArray[0].ToString())}
                    }, "qrcode", "get_first_answer").Result;
                    List<CodeAnswerForSubmit> myAnswerForSubmits = null;
                    if (result.Code == RequestResultCode.Success)
                    {
                        // If Data does not parse, the exception is dropped and the list stays
                        // null, then falls back to empty below. The label changes only after a
                        // successful parse and is marshalled to the main thread.
                        try
                        {
                            myAnswerForSubmits = JsonConvert.DeserializeObject<List<CodeAnswerForSubmit>>(result.Data.ToString());
                            Device.BeginInvokeOnMainThread(() => MyAnswerText = "我的首次答案");
                        }
                        catch
                        {
                        }
                    }
                    if (myAnswerForSubmits == null)
                        myAnswerForSubmits = new List<CodeAnswerForSubmit>();

                    // Used when no submission's Code matches the item's Id.
                    var emptyAns = new CodeAnswerForSubmit();
                    foreach (var item in answerlist)
                    {
                        var answerJson = item.Answer.ToString();
                        // Items with an empty answer string add no rows and use no title numbers.
                        if (!string.IsNullOrEmpty(answerJson))
                        {
                            //读取题目对象
                            var titles = JsonConvert.DeserializeObject<List<AnswerTitleItem>>(answerJson);

                            var codeAnswer = myAnswerForSubmits.FirstOrDefault(x => x.Code == item.Id);
                            if (codeAnswer == null)
                                codeAnswer = emptyAns;
                            //instanceAnswerItem gets from CodeAnswerForSubmit object.
                            foreach (var titleItem in titles)
                            {
                                var instanceAnswerItem = codeAnswer.TitleAnswers.FirstOrDefault(x => x.Id == titleItem.Id);
                                // Tag keeps the original Content before the masking loop below may
                                // overwrite it, so it can be restored or used to build a picture
                                // URL.
                                for (int i = 0; i < titleItem.Blanks.Count; i++)
                                    titleItem.Blanks[i].Tag = titleItem.Blanks[i].Content;

                                // Only the first blank of each title shows the number, for example
                                // "3."; the other blanks get an empty Id, so rows group under
                                // their title.
                                var titleId = (++titleIndex).ToString() + ".";
                                var atFirstPerTitle = true;
                                var blankIndex = 0;
                                foreach (var answer in titleItem.Blanks)
                                {
                                    BlankAnswerForSubmit instanceAnswer = null;
                                    // Submitted blank answers are matched by position, so a blank
                                    // beyond the submitted count gets an empty Answer and its
                                    // IsRight left unset.
                                    if (instanceAnswerItem != null && instanceAnswerItem.BlankAnswers != null && instanceAnswerItem.BlankAnswers.Count > blankIndex)
                                        instanceAnswer = instanceAnswerItem.BlankAnswers[blankIndex];
                                    var newItem = new AnswerItemForDisplay
                                    {
                                        Id = atFirstPerTitle ? titleId : "",
                                        RightAnswer = answer,
                                        Answer = instanceAnswer == null ? string.Empty : instanceAnswer.Answer
                                    };
                                    if (instanceAnswer != null)
                                        newItem.IsRight = instanceAnswer.Result;
                                    rightAnswerList.Add(newItem);
                                    blankIndex++;
                                    atFirstPerTitle = false;
                                }
                            }


                        }
                    }

                }
                else
                {
                    //直接加载服务器中的数据
                    displayTitle = dataArray[0].ToString();
                }
                // This runs for both paths. A non-editable blank shows "---", has no right/wrong
                // mark, and shows either a tap prompt for content type "2" or its Tag.
                foreach (var item in rightAnswerList)
                {
                    if (!item.RightAnswer.Editable)
                    {
                        item.Answer = "---";
                        item.IsRight = null;
                        if (item.RightAnswer.ContentType == "2")
                            item.RightAnswer.Content = $"(点击查看)";
                        else
                            item.RightAnswer.Content = item.RightAnswer.Tag;
                    }
                }

                return rightAnswerList;
            });
            // These are set only after the background work finishes, and then the loading flag is
            // cleared.
            Items = resultItems;
            Title = displayTitle;

            this.IsLoading = false;
        }
        #endregion
        #region Command
        /// <summary>
        /// 显示解析的答案。暂时只处理图片答案。
        /// </summary>
        /// <value>The show answer command.</value>
        public ICommand ShowAnswerCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    // Anything other than a blank of content type "2" is ignored, but tcs is still
                    // completed.
                    var blank = obj as AnswerBlankItem;
                    if (blank != null)
                    {
                        if (blank.ContentType == "2")
                        {
                            // The picture URL is the configured AnswerImageUrl followed by the
                            // blank's Tag, which LoadData filled from the original content.
                            await CoreMethods.PushPageModel<DisplayPicturePageViewModel>($"{GlobalData.Current.AnswerImageUrl}{blank.Tag}");
                        }
                    }
                    tcs.SetResult(true);
                });
            }
        }
        public ICommand ClosedCommand
        {
            get
            {
                return new FreshAwaitCommand((obj, tcs) =>
                {
                    // When the data came from the server, these objects are the ones passed in
                    // initData, so the caller sees the "---" content. Items is null until loaded.
                    foreach (var anItem in this.Items ?? new List<AnswerItemForDisplay>())
                    {
                        if (!anItem.RightAnswer.Editable)
                            anItem.RightAnswer.Content = $"---";
                    }

                    // The page is popped non-modally with animation, after the masked content is
                    // reset.
                    CoreMethods.PopPageModel(false, true);
                    tcs.SetResult(true);
                });
            }
        }
        #endregion
    }
}
