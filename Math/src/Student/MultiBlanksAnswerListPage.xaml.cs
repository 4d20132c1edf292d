/*
 * Intercepts the hardware back button so that, when bound to the answer-list view model, the page
 * runs that model's close command instead of default navigation.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiBlanksAnswerListPage
    {
        public MultiBlanksAnswerListPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is MultiBlanksAnswerListPageViewModel vm)
            {
                vm.ClosedCommand.Execute(null);

                // Returning true marks the press handled, so the page is not popped here; closing
                // is left to the command.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
