/*
 * Moves an object along local x toward maxFloatX, in the direction set by dir, at a random speed.
 * After that point it jumps back to startFLoat with a new speed.
 */
using UnityEngine;

public class TrainMove : MonoBehaviour {

	public float minX, maxX, maxSpeed, minSpeed;
	private float speedX = 0.1f;
	public float startFLoat = 22f,maxFloatX = -8f;
	public float dir = 1;

	void Start () {
		speedX =Random.Range(minSpeed,maxSpeed);
	}

	void Update () {
		// Velocity is set only while the object is on the near side of maxFloatX for its
		// direction. For example, with dir -1 it moves from 22 until x reaches -8.
		if (transform.localPosition.x < maxFloatX && dir==1) {
			rigidbody2D.velocity = new Vector2 (dir * speedX, rigidbody2D.velocity.y);
		} else if(transform.localPosition.x > maxFloatX && dir==-1){
			rigidbody2D.velocity = new Vector2 (dir * speedX, rigidbody2D.velocity.y);
		}else{
			posReset ();
		}
		renderer.sortingOrder = (int)Camera.main.WorldToScreenPoint (renderer.bounds.min).y * -1;
	}

	void posReset () {
		speedX = Random.Range (minSpeed, maxSpeed);
		float lastX = startFLoat;
		// Only x and y are given, so local z is set to 0.
		transform.localPosition = new Vector3 (lastX, gameObject.transform.localPosition.y);
	}
}
