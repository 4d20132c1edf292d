/*
 * Code-behind for a popup page: tapping a row ticks the check box inside it, the back button goes
 * through the view model's close command, and two images are kept square at the row's height.
 */
namespace Math.Student {
    using System;
    using System.Runtime.CompilerServices;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    public partial class ZFSelectionPage : global::Math.Shared.Control.CustomPopupPage {
        
        public ZFSelectionPage() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returning true consumes the back press, so closing goes through CloseCommand; the cast
        /// expects a ZFSelectionPageViewModel context.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            if (this.BindingContext != null) {
                (this.BindingContext as ZFSelectionPageViewModel).CloseCommand.Execute(null);
            }

            return true;
        }

        private void ZhifuGrid_Tapped(object sender, EventArgs e)
        {
            Grid view = sender as Grid;
            if(view != null)
            {
                // Only grids that are direct children of the tapped grid are searched.
                foreach (var item in view.Children)
                {
                    if(item is Grid)
                    {
                        var grid = item as Grid;
                        foreach (var checkBox in grid.Children)
                        {
                            // Sets the first check box found in each inner grid to checked;
                            // nothing here unchecks it.
                            if(checkBox is global::Math.Shared.Control.CheckBox)
                            {
                                var checkBoxItem = checkBox as global::Math.Shared.Control.CheckBox;
                                checkBoxItem.IsChecked = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void Grid_SizeChanged(object sender, EventArgs e)
        {
            var grid = sender as Grid;
            // Both images become square at two less than the grid height, e.g. a 42-high grid
            // gives 40 by 40.
            var width = _aliImg.WidthRequest = _wxImg.WidthRequest = _wxImg.HeightRequest = grid.Height - 2;
            _aliImg.HeightRequest = width;
        }
    }
}
