/*
 * Page code that hides the navigation bar and sends the hardware back button to the bound view
 * model's close command when that view model is present.
 */
using System;

using Xamarin.Forms;

namespace Math.Student
{
    public partial class ActivateCardPage : ContentPage
    {
        public ActivateCardPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

        }

        protected override bool OnBackButtonPressed()
        {
            var viewModel = BindingContext as ActivateCardPageViewModel;
            if (viewModel != null)
            {
                viewModel.ClosedCommand.Execute(null);
                // Returning true marks the back press as handled, so the default navigation does
                // not also run.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
