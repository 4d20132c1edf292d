/*
 * Page model for a picture popup. Init stores the navigation data's string form as the bound image
 * source. The close command clears that source, forces a garbage collection, then pops the popup
 * through the popup-capable core methods before completing the command's task.
 */
using FreshMvvm;
using Math.Shared.Service;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Shared
{
    public class DisplayPicturePageViewModel : FreshBasePageModel
    {
        string _imageSource;

        public string ImageSource
        {
            get { return _imageSource; }
            set
            {
                // An ordinal match returns early, so setting the same path again raises no change
                // notification.
                if (string.Equals(_imageSource, value, StringComparison.Ordinal))
                    return;

                _imageSource = value;
                RaisePropertyChanged();
            }
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // initData must not be null, because ToString is called on it directly.
            ImageSource = initData.ToString();
        }

        public ICommand ClosedCommand => new FreshAwaitCommand(async (_, tcs) =>
        {
            ImageSource = null;
            GC.Collect();
            await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(null, true);
            tcs.SetResult(true);
        });
    }
}
