using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The shop's list: one row (itemPrefab, an ItemManager) per item of the shown tab.
/// </summary>
public class DynamicScrollbar : MonoBehaviour {

	public GameObject itemPrefab;

	int tabId = 0;
	List<GameObject> rows = new List<GameObject>();

	void Start () {
		// Shows tab 0 unless a tab was chosen before the panel's first frame (the diamond button).
		setId(tabId);
	}

	// 0 buildings, 1 residents, 2 premium, 3 diamonds
	public void setId (int tab) {
		tabId = tab;
		refreshList();
	}

	public void refreshList () {
		for(int r = 0 ; r < rows.Count ; r++){
			Destroy(rows[r]);
		}
		rows.Clear();

		ListitemManager list = GameObject.Find("List").GetComponent<ListitemManager>();
		string[] names, descs, icons, levels;
		int[] prices, percents;
		string[] purchases = null;
		string type, purchase = "C";

		if(tabId == 0){
			names = list.itemName;
			descs = list.itemDesc;
			icons = list.itemTitle;
			levels = list.userBuildinglevel;
			prices = list.itemPrice;
			percents = list.itemPercent;
			type = "building";
		}else if(tabId == 1){
			names = list.peopleName;
			descs = list.peopleDesc;
			icons = list.peopleIcon;
			levels = list.userPeoplelevel;
			prices = list.peoplePrice;
			percents = list.peoplePercent;
			type = "people";
		}else if(tabId == 2){
			names = list.premiumName;
			descs = list.premiumDesc;
			icons = list.premiumlist;
			levels = list.userOtherStatus;
			prices = list.premiumPrice;
			percents = list.premiumPercent;
			type = "premium";
			purchases = list.premiumPurchase;
		}else{
			names = list.daimondName;
			descs = list.daimondDesc;
			icons = list.daimondIcon;
			levels = list.userDaimond;
			prices = list.daimondPrice;
			percents = new int[names.Length];
			type = "daimond";
			purchase = "Dollar";
		}

		for(int i = 0 ; i < names.Length ; i++){
			GameObject row = (GameObject)Instantiate(itemPrefab, Vector3.zero, Quaternion.identity);
			row.name = names[i];
			row.transform.SetParent(transform);
			row.transform.localScale = new Vector3(1f,1f,1f);

			ItemManager item = row.GetComponent<ItemManager>();
			item.id = i + 1;
			item.nameItem = names[i];
			item.descItem = descs[i];
			item.levelItem = levels[i];
			item.priceItem = FromulaManager.upgradePrice(int.Parse(levels[i]), percents[i], prices[i]).ToString();
			item.tempStartPrice = prices[i];
			item.tempPercent = percents[i];
			item.TYPE = type;
			if(purchases != null){
				item.TYPEpurchase = purchases[i];
			}else{
				item.TYPEpurchase = purchase;
			}
			item.iconname = icons[i];
			rows.Add(row);
		}
	}
}
