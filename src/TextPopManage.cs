/*
 * Floats the object ten units upward over one second when it starts.
 */
using UnityEngine;

public class TextPopManage : MonoBehaviour {

	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("x", transform.position.x,"y",transform.position.y+10,"oncomplete","moveUp","easeType","easeInQuad","time",1));
	}
	
	public void moveUp () {
	}
}
