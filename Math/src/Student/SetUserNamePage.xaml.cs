/*
 * Code-behind for a compiled XAML page that builds its layout and hides the navigation bar when
 * pushed inside a NavigationPage.
 */
namespace Math.Student {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.Internals;
    using FFImageLoading.Forms;
    using FFImageLoading.Transformations;
    using Math.Shared.Control;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SetUserNamePage : ContentPage {
        public SetUserNamePage() {
            this.InitializeComponent();

            // With the bar hidden, the page shows no title or back button from its NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
