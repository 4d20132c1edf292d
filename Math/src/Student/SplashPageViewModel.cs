/*
 * Splash page model: Init stores a fixed value in Settings.AppVersion, and CloseCommand casts
 * Application.Current to App and calls LoadPage before completing the command.
 */
using FreshMvvm;
using Math.Shared;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Student
{
    public class SplashPageViewModel : FreshBasePageModel
    {
        public SplashPageViewModel()
        {
            
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            Settings.AppVersion = 20.0D;
        }

        public ICommand CloseCommand
        {
            get
            {
                return new FreshAwaitCommand((param, tcs) =>
                {
                    (Application.Current as App).LoadPage();
                    tcs.SetResult(true);
                });
            }
        }
    }
}
