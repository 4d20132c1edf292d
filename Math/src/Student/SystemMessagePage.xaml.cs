/*
 * Popup page that routes hardware back presses to its view model's close command when that view
 * model is bound.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SystemMessagePage : Math.Shared.Control.CustomPopupPage
    {
        public SystemMessagePage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (this.BindingContext is SystemMessagePageViewModel vm)
            {
                vm.ClosedCommand.Execute(null);
                // True marks the press handled, skipping base back handling.
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }
}
