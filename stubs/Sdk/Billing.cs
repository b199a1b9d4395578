// Stand-in for the in-app billing store that Shopiap buys through: answers unpaid unless a test's own call says paid.
using UnityEngine;

namespace Billing {
	public static class Store {
		static bool paid;

		public static bool Buy(string productId) {
			Debug.Log("Billing: buy " + productId + ": " + (paid ? "paid" : "unpaid"));
			return paid;
		}

		// Test-only: nothing in the game or the start calls it.
		public static void AnswerPaid(bool paid) {
			Store.paid = paid;
		}
	}
}
