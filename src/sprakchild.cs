/*
 * Makes the nearest SparkControl on itself or a parent reposition.
 */
using UnityEngine;

public class sprakchild : MonoBehaviour {

	void Start () {
	}

	void Update () {
	
	}

	public void repostCHild(){
		GetComponentInParent<SparkControl> ().repost ();
	}
}
