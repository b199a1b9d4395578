/*
 * Drives a vehicle along x at a fixed speed and wraps it between startX and maxX. Each frame it
 * also sets its draw order from its screen height and copies that order to its children.
 */
using UnityEngine;

public class TaxiManager : MonoBehaviour {
	
	private Vector3 localscale;
	public float Speeds=1;
	public float startX = -1;
	public float maxX = 38;
	private int sortLayer;

	void Start () {
		localscale = transform.localScale;
	}

	void Update () {
		
		// The lower the bottom edge is on screen, the higher the order. A bottom at screen y 100
		// gets -100 and draws over one at y 200 (-200).
		renderer.sortingOrder = (int)Camera.main.WorldToScreenPoint (renderer.bounds.min).y * -1;
		sortLayer = renderer.sortingOrder;

		foreach (Transform childs in transform) {
			// Every child gets the parent's order, so the vehicle's parts stay drawn together.
			childs.renderer.sortingOrder = sortLayer;
		}

		rigidbody.velocity = new Vector3 (1 * Speeds, rigidbody.velocity.y, rigidbody.velocity.z);
		// Past maxX (38) the object jumps to startX (-1); below startX it jumps to maxX.
		if (transform.position.x > maxX) {
			transform.position = new Vector3(startX,transform.position.y,transform.position.z);
		} else if(transform.position.x <startX){
			transform.position = new Vector3(maxX,transform.position.y,transform.position.z);
		}
	}

	// childs sprite render sort layer
	void CekChild(){
		foreach (Transform childs in transform) {
			offSetLayerToChild(childs);
		}
	}

	/// <summary>
	/// Unlike Update, this sets each child's order from that child's own bottom edge. Children with
	/// no SpriteRenderer are skipped.
	/// </summary>
	void offSetLayerToChild(Transform aChild){
		var aSpriteR = aChild.gameObject.GetComponent<SpriteRenderer>();
		if(aSpriteR){
			aSpriteR.sortingOrder = (int)Camera.main.WorldToScreenPoint(aSpriteR.bounds.min).y * -1;
		}
	}
}
