/*
 * Code-behind for a page that hides its navigation bar, sends the back button to the bound view
 * model's close command, and removes a loading indicator once a cached image finishes.
 */
using FFImageLoading.Forms;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    public partial class AnalysisAnswerPage : ContentPage
    {
        private AnalysisAnswerPageViewModel _vm;
        public AnalysisAnswerPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void ContentPage_BindingContextChanged(object sender, EventArgs e)
        {
            // A binding context of another type leaves this null, so the back button keeps its
            // default behavior.
            _vm = BindingContext as AnalysisAnswerPageViewModel;
        }

        protected override bool OnBackButtonPressed()
        {
            if(_vm != null)
            {
                _vm.ClosedCommand.Execute(null);

                // Returning true stops the default back navigation.
                return true;
            }

            return base.OnBackButtonPressed();
        }

        private void CachedImage_Finish(object sender, FFImageLoading.Forms.CachedImageEvents.FinishEventArgs e)
        {
            try
            {
                _indicator.IsRunning = false;
                _indicator.IsVisible = false;
                // Errors here are swallowed.
                _container.Children.Remove(_indicator);
            }
            catch { }
        }
    }
}
