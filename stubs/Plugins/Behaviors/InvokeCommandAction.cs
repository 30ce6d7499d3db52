// Stand-in for Behaviors.Forms (not served): an action that runs its bound command with the event's arguments.
using System.Windows.Input;
using Xamarin.Forms;

namespace Behaviors
{
    public class InvokeCommandAction : BindableObject
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(InvokeCommandAction), null);

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public void Execute(object sender, object parameter)
        {
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }
    }
}
