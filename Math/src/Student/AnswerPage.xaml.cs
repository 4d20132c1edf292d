/*
 * Code-behind for a student answer page that handles an on-screen keyboard for typing answers. The
 * page keeps its view model when the binding context changes. When that reference is null, the
 * handlers stop early or fall back to the base behaviour. Focusing a TitleView row shows the
 * keyboard, changes the column widths and scrolls to that row. Tapping a row that can't be edited,
 * or pressing hide or enter with no editable row left, clears focus and hides the keyboard.
 * SetGridHeight follows each change to the keyboard's visibility so the columns and the submit
 * button stay in step with it.
 */
using FFImageLoading.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnswerPage : ContentPage
    {
        /// <summary>
        /// Null when the binding context is missing or is not an AnswerPageViewModel.
        /// </summary>
        private AnswerPageViewModel _vm;

        public AnswerPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            _vm = BindingContext as AnswerPageViewModel;
        }
        protected override bool OnBackButtonPressed()
        {
            if (_vm is not null)
            {
                // The back press is consumed by returning true, so the page does not navigate back
                // itself; the close command handles it.
                _vm.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
            
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (_vm is null) return;
            // Uses the first TitleView among the tapped layout's direct children; a tap on a
            // layout without one does nothing.
            var layoutSender = sender as StackLayout;
            TitleView titleView =null;
            foreach (var item in layoutSender.Children)
            {
                if (item is TitleView)
                {
                    titleView = item as TitleView;
                    break;
                }
            }
            if (titleView is not null)
            {
                // If either the row or the whole view model is read-only, the tap only dismisses
                // the keyboard and focus.
                if (!titleView.Editable || !_vm.Editable)
                {
                    if (_wordKeyboard.IsVisible)
                    {
                        if (_wordKeyboard.CurrentEntry is not null)
                        {
                            _wordKeyboard.CurrentEntry.IsOnFocused = false;
                            _wordKeyboard.CurrentEntry = null;
                        }
                        _wordKeyboard.IsVisible = false;
                        SetGridHeight();
                    }
                    return;
                }
                titleView.IsOnFocused = true;
            }
        }
        private void _wordKeyboard_KeyPressed(object sender, int e)
        {
            if (_vm is null || !_vm.Editable) return;
            // KEY_ENTER moves focus to the next row whose answer is editable. When no editable
            // row follows, or no entry has focus, it falls through as KEY_HIDE and closes the
            // keyboard. Any other key is ignored here.
            if (e == CustomKeyboard.KEY_ENTER)
            {
                if (_wordKeyboard.CurrentEntry is not null)
                {
                    // Flag serves as the row's index into AnswerItems; with Flag 2 and five items,
                    // rows 3 and 4 are checked in turn.
                    var index = _wordKeyboard.CurrentEntry.Flag;
                    while (++index < _vm.AnswerItems.Count)
                    {
                        if (_vm.AnswerItems[index].RightAnswer.Editable)
                        {
                            // Selecting the next editable row returns early, so the keyboard stays
                            // open.
                            _vm.AnswerItems[index].IsSelected = true;
                            return;
                        }
                    }
                }
                e = CustomKeyboard.KEY_HIDE;
            }
            if (e != CustomKeyboard.KEY_HIDE) return;
            _wordKeyboard.IsVisible = false;
            SetGridHeight();
            if (_wordKeyboard.CurrentEntry is not null)
            {
                _wordKeyboard.CurrentEntry.IsOnFocused = false;
                _wordKeyboard.CurrentEntry = null;
            }
        }

        private void Grid_SizeChanged(object sender, EventArgs e)
        {
            var grid = sender as Grid;
            // Skips sizes of zero or below, which come before layout has happened.
            if (grid.Height > 0)
            {
                // The top margin is 12% of the grid height; a grid 500 high gives a margin of 60.
                _answerList.Margin = new Thickness(30, grid.Height * 0.12, 30, 30);
            }
        }

        /// <summary>
        /// Static, so all instances share this 3.7-star width.
        /// </summary>
        private static GridLength _keyboardWidth = new GridLength(3.7, GridUnitType.Star);
        private void SetGridHeight()
        {
            if (_wordKeyboard.IsVisible)
            {
                // With the keyboard shown, columns 0 and 2 are sized 0.2 to 3.7; hidden, both
                // return to 1 star each.
                _grid.ColumnDefinitions[0].Width = new GridLength(0.2, GridUnitType.Star);
                _grid.ColumnDefinitions[2].Width = _keyboardWidth;
                _submit.IsVisible = false;
            }
            else
            {
                _grid.ColumnDefinitions[0].Width = GridLength.Star;
                _grid.ColumnDefinitions[2].Width = GridLength.Star;
                _submit.IsVisible = true;
            }
        }

        private async void CustomInputEntry_FocusChanged(object sender, bool e)
        {
            // Only gaining focus is handled; losing focus changes nothing here.
            if (e)
            {
                var newEntry = sender as TitleView;
                _wordKeyboard.CurrentEntry = newEntry;
                if (!_wordKeyboard.IsVisible)
                {
                    _wordKeyboard.IsVisible = true;
                    SetGridHeight();
                }
                // The scroll waits 100 ms, after the column change above.
                await System.Threading.Tasks.Task.Delay(100);
                // Finds the row to scroll to through the entry's Flag as an index into
                // AnswerItems.
                _answerList.ScrollTo(_vm.AnswerItems[newEntry.Flag], ScrollToPosition.Center, true);
            }
        }

        private async void _wordKeyboard_InputExtendRequest()
        {
            // A new popup is made for each request; text it returns is added only if an entry
            // still has focus and the text is not empty.
            MathInputPage page = new MathInputPage();
            page.ResultReturn += (s)=>
            {
                if (_wordKeyboard.CurrentEntry is not null && !string.IsNullOrEmpty(s))
                {
                    _wordKeyboard.CurrentEntry.AddText(s);
                }
            };
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(page, false);
        }
    }  
}
