/*
 * Code-behind for a full-screen carousel splash page that ignores the back button and sizes
 * _absolutely to the page once layout gives it a real size.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplashPage : CarouselPage
    {
        public SplashPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the user stays on this page.
            return true;
        }

        private void ContentPage_SizeChanged(object sender, EventArgs e)
        {
            var page = sender as ContentPage;
            // Xamarin.Forms reports -1 before layout, so only positive sizes are copied.
            if (page.Width > 0 && page.Height > 0)
            {
                _absolutely.WidthRequest = page.Width;
                _absolutely.HeightRequest = page.Height;
            }
        }

    }
}
