/*
 * Each frame, sets the sorting order to the negated screen height, so objects lower on screen draw
 * in front. On an object named "Plane", it also loops a flight. PlaneAnim flies to a fixed point
 * over 10 s. Landing names ResetPlane for its completion, and ResetPlane restores the local start
 * captured in Start.
 */
using UnityEngine; 

public class WorldManager : MonoBehaviour {
	
	private float startX;
	private float startY;

	// Use this for initialization
	void Start () {
	
		startX = gameObject.transform.localPosition.x;
		startY = gameObject.transform.localPosition.y;
		
		if(gameObject.name =="Plane")
		{
			PlaneAnim();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.name == "rel")
    	{
        	// "rel" sorts by its top edge, while every other object sorts by its bottom edge.
        	gameObject.renderer.sortingOrder = -(int)((Camera.main.WorldToScreenPoint(gameObject.renderer.bounds.max).y));
    	}
    	else
    	{
        	gameObject.renderer.sortingOrder = -(int)((Camera.main.WorldToScreenPoint(gameObject.renderer.bounds.min).y));
    	}
	}
	
	public void PlaneAnim() {
		iTween.MoveTo(gameObject,iTween.Hash("x",37.13f,"y",12.38f ,"oncomplete","Landing","oncompletetarget",this.gameObject,"time",10f));
	}

	public void Landing() {
		iTween.MoveTo(gameObject,iTween.Hash("x",-13.1f,"y",19.1f ,"delay",5f,"oncomplete","ResetPlane","ResetPlane",this.gameObject,"time",30f));
	}
	
	public void ResetPlane() {
		gameObject.transform.localPosition = new Vector3(startX,startY);
		PlaneAnim();
	}

}
