/*
 * When clicked, the button grows to 1.1 scale in 0.1 s with an elastic ease, then animDone settles
 * it back to 1 over a second. soundButton loads and plays the button clip only while sound effects
 * are on.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class buttonAnim : MonoBehaviour {

    public AudioSource audioSrc;

	// Use this for initialization
	void Start () {
		transform.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() => {onAnim(); });	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void animDone()
	{
	iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",1f,"easeType","easeOutElastic","time",1f));
	}
	void onAnim()
	{
	iTween.ScaleTo(gameObject,iTween.Hash("x",1.1f,"y",1.1f,"easeType","easeOutElastic","time",0.1f , "oncomplete","animDone"));
	}

    public void soundButton()
    {
        if (Playermanager.soundEffect_on)
        {
            AudioClip audioClip = Resources.Load("Audio/sfx_button", typeof(AudioClip)) as AudioClip;
            audioSrc.PlayOneShot(audioClip);
        }
    }
}
