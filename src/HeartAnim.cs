using UnityEngine;

public class HeartAnim : MonoBehaviour {

	public void startAnim () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.3f, "oncomplete", "beatDown"));
	}

	void beatDown () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "oncomplete", "startAnim"));
	}
}
