/*
 * Runs the splash sequence as a chain of iTween oncomplete callbacks on LogoPutih's alpha. It
 * fades LogoPutih out to reveal the first logo, then fades it back in. It then switches to the
 * vitamin logo, plays its music and fades out again. After one more fade-in it loads scene 1.
 * iTween calls each step by its string name, so renaming a method here breaks the chain.
 */
using UnityEngine;

public class SplashscreenManager : MonoBehaviour {

	public GameObject logoLorlevo;
	public GameObject logoVitamin;
	public GameObject LogoPutih;
	AudioSource sourceAudio;
    void Awake()
    {

    }

    void Start()
    {
		sourceAudio = GetComponent<AudioSource>();
		// The vitamin logo starts hidden so that only the first logo sits behind the first fade.
		logoVitamin.SetActive(false);
		StartShowWeldebex();
    }

	public void StartShowWeldebex () {

		Debug.Log("fade show");
		iTween.FadeTo(LogoPutih,iTween.Hash("alpha",0 ,"delay",1f ,"oncomplete","DoneSplashWeldebex","oncompletetarget",this.gameObject , "time", 0.5f));
		
	}
	public void DoneSplashWeldebex(){

		iTween.FadeTo(LogoPutih,iTween.Hash("alpha",1 ,"delay",1.5f ,"oncomplete","StartShowVitamin","oncompletetarget",this.gameObject, "time", 0.5f));
		
	}
	public void StartShowVitamin(){
		logoLorlevo.SetActive(false);
		logoVitamin.SetActive(true);
		iTween.FadeTo(LogoPutih,iTween.Hash("alpha",0, "oncomplete","DoneSPlahVitamin" , "oncompletetarget",this.gameObject,"time", 0.5f));

		AudioClip audioClip = Resources.Load("Audio/bgm_vitamin", typeof(AudioClip)) as AudioClip;
		sourceAudio.PlayOneShot(audioClip);
	}
	
	public void DoneSPlahVitamin(){
		
		iTween.FadeTo(LogoPutih,iTween.Hash("alpha",1 ,"delay",2f ,"oncomplete","StartShow","oncompletetarget",this.gameObject , "time", 0.5f));
		
	}
	
	public void StartShow(){
		Application.LoadLevel(1);
	}
	void Update () {
	
	}
}
