using UnityEngine;

/// <summary>
/// The game's UI canvas: plays the congratulation sound.
/// </summary>
public class MenuProfilManager : MonoBehaviour {

	public void callCongrateSound () {
		if(Playermanager.soundEffect_on){
			AudioClip clip = Resources.Load("Audio/sfx_congrate", typeof(AudioClip)) as AudioClip;
			GetComponent<AudioSource>().PlayOneShot(clip);
		}
	}
}
