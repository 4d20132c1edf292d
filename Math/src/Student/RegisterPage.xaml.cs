using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// Phone sign-up; RegisterPageViewModel supplies all behaviour.
    /// </summary>
    public partial class RegisterPage : ContentPage
    {
        public RegisterPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
