/*
 * Code-behind for a page that builds its XAML-defined UI and hides the navigation bar.
 */
using System;
using FreshMvvm;
using Xamarin.Forms;

namespace Math.Student
{
    public partial class SetPasswordPage : ContentPage
    {
        public SetPasswordPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
