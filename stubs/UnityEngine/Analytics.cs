// Stand-in for Unity Analytics (UnityEngine.Analytics): no service is reached; each event is recorded and printed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static List<string> events = new List<string>();

		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			string line = customEventName + " " + string.Join(" ", eventData.Select(p => p.Key + "=" + p.Value));
			events.Add(line);
			Debug.Log("analytics: " + line);
		}
	}
}
