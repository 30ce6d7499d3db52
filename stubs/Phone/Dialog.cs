// The dialogs the app opens over its pages (alert, action sheet, prompt), as the phone's screen shows them.
using System;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Phone
{
    /// <summary>An open dialog; tapping one of its buttons answers it and closes it.</summary>
    public sealed class Dialog
    {
        readonly AlertArguments alert;
        readonly ActionSheetArguments sheet;
        readonly PromptArguments prompt;
        string typed;

        public Dialog(AlertArguments alert) => this.alert = alert;
        public Dialog(ActionSheetArguments sheet) => this.sheet = sheet;
        public Dialog(PromptArguments prompt)
        {
            this.prompt = prompt;
            typed = prompt.InitialValue;
        }

        public bool IsOpen { get; private set; } = true;

        public string Title => alert?.Title ?? sheet?.Title ?? prompt.Title;

        internal void Show(Screen screen)
        {
            if (alert != null)
            {
                if (!string.IsNullOrEmpty(alert.Message))
                    screen.Add("label", alert.Message, null);
                if (alert.Accept != null)
                    screen.Add("button", alert.Accept, null, () => Answer(() => alert.SetResult(true)));
                if (alert.Cancel != null)
                    screen.Add("button", alert.Cancel, null, Cancel);
            }
            else if (sheet != null)
            {
                foreach (var button in new[] { sheet.Destruction }.Concat(sheet.Buttons ?? Enumerable.Empty<string>()).Where(b => b != null))
                    screen.Add("button", button, null, () => Answer(() => sheet.SetResult(button)));
                if (sheet.Cancel != null)
                    screen.Add("button", sheet.Cancel, null, Cancel);
            }
            else
            {
                if (!string.IsNullOrEmpty(prompt.Message))
                    screen.Add("label", prompt.Message, null);
                // Typed text is kept whole in this stub, while Xamarin.Forms on Android limits the
                // prompt's entry to the arguments' MaxLength when one is set.
                screen.Add("entry", "(" + prompt.Placeholder + ") \"" + typed + "\"", null, null, text => typed = text);
                screen.Add("button", prompt.Accept, null, () => Answer(() => prompt.SetResult(typed)));
                screen.Add("button", prompt.Cancel, null, Cancel);
            }
        }

        /// <summary>Closes the dialog as its cancel button (or the back key) does.</summary>
        public void Cancel() => Answer(() =>
        {
            alert?.SetResult(false);
            sheet?.SetResult(sheet.Cancel);
            prompt?.SetResult(null);
        });

        void Answer(Action answer)
        {
            IsOpen = false;
            answer();
        }
    }
}
