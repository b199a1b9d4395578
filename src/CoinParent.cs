using UnityEngine;

/// <summary>
/// The holder of the flying coins: starts coins from a tapped spot or from the tax popup.
/// </summary>
public class CoinParent : MonoBehaviour {

	public GameObject coin;

	public void CallCoinFly (Vector3 worldPos) {
		for(int i = 0 ; i < 3 ; i++){
			CoinManager c = newCoin();
			c.transform.position = Camera.main.WorldToScreenPoint(worldPos);
			c.coinUp(GetComponent<RectTransform>());
		}
	}

	public void CallCoinFlyTax () {
		newCoin().offTax(GameObject.Find("UI_Game").GetComponent<RectTransform>());
	}

	CoinManager newCoin () {
		GameObject c = (GameObject)Instantiate(coin, Vector3.zero, Quaternion.identity);
		c.transform.SetParent(transform);
		c.transform.localScale = new Vector3(1f,1f,1f);
		CoinManager crs = c.GetComponent<CoinManager>();
		crs.maincam = Camera.main;
		return crs;
	}
}
