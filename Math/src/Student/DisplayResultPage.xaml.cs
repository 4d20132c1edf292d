/*
 * Result page code-behind that hides the navigation bar, sends the back button to the bound view
 * model's close command, and sets the list's top margin from the grid height.
 */
using Xamarin.Forms;

namespace Math.Student
{
    public partial class DisplayResultPage : ContentPage
    {
        public DisplayResultPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

        }

        protected override bool OnBackButtonPressed()
        {
            var viewModel = BindingContext as DisplayResultPageViewModel;
            if (viewModel != null)
            {
                viewModel.ClosedCommand.Execute(null);
                // Returning true marks the press handled, so the platform does not also pop the
                // page.
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void Grid_SizeChanged(object sender, System.EventArgs e)
        {
            var grid = sender as Grid;
            if (grid.Height > 0)
            {
                // Top margin is 13% of grid height; for example, an 800-unit grid gives a 104 top
                // margin.
                _listContainer.Margin = new Thickness(0, grid.Height * 0.13, 0, 35);
            }
        }
    }
}
