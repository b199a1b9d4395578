/*
 * Loops a firework sprite forever. ResetFireWorks picks a random colour, shows that colour's F1
 * sprite at half scale and calls StartAnimFireWorks, which places it at a random x on the starting
 * row and tweens it upward. On arrival, closeFireWorks swaps in the F2 sprite, grows it from zero
 * and fades it out. The end of that fade calls ResetFireWorks again. Start records the position
 * once, so every launch begins at the same y.
 */
using UnityEngine;
using System.Collections;

public class FireWorkAnim : MonoBehaviour {
	private Animator anim;
	private float StartX;
	private float startY;
	private float posX;
	string[] _color =  {"Blue","Kuning","Pink"}; 
	string _currentColor;
	private SpriteCollection spritesIcon = new SpriteCollection("Minipolis Building R2");

    void Awake()
    {
		anim = GetComponent<Animator>();
    }

	// Use this for initialization
	void Start () {
		startY = gameObject.transform.position.y;
		StartX = gameObject.transform.position.x;
		ResetFireWorks();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void StartAnimFireWorks(){
     
		// A permit of zero still gives one full camera range of width, not zero.
		if(int.Parse(Playermanager.LandPermit)==0)
    	{
        	posX = CameraControl.rangeX;
    	}
    	else
    	{
        	posX = CameraControl.rangeX * (int.Parse(Playermanager.LandPermit));
    	}
		// With rangeX 10 and a permit of 3, posX is 30, so the launch x falls anywhere from -4 to
		// 30.
		float xPos = Random.Range(-4f ,posX);
		gameObject.transform.position = new Vector3(xPos,startY,1);
		Hashtable args = new Hashtable();
		args.Add("delay",Random.Range(0f,0.1f));
		args.Add("y",startY + Random.Range(3f,7f));
		args.Add("speed",5f);
		args.Add("time",0.3f);
		args.Add("oncomplete","closeFireWorks");
		args.Add("oncompletetarget",this.gameObject);
		iTween.MoveTo(gameObject,args);
		
	}
	
	public void closeFireWorks(){
		
		gameObject.transform.localScale = new Vector3(0,0,0);
		iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",1f,"time",1.1f));
		GetComponent<SpriteRenderer>().sprite = spritesIcon.GetSingleSprite("Building/PRJ - Fireworks/" + _currentColor +"/F2");
		iTween.FadeTo(gameObject, iTween.Hash("alpha", 0,"oncomplete","ResetFireWorks" ,"time", 1.1f));
	}
	public void ResetFireWorks()
	{

		_currentColor = _color[Random.Range(0,_color.Length)];
		GetComponent<SpriteRenderer>().sprite = spritesIcon.GetSingleSprite("Building/PRJ - Fireworks/" + _currentColor +"/F1");
		gameObject.transform.localScale = new Vector3(0.5f,0.5f,0);
		iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 0.1f));
		StartAnimFireWorks();
	}
	
}
