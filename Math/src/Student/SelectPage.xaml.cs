/*
 * Popup page whose back button runs the bound SelectPageViewModel's close command instead of
 * default navigation.
 */
using System;
using Math.Shared.Control;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class SelectPage : CustomPopupPage
  {
    public SelectPage()
    {
      InitializeComponent();
    }

    protected override bool OnBackButtonPressed()
    {
      if (BindingContext is SelectPageViewModel vm)
      {
        vm.CloseCommand.Execute(null);
        // Returning true tells Xamarin.Forms the press was handled, so the platform does not also
        // navigate back.
        return true;
      }

      return base.OnBackButtonPressed();
    }
  }
}
