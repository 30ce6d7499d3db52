using System.Collections.Generic;
using Android.OS;
using Firebase.Analytics;
using Xamarin.Forms;

namespace IxteNo.Mobile.Droid
{
    public class AnalyticsServiceDroid
    {
        public void SendEvent(string eventId)
        {
            SendEvent(eventId, (IDictionary<string, string>)null);
        }

        public void SendEvent(string eventId, string paramName, string value)
        {
            SendEvent(eventId, new Dictionary<string, string>
      {
        {
          paramName,
          value
        }
      });
        }

        public void SendEvent(string eventId, IDictionary<string, string> parameters)
        {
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
