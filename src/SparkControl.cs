/*
 * Places the object at one of five preset local positions chosen at random; both arrays need at
 * least five entries.
 */
using UnityEngine;

public class SparkControl : MonoBehaviour {

	public float[] setPosX, setPosY;
	public float maxTime = 2;
	void Start () {
		repost();
	}

	public void repost(){
		int i = UnityEngine.Random.Range (0, 5);
		transform.localPosition = new Vector3 (setPosX [i], setPosY [i], 0);
	}

}
