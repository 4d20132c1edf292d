using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Math.Shared.Service
{
    /// <summary>
    /// A checked state shared by a group: checking one attached behaviour unchecks the others with
    /// the same GroupName. Checked and Unchecked are raised after the change, with the view it is
    /// attached to as sender, and only when the value really changes.
    /// </summary>
    public class RadioBehavior : Behavior<View>
    {
        static readonly List<WeakReference<RadioBehavior>> Attached = new List<WeakReference<RadioBehavior>>();

        bool _isChecked;
        View _view;

        public string GroupName { get; set; }

        public event EventHandler<object> Checked;
        public event EventHandler<object> Unchecked;

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value)
                    return;
                _isChecked = value;
                if (value)
                {
                    var others = Attached.Select(x => x.TryGetTarget(out var b) ? b : null)
                        .Where(b => b != null && b != this && b.GroupName == GroupName).ToList();
                    foreach (var other in others)
                        other.IsChecked = false;
                }
                (value ? Checked : Unchecked)?.Invoke(_view, null);
            }
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _view = bindable;
            Attached.RemoveAll(x => !x.TryGetTarget(out _));
            Attached.Add(new WeakReference<RadioBehavior>(this));
        }

        protected override void OnDetachingFrom(View bindable)
        {
            Attached.RemoveAll(x => !x.TryGetTarget(out var b) || b == this);
            base.OnDetachingFrom(bindable);
        }
    }
}
