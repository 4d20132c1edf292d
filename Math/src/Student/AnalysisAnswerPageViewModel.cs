/*
 * Shows a single read-only analysis entry. Init unpacks the caller's data into the title, subtitle
 * and picture, then clears IsLoading so the view leaves its loading state. ClosedCommand pops the
 * page with the modal flag set.
 */
using System;
using System.Windows.Input;
using FreshMvvm;

namespace Math.Student
{
    public class AnalysisAnswerPageViewModel : FreshBasePageModel
    {
        /// <summary>
        /// Starts true, so the view shows its loading state until Init has filled in the text
        /// values.
        /// </summary>
        private bool _isLoading = true;
        private string _title;
        private string _subTitle;
        private string _picture;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged();
            }
        }
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value))
                    return;
                _title = value;
                RaisePropertyChanged();
            }
        }
        public string SubTitle
        {
            get => _subTitle;
            set
            {
                if (string.Equals(_subTitle, value))
                    return;
                _subTitle = value;
                RaisePropertyChanged();
            }
        }
        public string Picture
        {
            get => _picture;
            set
            {
                if (string.Equals(_picture, value))
                    return;
                _picture = value;
                RaisePropertyChanged();
            }
        }
        public override void Init(object initData)
        {
            base.Init(initData);
            // Expects an object[] with at least three non-null elements, in the order subtitle,
            // picture, title. Any other type makes the as-cast yield null, and the indexing then
            // throws.
            var dataArray = initData as object[];
            SubTitle = dataArray[0].ToString();
            Picture = dataArray[1].ToString();
            Title = dataArray[2].ToString();
            // Cleared only after all three values are set, so the view never shows a partly filled
            // page as loaded.
            IsLoading = false;
        }
        public ICommand ClosedCommand => new FreshAwaitCommand(async (obj, tcs) =>
        {
            await CoreMethods.PopPageModel(null, true);
            tcs.SetResult(true);
        });
    }
}
