/*
 * Shows a popup whose buttons follow the bound view model: OK and Cancel when confirmation is on,
 * otherwise a single Close button. Back presses go through the view model's close command once one
 * is bound.
 */
using System;
using Math.Shared.Control;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Math.Student
{
	public partial class MessagePage : CustomPopupPage
	{
		MessagePageViewModel _vm;
		public MessagePage()
		{
			InitializeComponent();
			Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// A context of another type leaves _vm null and the XAML button visibility unchanged.
			_vm = (BindingContext as MessagePageViewModel);
			if (_vm == null)
				return;
			if(_vm.IsConfirmButtonVisible)
			{
				_okBtn.IsVisible = _cancelBtn.IsVisible = true;
				_closeBtn.IsVisible = false;
			}
			else
			{
				_okBtn.IsVisible = _cancelBtn.IsVisible = false;
				_closeBtn.IsVisible = true;
			}
		}

		protected override bool OnBackButtonPressed()
		{
			if (_vm != null)
			{
				_vm.ClosedCommand.Execute(null);
				// Returning true cancels the default back navigation.
				return true;
			}

			return base.OnBackButtonPressed();
		}
	}
}
