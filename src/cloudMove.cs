/*
 * Moves an object left at a random speed. Once it passes maxFloatX, it returns to the right at a
 * random height.
 */
using UnityEngine;

public class cloudMove : MonoBehaviour {

	public float minY, maxY, maxSpeed, minSpeed;
	private float speedX = 0.1f;
	public float startFLoat = 22f,maxFloatX = -8f;

	void Start () {
		speedX =Random.Range(minSpeed,maxSpeed);
	}

	void Update () {
		if (transform.position.x > maxFloatX) {
			rigidbody2D.velocity = new Vector2 (-1 * speedX, rigidbody2D.velocity.y);
		} else {
			posReset ();
		}
	}

	void posReset () {
		speedX = Random.Range (minSpeed, maxSpeed);
		float lastY = Random.Range (minY, maxY);
		// Adds 1 to 2 units past startFLoat so clouds don't line up.
		float lastX = startFLoat+ Random.Range(1f,2f);
		transform.position = new Vector3 (lastX, lastY);
		// Resetting the object named balon marks the video popup as available.
		if(gameObject.name=="balon"){
			Playermanager.videoPopAvabile =  true;
		}
	}
}
