using Math.Shared.Control;

namespace Math.Shared
{
    /// <summary>
    /// One answer picture in a popup; DisplayPicturePageViewModel closes it.
    /// </summary>
    public partial class DisplayPicturePage : CustomPopupPage
    {
        public DisplayPicturePage()
        {
            InitializeComponent();
        }
    }
}
