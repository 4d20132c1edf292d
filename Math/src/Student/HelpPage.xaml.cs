/*
 * Help popup that sends the hardware back button to its view model's close command whenever bound
 * to a HelpPageViewModel.
 */
using System;
using Math.Shared.Control;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelpPage : CustomPopupPage
    {
        public HelpPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is HelpPageViewModel vm)
            {
                vm.CloseCommand.Execute(null);
                // True marks the press as handled, so the default back navigation is skipped.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
