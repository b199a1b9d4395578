using UnityEngine;

/// <summary>
/// The how-to-play popup: one page shown at a time.
/// </summary>
public class HTPmanager : MonoBehaviour {

	public GameObject[] pages;

	int currentPage = 0;

	void Start () {
		resetPage();
	}

	public void nextPage () {
		if(currentPage < pages.Length - 1){
			currentPage++;
			showPage();
		}
	}

	public void resetPage () {
		currentPage = 0;
		showPage();
	}

	void showPage () {
		for(int i = 0 ; i < pages.Length ; i++){
			pages[i].SetActive(i == currentPage);
		}
	}
}
