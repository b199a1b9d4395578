using UnityEngine;

/// <summary>
/// Level 2 (new city): makes the first save and opens the city.
/// </summary>
public class NewgameManager : MonoBehaviour {

	public void goIngame () {
		CoreManager.newGamesCondition = true;
		CoreManager.createDir();
		CoreManager.saveNewGame();
		Application.LoadLevel(3);
	}
}
