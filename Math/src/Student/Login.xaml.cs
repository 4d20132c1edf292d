/*
 * Xamarin.Forms login page code-behind that hides the navigation bar and keeps an absolute layout
 * sized to match its hosting content view.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    public partial class Login : ContentPage
    {
        public Login()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        #region Evnet Handles

        private void ContentView_SizeChanged(object sender, EventArgs e)
        {
            // The sender must be a ContentView, because otherwise the cast yields null and reading
            // Width throws.
            this.absoluteLayout.WidthRequest = (sender as ContentView).Width;
            this.absoluteLayout.HeightRequest = (sender as ContentView).Height;
        }

        #endregion

    }
}
