/*
 * Moves a 2D body left and right within maxRange either side of its starting x. It mirrors the
 * sprite on each turn and draws the body over anything that stands higher on screen.
 */
using UnityEngine;

public class PeopleManager : MonoBehaviour {
	public float maxX;
	public float minX;
	
    public float speed_x = 0.5f;
    public float maxspeed = 0.5f;
    public  float maxTime = 2f;
    public float maxRange =3f;
	
	// Use this for initialization
	void Start () {
		float xpos = transform.position.x;
		transform.localScale = new Vector3(-1.0f,1.0f,1.0f);
		
		maxX = xpos + maxRange;
		minX = xpos - maxRange;
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Rigidbody2D>().velocity = new Vector2 (1 * speed_x, GetComponent<Rigidbody2D>().velocity.y);
		
		// Sorting order is the negated screen y of the sprite's lowest point. A bottom at y 300
		// gives order -300, so lower figures draw in front.
		GetComponent<Renderer>().sortingOrder = (int)Camera.main.WorldToScreenPoint(GetComponent<Renderer>().bounds.min).y * -1;
	}
	
	void FixedUpdate () {
		if(transform.position.x >= maxX){
			speed_x = -maxspeed;
			transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		}else if(transform.position.x <= minX){
			speed_x = maxspeed;
			transform.localScale = new Vector3(-1.0f,1.0f,1.0f);
		}
	}
	
	void OnTriggerExit2D (Collider2D coll){
		if(coll.gameObject.name =="bgdummy"){
		}
	}
}
