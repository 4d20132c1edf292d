/*
 * Code-behind for a Xamarin.Forms page that loads its XAML layout and hides the navigation bar.
 */
using Xamarin.Forms;

namespace Math.Student
{
    public partial class ChangePasswordPage : ContentPage
    {
        public ChangePasswordPage()
        {
            InitializeComponent();

            // Takes effect when this page is shown inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
