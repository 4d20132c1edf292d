/*
 * Popup page model for choosing between two sections; CloseCommand pops the popup with no returned
 * data and then completes its task source.
 */
using FreshMvvm;
using Math.Shared;
using Math.Shared.Service;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    /// <summary>
    /// 导航页面，可以进入加减答题或数学答题
    /// </summary>
    public class SelectPageViewModel : FreshBasePageModel
    {
        public ICommand GoMathAppCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                });
            }
        }

        public ICommand GoAbacusAppCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                });
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return new FreshAwaitCommand(async (param, tcs) =>
                {
                    // The cast requires CoreMethods to be a PopupablePageModelCoreMethods; any
                    // other type throws InvalidCastException.
                    await ((PopupablePageModelCoreMethods)CoreMethods).PopPopupPageModel(null, true);
                    tcs.SetResult(true);
                });
            }
        }
    }
}
