using Math.Shared.Control;

namespace Math.Student
{
    /// <summary>
    /// Web content (the agreement and privacy policy) in a popup; PopupWebPageViewModel closes it.
    /// </summary>
    public partial class PopupWebPage : CustomPopupPage
    {
        public PopupWebPage()
        {
            InitializeComponent();
        }
    }
}
