/*
 * Lets the user pick a ZhiFuPlatform in a popup. SelectedType holds the choice as an int, set from
 * the parameter by either selection command. ConfirmCommand closes the popup returning that choice
 * cast to ZhiFuPlatform, and CloseCommand returns ZhiFuPlatform.None.
 */
using System;
using Math.Shared.Model;
using Math.Shared.Service;
using Xamarin.Forms;

namespace Math.Student
{
    public class ZFSelectionPageViewModel : FreshMvvm.FreshBasePageModel
    {

        /// <summary>
        /// Starts at 1, so confirming without a tap returns platform 1.
        /// </summary>
        private int _selectedType = 1;
        public int SelectedType
        {
            get => _selectedType;
            set
            {
                if (_selectedType == value)
                {
                    return;
                }

                _selectedType = value;
                RaisePropertyChanged();
            }
        }


        public System.Windows.Input.ICommand ConfirmCommand => new FreshMvvm.FreshAwaitCommand(async (obj,tcs) =>
        {
            // A SelectedType of 0 leaves the popup open.
            if (SelectedType != 0)
            {
                await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel((ZhiFuPlatform)SelectedType);
            }
      
            tcs.SetResult(true);
        });

        public System.Windows.Input.ICommand ZhifuTypeCommand => new Command((param)=>
        {
            // Convert.ToInt32 turns a parameter such as the string "2" into 2; a non-numeric
            // parameter throws FormatException. SelectZhifuTypeCommand does the same through
            // FreshAwaitCommand.
            SelectedType = Convert.ToInt32(param);
        });

        public System.Windows.Input.ICommand CloseCommand => new FreshMvvm.FreshAwaitCommand(async (obj, tcs) =>
        {
            await (CoreMethods as PopupablePageModelCoreMethods).PopPopupPageModel(ZhiFuPlatform.None);
            tcs.SetResult(true);
        });

        public System.Windows.Input.ICommand SelectZhifuTypeCommand => new FreshMvvm.FreshAwaitCommand((obj,tcs) =>
        {
            SelectedType = Convert.ToInt32(obj);
            tcs.SetResult(true);
        });
    }
}
