// Stand-in for the Android upload plugin com.project.taskplugin.Task_activity: uploads a file to the save server by HTTP POST.
using System;
using System.IO;
using System.Net.Http;
using UnityEngine;

namespace com.project.taskplugin {
	public class Task_activity {
		// The server learns the name from the query: url?name=remoteName, the file being the raw body.
		public static void SaveDataToServers(string url, string localPath, string remoteName) {
			try {
				using (HttpClient client = new HttpClient())
				using (HttpResponseMessage response = client.PostAsync(url + "?name=" + Uri.EscapeDataString(remoteName), new ByteArrayContent(File.ReadAllBytes(localPath))).GetAwaiter().GetResult()) {
					Debug.Log("Upload " + remoteName + ": " + (int)response.StatusCode + " " + response.ReasonPhrase);
				}
			} catch (Exception e) {
				Debug.Log("Upload " + remoteName + " failed: " + e.Message);
			}
		}
	}
}
