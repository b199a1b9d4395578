/*
 * Writes the given text into every direct child named get_txt, through that child's Text
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupOffManager : MonoBehaviour {

	public void setTextCoin(string texts){
		foreach (Transform childs in transform) {
			if(childs.gameObject.name=="get_txt"){
				childs.gameObject.GetComponent<Text>().text =texts;
			}
		}
	}
}
