/*
 * Runs one obstacle the player taps down: hits lower hp and show damage numbers. The squash tween
 * then calls animDone, which on hp at or below zero pays coins, advances the player's target and
 * shrinks the object away. Respawn moves it to a random spot across the camera's width within a
 * per-type y band and shows a placeholder sprite. After a one-second wait in FixedUpdate, reSprite
 * swaps in a random real sprite. setObstacle must run after typeObstacle is set, since it loads
 * per-type data and then calls Respawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrashManager : MonoBehaviour {
	private float pos_x;
	private float pos_y;
	
	public float maxXPos;
	public float maxYPos;
	public float minXPos;
	public float minYPos;
	
	public int typeObstacle;
	public int maxHP =10;
	public int minHP =10;
	private int hp;
	
	private int rewardMax;
	private int rewardMin;
	public int idObstacle = -1;
	
	private string[] typename = new string[]{"Sampah","Jalan Bolong","Lapak Liar","Illegal Parking","Demo"};
	private string[] typenameAlpha = new string[]{"alphaobstacle","lobangtransparant","lapaktransparant","parkiranTransparant","demoTransparant"};
	
	private GameObject hpText;
	public GameObject coin;
	private Playermanager manager;
		
	private GameObject people;
	private GameObject canvas;
	private GameObject standAloneDamageDisplay;
	public Canvas canvass;
	private BoxCollider2D collige;

	public bool respawnMode;
	public bool deads =false;
	
	public float totalDamage =0;
	
	public float timeWait;
	
	private bool standDamage=false;
	
	private string[] obstacleSprite;
	
	public Camera maincam;
	
	private void Awake (){
		maincam = GameObject.Find("Main Camera").GetComponent<Camera>();
		manager  = GameObject.Find("PlayerManager").GetComponent<Playermanager>();
		hpText = GameObject.Find("trash_hp");
		people = GameObject.Find ("people");
		canvas = GameObject.Find ("UI_Game");
		collige = GetComponent<BoxCollider2D>();
		
		Vector3 pos = new Vector3(transform.position.x,
			transform.position.y+renderer.bounds.size.y,
			transform.position.z);
				
		// One reusable damage label per obstacle, kept hidden at zero scale until a multi-tap run
		// starts.
		standAloneDamageDisplay = (GameObject) Instantiate (GameObject.Find("Damage_display"),pos, Quaternion.identity);
		
		standAloneDamageDisplay.transform.parent = GameObject.Find("coinholder").gameObject.transform;
		standAloneDamageDisplay.transform.localScale = new Vector3(0.0f,0.0f,1.0f);
		
		
		standAloneDamageDisplay.GetComponent<GUITextureFollow>().target = transform;
		standAloneDamageDisplay.GetComponent<GUITextureFollow>().updatePos();
	}

	public void setObstacle () {
		// Max hp comes from the scene's List object, indexed by typeObstacle.
		maxHP = int.Parse(GameObject.Find("List").GetComponent<ListitemManager>().MaxHpObstacle[typeObstacle]);
		minHP = 10;
		ListitemManager list = new ListitemManager();
		getAreaRespawn();
		// Each type gets its own sprite list and vertical spawn band; a type outside 0 to 4 keeps
		// the previous band and sprite list.
		if(typeObstacle == 0){
			obstacleSprite = list.ObstacleSampah;
			minYPos = 5.22f;
			maxYPos = 5.56f;
		}else if(typeObstacle == 1){
			obstacleSprite = list.ObstacleLubang;
			minYPos = 2.39f;
			maxYPos = 3.83f;
		}else if(typeObstacle == 2){
			obstacleSprite = list.ObstacleKios;
			minYPos = 5.15f;
			maxYPos = 5.55f;
		}else if(typeObstacle == 3){
			obstacleSprite = list.ObstacleParkiran;
			minYPos = 4.33f;
			maxYPos = 4.44f;
		}else if(typeObstacle == 4){
			obstacleSprite = list.ObstacleDemo;
			minYPos = 0.24f;
			maxYPos = 1.18f;
		}

		rewardMax = int.Parse(list.MaxCoinObstacle[typeObstacle]);
		rewardMin = int.Parse(list.MinCoinObstacle[typeObstacle]);
		
		Respawn();	
	}
	/// <summary>
	/// Viewport points (0,0) and (1,0) at the near plane give the world x of the screen's left and
	/// right edges.
	/// </summary>
	private void getAreaRespawn () {
		Vector3 LowerLeft = maincam.ViewportToWorldPoint(new Vector3(0, 0, maincam.nearClipPlane));
		Vector3 LowerRight = maincam.ViewportToWorldPoint(new Vector3(1, 0, maincam.nearClipPlane));
		
		maxXPos = LowerRight.x;
		minXPos = LowerLeft.x;
	}
	// Use this for initialization
	void Start () {
		
	}
	
	public void SetTextBar (GameObject txtBar){
		if(txtBar != null){
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	void FixedUpdate (){
		// Type 1 keeps its own sorting order; the other types use negated screen y so lower
		// obstacles draw in front.
		if(typeObstacle != 1){
	        GetComponent<SpriteRenderer>().sortingOrder = (int)Camera.main.WorldToScreenPoint(GetComponent<SpriteRenderer>().bounds.min).y * -1;
		}
		// Closes the combined damage label once the tap count drops below 2.
		if(Playermanager.getTabCount < 2f && standDamage){
			closeDamageDisplayStandAlone();
		}
		// After Respawn, timeWait counts down; the first step where it is below zero swaps in the
		// real sprite and ends respawnMode.
		if(respawnMode == true && timeWait > 0f){
			timeWait -=Time.deltaTime;
		}else if(respawnMode == true && timeWait < 0f){
			reSprite();
			respawnMode = false;
		}

	}
	
	/// <summary>
	/// This is the oncomplete target of the hit squash, and it restores the scale. The deads flag
	/// makes only the first tween to finish after hp runs out pay the reward and respawn.
	/// </summary>
	void animDone () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.0f,"y",1.0f,"easeType","easeOutElastic","speed",3f,"time", 0.2f));
		if(deads == false && hp <= 0){
			deads = true;
			changeTarget();
			callDead();
		}
	}
	
	void callDamageDisplay (int Damages) {
		Vector3 pos = new Vector3(transform.position.x,
                               transform.position.y+renderer.bounds.size.y,
                               transform.position.z);
                               
		GameObject Text = (GameObject) Instantiate (GameObject.Find("Damage_display"),pos, Quaternion.identity);
		Text.transform.parent = GameObject.Find("coinholder").gameObject.transform;
		Text.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		
		Text.GetComponent<GUITextureFollow>().target = transform;
		Text.GetComponent<GUITextureFollow>().Animte2();
		Text.GetComponent<UnityEngine.UI.Text>().text = Damages.ToString();
	}
	
	void closeDamageDisplayStandAlone () {
		if(standAloneDamageDisplay != null){
			Debug.Log("close");
			standAloneDamageDisplay.GetComponent<GUITextureFollow>().AnimateClose();
			totalDamage = 0;
			standDamage = false;
		}
	}

	void callDamageDisplayStandAlone (int Damages) {
		// The first hit of a run resets and opens the label; later hits replay the hit animation
		// with the new total.
		if(standAloneDamageDisplay != null && standDamage == false){
			resetStandAlone();
			standAloneDamageDisplay.GetComponent<GUITextureFollow>().AnimateStandby();
			standAloneDamageDisplay.GetComponent<Text>().text =Damages.ToString();
			standDamage = true;
		}else{
			standAloneDamageDisplay.GetComponent<GUITextureFollow>().AnimteHitStandby();
			standAloneDamageDisplay.GetComponent<Text>().text =Damages.ToString();
		}
	}
	
	public void GetHit () {
		int Damages = GameObject.Find("PlayerManager").GetComponent<Playermanager>().playerAtk();

		// Hits are ignored while dead, respawning or out of hp. With getTabCount above 1, damage
		// adds to the shared label (5 then 7 shows 12). Otherwise each hit gets its own popup and
		// the total resets.
		if(deads == false && respawnMode == false && hp > 0){
			if(Playermanager.getTabCount > 1f){
				totalDamage += Damages;
				callDamageDisplayStandAlone((int)totalDamage);
			}else{
				totalDamage = 0;
				callDamageDisplay(Damages);
			}
			hp -= Damages;
			manageAnimeHit();
		}else{
		}
	}


	/// <summary>
	/// Squash shape depends on type: 1.5 x 0.8 for type 0, 1.2 x 0.8 for type 1, 1.2 x 1.1 above.
	/// </summary>
	void manageAnimeHit () {
		if(typeObstacle == 0){
			iTween.ScaleTo(gameObject, iTween.Hash("x",1.5f,"y",0.8f,"easeType","easeOutElastic","speed",3f,"time", 0.2f,"oncomplete","animDone"));
		}else if(typeObstacle == 1){
			iTween.ScaleTo(gameObject, iTween.Hash("x",1.2f,"y",0.8f,"easeType","easeOutElastic","speed",3f,"time", 0.2f,"oncomplete","animDone"));
		}else if(typeObstacle > 1){
			iTween.ScaleTo(gameObject, iTween.Hash("x",1.2f,"y",1.1f,"easeType","easeOutElastic","speed",3f,"time", 0.2f,"oncomplete","animDone"));
		}
	}
	
	/// <summary>
	/// Pop damage skips the respawnMode check and the combined label, always using a separate
	/// popup.
	/// </summary>
	public void GetHitPop () {
		int Damages = GameObject.Find("PlayerManager").GetComponent<Playermanager>().playerPop();
		if(deads == false && hp > 0){
			callDamageDisplay(Damages);
			hp -= Damages;
			manageAnimeHit();
		}else{

		}
	}
	
	void callDead () {
		// The reward is rolled once and passed to both the counters and the floating text so they
		// agree.
		int total_coin = rewad();
		CallCoinFly(total_coin);
		CallCoin(total_coin);
		iTween.ScaleTo(gameObject, iTween.Hash("x",0.0f,"y",0.1f,"easeType","easeOutElastic","delay",0.3f,"time", 0.5f,"oncomplete","deadAnimDone"));
	}

	public void deadAnimDone () {
		Respawn();
	}
	
	void changeTarget () {
		Playermanager.changeTarget();
	}
	
	/// <summary>
	/// Refills hp to maxHP and clears deads, standDamage and totalDamage before choosing a new
	/// spot.
	/// </summary>
	public void Respawn () {
		respawnMode = true;
		deads = false;
		standDamage = false;
		totalDamage = 0;
		hp = maxHP;
		getAreaRespawn();
		pos_x = Random.Range (minXPos,maxXPos);
		pos_y = Random.Range (minYPos,maxYPos);		
		transform.position = new Vector3(pos_x, pos_y);
		SpriteCollection _sc = new SpriteCollection("minipolis obstacle");
		GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Obstacles/"+typenameAlpha[typeObstacle]);
		timeWait = 1f;
		gameObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		resetStandAlone();
	}
	void resetStandAlone () {
		standAloneDamageDisplay.transform.localScale = new Vector3(0.0f,0.0f,1.0f);
		standAloneDamageDisplay.GetComponent<GUITextureFollow>().updatePos();
	}
	/// <summary>
	/// Picks a random sprite from the type's list at Obstacles/&lt;typename&gt;/&lt;name&gt;, then
	/// grows it from zero scale with a one-second bounce.
	/// </summary>
	public void reSprite () {
		int idSprite = Random.Range(0,obstacleSprite.Length);
		Debug.Log("resprite");
		SpriteCollection _sc = new SpriteCollection("minipolis obstacle");
		GetComponent<SpriteRenderer>().sprite = _sc.GetSingleSprite("Obstacles/"+typename[typeObstacle]+"/"+obstacleSprite[idSprite]);
		gameObject.transform.localScale = new Vector3(0.0f,0.0f,1.0f);
		iTween.ScaleTo(gameObject, iTween.Hash("x",1,"y",1,"easeType","easeOutBounce","time", 1));
	}
	
	/// <summary>
	/// While respawning, overlapping another obstacle-tagged collider moves this one elsewhere,
	/// unless its idObstacle equals Playermanager.CurrentObstacle.
	/// </summary>
	void OnTriggerStay2D(Collider2D collider) {
		if(collider.gameObject.tag == "obstacle" &&
			idObstacle != Playermanager.CurrentObstacle &&
			respawnMode == true){
			reposition();
		}else{
		}
	}
	
	public void reposition () {
		pos_x = Random.Range (minXPos,maxXPos);
		pos_y = Random.Range (minYPos,maxYPos);		
		transform.position = new Vector3(pos_x, pos_y);
		// Restarting timeWait means the real sprite appears only a second after the last move.
		timeWait = 1f;
		resetStandAlone();
	}
	
	int rewad () {
		int result = 0;
		// Integer Random.Range excludes the max, hence +1: min 5 and max 10 give 5 to 10
		// inclusive.
		int total_coin = Random.Range(rewardMin,rewardMax+1);
		// Only the branch for this type runs, scaling the roll by the matching building level; a
		// type outside 0 to 4 leaves 0.
		if(typeObstacle == 0) {
				result +=FromulaManager.gabrageRewad (int.Parse(Playermanager.containersampahLvl),total_coin);
			}
			
			if(typeObstacle == 1) {
				result +=FromulaManager.gabrageRewad (int.Parse(Playermanager.rambujalanLvl),total_coin);
			
			}
			
			if(typeObstacle == 2) {
				result += FromulaManager.gabrageRewad (int.Parse(Playermanager.pasarlokalLvl),total_coin);
			}
			
			if(typeObstacle == 3) {
				result+= FromulaManager.gabrageRewad (int.Parse(Playermanager.lapanganserbagunaLvl),total_coin);
			}
			
			if(typeObstacle == 4) {
				result+= FromulaManager.gabrageRewad (int.Parse(Playermanager.museumLvl),total_coin);
			}
						
			// A city hall level other than "0" adds the dprReward bonus, computed from the result
			// so far.
			if(Playermanager.balaikotaLvl != "0") {
				result += FromulaManager.dprReward (int.Parse(Playermanager.balaikotaLvl),33,result);		
			}
			
			return result;
	
	}
	
	/// <summary>
	/// Adds the reward to the static coin totals and obstacle count, then plays the coin flight
	/// from this position.
	/// </summary>
	void CallCoinFly (int total_coin) {
		Playermanager.currentCoin += total_coin;
		Playermanager.collectCoin += total_coin;
		Playermanager.destroy_obstacle_game++;
		GameObject.Find("coinholder").GetComponent<CoinParent>().CallCoinFly(transform.position);
		
	}
	
	void CallCoin (int total_coin) {
		Transform holder =GameObject.Find("coinholder").gameObject.transform;
		
		GameObject Text = (GameObject) Instantiate (hpText, Vector3.zero, Quaternion.identity);
		Text.GetComponent<GUITextureFollow>().target = transform;
		Text.transform.SetParent(holder);
		Text.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		Text.GetComponent<GUITextureFollow>().SetPos(false,total_coin.ToString());
		Text.GetComponent<GUITextureFollow>().Animte();
	}
}
