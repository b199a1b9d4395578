// Stand-in for the Android notification plugin com.project.pluginnotification.Yapee: keeps and prints the one pending reminder.
using UnityEngine;

namespace com.project.pluginnotification {
	public class Yapee {
		static string pending;

		// For tests: the pending reminder ("<delay> ms: <title> - <message>"), or null when there is none.
		public static string Pending { get { return pending; } }

		public void Shedule(long delayMs, string title, string message, string activity) {
			pending = delayMs + " ms: " + title + " - " + message;
			Debug.Log("Notification scheduled in " + pending + " (opens " + activity + ")");
		}

		public void ClearNotification() {
			pending = null;
			Debug.Log("Notification cleared");
		}
	}
}
