// Stands in for FreshMvvm's FreshBasePageModel: the base of every page model.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FreshMvvm
{
    public abstract class FreshBasePageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        // Navigation of this page model's page; set by FreshPageModelResolver.
        public IPageModelCoreMethods CoreMethods { get; set; }

        // The page model whose CoreMethods pushed this one; it gets ReverseInit when this one is popped with data.
        public FreshBasePageModel PreviousPageModel { get; set; }

        public virtual void Init(object initData)
        {
        }

        public virtual void ReverseInit(object returnedData)
        {
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
