/*
 * Walks the homework flows that start from a scanned code. Scan signs in on a fresh device, or
 * keeps the running app, and hands a QR result to the scan page's command. Open waits for a page
 * printed after a mark and returns its page model. TapInput, Press and Message act on the top page
 * as a user would. Answers are keyed through KeyboardButton touch handlers or set directly on the
 * row models. What the server records is read from its State under lock.
 */
using System.Collections.Generic;
using System.Linq;
using Math.Shared;
using Math.Student;
using Xamarin.Forms;
using Xunit;
using ZXing;
using static Math.Tests.AppHarness;

namespace Math.Tests
{
    // Scan a code, do homework, view results and reference answers, formula input (issue 5).
    public class HomeworkTests
    {
        /// <summary>
        /// Depth-first, each element before its logical children.
        /// </summary>
        static IEnumerable<Element> All(Element e) => ((IElementController)e).LogicalChildren.SelectMany(All).Prepend(e);

        // Signs in on a fresh device and hands the code to the scan page as the scanner does; returns the mark before it.
        static int Scan(string code, bool start = true)
        {
            // With start false the running app and its session carry on, as a second scan on the
            // same device.
            if (start)
            {
                LaunchSignedIn();
                Idle();
            }
            var mark = Mark;
            // A QR result with only text, no raw bytes or points.
            Tap(Model<ScanPageViewModel>().ScanResultCommand, new Result(code, null, null, BarcodeFormat.QR_CODE));
            return mark;
        }

        static T Open<T>(string page, int mark) where T : FreshMvvm.FreshBasePageModel
        {
            // Idle lets the page's server calls finish before its model is read.
            WaitPage(page, mark);
            Idle();
            return Model<T>();
        }

        // Taps the answer box (the tappable TitleView) of the top page.
        static void TapInput() => Ui(() =>
        {
            // The first TitleView that has a gesture recognizer is tapped through it directly.
            var t = All(Top()).OfType<TitleView>().First(x => x.GestureRecognizers.Any());
            ((TapGestureRecognizer)t.GestureRecognizers[0]).SendTapped(t);
        });

        // Presses the keys (by StyleId or text) of the keyboard on the top page, as a touch does.
        static void Press(params string[] keys) => Ui(() =>
        {
            foreach (var key in keys)
            {
                // A key matches by StyleId or visible text, and only while visible, since hidden
                // keyboards can hold the same keys. Each press is TouchesBegan then TouchesEnded
                // with no move.
                var b = All(Top()).OfType<KeyboardButton>().First(k => (k.StyleId == key || k.TextValue == key) && k.IsVisible);
                b.TouchesBegan();
                b.TouchesEnded(b);
            }
        });

        // Checks the message popup opened after the mark and closes it with the choice (null: the close button).
        static void Message(int mark, string text, bool? choice = null)
        {
            var vm = Open<MessagePageViewModel>("MessagePage", mark);
            Assert.Equal(text, vm.Message);
            // Null taps close; true confirms; false cancels.
            Tap(choice == null ? vm.ClosedCommand : choice.Value ? vm.ConfirmCommand : vm.CancelCommand);
            Idle();
        }

        [Fact]
        public void Scan_refuses_other_codes_and_shows_the_servers_message_for_unknown_ones()
        {
            Message(Scan("http://example.com/x"), "图解数学不支持该二维码");
            Message(Scan("ONLY://none", false), "无法识别的二维码");
        }

        [Fact]
        public void Homework_is_keyed_in_submitted_marked_and_shown_with_the_right_answers()
        {
            var vm = Open<AnswerPageViewModel>("AnswerPage", Scan("ONLY://hw30"));
            var rows = vm.AnswerItems;
            // Four rows, the third without a number.
            Assert.Equal(new[] { "1.", "2.", "", "3." }, rows.Select(r => r.Id));
            Ui(() =>
            {
                var list = Top().FindByName<ListView>("_answerList");
                var row = (ViewCell)((ITemplatedItemsView<Cell>)list).TemplatedItems[0];
                var s = All(row.View).OfType<StackLayout>().First(x => x.GestureRecognizers.Any());
                ((TapGestureRecognizer)s.GestureRecognizers[0]).SendTapped(s);
            });
            // With the first row selected, keys "31" and "32" type "12".
            Press("31", "32");
            Assert.Equal("12", rows[0].Answer);
            var mark = Mark;
            Tap(vm.SubmitCommand);
            // Rows left empty stop the submit with this prompt; closing it keeps the page
            // editable.
            Message(mark, "还有未完成的题目，或者选择“不会”跳过");
            // The unnumbered third row is left empty and does not block the submit.
            Ui(() => { rows[1].Answer = "4"; rows[3].Answer = "1/2"; });
            mark = Mark;
            Tap(vm.SubmitCommand);
            Message(mark, "是否提交答案？", true);
            Until(() => !vm.Editable);
            // Marked as "12" right, "4" wrong, "1/2" right, and null for the unnumbered row.
            Assert.Equal(new bool?[] { true, false, null, true }, rows.Select(r => r.IsRight));
            mark = Mark;
            // Once marked, the same command opens the results.
            Tap(vm.SubmitCommand);
            var result = Open<DisplayResultPageViewModel>("DisplayResultPage", mark);
            Until(() => result.Items != null);
            // A picture answer shows this text and opens its image when tapped.
            Assert.Equal("(点击查看)", result.Items[2].RightAnswer.Content);
            mark = Mark;
            Tap(result.ShowAnswerCommand, result.Items[2].RightAnswer);
            Assert.EndsWith("/images/a1.png", Open<DisplayPicturePageViewModel>("DisplayPicturePage", mark).ImageSource);
        }

        [Fact]
        public void Code_with_answers_offers_answering_or_viewing_the_first_answers()
        {
            var mark = Scan("ONLY://hw31");
            // Cancel here goes to answering; Confirm, below, goes to the answers.
            Message(mark, "可选择答题或直接查看答案", false);
            var vm = Open<AnswerPageViewModel>("AnswerPage", mark);
            Ui(() => { vm.AnswerItems[0].Answer = "7"; vm.AnswerItems[1].Answer = "8"; });
            mark = Mark;
            Tap(vm.SubmitCommand);
            Message(mark, "是否提交答案？", true);
            Until(() => !vm.Editable);
            mark = Mark;
            Tap(vm.ClosedCommand);
            WaitPage("ScanPage", mark);
            mark = Scan("ONLY://hw31", false);
            Message(mark, "可选择答题或直接查看答案", true);
            var result = Open<DisplayResultPageViewModel>("DisplayResultPage", mark);
            Until(() => result.Items != null);
            // The saved first answers "7" and "8" come back with their marks.
            Assert.Equal("我的首次答案", result.MyAnswerText);
            Assert.Equal(new[] { "7", "8" }, result.Items.Select(x => x.Answer));
            Assert.Equal(new bool?[] { true, false }, result.Items.Select(x => x.IsRight));
            Tap(result.ClosedCommand);
            Idle();
            // Closed while the first answers are still on their way (the server held).
            mark = Scan("ONLY://hw31", false);
            var ask = Open<MessagePageViewModel>("MessagePage", mark);
            // Holding the State lock stalls the server's handlers, which take the same lock, until
            // the page is closed. Until must not run inside, since it takes the lock on the main
            // thread.
            lock (State)
            {
                Tap(ask.ConfirmCommand);
                WaitPage("DisplayResultPage", mark);
                mark = Mark;
                Tap(Model<DisplayResultPageViewModel>().ClosedCommand);
            }
            // Once the lock is released, the late answers must not stop the return to ScanPage.
            WaitPage("ScanPage", mark);
        }

        [Fact]
        public void One_question_takes_a_keyed_answer_then_shows_the_reference_answer_and_its_analysis()
        {
            var vm = Open<ReferenceAnswerPageViewModel>("ReferenceAnswerPage", Scan("ONLY://q41"));
            // A single question is answered in its own input box.
            Assert.True(vm.ShowInputBox);
            TapInput();
            Press("32", "34");
            Assert.Equal("24", vm.InputAnswer);
            Tap(vm.SubmitCommand);
            // After the submit, the reference answer and the analysis button appear.
            Until(() => vm.ShowAnswerBox && vm.ShowAnalysButton);
            Assert.Equal("参考答案", vm.TipText);
            var mark = Mark;
            Tap(vm.AnalysisCommand);
            var pic = Open<AnalysisAnswerPageViewModel>("AnalysisAnswerPage", mark);
            Assert.Equal(("解析", "8的3倍是多少"), (pic.SubTitle, pic.Title));
            Assert.EndsWith("/images/p1.png", pic.Picture);
            // The server must have logged a picture analysis view of question 4101.
            lock (State)
                Assert.Contains(State.AnalysisViews, v => v["id"] == "4101" && v["is_pic"] == "1");
        }

        [Fact]
        public void Multi_blank_question_is_answered_on_the_answer_page_then_lists_its_blanks()
        {
            var vm = Open<ReferenceAnswerPageViewModel>("ReferenceAnswerPage", Scan("ONLY://q41m"));
            var mark = Mark;
            // A question with several blanks is answered on AnswerPage instead.
            Tap(vm.ToAnswerCommand);
            var answer = Open<AnswerPageViewModel>("AnswerPage", mark);
            Ui(() => { answer.AnswerItems[0].Answer = "6"; answer.AnswerItems[1].Answer = "8"; });
            mark = Mark;
            Tap(answer.SubmitCommand);
            Message(mark, "是否提交答案？", true);
            // Submitting returns to the reference page with its answer shown and the answer button
            // gone.
            WaitPage("ReferenceAnswerPage", mark);
            Until(() => vm.ShowAnswerBox && !vm.ShowToAnswerButton);
            mark = Mark;
            Tap(vm.ShowAnswerCommand);
            var list = Open<MultiBlanksAnswerListPageViewModel>("MultiBlanksAnswerListPage", mark);
            Assert.Equal(new[] { "6", "8" }, list.Items.Select(x => x.RightAnswer.Content));
        }

        [Fact]
        public void Reference_picture_answer_opens_the_picture()
        {
            var vm = Open<ReferenceAnswerPageViewModel>("ReferenceAnswerPage", Scan("ONLY://q40"));
            // A picture answer reads as this text; tapping shows the image.
            Assert.Equal("(点击查看)", vm.Answer.FullAnswerText);
            var mark = Mark;
            Tap(vm.ShowAnswerCommand);
            Assert.EndsWith("/images/a1.png", Open<DisplayPicturePageViewModel>("DisplayPicturePage", mark).ImageSource);
        }

        [Fact]
        public void Gift_shows_its_question_by_itself_and_reports_the_seconds_its_video_was_watched()
        {
            // A gift code first opens its question picture; closing it leads to the reference
            // page.
            var mark = Scan("ONLY://q50");
            var question = Open<AnalysisAnswerPageViewModel>("AnalysisAnswerPage", mark);
            Assert.Equal("题目", question.SubTitle);
            Assert.EndsWith("/images/q1.png", question.Picture);
            mark = Mark;
            Tap(question.ClosedCommand);
            var vm = Open<ReferenceAnswerPageViewModel>("ReferenceAnswerPage", mark);
            mark = Mark;
            Tap(vm.VideoCommand);
            Assert.EndsWith("c=web&a=play_video&vid=v5001", Open<WebPageViewModel>("WebPage", mark).WebSource);
            mark = Mark;
            // Back on the video page closes it; the watched seconds are reported afterwards, so
            // Until polls for a whole-number duration with is_pic "0".
            Ui(() => Top().SendBackButtonPressed());
            WaitPage("ReferenceAnswerPage", mark);
            Until(() => { lock (State) return State.AnalysisViews.Any(v => v["id"] == "5001" && v["is_pic"] == "0" && int.TryParse(v["duration"], out _)); });
        }

        [Fact]
        public void Formula_keys_build_latex_and_confirm_returns_the_plain_text_to_the_answer_box()
        {
            var vm = Open<ReferenceAnswerPageViewModel>("ReferenceAnswerPage", Scan("ONLY://q41"));
            TapInput();
            var mark = Mark;
            // "更多..." opens the formula keyboard.
            Press("更多...");
            WaitPage("MathInputPage", mark);
            // "1002" confirms, and the answer box gets the formula as plain text, read with Until
            // since it arrives after the page closes.
            Press("D3", "Multiply", "SmallPi", "Percentage", "NotEquals", "-4", "X", "1002");
            Until(() => vm.InputAnswer == "3×π%≠X");
        }
    }
}
