// Stand-in for UnityEngine.WWW: a real HTTP GET through System.Net.Http.HttpClient that a coroutine waits on.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {
	/// <summary>
	/// The request starts in the constructor; error holds the failed status or the exception
	/// message.
	/// </summary>
	public class WWW : CustomYieldInstruction {
		readonly Task request;
		string body;
		string failure;

		public WWW(string url) {
			request = Task.Run(async () => {
				try {
					using (HttpClient client = new HttpClient())
					using (HttpResponseMessage response = await client.GetAsync(url)) {
						body = await response.Content.ReadAsStringAsync();
						if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				} catch (Exception e) {
					failure = e.Message;
				}
			});
		}

		public bool isDone { get { return request.IsCompleted; } }
		public override bool keepWaiting { get { return !isDone; } }
		public string text { get { return body; } }
		public string error { get { return failure; } }
	}
}
