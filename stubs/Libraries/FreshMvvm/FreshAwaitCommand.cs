// Stands in for FreshMvvm's FreshAwaitCommand: a command that cannot run again until its action completes the TaskCompletionSource.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace FreshMvvm
{
    public class FreshAwaitCommand : ICommand
    {
        readonly Action<object, TaskCompletionSource<bool>> _execute;
        bool _isExecuting;

        public FreshAwaitCommand(Action<object, TaskCompletionSource<bool>> execute)
        {
            _execute = execute;
        }

        public FreshAwaitCommand(Action<TaskCompletionSource<bool>> execute) : this((parameter, tcs) => execute(tcs))
        {
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => !_isExecuting;

        public async void Execute(object parameter)
        {
            var tcs = new TaskCompletionSource<bool>();
            SetExecuting(true);
            _execute(parameter, tcs);
            await tcs.Task;
            SetExecuting(false);
        }

        void SetExecuting(bool value)
        {
            _isExecuting = value;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
