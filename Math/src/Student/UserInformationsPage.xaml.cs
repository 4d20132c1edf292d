/*
 * Shows a student's QR code on a page with no navigation bar. The constructor sizes the code view
 * by device type, and the barcode value comes from the view model once one is bound. The back
 * button runs the view model's close command instead of the default navigation.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserInformationsPage : ContentPage
    {
        public UserInformationsPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            codeView.Aspect = Aspect.AspectFit;
            // The code is rendered at 600x600 but shown at 300 or 200 points, so AspectFit scales
            // it down and keeps it square.
            codeView.BarcodeOptions.Width = 600;
            codeView.BarcodeOptions.Height = 600;
            codeView.BarcodeOptions.Margin = 1;
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                codeView.HeightRequest = 300;
                codeView.WidthRequest = 300;
            }
            else
            {
                codeView.HeightRequest = 200;
                codeView.WidthRequest = 200;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A null or empty value leaves any barcode already set in place.
            if (BindingContext is UserInformationsPageViewModel vmodel && !string.IsNullOrEmpty(vmodel.QRCodeValue))
            {
                codeView.BarcodeValue = vmodel.QRCodeValue;
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is UserInformationsPageViewModel vmodel)
            {
                vmodel.ClosedCommand.Execute(null);
                // Returning true stops the default page pop, so closing is left to the command.
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
