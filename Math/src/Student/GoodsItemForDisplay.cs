using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Math.Student
{
    /// <summary>
    /// 点播列表中显示用Item对象
    /// </summary>    
    public class GoodsItemForDisplay : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool isSelected;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        public bool IsSelected { get => isSelected; set => SetProperty(ref isSelected, value); }

        private string price;
        /// <summary>
        /// 价格
        /// </summary>
        public string Price { get => price; set => SetProperty(ref price, value); }
        private string units;
        /// <summary>
        /// 价格单位
        /// </summary>
        public string Units { get => units; set => SetProperty(ref units, value); }
        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get => name; set => SetProperty(ref name, value); }
        private string operationText;
        /// <summary>
        /// 操作按钮文本
        /// </summary>
        public string OperationText { get => operationText; set => SetProperty(ref operationText, value); }
        private string goodsCode;
        /// <summary>
        /// 商品编码
        /// </summary>
        public string GoodsCode { get => goodsCode; set => SetProperty(ref goodsCode, value); }
        /// <summary>
        /// Starts empty rather than null, so bound text is not null until set so.
        /// </summary>
        private string description = string.Empty;
        /// <summary>
        /// 显示的提示文本
        /// </summary>
        public string Description { get => description; set => SetProperty(ref description, value); }

        /// <summary>
        /// Protected so derived types can raise changes themselves.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// CallerMemberName supplies the property name, so setting Price raises "Price".
        /// EqualityComparer&lt;T&gt;.Default compares strings by value, so assigning an equal
        /// string raises nothing.
        /// </summary>
        private void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
