/*
 * Turns quick horizontal swipes into animated camera moves along x and keeps the camera between 0
 * and maxX. Each frame, the allowed range is read from Playermanager.LandPermit, a one-finger
 * gesture is tracked through its touch phases, and a valid swipe calls moveLeft or moveRigth.
 * Those methods tween the camera with iTween and switch the two arrow objects on or off. A later
 * clamp in Update snaps the camera back to the bounds.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {

	public static float posx = 0;

	private Vector2 fingerStartPos = Vector2.zero;
	private float fingerStartTime;
	private bool isSwipe;

	private float minSwipeDist = 50f;
	private float maxSwipeTime = 0.3f;

	private GameObject camObject;

	public GameObject leftArrow, rightArrow;
	private float startX, maxX;
	private float rangeX = 9; //jarak antar component;
	
	private int MaXPos = 4;
	private float maxMove = 3; //jarak gerakan geser;

	void Start () {
		camObject = GameObject.Find ("Main Camera");
		startX = camObject.transform.position.x;
		MaXPos = 2;
		
		// With rangeX 9 and MaXPos 2 this gives maxX 18. Update recomputes it each frame.
		maxX = rangeX * MaXPos;
	}

	public float getMaxX(){
		return maxX;
	}

	void Update () {

		// int.Parse throws if LandPermit is not numeric. A value of 0 turns off swipe handling,
		// but the clamping below still runs.
		MaXPos = int.Parse (Playermanager.LandPermit);
		maxX = rangeX *MaXPos;

		if (MaXPos > 0) {
			if (Input.touchCount == 1) {
				Touch touch = Input.touches [0];

				switch (touch.phase) {
				case TouchPhase.Began:
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					break;
				case TouchPhase.Moved:
					isSwipe = true;
					break;
				case TouchPhase.Canceled:
					isSwipe = false;
					break;
				case TouchPhase.Ended:
					if (isSwipe) {
						float gestureTime = Time.time - fingerStartTime;
						float gestureDist = (touch.position - fingerStartPos).magnitude;
						
						// A swipe must take under 0.3 seconds and travel more than 50 pixels. For
						// example, 120 pixels in 0.2 seconds counts, but 120 pixels in 0.4 seconds
						// does not.
						if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist) {
							Vector2 direction = touch.position - fingerStartPos;
							Vector2 swipeType = Vector2.zero;
							
							// The larger axis decides the direction. Vertical swipes give
							// swipeType.x of 0 and are ignored below.
							if (Mathf.Abs (direction.x) > Mathf.Abs (direction.y)) {
								swipeType = Vector2.right * Mathf.Sign (direction.x);
							} else {
								swipeType = Vector2.up * Mathf.Sign (direction.y);
							}
							
							if (swipeType.x != 0.0f) {
								// A rightward swipe calls moveLeft, so the camera moves toward
								// lower x.
								if (swipeType.x > 0.0f) {
									moveLeft();
								}else{
									moveRigth();
								}
							}
						}
						isSwipe = false;
					}
					
					break;
				}	
			}
		}

		// Anything below 1 snaps to exactly 0. With maxX 18, anything above 17 snaps to 18, and
		// the arrow for that edge is hidden.
		if (camObject.transform.position.x < 1) {
			camObject.transform.position = new Vector3(0,camObject.transform.position.y,camObject.transform.position.z);
			leftArrow.SetActive(false);
			rightArrow.SetActive(true);
		}
		if (camObject.transform.position.x > maxX-1){
			camObject.transform.position = new Vector3(maxX,camObject.transform.position.y,camObject.transform.position.z);
			leftArrow.SetActive(true);
			rightArrow.SetActive(false);
		}
	}

	public void moveRigth(){
		float posX = 0;
		// This only fires if the camera is already past maxX; it tweens it back to the edge.
		if(camObject.transform.position.x > maxX){
			posX = maxX;
			leftArrow.SetActive(true);
			rightArrow.SetActive(false);
			iTween.MoveTo(camObject, iTween.Hash("x", posX,"easeType","easeInQuad","time", .3));	
		}

		if(camObject.transform.position.x < maxX){
			// Steps right by maxMove (3 units). Starting from x 16, the target is 19, which
			// Update's clamp pulls back to maxX.
			posX = camObject.transform.position.x + maxMove;
			leftArrow.SetActive(true);
			rightArrow.SetActive(true);
			iTween.MoveTo(camObject, iTween.Hash("x", posX,"easeType","easeInQuad","time", .3));	
		}
	}

	public void moveLeft(){
		
		float posX = -1;
		if(camObject.transform.position.x <= 0){
			posX = 0;
			leftArrow.SetActive(false);
			rightArrow.SetActive(true);
			iTween.MoveTo(camObject, iTween.Hash("x", posX,"easeType","easeInQuad","time", .3));
		}
		if(camObject.transform.position.x > 0){
			posX = camObject.transform.position.x - maxMove;
			Debug.Log(posx + " , "+rangeX);
			leftArrow.SetActive(true);
			rightArrow.SetActive(true);
			iTween.MoveTo(camObject, iTween.Hash("x", posX,"easeType","easeInQuad","time", .3));	
		}
	}
}
