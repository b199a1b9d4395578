using UnityEngine;

public class BuildingManager : MonoBehaviour {

	public string _name;

	public void Changes () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 0.2f, "oncomplete", "popDone"));
	}

	void popDone () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f));
	}
}
