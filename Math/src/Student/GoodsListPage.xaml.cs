/*
 * Routes background taps and hardware back presses on a popup page to the bound view model's
 * ClosedCommand and reports each as handled. When the binding context is not that view model, both
 * fall back to the base popup behavior.
 */
using System;
using Math.Shared.Control;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoodsListPage : CustomPopupPage
    {
        public GoodsListPage()
        {
            InitializeComponent();
            CloseWhenBackpressed = true;
        }

        protected override bool OnBackgroundClicked()
        {
            GoodsListPageViewModel vm = BindingContext as GoodsListPageViewModel;
            if (vm != null)
            {
                vm.ClosedCommand.Execute(null);
                // Returning true here skips the base handler, so closing is left to the command.
                return true;
            }

            return base.OnBackgroundClicked();
        }

        protected override bool OnBackButtonPressed()
        {
            GoodsListPageViewModel vm = BindingContext as GoodsListPageViewModel;
            if (vm != null)
            {
                vm.ClosedCommand.Execute(null);
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
