using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A floating UI text or heart put at its target's screen point.
/// </summary>
public class GUITextureFollow : MonoBehaviour {

	public Transform target;

	bool follow = false;

	void Update () {
		if(follow && target){
			updatePos();
		}
	}

	public void SetPos (bool follow, string text) {
		Text label = GetComponent<Text>();
		if(label != null){
			label.text = text;
		}
		SetPosFollow(follow);
	}

	public void SetPosFollow (bool follow) {
		this.follow = follow;
		updatePos();
	}

	public void updatePos () {
		if(target){
			transform.position = Camera.main.WorldToScreenPoint(target.position);
		}
	}

	//coin numbers
	public void Animte () {
		rise(60f, 1f);
	}

	//tax and heart bonus numbers
	public void Animte1 () {
		rise(100f, 1.5f);
	}

	//damage numbers
	public void Animte2 () {
		rise(40f, 0.5f);
	}

	void rise (float up, float time) {
		updatePos();
		iTween.MoveTo(gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y + up, "time", time, "oncomplete", "animDone"));
	}

	void animDone () {
		Destroy(gameObject);
	}

	//combo total
	public void AnimateStandby () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f));
	}

	public void AnimteHitStandby () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.3f, "y", 1.3f, "time", 0.1f, "oncomplete", "AnimateStandby"));
	}

	public void AnimateClose () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.2f));
	}

	//heart balloon
	public void AnimtePop () {
		transform.localScale = new Vector3(0f, 0f, 1f);
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f));
	}

	public void moveUp () {
		follow = false;
		iTween.MoveTo(gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y + 150f, "time", 1f, "oncomplete", "animDone"));
	}
}
