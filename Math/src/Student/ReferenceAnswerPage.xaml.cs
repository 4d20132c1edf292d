/*
 * Shows a reference answer next to an on-screen word keyboard and keeps the layout in step with a
 * ReferenceAnswerPageViewModel. Once the binding context is set, the page subscribes to the view
 * model and lays out the analysis and video buttons and the answer box, then reruns those steps
 * when the matching properties change. When an entry gains focus, the keyboard appears and grid
 * column 1 widens; closing the keyboard clears the focused entry and collapses the column. The
 * back button runs the view model's close command in place of default navigation.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using System;
using Rg.Plugins.Popup.Services;
using System.ComponentModel;
using Math.Shared.Model;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReferenceAnswerPage : ContentPage
    {
        ReferenceAnswerPageViewModel _vm;
        /// <summary>
        /// Star width for the keyboard column while the keyboard is shown; the zero absolute width
        /// below collapses that column.
        /// </summary>
        static GridLength _keyboardWidth = new GridLength(0.85, GridUnitType.Star);
        static GridLength _defaultWidth = new GridLength(0, GridUnitType.Absolute);

        public ReferenceAnswerPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The binding context must be a ReferenceAnswerPageViewModel, because the lines after
            // this dereference _vm.
            _vm = BindingContext as ReferenceAnswerPageViewModel;
            _vm.PropertyChanged += _vm_PropertyChanged;
            SetButtonPosition();
            SetAnswerBoxVisible();
        }

        void _vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property names are matched as strings, so renaming these view model properties means
            // updating them here too.
            if (e.PropertyName == "ShowAnalysButton" || e.PropertyName == "ShowVideoButton")
            {
                SetButtonPosition();
            }
            else if (e.PropertyName == "ShowAnswerBox")
            {
                SetAnswerBoxVisible();
            }
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var entry = sender as TitleView;

            // A visible TitleView only takes focus; any other tap hides the keyboard and clears
            // the entry it was typing into.
            if (entry.IsVisible)
            {
                entry.IsOnFocused = true;

                return;
            }

            if (_wordKeyboard.CurrentEntry != null)
            {
                _wordKeyboard.CurrentEntry.IsOnFocused = false;
                _wordKeyboard.CurrentEntry = null;
            }

            _wordKeyboard.IsVisible = false;

            SetKeyboardWidth();
        }

        void _wordKeyboard_KeyPressed(object sender, int e)
        {
            // Only Close and Submit dismiss the keyboard; other key codes are ignored here.
            if (e == (int)Key.Close || e == (int)Key.Submit)
            {
                _wordKeyboard.IsVisible = false;
                SetKeyboardWidth();
                if (_wordKeyboard.CurrentEntry != null)
                {
                    _wordKeyboard.CurrentEntry.IsOnFocused = false;
                    _wordKeyboard.CurrentEntry = null;
                }
            }
        }

        void Submit_Tapped(object sender, EventArgs e)
        {
            _wordKeyboard.IsVisible = false;
            SetKeyboardWidth();
            if (_wordKeyboard.CurrentEntry != null)
            {
                _wordKeyboard.CurrentEntry.IsOnFocused = false;
                _wordKeyboard.CurrentEntry = null;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (_vm != null)
            {
                // Unsubscribing first stops view model changes from reaching the page after it
                // closes, and returning true suppresses the default back navigation.
                _vm.PropertyChanged -= _vm_PropertyChanged;
                _vm.ClosedCommand.Execute(null);
                return true;
            }

            return base.OnBackButtonPressed();
        }

        void SetButtonPosition()
        {
            // Both buttons take one column each, and a lone button spans both columns; when
            // neither is shown, the spans are left unchanged.
            if (_vm.ShowVideoButton && _vm.ShowAnalysButton)
            {
                _btnAnalys.SetValue(Grid.ColumnSpanProperty, 1);
                _btnVideo.SetValue(Grid.ColumnSpanProperty, 1);
            }
            else if (_vm.ShowVideoButton && !_vm.ShowAnalysButton)
            {
                _btnVideo.SetValue(Grid.ColumnSpanProperty, 2);
            }
            else if (!_vm.ShowVideoButton && _vm.ShowAnalysButton)
            {
                _btnAnalys.SetValue(Grid.ColumnSpanProperty, 2);
            }
        }

        void SetAnswerBoxVisible() {
            if (_vm.ShowAnswerBox)
            {
                // The input view is removed, then whichever answer view does not match the
                // answer's content type, and the remaining view is shown.
                _ansContainer.Children.Remove(_ansInput);

                if (_vm.Answer.AnswerType == ContentType.Latex)
                {
                    _ansContainer.Children.Remove(_ansText);
                    _ansLatex.IsVisible = true;
                }
                else
                {
                    _ansContainer.Children.Remove(_ansLatex);
                    _ansText.IsVisible = true;
                }
            }
        }

        void CustomInputEntry_FocusChanged(object sender, bool e)
        {
            // Only gaining focus is handled; losing focus leaves the keyboard as it is.
            if (e == true)
            {
                var entry = sender as TitleView;
                _wordKeyboard.CurrentEntry = entry;
                _wordKeyboard.IsVisible = true;
                SetKeyboardWidth();
            }
        }

        /// <summary>
        /// Sets the width of the keyboard column from the keyboard's current visibility, so call it
        /// after every visibility change.
        /// </summary>
        void SetKeyboardWidth()
        {
            if (_wordKeyboard.IsVisible)
            {
                // Column 1 holds the keyboard.
                _grid.ColumnDefinitions[1].Width = _keyboardWidth;
            }
            else
            {
                _grid.ColumnDefinitions[1].Width = _defaultWidth;
            }
        }

        async void _wordKeyboard_InputExtendRequest()
        {

            var page = new MathInputPage();
            page.ResultReturn += (s) => {
                // The text goes to whichever entry is current when the popup returns; if the
                // keyboard was cleared by then, the text is dropped.
                if(_wordKeyboard.CurrentEntry != null)
                {
                    _wordKeyboard.CurrentEntry.AddText(s);
                }
            };
            // The popup is pushed without animation.
            await PopupNavigation.Instance.PushAsync(page, false);
        }
    }
}
