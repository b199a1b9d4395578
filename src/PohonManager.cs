/*
 * Gives a tree object a random sprite at start, and each frame ties its draw order to its height
 * on screen.
 */
using UnityEngine;

public class PohonManager : MonoBehaviour {

	public bool enableRandom = true;
	public string[] jenis = new string[] {"Big tree", "Bush", "Cemara"};
	void Start () {
		// Resetting here replaces any list set in the Inspector.
		jenis = new string[] {"Big tree", "Bush", "Cemara"};
		if(enableRandom){
			RandomSPrites();
		}
	}


	void RandomSPrites () {
		SpriteCollection SprCol = new SpriteCollection("Big Tree");
		GetComponent<SpriteRenderer>().sprite = SprCol.GetSingleSprite("World/Pohon/"+ jenis[Random.Range(0,jenis.Length)]);
	}

	void Update () {
		// A lower screen position gives a larger order, so nearer objects draw in front.
		renderer.sortingOrder = (int)Camera.main.WorldToScreenPoint(renderer.bounds.min).y * -1;
	}
}
