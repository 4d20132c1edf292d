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
            var obj = BindingContext as DisplayResultPageViewModel;
            if (obj != null)
            {
                // Closing goes through the view model's command; returning true stops the default
                // pop.
                obj.ClosedCommand.Execute(null);
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void Grid_SizeChanged(object sender, System.EventArgs e)
        {
            var img = sender as Grid;
            if (img.Height > 0)
            {
                // Top margin scales with the page grid's height, e.g. 800 high gives 104, keeping
                // the list below the title art.
                _listContainer.Margin = new Thickness(0, img.Height * 0.13, 0, 35);
            }
        }
    }
}
