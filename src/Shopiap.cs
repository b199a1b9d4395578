using UnityEngine;

/// <summary>
/// The dollar purchases (diamond packs and Monas), bought through the store.
/// </summary>
public class Shopiap : MonoBehaviour {

	// pack 1-5: "3 Diamonds", "7 Diamonds", "18 Diamonds", "40 Diamonds", "85 Diamonds" (diamonds + bonus)
	string[] productDaimond = new string[]{"diamonds_3","diamonds_7","diamonds_18","diamonds_40","diamonds_85"};
	int[] daimondPack = new int[]{3,6,15,30,60};
	int[] bonusPack = new int[]{0,1,3,10,25};

	public void buyDiamond (int pack) {
		if(Billing.Store.Buy(productDaimond[pack - 1])){
			Playermanager.BuyDaimond(daimondPack[pack - 1], bonusPack[pack - 1]);
		}
	}

	public void buyMonas () {
		if(Billing.Store.Buy("monas")){
			ListitemManager list = GetComponent<ListitemManager>();
			list.userOtherStatus[4] = "1";
			list.UpdateLevel();
		}
	}
}
