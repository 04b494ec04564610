// Stand-in for MVVM Light (GalaSoft.MvvmLight), which no registry here serves.
// It holds only what SwapPuzzleApp calls, and hands change notification and
// messaging on to CommunityToolkit.Mvvm.
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using System;
using System.Linq.Expressions;
using System.Windows.Input;

namespace GalaSoft.MvvmLight
{
    public abstract class ViewModelBase : ObservableObject
    {
        protected Messaging.Messenger MessengerInstance => Messaging.Messenger.Default;

        protected bool Set<T>(Expression<Func<T>> propertyExpression, ref T field, T newValue)
        {
            return SetProperty(ref field, newValue, GetPropertyName(propertyExpression));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            OnPropertyChanged(GetPropertyName(propertyExpression));
        }

        private static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }
    }
}

namespace GalaSoft.MvvmLight.Messaging
{
    public class Messenger
    {
        public static Messenger Default { get; } = new Messenger();

        public void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : class
        {
            // Registering one recipient twice for the same message type throws here, as
            // WeakReferenceMessenger does; MVVM Light accepts it.
            WeakReferenceMessenger.Default.Register<object, TMessage>(recipient, (r, message) => action(message));
        }

        public void Send<TMessage>(TMessage message) where TMessage : class
        {
            WeakReferenceMessenger.Default.Send(message);
        }
    }
}

namespace GalaSoft.MvvmLight.Command
{
    public class RelayCommand : ICommand
    {
        private readonly Action execute;

        public RelayCommand(Action execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are ignored here, whereas MVVM Light keeps them and raises the event.
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute();
        }
    }
}
