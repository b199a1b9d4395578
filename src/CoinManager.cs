using UnityEngine;

/// <summary>
/// A flying coin: flies to the HUD's coin counter, makes it count up and goes.
/// </summary>
public class CoinManager : MonoBehaviour {

	public Camera maincam;

	public void coinUp (RectTransform canvas) {
		flyToCounter(0f);
	}

	// Tax coins burst from the middle of the canvas, a few at a time.
	public void offTax (RectTransform canvas) {
		transform.position = canvas.position;
		flyToCounter(Random.Range(0f, 0.5f));
	}

	void flyToCounter (float delay) {
		Vector3 target = GameObject.Find("Coin_txt").transform.position;
		iTween.MoveTo(gameObject, iTween.Hash("x", target.x, "y", target.y, "delay", delay, "time", 0.8f, "oncomplete", "coinArrived"));
	}

	void coinArrived () {
		GameObject.Find("PlayerManager").GetComponent<Playermanager>().callCoinAnimText();
		Destroy(gameObject);
	}
}
