/*
 * Runs the title screen. On load it shows the version, hides the loading panel and makes sure
 * SaveData.current exists. Start creates the save directory and plays music, while Update shows
 * path and save status text every frame. goIngame shows loading, then loads the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class titlemanager : MonoBehaviour {

	public static bool contineGame = false;
	public Text textTrace, version;
	public GameObject loadingObject;
	public AudioSource bgTitle;

	void Awake () {
		version.text = CoreManager.versionApps;
		loadingObject.SetActive (false);
		
	    if (SaveData.current == null){
			SaveData.current = new SaveData();
		} 
		
	}

	void Start () {
        
		CoreManager.createDir ();
		bgTitle.Play ();

	}

	void Update () {
		
		textTrace.text =  "path : "+ CoreManager.pathCard ;
		textTrace.text += ". load file : "+ CoreManager.SaveGameFound;
		textTrace.text += ". showui : "+ CoreManager.ShowUI;

	}

	public void DisplayLoading(){
		loadingObject.SetActive (true);
	}

	public void goIngame()
	{
		loadingObject.SetActive (true);
		CoreManager.LoadGameFromTitle ();
	}
}
