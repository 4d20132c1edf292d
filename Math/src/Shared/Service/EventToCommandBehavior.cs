/*
 * Hooks a handler to a view event chosen at run time by name through reflection, and forwards each
 * raising to Command with a null parameter when it can run.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Math.Shared.Service
{
    /// <summary>
    /// Runs Command when the attached view raises the event named by EventName. The behaviour
    /// takes the view's BindingContext, so Command can be bound.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        EventInfo _event;
        Delegate _handler;

        public string EventName { get; set; }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // A behaviour does not take the view's BindingContext on its own, so it is copied and
            // then followed; otherwise a bound Command has no source.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += SyncBindingContext;
            _event = bindable.GetType().GetRuntimeEvent(EventName);
            // OnEvent takes object and EventArgs, so it can stand for any handler type whose
            // arguments derive from EventArgs; an EventName naming no event leaves _event null and
            // this throws.
            _handler = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(_event.EventHandlerType, this);
            _event.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Removes the same delegate instance that was added, which is why it is kept in a
            // field.
            _event.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= SyncBindingContext;
            BindingContext = null;
            base.OnDetachingFrom(bindable);
        }

        void SyncBindingContext(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        void OnEvent(object sender, EventArgs e)
        {
            if (Command != null && Command.CanExecute(null))
                Command.Execute(null);
        }
    }
}
