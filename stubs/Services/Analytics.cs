// Stand-in for the analytics service (UnityEngine.Analytics): CustomEvent records the event name
// and values and prints them; nothing is sent.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static readonly List<KeyValuePair<string, IDictionary<string, object>>> Sent = new List<KeyValuePair<string, IDictionary<string, object>>> ();

		public static void CustomEvent (string name, IDictionary<string, object> values)
		{
			Sent.Add (new KeyValuePair<string, IDictionary<string, object>> (name, values));
			Debug.Log ("Analytics " + name + ": " + string.Join (", ", values.Select (p => p.Key + "=" + p.Value)));
		}
	}
}
