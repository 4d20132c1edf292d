/*
 * Page model for a web view page. Init stores the navigation data's string form as the bound web
 * source. The close command pops the page without animation. It passes any command parameter back
 * as Data1 of a WebAccessResult, leaving Data2 unset, or passes null when there is no parameter.
 */
using System;
using System.Windows.Input;
using FreshMvvm;
using Math.Shared.Service;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Math.Shared
{
    public class WebAccessResult {
        public object Data1 { get; set; }
        public object Data2 { get; set; }
    }

    public class WebPageViewModel : FreshBasePageModel
    {
        string _webSource;

        public string WebSource
        {
            get { return _webSource; }
            set
            {
                // Setting the same URL again raises no change notification, so the view does not
                // reload.
                if (string.Equals(_webSource, value, StringComparison.Ordinal))
                    return;

                _webSource = value;
                RaisePropertyChanged();
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return new FreshAwaitCommand(async (obj, tcs) =>
                {
                    if (obj != null)
                    {
                        await CoreMethods.PopPageModel(new WebAccessResult { Data1 = obj }, true, false);
                    }
                    else
                    {
                        await CoreMethods.PopPageModel(null, true, false);
                    }
                    tcs.SetResult(true);
                });
            }
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // initData must not be null, because ToString is called on it directly.
            WebSource = initData.ToString();
        }
    }
}
