using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace Math.Shared.Control
{
    public class CustomPopupPage : PopupPage
    {
        /// <summary>
        /// When true, the hardware back key closes the popup; otherwise back is swallowed.
        /// </summary>
        public bool CloseWhenBackpressed { get; set; }

        protected override bool OnBackButtonPressed()
        {
            if (CloseWhenBackpressed)
                PopupNavigation.Instance.PopAsync();
            return true;
        }
    }
}
