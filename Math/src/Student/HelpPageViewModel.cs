/*
 * Shows the first help sequence as a fixed list of five image names and closes itself as a popup.
 * The page marks the sequence as seen in Settings as soon as it initialises, so the flag is
 * recorded even if the user closes it early.
 */
using FreshMvvm;
using Math.Shared.Interfaces;
using Math.Shared.Service;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    public class HelpPageViewModel : FreshBasePageModel
    {
        private List<string> _imageItems;

        public List<string> DisplayItems
        {
            get { return _imageItems; }
            set
            {
                if (Equals(DisplayItems, value))
                    return;

                _imageItems = value;
                RaisePropertyChanged("DisplayItems");
            }
        }

        public HelpPageViewModel()
        {
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            Settings.Help1Displayed = true;
            DisplayItems = new List<string> { "help_1_1.jpg", "help_1_2.jpg", "help_1_3.jpg", "help_1_4.jpg", "help_1_5.jpg" };
        }

        public ICommand CloseCommand
        {
            get
            {
                return new FreshAwaitCommand(async (param, tcs) =>
                {
                    // The cast only yields an object when the page was shown through popup-capable
                    // core methods.
                    await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel();
                    tcs.SetResult(true);
                });
            }
        }
    }
}
