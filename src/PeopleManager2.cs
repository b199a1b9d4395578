/*
 * Drives a wandering figure. At start it picks an avatar from idAvatar and the scene's item lists,
 * then walks in FixedUpdate, idling at an edge before turning. An idle sets actions to 1, so the
 * next edge contact turns the figure instead of idling again. actions returns to 0 once the figure
 * is more than one unit inside the band. A separate countdown pops a heart balloon over the
 * figure. CloseBalon, called from outside, dismisses the balloon, sends coins and restarts the
 * countdown.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class PeopleManager2 : MonoBehaviour {
	public float getId;
	
	private float maxX;
	private float minX;
	public float dir;
	
	private AudioSource audiosrc;
	private Animator anims;
	private float idelTime;
	private float getDir;
	private float actions;
	
	private bool idleAction = false;
	public bool popBalonMode = false;
	
	private BoxCollider2D collige;
	
	private GameObject texthp;
	public GameObject balonLike;
	
	public float speed_x = 0.5f;
    public float maxspeed = 0.5f;
    public  float maxTime = 2f;
    public float maxRange =3f;
    
   	private float maxIdle =5f;
   	
   	private float maxPopBalon = 180f;
   	private float minPopBalon = 90f;
   	private float currentPopbalon;
   	public float idPeople;
   	
   	
   	public string[] idAvatar = new string[]{"Adam","Eve","Penduduk","Karyawan","Keluarga","Pemda","Dewan"};
   	private float sexPeople;
   	
   	public ListitemManager _list;
	
	// Use this for initialization
	void Start () {
		collige = GetComponent<BoxCollider2D>();
		audiosrc = GetComponent<AudioSource>();
		_list = GameObject.Find ("List").GetComponent <ListitemManager>();
		float xpos = transform.position.x;
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		anims = GetComponent<Animator>();
		maxX = xpos + maxRange;
		// The left bound ignores the spawn point and sits at -maxRange. The right bound set here
		// is replaced every FixedUpdate.
		minX = 0f - maxRange;
		
		idelTime = maxIdle;
		balonLike = GameObject.Find("balonLove");
		setAvatar();
		
		// Random.Range with ints excludes the max, so getDir is 0 or 1, and 0 starts the walk to
		// the right.
		getDir = Random.Range (0,2);
		
		actions = 0;
		
		// Seconds until the first balloon, between 90 and 180.
		currentPopbalon = Random.Range(minPopBalon,maxPopBalon);
		
		if(getDir == 0f){
			moveRight();
		}else{
			moveLeft();
		}
	}
	
	/// <summary>
	/// Copies one sorting order onto every child so body parts draw at the parent's depth; each
	/// child needs a Renderer.
	/// </summary>
	void GetChild(int SortLayer){
        foreach (Transform child in transform){ 
			child.GetComponent<Renderer>().sortingOrder = SortLayer;
        }
	}
	
	/// <summary>
	/// For ids 2 to 6, picks a random entry of the matching list and returns it as a "/entry"
	/// subfolder. It sets sexPeople from the sex list at the same index, so each sex list must be
	/// as long as its name list. Other ids return an empty string and leave sexPeople unchanged.
	/// </summary>
	string getCatName(int ids){
		string _res = string.Empty;
		int id = -1;
		
		if(ids > 1){
		switch(ids){
			
			case 2:
				id = Random.Range(0,_list.PendudukList.Length);
				sexPeople = float.Parse(_list.PendudukSexList[id]);
				_res = "/"+_list.PendudukList[id];
			break;
			
			case 3:
				id = Random.Range(0,_list.KaryawanList.Length);
				sexPeople = float.Parse(_list.KaryawanSexList[id]);
				_res = "/"+_list.KaryawanList[id];
			break;
			
			case 4:
				id = Random.Range(0,_list.KeluargaList.Length);
				sexPeople = float.Parse(_list.KeluargaSexList[id]);
				_res = "/"+_list.KeluargaList[id];
			break;
			
			case 5:
				id = Random.Range(0,_list.PemdaList.Length);
				sexPeople = float.Parse(_list.PemdaSexList[id]);
				_res = "/"+_list.PemdaList[id];
			break;
			
			case 6:
				id = Random.Range(0,_list.DewanList.Length);
				sexPeople = float.Parse(_list.DewanSexList[id]);
				_res = "/"+_list.DewanList[id];
			break;
		}
		}
		return _res;
		
	}
	
	void setAvatar () {
		SpriteCollection _sc = new SpriteCollection("Minipolis Building R2");
		// For getId 3 the path base is Karyawan/<random Karyawan entry>; for 0 or 1 it is just
		// Adam or Eve.
		string ava = idAvatar[(int)getId]+getCatName((int)getId);
		Debug.Log("Avatar "+ava);
		// Id 1 always uses action 2; id 0 keeps the default sexPeople of 0 and uses action 1.
		if(getId == 1){
			sexPeople = 1;
		}
		if(sexPeople == 1){
			anims.SetInteger("action",2);
		}else{
			anims.SetInteger("action",1);
		}
		foreach (Transform child in transform){ 
			if(child.name == "Head"){
				child.GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Avatar/"+ava+"/Head");
			}
			if(child.name == "Torso"){
				child.GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Avatar/"+ava+"/Torso");
			}
			if(child.name == "Hand"){
				child.GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Avatar/"+ava+"/Hand");
			}
			if(child.name == "HandL"){
				child.GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Avatar/"+ava+"/Hand");
			}
			if(child.name == "Leg"){
				child.GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Avatar/"+ava+"/Leg");
			}
			
			if(child.name == "LegL"){
				child.GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Avatar/"+ava+"/Leg");
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Renderer>().sortingOrder = (int)Camera.main.WorldToScreenPoint(GetComponent<Renderer>().bounds.min).y * -1;
		
		GetChild(GetComponent<Renderer>().sortingOrder);
	}
	
	
	void FixedUpdate () {
		// The right bound follows the land permit level: maxScroll 40 with LandPermit "2" gives
		// 40/4*2+3 = 23.
		maxX =(BackgroundManage.maxScroll /4f) * float.Parse(Playermanager.LandPermit) + maxRange;
		if(idleAction == false){
			
			GetComponent<Rigidbody2D>().velocity = new Vector2 (1 * speed_x, GetComponent<Rigidbody2D>().velocity.y);
			
			if(transform.position.x > minX+1f ){
				if(transform.position.x < maxX -1f && actions == 1 ){
					actions = 0;
				}
			}
			if(transform.position.x > maxX ){
				if(actions ==1){
					moveLeft();
				}else{
					idles();
				}
			}else if(transform.position.x < minX){
				if(actions ==1){
					moveRight();
				}else{
					idles();
				}
			}		
		}else if(idleAction == true && idelTime > 0 ){
			// The idle countdown holds the body still; endIdle does nothing until the time has run
			// out.
			idelTime -=Time.deltaTime;
			GetComponent<Rigidbody2D>().velocity = new Vector2 (0, GetComponent<Rigidbody2D>().velocity.y);
			endIdle();
		}
		
		// The countdown pauses while a balloon is showing, and a balloon is created only once the
		// value has gone below zero.
		if(currentPopbalon > 0 && popBalonMode==false){
			currentPopbalon -=Time.deltaTime;
		}else if(currentPopbalon < 0 && popBalonMode ==false ){
			CallBalon();		
			popBalonMode = true;
		}
	}
	
	void idles () {
		
		if(idleAction == false){
			anims.SetInteger("action",0);
			speed_x = 0;
			idelTime = Random.Range (2f,maxIdle);
			idleAction = true;
			actions = 1;
		}
		
	}
	
	/// <summary>
	/// moveLeft stores getDir 0 and moveRight stores 1, so this resumes walking opposite to the
	/// last direction set.
	/// </summary>
	void endIdle () {
		if(idelTime <= 0){
			if(sexPeople  == 1){
				anims.SetInteger("action",2);
			}else{
				anims.SetInteger("action",1);
			}
			if(getDir ==0){
				moveRight();
			}else{
				moveLeft();
			}
			idleAction = false;
		}
	}
	
	void CallBalon () {
		// Clones the balonLike object found by name in Start; texthp keeps the latest clone for
		// CloseBalon.
		texthp = (GameObject)Instantiate (balonLike, Vector3.zero, Quaternion.identity);
		texthp.GetComponent<GUITextureFollow>().target = gameObject.transform;
		texthp.transform.SetParent( GameObject.Find("coinholder").gameObject.transform);
		texthp.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		texthp.GetComponent<GUITextureFollow>().SetPosFollow(true);
		texthp.GetComponent<GUITextureFollow>().AnimtePop();
		
		foreach (Transform child in texthp.transform){ 			
			if(child.gameObject.name == "Giftimg"){
				child.gameObject.GetComponent<HeartAnim>().startAnim();
			}
        }
	}
	
	public void CloseBalon () {
		// Ignored unless a balloon is up, so repeated calls send coins once per balloon.
		if(popBalonMode == true){
			if(Playermanager.soundEffect_on){
				AudioClip heartgift = Resources.Load ("Audio/sfx_heartgift", typeof(AudioClip)) as AudioClip;
				audiosrc.PlayOneShot(heartgift);
			}
			texthp.GetComponent<GUITextureFollow>().moveUp();
			currentPopbalon = Random.Range(minPopBalon,maxPopBalon);
			GameObject.Find("coinholder").GetComponent<CoinParent>().CallCoinFly(transform.position);
			popBalonMode = false;
		}
	}
	
	void moveLeft () {
		getDir = 0;
		speed_x = -maxspeed;
		transform.localScale = new Vector3(-1.0f,1.0f,1.0f);
	}
	
	void moveRight () {
		getDir = 1;
		speed_x = maxspeed;
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
	}
	
	void OnTriggerExit2D (Collider2D coll){
		if(coll.gameObject.name =="bgdummy"){
		}
	}
}
