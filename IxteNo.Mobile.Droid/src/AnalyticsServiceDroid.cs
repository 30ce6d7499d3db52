/*
 * Logs analytics events to Firebase on Android and is registered with the Xamarin.Forms
 * DependencyService through the assembly attribute. The two shorter overloads pass through to the
 * dictionary overload, which copies the parameters into a Bundle of strings.
 */
using System.Collections.Generic;
using Android.OS;
using Firebase.Analytics;
using IxteNo.Mobile.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(IxteNo.Mobile.Droid.AnalyticsServiceDroid))]

namespace IxteNo.Mobile.Droid
{
    public class AnalyticsServiceDroid : IAnalyticsService
    {
        public void LogEvent(string eventId)
        {
            // The cast selects the dictionary overload, and its null makes the event go out with
            // no parameters.
            LogEvent(eventId, (IDictionary<string, string>)null);
        }

        public void LogEvent(string eventId, string paramName, string value)
        {
            // Wraps the single name and value in a one-entry dictionary.
            LogEvent(eventId, new Dictionary<string, string>
      {
        {
          paramName,
          value
        }
      });
        }

        public void LogEvent(string eventId, IDictionary<string, string> parameters)
        {
            // The Firebase instance is looked up from Forms.Context on every call.
            FirebaseAnalytics instance = FirebaseAnalytics.GetInstance(Forms.Context);
            if (parameters == null)
            {
                instance.LogEvent(eventId, (Bundle)null);
            }
            else
            {
                Bundle bundle = new Bundle();
                foreach (KeyValuePair<string, string> keyValuePair in (IEnumerable<KeyValuePair<string, string>>)parameters)
                    bundle.PutString(keyValuePair.Key, keyValuePair.Value);
                instance.LogEvent(eventId, bundle);
            }
        }
    }
}
