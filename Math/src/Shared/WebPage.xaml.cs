/*
 * Shows web content full screen and, on the close tap or the back key, passes the whole seconds
 * since the page last appeared to the view model's close command.
 */
using System;
using Xamarin.Forms;

namespace Math.Shared
{
    /// <summary>
    /// A web page (notice link or video); closing hands WebPageViewModel.CloseCommand the seconds
    /// the page was shown.
    /// </summary>
    public partial class WebPage : ContentPage
    {
        private DateTime _shownAt = DateTime.Now;

        public WebPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reset on each appearance, so after returning from another page only the time since
            // then is counted.
            _shownAt = DateTime.Now;
        }

        private void Close()
        {
            (BindingContext as WebPageViewModel)?.CloseCommand.Execute((int)(DateTime.Now - _shownAt).TotalSeconds);
        }

        private void Close_Tapped(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool OnBackButtonPressed()
        {
            Close();
            return true;
        }
    }
}
