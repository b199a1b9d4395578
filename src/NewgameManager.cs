// Level 2 (new city): makes the first save and opens the city.
using UnityEngine;

public class NewgameManager : MonoBehaviour {

	public void goIngame () {
		CoreManager.newGamesCondition = true;
		if(SaveData.current == null){
			SaveData.current = new SaveData();
		}
		CoreManager.createDir();
		CoreManager.saveNewGame();
		Application.LoadLevel(3);
	}
}
