/*
 * Class carrying UI-only selection flags that notify on change. JsonIgnore keeps both flags out of
 * JSON, so derived models can add them to server data without changing its wire format.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace Math.Shared.Model
{
    public class SelectableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _isSelected;
        [JsonIgnore]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        private bool _isAdd;
        [JsonIgnore]
        public bool IsAdd
        {
            get { return _isAdd; }
            set
            {
                if (_isAdd == value)
                    return;

                _isAdd = value;
                RaisePropertyChanged(nameof(IsAdd));
            }
        }

        /// <summary>
        /// Protected so derived classes can raise PropertyChanged for their own properties through
        /// the same event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
