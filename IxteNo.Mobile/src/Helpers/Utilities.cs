/*
 * App-wide messages over Xamarin.Forms' MessagingCenter, keyed by an Events value: the platform
 * side notifies (an SMS or a push arrived, the SMS retriever failed) and the pages subscribe.
 */
using System;
using IxteNo.Model.Enum;
using Xamarin.Forms;

namespace IxteNo.Mobile.Helpers
{
    public static class Utilities
    {
        private static readonly object Sender = new object();

        public static void Subscribe<T>(object subscriber, Events message, Action<T> callback)
        {
            MessagingCenter.Subscribe<object, T>(subscriber, message.ToString(), (sender, args) => callback(args));
        }

        public static void Notify<T>(Events message, T args)
        {
            MessagingCenter.Send<object, T>(Sender, message.ToString(), args);
        }
    }
}
