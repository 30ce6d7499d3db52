// Stand-in for Behaviors.Forms (not served): runs its actions when the named event of the element it is attached to fires.
using System;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

[assembly: XmlnsDefinition("clr-namespace:Behaviors;assembly=Behaviors", "Behaviors")]

namespace Behaviors
{
    [ContentProperty(nameof(Actions))]
    public class EventHandlerBehavior : Behavior<VisualElement>
    {
        private VisualElement _associatedObject;
        private EventInfo _eventInfo;
        private Delegate _handler;

        public string EventName { get; set; }

        public IList<InvokeCommandAction> Actions { get; } = new List<InvokeCommandAction>();

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            _associatedObject = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnElementBindingContextChanged;
            _eventInfo = bindable.GetType().GetRuntimeEvent(EventName) ?? throw new ArgumentException($"EventHandlerBehavior: no event '{EventName}' on {bindable.GetType().Name}");
            _handler = GetType().GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            _eventInfo.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= OnElementBindingContextChanged;
            _associatedObject = null;
            base.OnDetachingFrom(bindable);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var action in Actions)
            {
                action.BindingContext = BindingContext;
            }
        }

        private void OnElementBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = _associatedObject.BindingContext;
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            foreach (var action in Actions)
            {
                action.Execute(sender, eventArgs);
            }
        }
    }
}
